/*
 * Unlike the list models, Data here holds a single Result: one accessory record for an inspection,
 * with a long inspection id, a presence flag and a quantity.
 */
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class CheckItemModel : DataResult
    {
        public DataCheckItem Data { get; set; }
    }

    public class DataCheckItem
    {
        public ResultCheckItem Result { get; set; }
    }

    public class ResultCheckItem
    {
        public int InspectionAccesoriesId { get; set; }
        public long InspectionId { get; set; }
        public int AccessoriesId { get; set; }
        public bool IsInVehicle { get; set; }
        public int Quantity { get; set; }
    }
}
