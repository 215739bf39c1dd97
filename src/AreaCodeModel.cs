/*
 * The outer model adds Data to DataResult's members. Data holds a Result list, and each entry
 * gives an area id, a code and a name.
 */
using System.Collections.Generic;
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class AreaCodeModel : DataResult
    {
        public DataAreaCode Data { get; set; }
    }

    public class DataAreaCode
    {
        public List<ResultAreaCode> Result { get; set; }
    }

    public class ResultAreaCode
    {
        public int VehicleAreaId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
