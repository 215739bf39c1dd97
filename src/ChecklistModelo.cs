/*
 * Data's list property is the lowercase result, unlike the other models. Each entry gives an
 * accessory id, a name, an InTrunk flag and an active flag.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class ChecklistModelo : DataResult
    {
        public DataChecklistModelo Data { get; set; }
    }

    public class DataChecklistModelo
    {
        public List<ResultChecklistModelo> result { get; set; }
    }

    public class ResultChecklistModelo
    {
        public int AccessoriesId { get; set; }
        public string Name { get; set; }
        public bool InTrunk { get; set; }
        public bool IsActive { get; set; }
    }
}
