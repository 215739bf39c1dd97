/*
 * Adds Data to DataResult. Data holds a Result list of damage severities, each with an id, a name
 * and a numeric Code.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class SeveridadModel : DataResult
    {
        public DataSevModel Data { get; set; }
    }

    public class DataSevModel
    {
        public List<ResultSevModel> Result { get; set; }
    }

    public class ResultSevModel
    {
        public int DamageSeverityId { get; set; }
        public string Name { get; set; }
        public int Code { get; set; }
    }
}
