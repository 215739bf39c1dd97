/*
 * sqlite-net row holding one image as a byte array with its Tipofoto, VIN, inspection and
 * reception identifiers; FotoId is assigned by auto-increment.
 */
using System;
using SQLite;

namespace NavigationDrawer
{
    public class FotosModel
    {
        [PrimaryKey, AutoIncrement]
        public int FotoId { get; set; }

        public int Tipofoto { get; set; }

        public byte[] Image { get; set; }

        public string VIN { get; set; }

        public long InspectionId { get; set; }
        public bool IsInserted { get; set; }
        public Guid internalId { get; set; }
        public Guid ReceptionId { get; set; }
    }
}
