/*
 * Runs a provisional inspection screen: the user types or scans a VIN, takes up to four photos and
 * uploads them as one group. Each new photo goes into the first empty slot among four Bitmap
 * fields and their previews, and is saved as a row in the local database. The delete methods
 * remove a photo's row by position, rewrite the stored list, and shift later photos one slot left
 * so the filled slots stay contiguous from slot one. Saving runs on a background task. It checks
 * connectivity, the VIN and that all four slots are filled, then sends every stored row under one
 * shared Guid. A successful upload, Cancel, or the OK button of the error dialog each clear the
 * slots, the previews and the local rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using Plugin.Connectivity;
using Plugin.Media;
using Plugin.Media.Abstractions;
using ZXing.Mobile;

namespace NavigationDrawer
{
    /// <summary>
    /// Fragment with four photo slots. Each slot is kept as a Bitmap field, a preview ImageView and
    /// a database row, and the code below keeps these three in step.
    /// </summary>
    [Obsolete]
    public class ProvisionalInspectionFragment : Fragment
    {
        /// <summary>
        /// Root of the inflated layout. Init looks up every view through it, so it must be set
        /// before Init runs.
        /// </summary>
        View mainView;
        EditText txtvin;
        ImageButton btnCamara;
        Button btnScan, btnCancelar, btnGuardar;

        /// <summary>
        /// One model instance is reused for every local photo save. Its id, image bytes and date
        /// are overwritten just before each SaveProvisionalInspection call rather than a new object
        /// being built per photo.
        /// </summary>
        ProvisionalInspectionModel ProvisionalInspection;

        int imageSelector;
        ImageView ImgPreview1, ImgPreview2, ImgPreview3, ImgPreview4;
        /// <summary>
        /// The four photo slots. Null means the slot is empty. Slots are filled in order from 1 to
        /// 4, and the null checks on them gate tapping a preview, deleting a photo and the upload's
        /// "all four present" test.
        /// </summary>
        Bitmap img1, img2, img3, img4;
        /// <summary>
        /// Result of the most recent camera capture, or null when no photo was taken.
        /// </summary>
        MediaFile file;
        ZalsanixItemDatabase db;
        Services services;
        DataResult resultExisteVin;

        /// <summary>
        /// Written by the background upload task and read by LimpiaCampos on the UI thread. While
        /// it is true, LimpiaCampos leaves the slots, rows and VIN untouched.
        /// </summary>
        bool error;
        bool HandlerAlreadyRunning;
        /// <summary>
        /// Static handle reassigned in Init each time the view is created, so it always refers to
        /// the fragment whose view was built last.
        /// </summary>
        public static ProvisionalInspectionFragment instanseProvisional;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Init must run before Delegate, because Delegate subscribes to the button and preview
        /// fields that Init looks up. In the reverse order the first subscription would throw a
        /// NullReferenceException.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mainView = inflater.Inflate(Resource.Layout.provisionalInspection, container, false);
            Init();
            Delegate();

            return mainView;
        }

        public void Init()
        {
            // Published before anything else is set up, so the static handle is already in place
            // while the rest of Init runs.
            instanseProvisional = this;

            // A new database and service helper is created each time the view is built, rather
            // than shared across fragment instances.
            db = new ZalsanixItemDatabase();
            services = new Services();


            txtvin = mainView.FindViewById<EditText>(Resource.Id.txtvin);
            btnScan = mainView.FindViewById<Button>(Resource.Id.btnScan);
            btnGuardar = mainView.FindViewById<Button>(Resource.Id.btnGuardar);
            btnCancelar = mainView.FindViewById<Button>(Resource.Id.btnCancelar);
            btnCamara = mainView.FindViewById<ImageButton>(Resource.Id.btnCamera);
            ImgPreview1 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview1);
            ImgPreview2 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview2);
            ImgPreview3 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview3);
            ImgPreview4 = mainView.FindViewById<ImageView>(Resource.Id.ImgPreview4);

            // Fresh model for this view. It starts with default values and gets its id, bytes and
            // date only when a photo is stored.
            ProvisionalInspection = new ProvisionalInspectionModel();


            // Starts each new view with no pending upload failure, so LimpiaCampos is free to
            // clear the screen.
            error = false;
        }


        public void Delegate()
        {
            // Handlers are attached once per view creation. The views are new on each inflate, so
            // handlers do not stack up on the same button.
            btnScan.Click += BtnScan_ClickAsync;
            btnGuardar.Click += BtnGuardar_Click;
            btnCancelar.Click += BtnCancelar_Click;
            btnCamara.Click += BtnCamara_Click;
            ImgPreview1.Click += ImgPreview1_Click;
            ImgPreview2.Click += ImgPreview2_Click;
            ImgPreview3.Click += ImgPreview3_Click;
            ImgPreview4.Click += ImgPreview4_Click;
        }

        /// <summary>
        /// Deletes the photo in the last slot. No later photo exists to shift, so only slot 4 and
        /// the row at index 3 are cleared.
        /// </summary>
        public void EliminaImagen4()
        {
            try
            {
                if (img4 != null)
                {
                    SendConfirmation("Eliminar imagen", "¿Estás seguro de eliminar esta imagen?", "OK", "CANCELAR", ok =>
                    {
                        if (ok)
                        {
                            var imagenes = db.GetProvisionalInspection();
                            // Index 3 assumes the stored list holds one row per filled slot, in
                            // slot order. With fewer than four rows, RemoveAt throws
                            // ArgumentOutOfRangeException.
                            imagenes.RemoveAt(3);
                            // Deleting every row and saving the shortened list back leaves the
                            // table with exactly the remaining photos, in the same order as the
                            // slots.
                            db.DeleteAllProvisionalInspection();
                            db.SaveProvisionalInspection(imagenes);

                            img4 = null;
                            ImgPreview4.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));

                        }

                    });
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Taps on an empty slot do nothing. The index passed to PopUpFoto is zero-based, so 3
        /// leads to EliminaImagen4.
        /// </summary>
        void ImgPreview4_Click(object sender, EventArgs e)
        {
            try
            {
                if (img4 != null)
                    PopUpFoto(img4, 3);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }

        /// <summary>
        /// Deletes the slot 3 photo (row index 2). If slot 4 is filled, that photo moves down into
        /// slot 3. For example, photos A, B, C, D become A, B, D with slot 4 empty.
        /// </summary>
        public void EliminaImagen3()
        {
            try
            {
                if (img3 != null)
                {
                    SendConfirmation("Eliminar imagen", "¿Estás seguro de eliminar esta imagen?", "OK", "CANCELAR", ok =>
                    {
                        if (ok)
                        {
                            var imagenes = db.GetProvisionalInspection();
                            imagenes.RemoveAt(2);
                            db.DeleteAllProvisionalInspection();
                            db.SaveProvisionalInspection(imagenes);

                            // Only slot 4 can follow slot 3, so a single move is enough to keep
                            // the filled slots contiguous.
                            if (img4 != null)
                            {
                                ImgPreview3.SetImageBitmap(img4);
                                img3 = img4;
                                ImgPreview4.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                img4 = null;

                            }
                            else
                            {
                                ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                img3 = null;

                            }
                        }



                    });
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// Opens the delete popup for slot 3, which is zero-based position 2.
        /// </summary>
        void ImgPreview3_Click(object sender, EventArgs e)
        {
            try
            {
                if (img3 != null)
                    PopUpFoto(img3, 2);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Deletes the slot 2 photo (row index 1) and shifts both later photos down one slot. With
        /// A, B, C, D filled, step one puts C into slot 2 and clears slot 3, and step two puts D
        /// into slot 3 and clears slot 4, leaving A, C, D.
        /// </summary>
        public void EliminaImagen2()
        {
            try
            {
                if (img2 != null)
                {
                    SendConfirmation("Eliminar imagen", "¿Estás seguro de eliminar esta imagen?", "OK", "CANCELAR", ok =>
                    {
                        if (ok)
                        {
                            var imagenes = db.GetProvisionalInspection();
                            imagenes.RemoveAt(1);
                            db.DeleteAllProvisionalInspection();
                            db.SaveProvisionalInspection(imagenes);

                            // The moves must happen in this order. Slot 3 is emptied only after
                            // its photo has been copied to slot 2, and the next block then refills
                            // slot 3 from slot 4.
                            if (img3 != null)
                            {
                                ImgPreview2.SetImageBitmap(img3);
                                img2 = img3;
                                ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                img3 = null;
                            }
                            else
                            {
                                ImgPreview2.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                img2 = null;
                            }

                            // When slot 4 is empty, this branch simply confirms slot 3 is cleared.
                            // That covers the case where only slots 1 to 3 were filled.
                            if (img4 != null)
                            {
                                ImgPreview3.SetImageBitmap(img4);
                                img3 = img4;
                                ImgPreview4.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                img4 = null;

                            }
                            else
                            {
                                ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                img3 = null;

                            }

                        }

                    });
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }


        /// <summary>
        /// Opens the delete popup for slot 2, which is zero-based position 1.
        /// </summary>
        void ImgPreview2_Click(object sender, EventArgs e)
        {
            try
            {
                if (img2 != null)
                    PopUpFoto(img2, 1);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Deletes the slot 1 photo (row index 0) and shifts every later photo down one slot. A, B,
        /// C, D becomes B, C, D, and A, B becomes B alone.
        /// </summary>
        public void EliminaImagen1()
        {
            try
            {
                if (img1 != null)
                {
                    SendConfirmation("Eliminar imagen", "¿Estás seguro de eliminar esta imagen?", "OK", "CANCELAR", ok =>
                    {
                        if (ok)
                        {
                            var imagenes = db.GetProvisionalInspection();
                            imagenes.RemoveAt(0);
                            db.DeleteAllProvisionalInspection();
                            db.SaveProvisionalInspection(imagenes);

                            // An empty slot 2 means slot 1 held the only photo. In that case the
                            // else branch just clears slot 1.
                            if (img2 != null)
                            {
                                ImgPreview1.SetImageBitmap(img2);
                                img1 = img2;

                                // This nested shift is the same two-step sequence used in
                                // EliminaImagen2, applied after slot 2's photo has moved into slot
                                // 1.
                                if (img3 != null)
                                {
                                    ImgPreview2.SetImageBitmap(img3);
                                    img2 = img3;
                                    ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                    img3 = null;
                                }
                                else
                                {
                                    ImgPreview2.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                    img2 = null;
                                }

                                if (img4 != null)
                                {
                                    ImgPreview3.SetImageBitmap(img4);
                                    img3 = img4;
                                    ImgPreview4.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                    img4 = null;
                                }
                                else
                                {
                                    ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                                    img3 = null;
                                }



                            }
                            else
                            {
                                img1 = null;
                                ImgPreview1.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                            }


                        }


                    });
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }


        /// <summary>
        /// Opens the delete popup for slot 1, which is zero-based position 0.
        /// </summary>
        void ImgPreview1_Click(object sender, EventArgs e)
        {
            try
            {
                if (img1 != null)
                    PopUpFoto(img1, 0);
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Stretches the bitmap to exactly 500x500 without keeping its aspect ratio, then encodes
        /// it as PNG. Android ignores the quality argument for lossless PNG. A null input returns
        /// null instead of throwing.
        /// </summary>
        public byte[] ConvertImageToArray(Bitmap bt)
        {
            if (bt != null)
            {
                var bitmap = Bitmap.CreateScaledBitmap(bt, 500, 500, true);
                var stream = new MemoryStream();
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
                return stream.ToArray();
            }
            else
            {
                return null;
            }

        }


        /// <summary>
        /// Captures a photo and stores it in the first empty slot. Both the decoded bitmap and the
        /// raw file bytes are kept: the bitmap for the preview and the bytes for the database row.
        /// </summary>
        async void BtnCamara_Click(object sender, EventArgs e)
        {
            try
            {
                // A photo is only taken once the VIN field has text. Otherwise an error HUD is
                // shown and the camera never opens.
                if (txtvin.Text != null && txtvin.Text  != "")
                {
                    await CrossMedia.Current.Initialize();

                    // With no usable camera the method returns without any message to the user.
                    if (!CrossMedia.Current.IsCameraAvailable || !CrossMedia.Current.IsTakePhotoSupported)
                    {
                        return;
                    }

                    // Each capture gets a unique Guid file name, so repeated photos never
                    // overwrite each other on disk.
                    file = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions
                    {
                        Directory = "Android/data/com.zalsanix.app.kw/files/Pictures",
                        Name = $"{Guid.NewGuid()}.jpg",
                        PhotoSize = PhotoSize.Small,
                        DefaultCamera = CameraDevice.Rear,
                        MaxWidthHeight = 100,
                        CompressionQuality = 80
                    });

                    // Plugin.Media returns null when the user backs out of the camera, so nothing
                    // is stored in that case.
                    if (file == null)
                        return;

                    // The file is opened twice. The first stream is copied into memory to get the
                    // bytes for the database, and a second stream is opened for BitmapFactory,
                    // because the first has already been read to the end.
                    MemoryStream memorystream = new MemoryStream();
                    using (var fileStream = file.GetStream())
                        fileStream.CopyTo(memorystream);

                    System.IO.Stream stream = file.GetStream();
                    // The bytes stored are the camera file exactly as written, not the 500x500 PNG
                    // that ConvertImageToArray would produce.
                    byte[] arraypicture = memorystream.ToArray();
                    var bitmap = BitmapFactory.DecodeStream(stream);
                    stream.Dispose();

                    // If the file cannot be decoded, no slot changes and no row is saved.
                    if (bitmap != null)
                    {
                        // The checks run in slot order, so the photo takes the lowest empty slot.
                        // When all four are filled, none of the branches match, and the photo is
                        // neither shown nor saved.
                        if (img1 == null)
                        {

                            img1 = bitmap;
                            ImgPreview1.SetImageBitmap(img1);

                            // The row id matches the slot number, 1 to 4, for this save.
                            ProvisionalInspection.ProvisionalInspectionId = 1;
                            ProvisionalInspection.Images = arraypicture;
                            ProvisionalInspection.Date = DateTime.Now;

                            db.SaveProvisionalInspection(ProvisionalInspection);

                        }
                        else if (img2 == null)
                        {
                            img2 = bitmap;
                            ImgPreview2.SetImageBitmap(img2);

                            ProvisionalInspection.ProvisionalInspectionId = 2;
                            ProvisionalInspection.Images = arraypicture;
                            ProvisionalInspection.Date = DateTime.Now;

                            db.SaveProvisionalInspection(ProvisionalInspection);

                        }
                        else if (img3 == null)
                        {
                            img3 = bitmap;
                            ImgPreview3.SetImageBitmap(img3);

                            ProvisionalInspection.ProvisionalInspectionId = 3;
                            ProvisionalInspection.Images = arraypicture;
                            ProvisionalInspection.Date = DateTime.Now;

                            db.SaveProvisionalInspection(ProvisionalInspection);

                        }
                        else if (img4 == null)
                        {
                            img4 = bitmap;
                            ImgPreview4.SetImageBitmap(img4);

                            ProvisionalInspection.ProvisionalInspectionId = 4;
                            ProvisionalInspection.Images = arraypicture;
                            ProvisionalInspection.Date = DateTime.Now;

                            db.SaveProvisionalInspection(ProvisionalInspection);
                        }
                    }
                }
                else
                {
                    AndHUD.Shared.Dismiss(Activity);
                    AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.emptyChassis), MaskType.Clear, TimeSpan.FromSeconds(3));
                }

            }
            catch (Exception ex)
            {
                // Failures here are only written to the device log and are not sent to Crashes.
                Log.Info("TakePicture;InspectionActivity", ex.Message);
            }


        }

        /// <summary>
        /// Cancelling only does something when a VIN has been entered. After the user confirms, the
        /// VIN, all four slots, their previews and every local row are cleared.
        /// </summary>
        void BtnCancelar_Click(object sender, EventArgs e)
        {
            if (txtvin.Text != null && txtvin.Text != string.Empty)
            {
                SendConfirmation("Cancelar Inspección", "¿Estás seguro de cancelar la inspección?", "OK", "CANCELAR", ok =>
                {
                    txtvin.Text = string.Empty;
                    ImgPreview1.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                    ImgPreview2.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                    ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                    ImgPreview4.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                    img1 = null;
                    img2 = null;
                    img3 = null;
                    img4 = null;
                    db.DeleteAllProvisionalInspection();
                });
            }
        }


        /// <summary>
        /// Shows a blocking HUD for up to 200 seconds, then runs the checks and uploads on a
        /// thread-pool task. HUD calls are made from that task, while dialogs and field resets are
        /// sent to the UI thread.
        /// </summary>
        void BtnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                AndHUD.Shared.Dismiss(Activity);
                AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.sending), -1, MaskType.Clear, TimeSpan.FromSeconds(200));

                Task.Factory.StartNew(() =>
               {
                   var message = string.Empty;
                   // Reset at the start of each attempt, so a failure from an earlier attempt does
                   // not stop LimpiaCampos after this one succeeds.
                   error = false;

                   if (ConnectivityUtil.isOnlineNet())
                   {
                       if (txtvin.Text != null && txtvin.Text !="")
                       {
                           // The upload only proceeds when all four slots are filled. Otherwise
                           // the incompleteImages error is shown and nothing is sent.
                           if (img1 != null && img2 != null && img3 != null && img4 != null)
                           {
                               // Takes the four rows with the highest ids, in descending order.
                               // With ids 1 to 4, the rows are sent in the order 4, 3, 2, 1.
                               var lstDatos = db.GetProvisionalInspection().OrderByDescending(p => p.ProvisionalInspectionId).Take(4).ToList();

                               if (lstDatos.Count > 0)
                               {
                                   // Se genera un guid para identificar las 4 imagenes en el servidor y facilitar el envio
                                   Guid key = Guid.NewGuid();

                                   foreach (var item in lstDatos)
                                   {
                                       // Each request gets a new model holding the row's bytes and
                                       // date, the current VIN text, and the Guid shared by the
                                       // whole group.
                                       var objModel = new ProvisionalInspectionModel
                                       {
                                           Images = item.Images,
                                           Vin = txtvin.Text,
                                           Date = item.Date,
                                           ProvisionalInspectionKey = key
                                       };

                                       // Each upload is a blocking call on the background task.
                                       // The loop stops at the first failure, and any rows sent
                                       // before that failure are not rolled back.
                                       var result = services.SaveProvisionalInspection(objModel);

                                       if (!result.Success)
                                       {
                                           error = true;
                                           // Keeps the server's error text, which is shown in
                                           // CreateDialogError.
                                           message = result.HasError.Message;
                                           break;
                                       }

                                   }

                                   AndHUD.Shared.Dismiss(Activity);

                                   // A failure opens CreateDialogError on the UI thread. Pressing
                                   // its OK button discards the VIN, the photos and the local
                                   // rows.
                                   if (error)
                                   {
                                       Activity.RunOnUiThread(() =>
                                       {
                                           CreateDialogError(message);
                                       });
                                   }
                                   else
                                   {
                                       // On success, LimpiaCampos runs on the UI thread. Because
                                       // error is false at this point, it clears all fields and
                                       // rows.
                                       AndHUD.Shared.ShowSuccess(Activity, Resources.GetString(Resource.String.savesuccess), MaskType.Clear, TimeSpan.FromSeconds(3));
                                       Activity.RunOnUiThread(() =>
                                       {
                                           LimpiaCampos();
                                       });
                                   }


                               }
                               else
                               {
                                   // No stored rows even though four slots are filled: the HUD is
                                   // closed without showing any message.
                                   AndHUD.Shared.Dismiss(Activity);
                               }
                           }
                           else
                           {
                               AndHUD.Shared.Dismiss(Activity);
                               AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.incompleteImages), MaskType.Clear, TimeSpan.FromSeconds(3));
                           }

                           

                       }
                       else
                       {
                           AndHUD.Shared.Dismiss(Activity);
                           AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.emptyChassis), MaskType.Clear, TimeSpan.FromSeconds(3));
                       }
                   }
                   else
                   {
                       AndHUD.Shared.Dismiss(Activity);
                       AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.networkfailure), MaskType.Clear, TimeSpan.FromSeconds(3));
                   }
               }).ContinueWith(task =>
               {
                   // An unanswered upload or a detached fragment ends here; the photos stay, so
                   // Guardar can send them again.
                   Crashes.TrackError(task.Exception);
                   // This continuation only runs when the task body throws, because of
                   // TaskContinuationOptions.OnlyOnFaulted.
                   AndHUD.Shared.Dismiss(Activity);
                   // When the fragment no longer has an Activity, the null-conditional call skips
                   // posting the error toast.
                   Activity?.RunOnUiThread(() =>
                   {
                       AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.unexpectedErrorMessage), MaskType.Clear, TimeSpan.FromSeconds(3));
                   });
               }, TaskContinuationOptions.OnlyOnFaulted);

            }
            catch (Exception ex)
            {
                // This only catches exceptions thrown while showing the HUD or starting the task.
                // Exceptions inside the task are handled by the continuation above.
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// The scan result is assigned directly, so a cancelled or failed scan sets the field to an
        /// empty string and replaces any VIN typed earlier.
        /// </summary>
        async void BtnScan_ClickAsync(object sender, EventArgs e)
        {
            txtvin.Text = await ScannerAsync();
        }



        /// <summary>
        /// Runs a ZXing scan with a custom overlay whose flash button switches the torch. It
        /// returns the decoded text, or an empty string when the scan is cancelled or fails.
        /// </summary>
        private async Task<string> ScannerAsync()
        {
            try
            {
                var scanner = new MobileBarcodeScanner();
                var customOverlay = LayoutInflater.FromContext(Activity).Inflate(Resource.Layout.OverlayCustom, null);
                var flashButton = customOverlay.FindViewById<Button>(Resource.Id.btnFlash);

                scanner.UseCustomOverlay = true;
                // The button background is swapped to match the new torch state, so the icon shows
                // whether the light is on.
                flashButton.Click += delegate
                {
                    if (scanner.IsTorchOn)
                    {
                        scanner.Torch(false);
                        flashButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.flash_off);
                    }
                    else
                    {
                        scanner.Torch(true);
                        flashButton.Background = ContextCompat.GetDrawable(Context, Resource.Drawable.flash);
                    }
                };

                // The overlay must be set before Scan is called, because UseCustomOverlay tells
                // the scanner to show this view instead of its default one.
                scanner.CustomOverlay = customOverlay;

                //start the scanner
                scanner.AutoFocus();
                MobileBarcodeScanningOptions options = new MobileBarcodeScanningOptions();
                // TryHarder makes ZXing spend more effort per frame to find a code. AutoRotate off
                // keeps the scan screen in a fixed orientation.
                options.AutoRotate = false;
                options.TryHarder = true;
                var scanresult = await scanner.Scan(options);

                // A null result, for example when the user leaves the scanner, is turned into an
                // empty string.
                if (scanresult != null)
                    return scanresult.Text;
                else
                    return string.Empty;
            }
            catch (SystemException ex)
            {
                // Most runtime exceptions derive from SystemException, so they are logged,
                // reported, and returned as an empty result.
                Log.Info("Rondas;Insertar;", ex.Message);

                Crashes.TrackError(ex);
                return string.Empty;
            }

        }

        /// <summary>
        /// Shows a photo full-size with Delete and Cancel buttons. The position is the zero-based
        /// slot index, 0 to 3, and it chooses which EliminaImagen method runs.
        /// </summary>
        public void PopUpFoto(Bitmap Imagen, int position)
        {
            var customView = LayoutInflater.From(Context).Inflate(Resource.Layout.ImagenPopUp, null);
            var dialog = new AlertDialog.Builder(Context).Create();
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            dialog.SetView(customView);
            dialog.SetCanceledOnTouchOutside(false);

            var imgPopUpFoto = customView.FindViewById<ImageView>(Resource.Id.imgFotoPopUp);
            var btnEliminar = customView.FindViewById<Button>(Resource.Id.btnEliminarPopUp);
            var btnCancelar = customView.FindViewById<Button>(Resource.Id.btnCancelarPopUp);

            imgPopUpFoto.SetImageBitmap(Imagen);

            // The popup closes right after the delete is requested, so the yes/no confirmation
            // appears on its own. A position outside 0 to 3 only closes the popup.
            btnEliminar.Click += (a, c) =>
            {
                switch (position)
                {
                    case 0:
                        EliminaImagen1();
                        break;
                    case 1:
                        EliminaImagen2();
                        break;
                    case 2:
                        EliminaImagen3();
                        break;
                    case 3:
                        EliminaImagen4();
                        break;
                }

                dialog.Dismiss();
            };



            btnCancelar.Click += (a, c) =>
            {
                dialog.Dismiss();
            };

            dialog.Show();
        }


        /// <summary>
        /// Shows a one-button message dialog. Its OK button resets the whole screen in the same way
        /// as a confirmed Cancel.
        /// </summary>
        public void CreateDialogError(string Menssaje)
        {
            var customView = LayoutInflater.From(Context).Inflate(Resource.Layout.messagePopUp, null);
            var dialog = new AlertDialog.Builder(Context).Create();
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
            dialog.SetView(customView);
            dialog.SetCanceledOnTouchOutside(false);

            var popUpMessage = customView.FindViewById<TextView>(Resource.Id.popUpMessage);
            var btnPopUpOKMessage = customView.FindViewById<Button>(Resource.Id.popUpOKButtonMessage);

            var btnPopUpNODialog = customView.FindViewById<Button>(Resource.Id.popUpNODialogButton);


            // Invisible, rather than Gone, hides the second button but keeps its space in the
            // layout.
            btnPopUpNODialog.Visibility = ViewStates.Invisible;

            popUpMessage.Text = Menssaje;


            // Dismissing the error clears the VIN, slots, previews and every local row. After a
            // failed upload, the photos have to be taken again.
            btnPopUpOKMessage.Click += (a, c) =>
            {
                txtvin.Text = string.Empty;
                ImgPreview1.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                ImgPreview2.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                ImgPreview4.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                img1 = null;
                img2 = null;
                img3 = null;
                img4 = null;
                db.DeleteAllProvisionalInspection();

                dialog.Dismiss();
            };

            dialog.Show();
        }


        /// <summary>
        /// The first argument is used as the dialog title and the second as its body. The callback
        /// runs only on OK with true; cancel just closes the dialog.
        /// </summary>
        public void SendConfirmation(string title, string message, string okLabel, string cancelLabel, Action<bool> confirmationAction)
        {
            try
            {
                AlertDialog.Builder builder;

                // The SDK level is read as a string and parsed. API 21 and above get the custom
                // AlertDialogTheme, and older devices get the default dialog style.
                if (int.Parse(Android.OS.Build.VERSION.Sdk) >= 21)
                {
                    builder = new AlertDialog.Builder(Activity, Resource.Style.AlertDialogTheme);
                }
                else
                {
                    builder = new AlertDialog.Builder(Activity);
                }

                builder.SetTitle(title ?? string.Empty)
                       .SetMessage(message)
                       .SetPositiveButton(okLabel, new EventHandler<DialogClickEventArgs>((a, c) =>
                       {
                           confirmationAction.Invoke(true);
                       }))
                       .SetNegativeButton(cancelLabel, new EventHandler<DialogClickEventArgs>((a, c) =>
                       {
                           return;
                       }));

                // The dialog is shown through RunOnUiThread, so this method can also be called
                // from a background thread. Nothing is shown if the activity is already closing.
                Activity.RunOnUiThread(() =>
                {
                    if (!Activity.IsFinishing)
                    {
                        builder.Create().Show();
                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions are written to the console and also reported to Crashes.
                Console.WriteLine(ex);
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Resets the slots, deletes every local row, clears the VIN and restores the placeholder
        /// icons. This only happens when the last upload did not fail.
        /// </summary>
        public void LimpiaCampos()
        {
            try
            {
                if (!error)
                {
                    img1 = null;
                    img2 = null;
                    img3 = null;
                    img4 = null;
                    db.DeleteAllProvisionalInspection();
                    txtvin.Text = string.Empty;
                    ImgPreview1.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                    ImgPreview2.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                    ImgPreview3.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                    ImgPreview4.SetImageDrawable(ContextCompat.GetDrawable(Context, Android.Resource.Drawable.IcMenuGallery));
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Fills the first empty slot with a bitmap and bytes supplied by the caller, in the same
        /// way as BtnCamara_Click. The bytes are stored as given. Because the method is public,
        /// code that holds the fragment, for example through instanseProvisional, can add photos
        /// from other sources.
        /// </summary>
        public void CargaImagenes(byte[] result, Android.Graphics.Bitmap bitmap)
        {
            try
            {
                // A null bitmap is ignored, so no slot or row is filled with bytes that have no
                // preview.
                if (bitmap != null)
                {

                    // Same lowest-empty-slot rule as the camera path. When all four slots are
                    // filled, the image is dropped.
                    if (img1 == null)
                    {
                        img1 = bitmap;
                        ImgPreview1.SetImageBitmap(img1);

                        ProvisionalInspection.ProvisionalInspectionId = 1;
                        ProvisionalInspection.Images = result;
                        ProvisionalInspection.Date = System.DateTime.Now;

                        db.SaveProvisionalInspection(ProvisionalInspection);

                    }
                    else if (img2 == null)
                    {
                        img2 = bitmap;
                        ImgPreview2.SetImageBitmap(img2);

                        ProvisionalInspection.ProvisionalInspectionId = 2;
                        ProvisionalInspection.Images = result;
                        ProvisionalInspection.Date = System.DateTime.Now;

                        db.SaveProvisionalInspection(ProvisionalInspection);

                    }
                    else if (img3 == null)
                    {
                        img3 = bitmap;
                        ImgPreview3.SetImageBitmap(img3);

                        ProvisionalInspection.ProvisionalInspectionId = 3;
                        ProvisionalInspection.Images = result;
                        ProvisionalInspection.Date = System.DateTime.Now;

                        db.SaveProvisionalInspection(ProvisionalInspection);

                    }
                    else if (img4 == null)
                    {
                        img4 = bitmap;
                        ImgPreview4.SetImageBitmap(img4);

                        ProvisionalInspection.ProvisionalInspectionId = 4;
                        ProvisionalInspection.Images = result;
                        ProvisionalInspection.Date = System.DateTime.Now;

                        db.SaveProvisionalInspection(ProvisionalInspection);
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }

    }
}
