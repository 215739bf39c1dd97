/*
 * Colors as a numeric key and name, plus a DataResult wrapper whose Data.Result holds the color
 * list.
 */
using System.Collections.Generic;

namespace NavigationDrawer.Model
{
   public class ColorModel
    {
        public int CveColor { get; set; }
        public string Color { get; set; }
    }

    public class ColorModels : DataResult
    {
        public DataColorModel Data { get; set; }
    }

    public class DataColorModel
    {
        public List<ColorModel> Result { get; set; }
    }
}
