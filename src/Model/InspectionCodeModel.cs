/*
 * Shapes the result of an inspection code request. Data wraps a Result with the code's ids, text,
 * optional quantity and its image list. The SQLite variant holds the same fields with int ids and
 * no image list.
 */
using System.Collections.Generic;
using NavigationDrawer.ReceivingModels;
using SQLite;

namespace NavigationDrawer.Model
{
    /// <summary>
    /// Success and Data here hide the DataResult members of the same names. Code that sees the
    /// object as a DataResult reads the base members instead of these.
    /// </summary>
    public class InspectionCodeModel : DataResult
    {
        public ErrorCode Error { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
        public DataInspectionCode Data { get; set; }
    }

    public class DataInspectionCode
    {
        public ResultInspectionCode Result { get; set; }
    }

    public class ResultInspectionCode
    {
        public long InspectionCodeId { get; set; }
        public long InspectionId { get; set; }
        public int VehicleAreaId { get; set; }
        public int VehicleDamageId { get; set; }
        public int DamageSeverityId { get; set; }
        public string Code { get; set; }
        public string Comments { get; set; }
        public int? Quantity { get; set; }
        public List<InspectionCodeImageModel> inspectionCodeImages { get; set; }
    }

    public class ResultInspectionCodeSqlLite
    {
        /// <summary>
        /// These ids are int, while ResultInspectionCode uses long, so copying from it needs
        /// explicit casts.
        /// </summary>
        public int InspectionCodeId { get; set; }
        public int InspectionId { get; set; }
        public int VehicleAreaId { get; set; }
        public int VehicleDamageId { get; set; }
        public int DamageSeverityId { get; set; }
        public string Code { get; set; }
        public string Comments { get; set; }
        public int? Quantity { get; set; }  
    }
}
