/*
 * Shared static state that screens pass to each other: VIN, chassis, fuel, manufacturer,
 * inspection-mode flags and which photo folder is wanted. It also has two helpers, one that turns
 * a bitmap into PNG bytes and one that runs work behind a popup the user cannot dismiss.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Microsoft.AppCenter.Crashes;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace NavigationDrawer
{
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

        /// <summary>
        /// MainActivity's folder photo buttons set these two as an opposite pair, so after either
        /// button runs exactly one of them is true.
        /// </summary>
        public static bool IsFotoRemovidos { get; set; }
        public static bool IsFotoEvidencia { get; set; }

        public static byte[] ConvertBitMapToByteArray(Bitmap bitmap)
        {
            byte[] compressedBytes = null;

            using (var stream = new System.IO.MemoryStream())
            {
                // The whole bitmap is written as PNG at quality 100, with no resizing.
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                compressedBytes = stream.ToArray();
            }

            return compressedBytes;
        }

        /// <summary>
        /// Shows a popup with the message while the action runs off the UI thread, then closes it
        /// and calls onClosed when one is given.
        /// </summary>
        public static void SimplePopup(Context context, string title, Action onClosed, string message, Func<Task> action)
        {
            // The context must be an Activity; any other context throws here, before the popup
            // appears.
            var activity = (Activity)context;
            var popup = new AlertDialog.Builder(activity).SetTitle(title).SetMessage(message).Create();
            popup.SetCancelable(false);
            popup.Show();
            // The continuation runs whether the action succeeds or faults. A fault is only
            // reported, and the popup still closes and onClosed still runs.
            Task.Run(action).ContinueWith(task =>
            {
                if (task.Exception != null)
                {
                    Crashes.TrackError(task.Exception);
                }
                // The continuation runs on a pool thread, so the dismiss and the callback are
                // posted back to the UI thread.
                activity.RunOnUiThread(() =>
                {
                    popup.Dismiss();
                    onClosed?.Invoke();
                });
            });
        }
    }
}
