/*
 * A provisional inspection with an int id and Guid key, its vin, image bytes and date.
 */
using System;

namespace NavigationDrawer.Model
{
    public class ProvisionalInspectionModel
    {
        public int ProvisionalInspectionId { get; set; }
        public Guid ProvisionalInspectionKey { get; set; }
        public string Vin { get; set; }
        public byte[] Images { get; set; }
        public DateTime Date { get; set; }
    }
}
