using Android.Graphics;
using System.IO;
using System.Linq;

namespace NavigationDrawer
{
    /// <summary>
    /// Static state shared between screens for the current inspection. It lasts until the process
    /// ends and is not saved with the activity state.
    /// </summary>
    public class AyudaClass
    {
        public static string chasis { get; set; }
        public static string traslado { get; set; }
       
      

        public static string combustible { get; set; }
        public static string manofacuturer { get; set; }

        public static string VIN { get; set; }
        public static bool IsNuevoVIN { get; set; }

        public static bool IsCambioInspection { get; set; }

        public static ObjectModel consecutivo { get; set; }

        public static bool IsInspectionEdition { get; set; }
        public static int typeOfInspectionId { get; set; }

        public static bool IsFotoRemovidos { get; set; }
        public static bool IsFotoEvidencia { get; set; }

        /// <summary>
        /// PNG is lossless, so the quality value of 100 has no effect, and the byte array is
        /// usually larger than a JPEG would be.
        /// </summary>
        public static byte[] ConvertBitMapToByteArray(Bitmap bitmap)
        {
            byte[] compressedBytes = null;

            using (var stream = new System.IO.MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                compressedBytes = stream.ToArray();
            }

            return compressedBytes;
        }
    }
}
