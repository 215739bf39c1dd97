using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    /// <summary>
    /// Data has the type UnidadModel itself, so DataUnidadCode is never reached through this
    /// wrapper.
    /// </summary>
    public class UnidadModel : DataResult
    {
        public UnidadModel Data { get; set; }
    }

    public class DataUnidadCode
    {
        public List<ResultUnidadCode> Result { get; set; }
    }

    public class ResultUnidadCode
    {
        public string VIN { get; set; }

        public string TID { get; set; }

        public string EPC { get; set; }
    }
}
