/*
 * Shapes a result whose Data wraps a Result holding one InspectionUnitPictureId. This Data hides
 * the map of the DataResult base.
 */
namespace NavigationDrawer.Model
{
    public class ImageUnitModel: DataResult
    {
        public dataUnit Data { get; set; }
    }

    public class dataUnit
    {
        public resultUnit Result { get; set; }
    }

    public class resultUnit
    {
        public int InspectionUnitPictureId { get; set; }
    }
}
