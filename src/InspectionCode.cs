/*
 * sqlite-net row recording one coded item of an inspection for a VIN, with a quantity, comments
 * and up to three images as byte arrays.
 */
using System;
using SQLite;

namespace NavigationDrawer
{
    public class InspectionCode
    {
        /// <summary>
        /// Codigo por inspeccion
        /// </summary>
        [PrimaryKey,AutoIncrement]
        public int InspectionCodeId { get; set; }
        public string VIN { get; set; }
        /// <summary>
        /// Area, damage and severity are stored as text codes rather than as integer ids.
        /// </summary>
        public string AreaCode { get; set; }
        public string DamageCode { get; set; }
        public string SeverityCode { get; set; }
        public string comments { get; set; }
        public int Quantity { get; set; }

        public byte[] Image1 { get; set; }
        public byte[] Image2 { get; set; }
        public byte[] Image3 { get; set; }
        public bool IsInserted { get; set; }
        public Guid RecepetionId { get; set; }
    }
}
