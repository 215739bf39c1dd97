/*
 * Data holds one Result that carries only the id of a saved inspection diesel record.
 */
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class SaveDieselModel : DataResult
    {
        public dataDiesel Data { get; set; }
    }

    public class dataDiesel
    {
        public resultDiesel Result { get; set; }
    }

    public class resultDiesel
    {
        public int InspectionDieselId { get; set; }
    }

}
