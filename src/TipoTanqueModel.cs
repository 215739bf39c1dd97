/*
 * Like CapaTanqueModel, Data keeps its entries under Lista. Each entry gives a tank type id, a
 * name and an active flag.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class TipoTanqueModel : DataResult
    {
        public DataTipoModel Data { get; set; }


    }
    public class DataTipoModel
    {
        public List<ResultTipoModel> Lista { get; set; }
    }

    public class ResultTipoModel
    {
        public int TypeOfTankId { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
