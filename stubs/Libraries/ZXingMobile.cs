// Stand-in for ZXing.Mobile (ZXing.Net.Mobile): the camera barcode scanner; it reads the code given to the host's camera feed.
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Host;
using Android.Views;
using ZXing;

namespace ZXing.Mobile
{
    /// <summary>How the scanner decodes.</summary>
    public class MobileBarcodeScanningOptions
    {
        public bool? AutoRotate { get; set; }
        public bool? TryHarder { get; set; }
    }

    /// <summary>Opens the camera over a custom overlay and returns the first barcode read.</summary>
    public class MobileBarcodeScanner
    {
        public bool UseCustomOverlay { get; set; }
        public View CustomOverlay { get; set; }
        public bool IsTorchOn { get; private set; }

        public static void Initialize(Application app)
        {
        }

        public void Torch(bool on)
        {
            IsTorchOn = on;
        }

        public void AutoFocus()
        {
        }

        /// <summary>
        /// The code in front of the camera (the host's Barcode feed, used up by this read). With none yet, the
        /// custom overlay shows until a code is fed, or back closes it: then null (cancelled).
        /// </summary>
        public async Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            if (Driver.Barcode == null && UseCustomOverlay && CustomOverlay != null)
            {
                var screen = new Dialog(CustomOverlay.Context);
                ((ViewGroup)screen.Window.DecorView).AddView(CustomOverlay);
                screen.Show();
                while (Driver.Barcode == null && Driver.Dialogs.Contains(screen))
                {
                    await Task.Delay(100);
                }
                screen.Dismiss();
            }
            string text = Driver.Barcode;
            Driver.Barcode = null;
            return text == null ? null : new Result(text, Encoding.ASCII.GetBytes(text), new ResultPoint[0], BarcodeFormat.CODE_128);
        }
    }
}
