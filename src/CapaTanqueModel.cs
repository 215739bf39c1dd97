/*
 * The outer model adds Data to DataResult. Data keeps its entries under Lista rather than Result,
 * and each entry gives a tank capacity id, a capacity and an active flag.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class CapaTanqueModel : DataResult
    {
        public DataCapaModel Data { get; set; }
        
    }

    public class DataCapaModel
    {
        public List<ResultCapaModel> Lista { get; set; }
    }

    public class ResultCapaModel
    {
        public int TypeTankCapacityId { get; set; }
        public int Capacity { get; set; }
        public bool IsActive { get; set; }
    }
}
