/*
 * Shapes an inspection result whose Data wraps one Result with the inspection id, date, dealer
 * code, VIN and reception Guid. This Data hides the DataResult map.
 */
using System;

namespace NavigationDrawer.Model
{
    public class InspectionModel:DataResult
    {
        public DataInspectionModel Data { get; set; }
    }

    public class DataInspectionModel
    {
        public ResultInspectionModel Result { get; set; }
    }

    public class ResultInspectionModel
    {
        public int InspectionId { get; set; }
        public DateTime Date { get; set; }
        public string DealerCode { get; set; }
        public string VIN { get; set; }
        public Guid ReceptionId { get; set; }
    }
}
