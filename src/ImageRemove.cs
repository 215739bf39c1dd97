/*
 * Data holds one Result that carries only the id of an inspection removed-components record.
 */
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class ImageRemoveModel : DataResult
    {
        public DataImageRemove Data { get; set; }
    }

    public class DataImageRemove
    {
        public ResultImageRemove Result { get; set; }
    }

    public class ResultImageRemove
    {
        public int InspectionRemovedComponentsId { get; set; }
    }
}
