/*
 * Main drawer screen. OnCreate builds the toolbar and drawer, starts crash reporting, registers
 * the plugins, shows the transfers item for roles 6 and 8, requests storage permissions off the UI
 * thread and opens VIN capture. Drawer choices swap fragments in content_frame and store a screen
 * number with Configuration.SetOption, and OnResume reads that number back to choose the title. A
 * photo starts at ButtonFotoUnidad: the ShouldTakePicture handler points the camera at a new file
 * kept in App._file, and OnActivityResult reloads it small, turns it 90 degrees and sends PNG
 * bytes to the provisional inspection fragment.
 */
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.Design.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using NavigationDrawer.Fragments;
using Plugin.CurrentActivity;
using Plugin.Permissions;
using static Android.Support.Design.Widget.NavigationView;
using System;
using System.Threading;
using System.Threading.Tasks;
using NavigationDrawer.DB;
using App = NavigationDrawer.App;
using Android.Graphics;
using Microsoft.AppCenter.Crashes;
using Android.Support.V4.Content;
using Android.Content.PM;
using Android.Net;
using Android.Content;
using Android.Provider;
using Android.Runtime;
using Android.Views;

namespace NavigationDrawer
{
    [Activity (Label = "NavigationDrawer", ScreenOrientation = ScreenOrientation.Portrait, Icon ="@mipmap/ic_launcher")]
    public class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// Kept so that a drawer selection can close the drawers when it finishes.
        /// </summary>
        DrawerLayout drawerLayout;

        /// <summary>
        /// Starts with an empty handler, so raising the event never meets a null delegate. OnCreate
        /// adds the camera handler on top of it.
        /// </summary>
        public event Action ShouldTakePicture = () => { };

        /// <summary>
        /// These two start with empty handlers like ShouldTakePicture. This class adds no handler
        /// to either, so raising them runs only what other code has subscribed.
        /// </summary>
        public event Action ShouldTakePictureDirectorioRemovidos = () => { };
        public event Action ShouldTakePictureDirectorioEvidencia = () => { };
        private ZalsanixItemDatabase db;
        private Services service;

        /// <summary>
        /// The whole group is requested whenever read-storage access is missing, so camera and
        /// write access are asked for at the same time.
        /// </summary>
        readonly string[] PermissionGroup =
        {
              Android.Manifest.Permission.Camera,
              Android.Manifest.Permission.Flashlight,
              Android.Manifest.Permission.ReadExternalStorage,
              Android.Manifest.Permission.WriteExternalStorage,
        };




        /// <summary>
        /// Request code 0 is shared by the permission request and the camera intent.
        /// OnActivityResult recognises the camera result by this code.
        /// </summary>
        const int RequestPermissionID = 0;
        /// <summary>
        /// Public handle to the running activity, set at the start of OnCreate.
        /// </summary>
        public MainActivity instanse;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            instanse = this;


