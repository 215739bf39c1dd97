/*
 * Adds Data to DataResult. Data holds a Result list of accessories, and each entry has an id and
 * name, its type id and type name, an IsQuantity flag and an active flag.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class Checklist : DataResult
    {
        public DataChecklist Data { get; set; }
    }

    public class DataChecklist
    {
        public List<ResultChecklist> Result { get; set; }
    }

    public class ResultChecklist
    {
        public int AccessoriesId { get; set; }
        public string Name { get; set; }
        public int AccesoryTypeId { get; set; }
        public string AccesoryTypeName { get; set; }
        public bool IsQuantity { get; set; }
        public bool IsActive { get; set; }
    }
}
