/*
 * Captures a VIN, typed or scanned from a barcode, together with up to four camera photos, and
 * stores each photo locally before pushing the stored entries to the service. OnCreate loads the
 * layout, then Init creates the local database, the service client, the view references and one
 * model instance, and Delegate attaches the button handlers. Delegate relies on Init having filled
 * the button fields first. Each photo taken fills the first empty preview slot and saves the
 * shared model with the current VIN and that photo's bytes. Save reads every stored entry and
 * sends a copy of each one to the service.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Plugin.Media.Abstractions;

using ZXing.Mobile;
using System.IO;
using Android.Graphics;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using NavigationDrawer.PopUps;

namespace NavigationDrawer
{
    [Activity(Label = "ProvisionalInspection_Activity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProvisionalInspection_Activity : Activity
    {
        private EditText txtvin;
        private ImageButton btnCamara;
        private Button btnScan, btnCancelar, btnGuardar;

        /// <summary>
        /// A single instance is reused for every photo save. Vin and Images are overwritten before
        /// each save, so it holds only the most recent photo's bytes.
        /// </summary>
        private ProvisionalInspectionModel ProvisionalInspection;

        private int imageSelector;
        private ImageView ImgPreview1, ImgPreview2, ImgPreview3, ImgPreview4;
        /// <summary>
        /// Photo slots are filled in order from 1 to 4, and a null slot is free. Nothing in this
        /// class clears them, so once all four are set, later captures fill no slot and save
        /// nothing.
        /// </summary>
        private Bitmap img1, img2, img3, img4;

        private MediaFile file;

        private ZalsanixItemDatabase db;
        private Services services;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(NavigationDrawer.Resource.Layout.ProvisionalInspection);

            // Init must run before Delegate, because Delegate subscribes to the buttons that Init
            // looks up.
            Init();
            Delegate();
        }

        public void Init()
        {
            db = new ZalsanixItemDatabase();
            services = new Services();

            txtvin = (EditText)FindViewById(NavigationDrawer.Resource.Id.vin);

            btnScan = (Button)FindViewById(NavigationDrawer.Resource.Id.btnScan);
            btnGuardar = (Button)FindViewById(NavigationDrawer.Resource.Id.btnGuardar);
            btnCancelar = (Button)FindViewById(NavigationDrawer.Resource.Id.btnCancelar);
            btnCamara = (ImageButton)FindViewById(NavigationDrawer.Resource.Id.btnCamera);

            ImgPreview1 = (ImageView)FindViewById(NavigationDrawer.Resource.Id.imgProy1);
            ImgPreview2 = (ImageView)FindViewById(NavigationDrawer.Resource.Id.imgProy2);
            ImgPreview3 = (ImageView)FindViewById(NavigationDrawer.Resource.Id.imgProy3);
            ImgPreview4 = (ImageView)FindViewById(NavigationDrawer.Resource.Id.imgProy4);


            ProvisionalInspection = new ProvisionalInspectionModel();
    }

        public void Delegate()
        {
            btnScan.Click += BtnScan_ClickAsync;
            btnGuardar.Click += BtnGuardar_Click;
            btnCancelar.Click += BtnCancelar_Click;
            btnCamara.Click += BtnCamara_Click;
        }

        /// <summary>
        /// Scales to exactly 500 by 500 pixels whatever the source aspect ratio, so a 640 by 480
        /// photo is stretched. It then encodes as PNG, where the quality argument 100 has no effect
        /// because PNG is lossless. A null input gives null.
        /// </summary>
        public byte[] ConvertImageToArray(Bitmap bt)
        {
            if (bt != null)
            {
                var BitmapResult = Bitmap.CreateScaledBitmap(bt, 500, 500, true);
                var stream = new MemoryStream();
                BitmapResult.Compress(Bitmap.CompressFormat.Png, 100, stream);

                return stream.ToArray();
            }
            return null;
        }
        
        private async void BtnCamara_Click(object sender, EventArgs e)
        {
            try
            {     
                // The media plugin is initialized on every tap, before its availability flags are
                // read.
                await CrossMedia.Current.Initialize();

                // Returns with no message to the user when the device has no camera or cannot take
                // photos.
                if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                {
                    return;
                }

                // A new Guid file name keeps each capture from overwriting earlier files in the
                // same directory.
                file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    Directory = $"Android/data/com.zalsanix.app.kw/files/Pictures",
                    Name = $"{Guid.NewGuid()}.jpg",
                    PhotoSize = PhotoSize.Small,
                    DefaultCamera = CameraDevice.Rear,
                    CompressionQuality = 80
                });

                // No file comes back when no photo is delivered, for example when the camera
                // screen is left without taking one.
                if (file == null)
                    return;

                var FileStream = file.GetStream();
                // DecodeStream yields null for data it cannot decode. The stream is disposed right
                // after decoding, and the bitmap keeps its own pixels.
                var Bitmap = BitmapFactory.DecodeStream(FileStream);
                FileStream.Dispose();

                if (Bitmap != null)
                {
                    // The first null slot wins. For example, with img1 and img2 already set, the
                    // next photo goes to img3 and ImgPreview3.
                    if (img1 == null)
                    {
                        img1 = Bitmap;
                        ImgPreview1.SetImageBitmap(img1);
                        // The VIN is read when the photo is taken, so each saved entry carries
                        // whatever text the field held at that moment.
                        ProvisionalInspection.Vin = txtvin.Text;
                        ProvisionalInspection.Images = ConvertImageToArray(img1);
                        db.SaveProvisionalInspection(ProvisionalInspection);
                        return;
                    }

                    if (img2 == null)
                    {
                        img2 = Bitmap;
                        ImgPreview2.SetImageBitmap(img2);
                        ProvisionalInspection.Vin = txtvin.Text;
                        ProvisionalInspection.Images = ConvertImageToArray(img2);
                        db.SaveProvisionalInspection(ProvisionalInspection);
                        return;
                    }

                    if (img3 == null)
                    {
                        img3 = Bitmap;
                        ImgPreview3.SetImageBitmap(img3);
                        ProvisionalInspection.Vin = txtvin.Text;
                        ProvisionalInspection.Images = ConvertImageToArray(img3);
                        db.SaveProvisionalInspection(ProvisionalInspection);
                        return;
                    }

                    if (img4 == null)
                    {
                        img4 = Bitmap;
                        ImgPreview4.SetImageBitmap(img4);
                        ProvisionalInspection.Vin = txtvin.Text;
                        ProvisionalInspection.Images = ConvertImageToArray(img4);
                        db.SaveProvisionalInspection(ProvisionalInspection);
                        return;
                    }                    
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged at info level with the exception message, and the user
                // sees nothing.
                Android.Util.Log.Info("TakePicture;InspectionActivity", ex.Message);
            }
        }

        private void BtnCancelar_Click(object sender, EventArgs e)
        {
            // Clears only the VIN field. Previews, image slots and stored entries stay as they
            // are.
            txtvin.Text = string.Empty;
        }

        private void BtnGuardar_Click(object sender, EventArgs e)
        {
            // Every stored entry is sent as a new model with only Images and Vin copied from it,
            // one service call per entry in stored order.
            var storedInspections = db.GetProvisionalInspection();

            foreach (var inspection in storedInspections)
            {
                var model = new ProvisionalInspectionModel
                {
                    Images = inspection.Images,
                    Vin = inspection.Vin

                };

                services.SaveProvisionalInspection(model);
            }


        }

        private async void BtnScan_ClickAsync(object sender, EventArgs e)
        {
            // ScannerAsync returns an empty string when the scan is closed without a code or
            // fails, so in those cases the VIN field is cleared.
            txtvin.Text = await ScannerAsync();
        }

        private async System.Threading.Tasks.Task<string> ScannerAsync()
        {
            try
            {
                var scanner = new MobileBarcodeScanner();
                // The inflated Barcode layout replaces the scanner's default overlay, so its flash
                // button is the only torch control on screen.
                var layout = LayoutInflater.FromContext(this).Inflate(Resource.Layout.Barcode, null);

                Button flashButton = layout.FindViewById<Button>(Resource.Id.flashButton);

                scanner.UseCustomOverlay = true;

                flashButton.Click += (sender, e) =>
                {
                    // The torch state is read on each tap, and the icon is swapped to match the
                    // new state: flash_off after turning the torch off, flash_on after turning it
                    // on.
                    if (scanner.IsTorchOn)
                    {
                        scanner.Torch(false);
                        flashButton.Background = this.GetDrawable(NavigationDrawer.Resource.Drawable.flash_off);
                    }
                    else
                    {
                        scanner.Torch(true);
                        flashButton.Background = this.GetDrawable(NavigationDrawer.Resource.Drawable.flash_on);
                    }
                };


                scanner.CustomOverlay = layout;

                scanner.AutoFocus();

                MobileBarcodeScanningOptions ScanningOptions = new MobileBarcodeScanningOptions();
                ScanningOptions.AutoRotate = false;
                // TryHarder makes ZXing spend more effort on each frame looking for a code, and
                // AutoRotate off keeps the image in its captured orientation.
                ScanningOptions.TryHarder = true;

                var result = await scanner.Scan(ScanningOptions);

                // The scan completes with no result when the scanner is closed before any code is
                // read.
                if (result != null)
                {
                    return result.Text;
                }
                else
                {
                    return string.Empty;
                }
            }
            catch (SystemException ex)
            {
                // Only SystemException is handled here. It is logged, reported to App Center
                // Crashes, and turned into an empty string.
                Android.Util.Log.Info("Rondas;Insertar;", ex.Message);
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return string.Empty;
            }
        }
    }
}
