/*
 * ObjectModel's Data holds a single integer Result; AyudaClass.consecutivo keeps one.
 */
using NavigationDrawer.Model;

namespace NavigationDrawer
{
    public class ObjectModel : DataResult
    {
        public DataValidar Data { get; set; }
    }

    public class DataValidar
    {
        public int Result { get; set; }
    }
}
