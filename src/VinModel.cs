/*
 * Data holds one vehicle record under the lowercase result property. It gives engine, model,
 * dealer, trip, inspection type, manufacturer, destination, chassis and fuel details.
 */
using NavigationDrawer.Model;

namespace NavigationDrawer
{
     public class VinModel : DataResult
    {
        public VinData Data { get; set; }
    }

    public class VinData
    {
        public VinResult result { get; set; }
    }

    public class VinResult
    {
        public string Vin { get; set; }
        public string EngineNumber { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// Typed as object, so Hologram has no fixed shape.
        /// </summary>
        public object Hologram { get; set; }
        public string VehicleModelCode { get; set; }
        public string DealerCode { get; set; }
        public int Trip { get; set; }
        /// <summary>
        /// Date is a string here, unlike the DateTime in ResultReception.
        /// </summary>
        public string Date { get; set; }
        public int status { get; set; }
        public string VehicleModel { get; set; }
        public string extVehicleNo { get; set; }
        public int received { get; set; }
        public int TypeOfInspectionId { get; set; }
        public string TypeOfInspection { get; set; }
        public string Manufacturer { get; set; }
        public string Destination { get; set; }
        public string ChasisType { get; set; }
        public string FuelType { get; set; }
        /// <summary>
        /// The server's id of this VIN's capture, sent back to cancel it.
        /// </summary>
        public int VinCaptureId { get; set; }
    }
}