            db = new ZalsanixItemDatabase();
            service = new Services();
            SetContentView(Resource.Layout.main_drawer);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);


            // Analytics and Crashes start here, so the errors caught later in this class are sent
            // through Crashes.TrackError.
            Microsoft.AppCenter.AppCenter.Start("APP_CENTER_SECRET",
                   typeof(Microsoft.AppCenter.Analytics.Analytics), typeof(Crashes));

            // Registers this activity with the current-activity plugin, which the permissions
            // plugin depends on.
            CrossCurrentActivity.Current.Init(this, savedInstanceState);

            // The ZXing scanner is initialised with the application before any scan screen opens.
            ZXing.Mobile.MobileBarcodeScanner.Initialize(Application);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetTitle(Resource.String.app_name);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);

            NavigationView navigationView = FindViewById<NavigationView>(Resource.Id.navigation_view);
            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;

            // The transfers item starts hidden. Only roles 6 and 8 reveal it; any other role
            // leaves it hidden.
            var item = navigationView.Menu.FindItem(Resource.Id.nav_traslados);
            item.SetVisible(false);
            switch (db.GetLogin().userRole)
            {
                case 6:
                    item.SetVisible(true);
                    break;
                case 8:
                    item.SetVisible(true);
                    break;


            }

            ActionBarDrawerToggle mDrawerToggle = new ActionBarDrawerToggle(this, drawerLayout, toolbar, Resource.String.open_drawer, Resource.String.close_drawer);

            // The permission check runs on a thread-pool task, so OnCreate continues without
            // waiting for it.
            new Task(() =>
            {


                StoragePermission();
            }).Start();


            // The first VIN capture fragment goes on the back stack. Once that transaction has
            // run, BackStackEntryCount is 1, so OnBackPressed finishes the activity instead of
            // popping the fragment.
            FragmentTransaction transaction = FragmentManager.BeginTransaction();
            transaction.AddToBackStack(null);
            transaction.Add(Resource.Id.content_frame, new CaptureVInFragment());
            transaction.Commit();

            // Camera handler. If no camera app exists it returns silently. Otherwise it makes sure
            // the picture folder exists, names a new fotos_<guid>.jpg file there and asks the
            // camera to write the full image into it.
            ShouldTakePicture += () =>
            {
                try
                {


                    if (IsThereAnAppToTakePictures() == false)
                    {
                        return;
                    }

                    CreateDirectoryForPictures();

                    Intent intent = new Intent(MediaStore.ActionImageCapture);
                    // App._file is the only link to OnActivityResult, which reads the photo back
                    // from this path.
                    App._file = new Java.IO.File(App._dir, String.Format("fotos_{0}.jpg", Guid.NewGuid()));
                    // The authority must match a file provider declared for the app; otherwise
                    // GetUriForFile throws and the catch below reports it.
                    Android.Net.Uri photoURI = FileProvider.GetUriForFile(this,"com.zalsanix.app.pelvevelNoRFID.fileprovider", App._file);
                    intent.PutExtra(MediaStore.ExtraOutput, photoURI);
                    if (intent != null && intent.ResolveActivity(PackageManager) != null)
                    {
                        StartActivityForResult(intent, RequestPermissionID);
                    }
                    else
                    {
                        Toast.MakeText(this, "Error al tomar foto", ToastLength.Long).Show();
                    }

                }
                catch (Exception exe)
                {
                    // A failure is only reported, so no photo is taken and no message is shown to
                    // the user.
                    Crashes.TrackError(exe);
                }
            };
        }

        /// <summary>
        /// Does the same as the drawer's inspection item: option 2, the VIN title, and a new VIN
        /// capture fragment added over whatever content_frame already holds.
        /// </summary>
        public void GoToInspectionComplete()
        {


            SupportActionBar.Title = "CAPTURA VIN";
            new Configuration().SetOption(2);
            var transaction = FragmentManager.BeginTransaction();
            transaction.AddToBackStack(null);
            transaction.Add(Resource.Id.content_frame, new CaptureVInFragment());
            transaction.Commit();
        }

        public void ButtonFotoUnidad()
        {
            this.ShouldTakePicture();
        }

        /// <summary>
        /// The two flags are set as an opposite pair before the event fires, so its handlers can
        /// tell which kind of folder photo is wanted.
        /// </summary>
        public void ButtonFotoDirectorioRemovidos()
        {
            AyudaClass.IsFotoRemovidos = true;
            AyudaClass.IsFotoEvidencia = false;
            this.ShouldTakePictureDirectorioRemovidos();
        }
        /// <summary>
        /// Mirror of ButtonFotoDirectorioRemovidos with the two flags swapped.
        /// </summary>
        public void ButtonFotoDirectorioEvidencia()
        {
            AyudaClass.IsFotoEvidencia = true;
            AyudaClass.IsFotoRemovidos = false;
            this.ShouldTakePictureDirectorioEvidencia();
        }

        /// <summary>
        /// Uses the public Pictures/KW folder and creates it, along with any missing parents, when
        /// it is absent. Errors are reported and swallowed, so the camera handler still goes on to
        /// build its file in App._dir.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            try
            {
                App._dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "KW");
                if (App._dir.Exists() == false)
                {
                    App._dir.Mkdirs();
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                Toast.MakeText(this, "Directory creation error", ToastLength.Long).Show();
            }
        }


        /// <summary>
        /// Only an OK result carrying request code 0 is handled. A cancelled camera leaves
        /// App._file as it is and shows nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                if (requestCode == RequestPermissionID && resultCode == Result.Ok)
                {
                    // We will resize the bitmap to fit the display.
                    // Loading the full sized image will consume to much memory
                    // and cause the application to crash.
                    if (App._file != null && App._file.Path != null)
                    {
                        // The bounds are 700 wide by 600 high. A 4000x3000 photo is wider than
                        // tall, so the sample size is 3000 / 600 = 5 and it decodes at 800x600.
                        int height = 600; int width = 700;
                        var bitmap = BitmapHelpers.LoadAndResizeBitmap(App._file.Path, width, height);

                        // The bitmap is turned 90 degrees, so an 800x600 bitmap becomes 600x800.
                        // The true argument asks for filtering while it is transformed.
                        Matrix matrix = new Matrix();
                        matrix.PostRotate(90);
                        if (bitmap != null)
                        {
                            Bitmap rotatedBitmap = Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
                            if (rotatedBitmap != null)
                            {
                                // Both the PNG bytes and the rotated bitmap go to the fragment
                                // through its static instance. If that instance is null, the call
                                // throws and the general catch reports it.
                                byte[] array = AyudaClass.ConvertBitMapToByteArray(rotatedBitmap);

                                ProvisionalInspectionFragment.instanseProvisional.CargaImagenes(array, rotatedBitmap);
                            }
                        }
                        else
                        {
                            // A null bitmap means the file could not be decoded, for example when
                            // it is missing or empty.
                            Toast.MakeText(this, "Error al tomar foto", ToastLength.Long).Show();
                        }



                    }
                    else
                    {
                        Toast.MakeText(this, "Ocurrio un problema con la camara del dispositivo", ToastLength.Long).Show();

                    }

                    // Runs after every OK camera result, whether or not a photo was loaded, to
                    // free the large bitmaps early.
                    GC.Collect();
                    
                }

            }
            catch (System.IO.FileNotFoundException e)
            {
                // Each catch reports the error and shows its message. The specific catches come
                // first because the last one takes any exception.
                Crashes.TrackError(e);
                Toast.MakeText(this, e.Message, ToastLength.Long).Show();

            }
            catch (FieldAccessException e)
            {
                Crashes.TrackError(e);
                Toast.MakeText(this, e.Message, ToastLength.Long).Show();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                Toast.MakeText(this, ex.Message, ToastLength.Long).Show();
            }


        }

        /// <summary>
        /// MatchDefaultOnly limits the query to activities that can take an implicit intent. Any
        /// failure counts as no camera app.
        /// </summary>
        private bool IsThereAnAppToTakePictures()
        {
            try
            {
                Intent intent = new Intent(MediaStore.ActionImageCapture);
                var availableActivities = PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
                return availableActivities != null && availableActivities.Count > 0;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return false;
            }
        }


        protected override void OnResumeFragments()
        {
            base.OnResumeFragments();
        }
        /// <summary>
        /// Options 1 and 2 both give the VIN title. Options 3 and 4, set from the drawer, leave
        /// whatever title is already showing.
        /// </summary>
        protected override void OnResume()
        {
            try
            {
                switch (new Configuration().GetOption())
                {

                    case 1:
                        SupportActionBar.Title = "CAPTURA VIN";
                        break;

                    case 2:
                        SupportActionBar.Title = "CAPTURA VIN";
                        break;
                }
                base.OnResume();
            }
            catch (Exception ex) { Crashes.TrackError(ex); }

        }

        /// <summary>
        /// Called on logout before the login screen opens. A failure is reported and the logout
        /// continues.
        /// </summary>
        private void CleanCodesData()
        {
            try
            {
                db.CleanDBUnitInspection();
            }
            catch (Exception ex) { Crashes.TrackError(ex); }
        }




        /// <summary>
        /// Returns at once when read access is already granted. Otherwise both remaining branches
        /// make the same request for the whole group, and the answer arrives in
        /// OnRequestPermissionsResult.
        /// </summary>
        private void StoragePermission()
        {
            string permission = Android.Manifest.Permission.ReadExternalStorage;

            if (CheckSelfPermission(permission) == Android.Content.PM.Permission.Granted)
            {
                return;
            }

            if (ShouldShowRequestPermissionRationale(permission) == false)
            {
                RequestPermissions(PermissionGroup, RequestPermissionID);
                return;
            }
            // Denied once before: the system wants a rationale, and the group is asked for again.
            RequestPermissions(PermissionGroup, RequestPermissionID);
        }
        /// <summary>
        /// Each item except logout stores its screen number (2 inspection, 3 transfers, 4 photos)
        /// and sets the title before switching fragments. Inspection and transfers add their
        /// fragment on top of content_frame, while photos uses Replace, which first removes the
        /// fragments already there. Logout clears inspection data and starts the login screen
        /// without finishing this activity. The drawers close after any item, known or not.
        /// </summary>
        [Obsolete]
        private void NavigationView_NavigationItemSelected(object sender, NavigationItemSelectedEventArgs e)
        {
            switch (e.MenuItem.ItemId)
            {
                case Resource.Id.nav_inspection:
                    SupportActionBar.Title = "CAPTURA VIN";
                    new Configuration().SetOption(2);
                    var vinTransaction = FragmentManager.BeginTransaction();
                    vinTransaction.AddToBackStack(null);
                    vinTransaction.Add(Resource.Id.content_frame, new CaptureVInFragment());
                    vinTransaction.Commit();
                    break;
                case Resource.Id.nav_logOut:
                    CleanCodesData();
                    Intent loginIntent = new Intent(this, typeof(LoginActivity));
                    StartActivity(loginIntent);
                    break;
                case Resource.Id.nav_traslados:
                    SupportActionBar.Title = "CAPTURA NO. ORDEN";
                    new Configuration().SetOption(3);


                    var cargaTransaction = FragmentManager.BeginTransaction();
                    cargaTransaction.AddToBackStack(null);

                    cargaTransaction.Add(Resource.Id.content_frame, new CaptureCargaFragment());




                    cargaTransaction.Commit();
                    break;
                case Resource.Id.nav_fotos:

                    SupportActionBar.Title = "FOTOS 4 ESQUINAS";
                    new Configuration().SetOption(4);
                    var fotosTransaction = FragmentManager.BeginTransaction();
                    fotosTransaction.AddToBackStack(null);
                    fotosTransaction.Replace(Resource.Id.content_frame, new ProvisionalInspectionFragment());
                    fotosTransaction.Commit();

                    break;

            }

            drawerLayout.CloseDrawers();
        }



        /// <summary>
        /// Each time the menu is built, the truck item is shown and the accessories item is hidden.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.MenuInflater.Inflate(Resource.Menu.toolbar_menu, menu);
            if (menu != null)
            {
                menu.FindItem(Resource.Id.toolbar_menu_camion).SetVisible(true);
                menu.FindItem(Resource.Id.toolbar_menu_accesorios).SetVisible(false);
            }

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Both toolbar items are consumed with no action. Any other item, such as the home button,
        /// goes to the base class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.toolbar_menu_accesorios:
                    return true;

                case Resource.Id.toolbar_menu_camion:
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }


        /// <summary>
        /// With any entry on the back stack, Back closes the whole activity. Only an empty stack
        /// gets the default behaviour.
        /// </summary>
        public override void OnBackPressed()
        {
            if (FragmentManager.BackStackEntryCount != 0)
            {
                this.Finish();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Results go to the permissions plugin so that its pending requests complete. The base
        /// class is not called.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Android runs OnPreExecute on the UI thread to show the progress dialog, then
        /// RunInBackground on a worker. OnPostExecute then runs on the UI thread, closes the dialog
        /// and shows a warning unless the result text is OK.
        /// </summary>
        private class InitTask : AsyncTask<Java.Lang.Void, Java.Lang.Void, string[]>
        {
            private MainActivity mainActivity;
            private ProgressDialog proDialg;
            public InitTask(MainActivity _mainActivity)
            {
                mainActivity = _mainActivity;
            }

            protected override string[] RunInBackground(params Java.Lang.Void[] @params)
            {
                return null;
            }
            protected override void OnPostExecute(Java.Lang.Object result)
            {
                proDialg.Cancel();
                if (result.ToString() != "OK")
                {
                    Toast.MakeText(mainActivity, "Init failure!", ToastLength.Short).Show();
                }
            }
            protected override void OnPreExecute()
            {
                proDialg = new ProgressDialog(this.mainActivity);
                proDialg.SetMessage("init.....");
                proDialg.Show();
            }


        }
    }

    /// <summary>
    /// isOnlineNet blocks its caller until a worker thread finishes the check. The device counts as
    /// online when the plugin reports a connection. Only when it reports none is the service host
    /// probed on port 80 with a 5000 ms timeout. connected stays false unless the worker sets it.
    /// </summary>
    public class ConnectivityUtil
    {
        public static bool isOnlineNet()
        {
            try
            {
                bool connected = false;

                Thread thread = new Thread(() =>
                {
                    // The current connectivity instance is disposed before each check.
                    Plugin.Connectivity.CrossConnectivity.Current.Dispose();
                    connected = Plugin.Connectivity.CrossConnectivity.Current.IsConnected
                                    || Plugin.Connectivity.CrossConnectivity.Current
                                        .IsRemoteReachable("https://inspection-services.example/Inspection/Inspection.Services/", 80, 5000).Result;

                });
                thread.Start();
                thread.Join();
                return connected;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
