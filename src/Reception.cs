/*
 * sqlite-net row for one reception, holding vehicle details, the user and dealer, the inspection
 * type and status, and two inspection signatures as byte arrays.
 */
using System;
using SQLite;

namespace NavigationDrawer
{
    public class Reception
    {
        /// <summary>
        /// A Guid primary key without auto-increment, so it must be set before insert; several
        /// other rows here carry a Guid ReceptionId of the same type.
        /// </summary>
        [PrimaryKey]
        public Guid ReceptionID { get; set; }
        public string Vin { get; set; }
        public string Modelo { get; set; }
        public string NoMotor { get; set; }
        public string Color { get; set; }
        public string Gasolina { get; set; }
        public float Kilometraje { get; set; }
        public string NoHolograma { get; set; }
        public string extVehicleNo { get; set; }
        public string comment { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string DealerCode { get; set; }
        public int TypeOfInspection { get; set; }
        public byte[] InspectionInsSignature { get; set; }
        public byte[] InspectionOpSignature { get; set; }
        public bool InspectionStatus { get; set; }
        public string InspectionComments { get; set; }
        public int InspectionId { get; set; }
    }
}
