/*
 * Adds Data to DataResult. Data holds a Result list in which each entry is three strings: VIN, TID
 * and EPC.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class UnidadModel : DataResult
    {
        public DataUnidadCode Data { get; set; }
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
