// Stand-in for ZXing.Mobile (ZXing.Net.Mobile): the camera barcode scanner; it reads the code given to the host's camera feed.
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

        /// <summary>The code in front of the camera (the host's Barcode feed, used up by this read); null when none (cancelled).</summary>
        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            string text = Driver.Barcode;
            Driver.Barcode = null;
            return Task.FromResult(text == null ? null : new Result(text, Encoding.ASCII.GetBytes(text), new ResultPoint[0], BarcodeFormat.CODE_128));
        }
    }
}
