/*
 * Shows the mounting checklist for the current order and lets the inspector give each point a
 * status, a comment and up to three photos. Each change is written to the local database as soon
 * as it is made. Init binds the list to points loaded through GetSession, GetMountingInspection
 * and GetInspectionPoints, and each of these caches its result in a field after the first
 * successful query. Tapping a row opens CreateDialog, which records the row in pos. Photos come
 * either from the CrossMedia plugin in TomaFotos or from the camera intent in the
 * ShouldTakePictureMontaje handler, whose result OnActivityResult stores in the first empty image
 * slot of that point.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using Plugin.Media;
using Plugin.Media.Abstractions;
using NavigationDrawer.Adapter;
using NavigationDrawer.DB;
using Android.Net;
using System.Collections.Generic;
using Android.Support.V4.Content;
using NavigationDrawer.Model;
using NavigationDrawer.ReceivingModels;
using Java.IO;

namespace NavigationDrawer
{
    [Activity(Label = "CheckList_MontajeActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]

    public class CheckList_MontajeActivity : AppCompatActivity
    {
        //Esta clase es la que hace el CRUD en el check list de montaje

        //Variables generales como BD
        private Session session;
        /// <summary>
        /// Supplies the current order number, which is used for the toolbar subtitle and for
        /// finding the mounting inspection.
        /// </summary>
        private Configuration config;
        private Android.Support.V7.Widget.Toolbar toolbar;
        private AdapterCheckListMontaje adapter;
        private ZalsanixItemDatabase db;
        private ListView listCheckList;
        /// <summary>
        /// These point at the image views of the most recently opened dialog, because CreateDialog
        /// overwrites them. TomaFotos and OnActivityResult draw new photos into them.
        /// </summary>
        private ImageView image1, image2, image3;
        private Button btnSiguiente;
        /// <summary>
        /// Starts with an empty delegate, so invoking it never hits a null. OnCreate adds the
        /// camera handler.
        /// </summary>
        public event Action ShouldTakePictureMontaje = delegate { };
        /// <summary>
        /// Caches filled on first use by the getters below; a failed load leaves them null so the
        /// next call queries again.
        /// </summary>
        private MountingInspection inspection;
        private List<ResultMountingInspectionPoints> inspectionPoints;
        /// <summary>
        /// Row index of the point whose dialog was last opened. The camera result carries no
        /// position, so OnActivityResult reads the point from here.
        /// </summary>
        private int pos;



        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CheckListMontajeView);
            // Must follow SetContentView, because Init looks up its views in that layout.
            Init();

            ShouldTakePictureMontaje += () =>
            {//Metodo que llama a la camara para tomar la foto
                try
                {
                    // Without an app that handles ActionImageCapture, no file is created and
                    // nothing happens.
                    if (this.IsThereAnAppToTakePictures())
                    {
                        this.CreateDirectoryForPictures();
                        var intent = new Intent(MediaStore.ActionImageCapture);
                        // A new GUID name gives every capture its own file. App._file is static so
                        // OnActivityResult can still find it after the camera app returns.
                        App._file = new File(App._dir, string.Format("fotos_{0}.jpg", System.Guid.NewGuid()));
                        // The camera app writes through this content URI; the authority string has
                        // to match the file provider declared for the app.
                        Android.Net.Uri photoURI = FileProvider.GetUriForFile(this, "com.zalsanix.app.pelvevelNoRFID.fileprovider", App._file);
                        intent.PutExtra(MediaStore.ExtraOutput, photoURI);

                        if (intent != null && intent.ResolveActivity(PackageManager) != null)
                        {
                            // Request code 0; OnActivityResult does not check it and only looks at
                            // the result code.
                            StartActivityForResult(intent, 0);
                        }
                        else
                        {
                            Toast.MakeText(this, "Error al tomar foto", ToastLength.Long).Show();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Failures are only reported to App Center; the user sees no message on this
                    // path.
                    Crashes.TrackError(ex);
                }
            };
        }


        public override bool OnSupportNavigateUp()
        {
            // OnBackPressed already starts the info screen and finishes this one; the base result
            // is then returned.
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        public override void OnBackPressed()
        {
            // Opens the inspection info screen explicitly and finishes this one, instead of
            // relying on the back stack.
            var intent = new Intent(this, typeof(InformacionInspeccion_Activity));
            StartActivity(intent);
            Finish();
            base.OnBackPressed();
        }

        public void Init()
        {
            // db and config are created first because building the adapter below calls
            // GetInspectionPoints, which needs both.
            db = new ZalsanixItemDatabase();
            config = new Configuration();


            //Bind
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            btnSiguiente = FindViewById<Button>(Resource.Id.btnSiguiente);
            listCheckList = FindViewById<ListView>(Resource.Id.ListViewMontaje);

            //End Bind

            //Adapter to ListView
            adapter = new AdapterCheckListMontaje(this, GetInspectionPoints());
            listCheckList.Adapter = adapter;
            //End

            listCheckList.ItemClick += OnItemClick;
            // Next moves on whatever status the points have, because every change has already been
            // saved.
            btnSiguiente.Click += BtnSiguiente_Click;

            //Toolbar
            toolbar.Title = Resources.GetString(Resource.String.app_name_mounting);
            // Resource text followed by the order number; for example, order 57 shows the
            // orden_number string followed by "57".
            toolbar.Subtitle = Resources.GetString(Resource.String.orden_number) + config.GetCurrentOrder().ToString();
            SetSupportActionBar(toolbar);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            this.SupportActionBar.SetDisplayShowHomeEnabled(true);

            // The pictures directory is prepared only when a camera app exists.
            if (this.IsThereAnAppToTakePictures())
            {
                this.CreateDirectoryForPictures();
            }
        }

        private Session GetSession()
        {
            try
            {
                // If GetLogin throws, the field stays null and the next call tries again; callers
                // get null meanwhile.
                if (session == null)
                {
                    session = db.GetLogin();
                }

                return session;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        private MountingInspection GetMountingInspection()
        {
            try
            {
                if (inspection == null)
                {
                    // A null session throws here; the exception is caught, tracked and null
                    // returned, and inspection stays null for a later retry.
                    inspection = db.GetCurrentMountingInspection(config.GetCurrentOrder(), GetSession().UserId);
                }
                return inspection;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }

        private List<ResultMountingInspectionPoints> GetInspectionPoints()
        {
            try
            {
                if (inspectionPoints == null)
                {
                    // If the inspection is null the exception is caught below and an empty list is
                    // returned without caching it, so each later call queries again.
                    inspectionPoints = db.GetMountingInspectionPointsByInspectionId(GetMountingInspection().MountingInspectionId);
                }

                return inspectionPoints;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return new List<ResultMountingInspectionPoints>();
            }
        }

        private void BtnSiguiente_Click(object sender, EventArgs e)
        {
                var intent = new Intent(this, typeof(ProteccionesActivity));
                StartActivity(intent);
                Finish();
        }

        //Clic en item
        private void OnItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // The row position is used directly as the index into GetInspectionPoints.
            CreateDialog(e.Position);
        }

        public void CreateDialog(int posicion)
        {
            // A fresh dialog view is inflated on every tap, and all handlers below are attached to
            // this new view.
            var view = LayoutInflater.From(this).Inflate(Resource.Layout.dialog_freight_montaje, null);
            var dialog = new Android.App.AlertDialog.Builder(this).Create();
            dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
            dialog.SetView(view);
            dialog.SetCanceledOnTouchOutside(false);
            var title = view.FindViewById<TextView>(Resource.Id.itemName);
            // Stored so OnActivityResult writes the camera photo to this point.
            pos = posicion;
            // Overwrites the fields, so later photos go into this dialog's image views.
            image1 = view.FindViewById<ImageView>(Resource.Id.imageView1);
            image2 = view.FindViewById<ImageView>(Resource.Id.imageView2);
            image3 = view.FindViewById<ImageView>(Resource.Id.imageView3);
            var radioSi = view.FindViewById<RadioButton>(Resource.Id.radioSi);
            var radioNo = view.FindViewById<RadioButton>(Resource.Id.radioNo);
            var radioNoAplica = view.FindViewById<RadioButton>(Resource.Id.radioNoAplica);
            var photobtn = view.FindViewById<ImageButton>(Resource.Id.takePhotoBtn);
            var comentario = view.FindViewById<EditText>(Resource.Id.editText1);
            var btnAccept = view.FindViewById<Button>(Resource.Id.btnAccept);
            var btnCancel = view.FindViewById<Button>(Resource.Id.buttonClean);



            // Only a null entry is skipped; an index past the end of the list still throws.
            if (GetInspectionPoints()[posicion] != null)
            {

                title.Text = GetInspectionPoints()[posicion].Description;

                // Status 1 checks Sí, 2 checks No, 3 checks No aplica; 0, which Clean sets, or any
                // other value leaves all three unchecked.
                switch (GetInspectionPoints()[posicion].Status)
                {
                    case 1:
                        radioSi.Checked = true;
                        break;
                    case 2:
                        radioNo.Checked = true;
                        break;
                    case 3:
                        radioNoAplica.Checked = true;
                        break;
                }

                // Only a non-empty stored comment is copied into the box.
                if (GetInspectionPoints()[posicion].Comments != "")
                {
                    comentario.Text = GetInspectionPoints()[posicion].Comments;
                }

                // Stored bytes are decoded back into bitmaps; each of the three slots is checked
                // independently.
                if (GetInspectionPoints()[posicion].Image != null)
                {
                    image1.SetImageBitmap(BitmapFactory.DecodeByteArray(GetInspectionPoints()[posicion].Image, 0, GetInspectionPoints()[posicion].Image.Length));
                }

                if (GetInspectionPoints()[posicion].Image2 != null)
                {
                    image2.SetImageBitmap(BitmapFactory.DecodeByteArray(GetInspectionPoints()[posicion].Image2, 0, GetInspectionPoints()[posicion].Image2.Length));
                }

                if (GetInspectionPoints()[posicion].Image3 != null)
                {
                    image3.SetImageBitmap(BitmapFactory.DecodeByteArray(GetInspectionPoints()[posicion].Image3, 0, GetInspectionPoints()[posicion].Image3.Length));
                }

            }

            // Each choice unchecks the other two itself and saves the status at once, so it is
            // stored before Accept is pressed.
            radioSi.Click += (object sender, EventArgs e) =>
            {
                radioNo.Checked = false;
                radioNoAplica.Checked = false;
                GetInspectionPoints()[posicion].Status = 1;
                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
            };

            radioNo.Click += (object sender, EventArgs e) =>
            {
                radioSi.Checked = false;
                radioNoAplica.Checked = false;
                GetInspectionPoints()[posicion].Status = 2;
                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
            };

            radioNoAplica.Click += (object sender, EventArgs e) =>
            {
                radioSi.Checked = false;
                radioNo.Checked = false;
                GetInspectionPoints()[posicion].Status = 3;
                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
            };

            // Attached after the box was filled above, so loading the existing comment causes no
            // save. After that, every keystroke writes the whole point again.
            comentario.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
            {
                GetInspectionPoints()[posicion].Comments = comentario.Text;
                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
            };

            photobtn.Click += (object sender, EventArgs e) =>
            {
                // This button takes the photo through the media plugin rather than the camera
                // intent.
                Foto(posicion);
            };
            btnAccept.Click += (object sender, EventArgs e) =>
            {
                // Saves the point again, refreshes the adapter with the cached list and scrolls
                // back to the edited row.
                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
                adapter.Update(GetInspectionPoints());
                adapter.NotifyDataSetChanged();
                listCheckList.Focusable = true;
                listCheckList.SetSelection(posicion);
                dialog.Dismiss();
            };
            btnCancel.Click += (object sender, EventArgs e) =>
            {
                // Clean resets the point to blank: status 0, empty comment and all three images
                // removed, then saves it and refreshes the list.
                GetInspectionPoints()[posicion].Status = 0;
                GetInspectionPoints()[posicion].Comments = string.Empty;
                GetInspectionPoints()[posicion].Image = null;
                GetInspectionPoints()[posicion].Image2 = null;
                GetInspectionPoints()[posicion].Image3 = null;
                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
                adapter.Update(GetInspectionPoints());
                adapter.NotifyDataSetChanged();
                listCheckList.Focusable = true;
                listCheckList.SetSelection(posicion);
                dialog.Dismiss();
            };
            dialog.Show();
        }
        /// <summary>
        /// Forwards to TomaFotos; the async work is not awaited here.
        /// </summary>
        public void Foto(int posicion)
        {
            TomaFotos(posicion);
        }

        /// <summary>
        /// async void, so callers cannot await it. Exceptions after an await are caught by the try
        /// block and tracked.
        /// </summary>
        public async void TomaFotos(int posicion)
        {
            try
            {
                // The plugin must be initialized before its camera checks are read.
                await CrossMedia.Current.Initialize();
                if (CrossMedia.Current.IsCameraAvailable && CrossMedia.Current.IsTakePhotoSupported)
                {
                    var media = CrossMedia.Current;
                    var options = new StoreCameraMediaOptions
                    {
                        Directory = "Android/data/com.zalsanix.app.ralratec/files/Pictures",
                        Name = "ejemplo.jpg",
                        PhotoSize = PhotoSize.Small,
                        DefaultCamera = Plugin.Media.Abstractions.CameraDevice.Rear,
                        CompressionQuality = 50
                    };
                    // Null when the user leaves the camera without taking a photo.
                    MediaFile foto = await media.TakePhotoAsync(options);

                    if (foto != null)
                    {
                        var fotoStream = foto.GetStream();
                        var picture = BitmapFactory.DecodeStream(fotoStream);
                        // The stream is released once the bitmap has been decoded from it.
                        fotoStream.Dispose();
                        if (picture != null)
                        {
                            // The photo fills the first empty slot. For example, with Image set
                            // and Image2 empty, it goes to Image2 and image2. When all three are
                            // full, the photo is dropped without being saved.
                            if (GetInspectionPoints()[posicion].Image == null)
                            {
                                GetInspectionPoints()[posicion].Image = ConvertBitMapToByteArray(picture);
                                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
                                image1.SetImageBitmap(picture);

                            }
                            else if (GetInspectionPoints()[posicion].Image2 == null)
                            {
                                GetInspectionPoints()[posicion].Image2 = ConvertBitMapToByteArray(picture);
                                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
                                image2.SetImageBitmap(picture);
                            }

                            else if (GetInspectionPoints()[posicion].Image3 == null)
                            {
                                GetInspectionPoints()[posicion].Image3 = ConvertBitMapToByteArray(picture);
                                db.UpdateMountingInspectionPoint(GetInspectionPoints()[posicion]);
                                image3.SetImageBitmap(picture);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// App._dir is static and is shared with the file name chosen in the camera handler. The
        /// folder is a "KW" subfolder of the public Pictures directory, and Mkdirs also creates any
        /// missing parents.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            try
            {
                App._dir = new File(
                    Android.OS.Environment.GetExternalStoragePublicDirectory(
                        Android.OS.Environment.DirectoryPictures), "KW");
                if (!App._dir.Exists())
                {
                    App._dir.Mkdirs();
                }
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                Toast.MakeText(this, "Directory creation error", ToastLength.Long).Show();
            }
        }
        /// <summary>
        /// Counts the activities that can handle an image capture request; any error is treated as
        /// no camera app.
        /// </summary>
        private bool IsThereAnAppToTakePictures()
        {
            try
            {
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                IList<Android.Content.PM.ResolveInfo> availableActivities =
                    this.PackageManager.QueryIntentActivities(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
                return availableActivities != null && availableActivities.Count > 0;
            }catch(Exception e)
            {
                Crashes.TrackError(e);
                return false;
            }
        }

        /// <summary>
        /// Takes the photo written to App._file by the capture request; a cancelled capture, or
        /// none made since the app started, adds nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // A cancelled or failed capture, or no file prepared, adds nothing.
            base.OnActivityResult(requestCode, resultCode, data);
            if (resultCode != Result.Ok || App._file == null)
            {
                return;
            }

            // Broadcasts a media scan so the new file appears in gallery apps.
            Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
            Android.Net.Uri contentUri = Android.Net.Uri.FromFile(App._file);
            mediaScanIntent.SetData(contentUri);
            SendBroadcast(mediaScanIntent);
            App.bitmap = BitmapHelpers.LoadAndResizeBitmap(App._file.Path, 450, 250);

            Matrix matrix = new Matrix();

            // Rotates 90 degrees; with the matrix in CreateBitmap the width and height swap, so a
            // 450×250 bitmap becomes 250×450.
            matrix.PostRotate(90);


            if (App.bitmap != null)
            {
                // The point whose dialog is open (pos) gets the photo in its first empty slot, as
                // in TomaFotos; when all three are full it is discarded.
                Bitmap resultBitmap = Bitmap.CreateBitmap(App.bitmap, 0, 0, App.bitmap.Width, App.bitmap.Height, matrix, true);
                // pos is the point whose dialog is open, set in CreateDialog.
                if (GetInspectionPoints()[pos].Image == null)
                {
                    GetInspectionPoints()[pos].Image = ConvertBitMapToByteArray(resultBitmap);
                    db.UpdateMountingInspectionPoint(GetInspectionPoints()[pos]);
                    image1.SetImageBitmap(resultBitmap);

                }
                else if (GetInspectionPoints()[pos].Image2 == null)
                {
                    GetInspectionPoints()[pos].Image2 = ConvertBitMapToByteArray(resultBitmap);
                    db.UpdateMountingInspectionPoint(GetInspectionPoints()[pos]);
                    image2.SetImageBitmap(resultBitmap);
                }

                else if (GetInspectionPoints()[pos].Image3 == null)
                {
                    GetInspectionPoints()[pos].Image3 = ConvertBitMapToByteArray(resultBitmap);
                    db.UpdateMountingInspectionPoint(GetInspectionPoints()[pos]);
                    image3.SetImageBitmap(resultBitmap);
                }
                // Clears the static reference so the bitmap is not held after it has been stored.
                App.bitmap = null;

            }

            // Forces a garbage collection after the large bitmaps have been handled.
            GC.Collect();
        }

        /// <summary>
        /// Every photo is scaled to 300×300 regardless of aspect ratio, so a 250×450 image is
        /// squeezed. On failure the error is only logged and null is returned, which leaves the
        /// slot empty.
        /// </summary>
        public byte[] ConvertBitMapToByteArray(Bitmap bitmap)
        {
            try
            {
                byte[] bitmapData = null;

                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    Bitmap resize = Bitmap.CreateScaledBitmap(bitmap, 300, 300, true);

                    // PNG is lossless, so the quality value 100 has no effect on the bytes
                    // produced.
                    resize.Compress(Bitmap.CompressFormat.Png, 100, stream);
                    bitmapData = stream.ToArray();
                }
                return bitmapData;
            }
            catch (Exception ex)
            {

                Log.Info("ConvertBitMapToByteArray", ex.Message);
                return null;
            }
        }
    }
}
