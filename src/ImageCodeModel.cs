/*
 * Data holds one Result that carries only the id of an inspection code image.
 */
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class ImageCodeModel : DataResult
    {
        public DataImageCode Data { get; set; }
    }

    public class DataImageCode
    {
        public ResultImageCode Result { get; set; }
    }

    public class ResultImageCode
    {
        public int InspectionCodeImageId { get; set; }
    }
}
