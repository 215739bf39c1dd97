/*
 * Starts a mounting inspection from an order number that the user types or scans. On Next, the
 * fragment asks the server which inspection types apply to that order and shows a picker when
 * there is more than one. It then loads the order and its vehicles, saves a new inspection, fills
 * in its protections and checkpoints, and opens the inspection screen. The network and database
 * work runs on a new thread started from the click handlers, and that thread posts its screen
 * changes and HUD messages back through RunOnUiThread. Init resets a shared Configuration
 * current-order setting to 0; the order load sets it, and later lookups and cleanup read it. Each
 * loader checks the local cache first and makes at most two server calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZXing.Mobile;
using NavigationDrawer.PopUps;
using System.Threading.Tasks;
using Android.Support.Design.Widget;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using Java.Util;
using NavigationDrawer.ReceivingModels;
using Android.Graphics;
using Android.Util;
using AndroidHUD;
using System.Threading;
using Microsoft.AppCenter.Crashes;
using Xamarin.Essentials;
using PopupMenu = Android.Widget.PopupMenu;

namespace NavigationDrawer
{
    [System.Obsolete]
    public class CaptureCargaFragment : Fragment
    {
        /// <summary>
        /// Callback shape for the inspection-type picker; GetMountingInspection matches it and
        /// receives the name of the chosen type.
        /// </summary>
        public delegate void AddPopUpListDelegateMounting(string typeInspection);

        EditText noOrdenEditText;
        View mainView;

        Button next;
        Button scanCarga;
        Button cancel;

        ListPopUp _listPopUp;
        /// <summary>
        /// Filled lazily by GetSession and reused for every later user lookup.
        /// </summary>
        Session session;
        ZalsanixItemDatabase db;
        Services service;

        /// <summary>
        /// Inspection types last returned for the typed order. ReceiveMountingInspectionType writes
        /// this on the worker thread, and the picker and GetMountingInspection read it to map a
        /// chosen name back to its type.
        /// </summary>
        List<TypeOfInspection> types;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // mainView must be set before Init, because Init finds every control inside it.
            mainView = inflater.Inflate(Resource.Layout.fragment_capture_carga, container, false);
            Init();
            return mainView;
        }

        public override void OnStart()
        {
            base.OnStart();
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public void Init()
        {
            try
            {
                db = new ZalsanixItemDatabase();
                service = new Services();
                
                scanCarga = mainView.FindViewById<Button>(Resource.Id.btn_scanCarga);
                next = mainView.FindViewById<Button>(Resource.Id.btn_nextCarga);
                noOrdenEditText = mainView.FindViewById<EditText>(Resource.Id.noOrdenEditText);
                cancel = mainView.FindViewById<Button>(Resource.Id.btn_cancelCarga);

                // Scanning fills the order box, Cancel clears it, and Next starts the whole load
                // on a worker thread.
                cancel.Click += OnCancelClick;
                scanCarga.Click += OnScanClick;
                next.Click += OnNextClick;

                // Resets the shared current-order setting to 0 each time the view is built;
                // LoadMountingCompletedOrder stores the real order later.
                Configuration config = new Configuration();
                config.SetCurrentOrder(0);

            }
            catch (Exception ex) {
                // Errors are sent to crash tracking and swallowed, so any control not reached
                // before the throw stays unwired.
                Crashes.TrackError(ex);            
            }
        }

        /// <summary>
        /// Reads the logged-in session from the local database on first use and caches it; returns
        /// null when the read throws.
        /// </summary>
        public Session GetSession()
        {
            try
            {
                if (session == null)
                {
                    session = db.GetLogin();
                }
                return session;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Opens the camera scanner with a custom overlay whose button toggles the torch and swaps
        /// its icon. It resolves to the scanned text, or to an empty string when the scan gives no
        /// result or throws a SystemException.
        /// </summary>
        async Task<string> ScannerAsync()
        {
            try
            {

                MobileBarcodeScanner scanner = new MobileBarcodeScanner();

                View customOverlay = LayoutInflater.FromContext(Activity).Inflate(Resource.Layout.custom_overlay, null);
                Button flashButton = customOverlay.FindViewById<Button>(Resource.Id.flashButton);

                scanner.UseCustomOverlay = true;

                //Hookup the button events
                flashButton.Click += delegate
                {
                    if (scanner.IsTorchOn)
                    {
                        scanner.Torch(false);
                        flashButton.Background = Activity.GetDrawable(Resource.Drawable.ic_flash_off_white_24dp);
                    }
                    else
                    {
                        scanner.Torch(true);
                        flashButton.Background = Activity.GetDrawable(Resource.Drawable.ic_flash_on_white_24dp);
                    }
                };
                scanner.CustomOverlay = customOverlay;
                scanner.AutoFocus();

                // TryHarder makes the decoder spend more effort on each frame, and automatic
                // rotation is turned off.
                MobileBarcodeScanningOptions opt = new MobileBarcodeScanningOptions
                {
                    AutoRotate = false,
                    TryHarder = true
                };

                var results = await scanner.Scan(opt);

                if (results != null)
                {
                    return results.Text;
                }
                else
                {
                    // OnScanClick writes this empty string into the order box, so a scan with no
                    // result clears any number already typed.
                    return string.Empty;
                }
            }
            catch (SystemException ex)
            {
                Log.Info("Rondas;Insertar;", ex.Message);
                Crashes.TrackError(ex);
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Runs on the worker thread. It loads the order and vehicles for the given type. If the
        /// user already has an inspection for the current order, that inspection is opened instead
        /// of the new one. Otherwise the new inspection is saved and its protections and
        /// checkpoints are loaded in parallel. Each failure path removes what it cached and shows
        /// the error. A null type does nothing here.
        /// </summary>
        void StartMountingInspection(TypeOfInspection type)
        {
            if (type != null)
            {
                // Item1 is success, Item2 the error text and Item3 the new, still unsaved
                // inspection.
                var response = LoadMountingCompletedOrder(type.TypeOfInspectionId);

                if (response.Item1)
                {
                    // The lookup uses the current-order setting stored during
                    // LoadMountingCompletedOrder and the session user. When a match is found, the
                    // inspection built in Item3 is never saved.
                    var validInspection = db.GetCurrentMountingInspection(new Configuration().GetCurrentOrder(), GetSession().UserId);
                    if (validInspection != null)
                    {
                        Activity.RunOnUiThread(() => {
                            AndHUD.Shared.Dismiss(Activity);
                            Intent intent = new Intent(Activity, typeof(InformacionInspeccion_Activity));
                            Activity.StartActivity(intent);
                            // Finishing the host activity takes this screen out of the back stack
                            // once the inspection screen is open.
                            Activity.Finish();
                        }); 
                    }
                    else
                    {
                        // The inspection is saved before the two loads because both stamp their
                        // rows with its MountingInspectionId.
                        var result = db.SaveMountingInspection(response.Item3);
                        if (result)
                        {

                            // Both tasks share this tuple. Each task only runs its load while the
                            // shared result is still true, and writes it only when its load fails,
                            // so a success in one never overwrites a failure in the other.
                            var loadResult = new Tuple<bool, string>(true, "");

                            // Each loader starts its counter at 0, which allows two server
                            // attempts per loader.
                            var loadProteccions = Task.Run(() =>
                            {
                                if (loadResult.Item1)
                                {
                                    var loaded = LoadProtections(0, response.Item3.MountingInspectionId);
                                    if (!loaded.Item1)
                                        loadResult = loaded;
                                }
                            });

                            var loadChecklist = Task.Run(() =>
                            {
                                if (loadResult.Item1)
                                {
                                    var loaded = LoadInspectionPoints(0, response.Item3.MountingInspectionId);
                                    if (!loaded.Item1)
                                        loadResult = loaded;
                                }
                            });

                            // Blocks only the worker thread until both loads end, so loadResult is
                            // settled before it is read.
                            Task.WaitAll(loadProteccions, loadChecklist);

                            if (loadResult.Item1)
                            {
                                Activity.RunOnUiThread(() =>
                                {
                                    AndHUD.Shared.Dismiss(Activity);
                                    Intent intent = new Intent(Activity, typeof(InformacionInspeccion_Activity));
                                    Activity.StartActivity(intent);
                                    Activity.Finish();
                                });
                            }
                            else
                            {
                                // On failure, the cached order, its vehicles, the new inspection
                                // and whatever of its protections and checkpoints did load are all
                                // removed, so the next attempt starts from the server again. The
                                // order is read from the current-order setting, which was set
                                // during LoadMountingCompletedOrder.
                                CleanDatabase();
                                db.DeleteMountingInspectionById(response.Item3.MountingInspectionId);
                                db.DeleteMountingProtectionByInspectionId(response.Item3.MountingInspectionId);
                                db.DeleteMountingInspectionPointsByInspectionId(response.Item3.MountingInspectionId);
                                Activity.RunOnUiThread(() =>
                                {
                                    AndHUD.Shared.Dismiss(Activity);
                                    AndHUD.Shared.ShowError(Activity, loadResult.Item2, timeout: TimeSpan.FromSeconds(3));
                                });
                            }
                        }
                        else
                        {
                            // The inspection row failed to save. The cached order and vehicles for
                            // the current order are removed, along with any row stored under the
                            // new inspection id, and a generic error is shown.
                            CleanDatabase();
                            db.DeleteMountingInspectionById(response.Item3.MountingInspectionId);
                            Activity.RunOnUiThread(() =>
                            {
                                AndHUD.Shared.Dismiss(Activity);
                                AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.unexpectedErrorMessage), timeout: TimeSpan.FromSeconds(3));
                            });
                        }
                    }
                }
                else
                {
                    // The order or vehicle load failed, and Item2 holds the message to show. The
                    // cached order and vehicles are removed under whatever current-order value was
                    // last stored.
                    CleanDatabase();
                    Activity.RunOnUiThread(() =>
                    {
                        AndHUD.Shared.Dismiss(Activity);
                        AndHUD.Shared.ShowError(Activity, response.Item2, timeout: TimeSpan.FromSeconds(3));
                    });
                }
            }
        }
        
        /// <summary>
        /// Builds an inspection in memory only, with a fresh Guid, the current time as StartDate
        /// and no EndDate. The caller saves it. If no session is available, reading UserId throws
        /// and the method returns null.
        /// </summary>
        MountingInspection CreateInspection(int orderId, int cveOrder, int mountingTypeId, int typeOfInspectionId)
        {
            try
            {
                return new MountingInspection
                {
                    MountingInspectionId = Guid.NewGuid(),
                    MountingCompletedOrderId = orderId,
                    CveOrder = cveOrder,
                    MountingTypeId = mountingTypeId,
                    Deleted = false,
                    UserId = GetSession().UserId,
                    TypeOfInspectionId = typeOfInspectionId,
                    StartDate = DateTime.Now,
                    EndDate = null
                };
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Runs on the thread started by OnNextClick. It stops with a message when the device is
        /// offline or the order box is empty. It then fetches the types: with more than one it
        /// dismisses the HUD and shows the picker, and with exactly one it starts the inspection
        /// directly on this thread, leaving the HUD up until StartMountingInspection dismisses it.
        /// </summary>
        void LoadMountingInspectionType()
        {
            try
            {
                if (ConnectivityUtil.isOnlineNet())
                {
                    if (string.IsNullOrEmpty(noOrdenEditText.Text))
                    {
                        Activity.RunOnUiThread(() => {
                            AndHUD.Shared.Dismiss(Activity);
                            AndHUD.Shared.ShowToast(Activity, Resources.GetString(Resource.String.noOrdenMessage), timeout: TimeSpan.FromSeconds(2));
                        });
                    }
                    else
                    {
                        var response = ReceiveMountingInspectionType();
                        if (response.Item1)
                        {
                            if (response.Item2)
                            {
                                Activity.RunOnUiThread(() => {

                                    AndHUD.Shared.Dismiss(Activity);
                                    // The picker lists type names in the order the server sent
                                    // them. Choosing one calls GetMountingInspection with that
                                    // name.
                                    _listPopUp = new ListPopUp(Activity, this.GetType(), Resources.GetString(Resource.String.inspectionType),
                                        types.Select(x => x.Name).ToList())
                                    { AddPopUpListDelegateMounting = GetMountingInspection };
                                    _listPopUp.Show();
                                });
                            }
                            else
                            {
                                // This branch is reached only when exactly one type came back, so
                                // the first entry is that type.
                                TypeOfInspection type = types.FirstOrDefault();
                                StartMountingInspection(type);
                            }
                        }
                        else
                        {
                            Activity.RunOnUiThread(() => {
                                AndHUD.Shared.Dismiss(Activity);
                                AndHUD.Shared.ShowToast(Activity, response.Item3, timeout: TimeSpan.FromSeconds(2));
                            });
                        }
                    }
                }
                else
                {
                    Activity.RunOnUiThread(() => {
                        AndHUD.Shared.Dismiss(Activity);
                        AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.offline), timeout: TimeSpan.FromSeconds(1));
                    });
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Crashes.TrackError(ex);
                Activity.RunOnUiThread(() => {
                    AndHUD.Shared.Dismiss(Activity);
                    AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.unexpectedErrorMessage), timeout: TimeSpan.FromSeconds(3));
                });
            }
        }

        /// <summary>
        /// Fetches the inspection types for the typed order and the user's role, and stores them in
        /// types. The result is (success, needs picker, message). Three types give (true, true,
        /// ""), one type gives (true, false, ""), and none gives (false, false, orderNoInspection).
        /// A failed call returns the server's error message when it has one, otherwise the generic
        /// error.
        /// </summary>
        private Tuple<bool, bool, string> ReceiveMountingInspectionType()
        {
            try
            {
                // Text that isn't a whole number is sent as order 0.
                var result = service.GetTypeOfMountingInspection(int.TryParse(noOrdenEditText.Text, out int orden) ? orden : 0, GetSession().userRole);
                if (result != null)
                {
                    if (result.Success)
                    {
                        types = result.Data.Result;

                        if (types.Count > 0)
                        {
                            if (types.Count > 1)
                            {
                                return Tuple.Create(true, true, string.Empty);
                            }
                            else
                            {
                                return Tuple.Create(true, false, string.Empty);
                            }
                        }
                        else
                        {
                            return Tuple.Create(false, false, Resources.GetString(Resource.String.orderNoInspection));
                        }
                    }
                    else
                    {
                        if (result.HasError != null)
                        {
                            return Tuple.Create(false, false, result.HasError.Message);
                        }
                        else
                        {
                            return Tuple.Create(false, false, Resources.GetString(Resource.String.unexpectedErrorMessage));
                        }
                    }
                }
                return Tuple.Create(false, false, Resources.GetString(Resource.String.unexpectedErrorMessage));
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return Tuple.Create(false, false, Resources.GetString(Resource.String.unexpectedErrorMessage));
            }
        }

        /// <summary>
        /// Finds the order in the local database first and asks the server only when it isn't
        /// cached; a server result is saved before use. On success the tuple carries an unsaved
        /// inspection from CreateInspection. When offline, or when the order or its vehicles can't
        /// be loaded, it carries null and an error message.
        /// </summary>
        Tuple<bool, string, MountingInspection> LoadMountingCompletedOrder(int typeOfInspection)
        {
            try
            {
                if (ConnectivityUtil.isOnlineNet())
                {
                    var noOrden = int.TryParse(noOrdenEditText.Text, out int orden) ? orden : 0;

                    var mountingCompletedOrder = db.GetMountingCompletedOrderById(noOrden);
                    if (mountingCompletedOrder != null)
                    {
                        // The current order is stored before the vehicles load, so CleanDatabase
                        // can find these rows if a later step fails.
                        new Configuration().SetCurrentOrder(mountingCompletedOrder.CveOrder);

                        // A cached order can still lack vehicles; LoadVehicles fills them from the
                        // cache or the server.
                        if (LoadVehicles(0, mountingCompletedOrder.MountingCompletedOrderId, noOrden, typeOfInspection))
                        {
                            // The typed order number, not the order's stored CveOrder, goes into
                            // the inspection's CveOrder.
                            return Tuple.Create(true, "", CreateInspection(mountingCompletedOrder.MountingCompletedOrderId, noOrden, mountingCompletedOrder.MountingTypeId, typeOfInspection));
                        }
                        else
                        {
                            return Tuple.Create(false, Resources.GetString(Resource.String.vehicleNotFound), (MountingInspection)null);
                        }
                    }
                    else
                    {
                        var response = service.GetMountingCompletedOrder(noOrden, GetSession().UserId, typeOfInspection);

                        if (response != null)
                        {
                            if (response.Success)
                            {
                                new Configuration().SetCurrentOrder(response.Data.Result.CveOrder);

                                // Because of the short-circuit, vehicles are fetched only after
                                // the order saves; either failure returns the vehicleNotFound
                                // message.
                                if (db.SaveMountingCompletedOrder(response.Data.Result) &&
                                    LoadVehicles(0, response.Data.Result.MountingCompletedOrderId, noOrden, typeOfInspection))
                                {
                                    return Tuple.Create(true, "",
                                    CreateInspection(response.Data.Result.MountingCompletedOrderId,
                                    noOrden, response.Data.Result.MountingTypeId, typeOfInspection));
                                }
                                else
                                {
                                    return Tuple.Create(false, Resources.GetString(Resource.String.vehicleNotFound), (MountingInspection)null);
                                }
                            }
                            else
                            {
                                string error;

                                if (response.HasError != null)
                                {
                                    error = response.HasError.Message;
                                }
                                else
                                {
                                    error = Resources.GetString(Resource.String.vehicleNotFound);
                                }

                                return Tuple.Create(false, error, (MountingInspection)null);
                            }
                        }
                        else
                        {
                            return Tuple.Create(false, Resources.GetString(Resource.String.vehicleNotFound), (MountingInspection)null);
                        }
                    }
                }
                else
                {
                    return Tuple.Create(false, Resources.GetString(Resource.String.offline), (MountingInspection)null);
                }
            }
            catch (Java.Lang.Exception ex)
            {
                Crashes.TrackError(ex);
                return Tuple.Create(false, Resources.GetString(Resource.String.unexpectedErrorMessage), (MountingInspection)null);
            }
        }
        
        /// <summary>
        /// Returns true at once when vehicles for the order number are already cached; otherwise it
        /// hands off to ReceiveVehicles with the same attempt counter.
        /// </summary>
        bool LoadVehicles(int contador, int mountingOrderId, int noOrden, int type)
        {
            try
            {
                var unidadesCargas = db.GetMountingCompletedOrderVehiclesByOrder(noOrden);

                if (unidadesCargas.Count > 0)
                {
                    return true;
                }
                else
                {
                    return ReceiveVehicles(contador, mountingOrderId, noOrden, type);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return false;
            }
        }
        
        /// <summary>
        /// The counter allows at most two server calls. A first call from 0 raises it to 1; a null
        /// response goes back through LoadVehicles and raises it to 2 for the second call; after
        /// another null it reaches 3 and the method returns false. An unsuccessful response returns
        /// false without a retry.
        /// </summary>
        bool ReceiveVehicles(int contador, int mountingOrderId, int noOrden, int type)
        {
            try
            {
                contador++;
                if (contador < 3)
                {
                    var response = service.GetMountingCompletedOrderVehicle(noOrden, GetSession().UserId, type);

                    if (response != null)
                    {
                        if (response.Success)
                        {
                            var vehicles = response.Data.Result;

                            var result = db.SaveMountingCompletedOrderVehicles(vehicles);
                            // A partial save is removed by order number, so a later LoadVehicles
                            // won't find stray rows and wrongly report success.
                            if (!result)
                            {
                                db.DeleteMountingCompletedOrderVehiclesByCveOrder(noOrden);                            
                            }
                            return result;
                        }
                        return false;
                    }
                    return LoadVehicles(contador, mountingOrderId, noOrden, type);
                }
                return false;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return false;
            }
        }
        
        /// <summary>
        /// Returns success without a server call when protections are already stored for this
        /// inspection id; otherwise it fetches them through ReceiveProtections.
        /// </summary>
        Tuple<bool, string> LoadProtections(int contador, Guid inspectionId)
        {
            try
            {
                var protections = db.GetMountingProtectionByInspectionId(inspectionId);

                if (protections.Count > 0)
                {
                    return new Tuple<bool, string>(true, "");
                }
                else
                {
                    return ReceiveProtections(contador, inspectionId);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new Tuple<bool, string>(false, Resources.GetString(Resource.String.unexpectedErrorMessage));
            }
        }
        
        /// <summary>
        /// Same two-call retry as ReceiveVehicles, with only a null response retried. The service
        /// call takes no order or inspection, so the returned list is stamped with this inspection
        /// id and Inserted set to false before all of it is saved.
        /// </summary>
        Tuple<bool, string> ReceiveProtections(int contador, Guid inspectionId)
        {
            try
            {
                contador++;
                if (contador < 3)
                {
                    var response = service.GetMountingProtection();

                    if (response != null)
                    {
                        if (response.Success)
                        {
                            var protections = response.Data.Result;
                            protections.ForEach(x =>
                            {
                                x.MountingInspectionId = inspectionId;
                                x.Inserted = false;
                            });
                            var result = db.SaveAllMountingProtections(protections);
                            if (!result)
                            {
                                // Rows that did save are removed so that LoadProtections won't
                                // treat a partial set as complete.
                                db.DeleteMountingProtectionByInspectionId(inspectionId);
                                return new Tuple<bool, string>(result, Resources.GetString(Resource.String.protectionsLoadError));  
                            }
                            return new Tuple<bool, string>(result, "");
                        }
                        else
                        {
                            return new Tuple<bool, string>(false, response.HasError.Message);
                        }
                    }
                    else
                    {
                        return LoadProtections(contador, inspectionId);
                    }
                }
                return new Tuple<bool, string>(false, Resources.GetString(Resource.String.protectionsLoadError));
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new Tuple<bool, string>(false, Resources.GetString(Resource.String.protectionsLoadError));
            }
        }

        /// <summary>
        /// Mirrors LoadProtections for checkpoints.
        /// </summary>
        Tuple<bool, string> LoadInspectionPoints(int contador, Guid inspectionId)
        {
            try
            {
                var points = db.GetMountingInspectionPointsByInspectionId(inspectionId);

                if (points.Count > 0)
                {
                    return new Tuple<bool, string>(true, "");
                }
                else
                {
                    return ReceiveInspectionPoints(contador, inspectionId);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new Tuple<bool, string>(false, Resources.GetString(Resource.String.unexpectedErrorMessage));
            }
        }
        
        /// <summary>
        /// Same retry, stamping and rollback as ReceiveProtections, applied to checkpoints.
        /// </summary>
        Tuple<bool, string> ReceiveInspectionPoints(int contador, Guid inspectionId)
        {
            try
            {
                contador++;
                if (contador < 3)
                {
                    var response = service.GetMountingInspectionPoints();

                    if (response != null)
                    {
                        if (response.Success)
                        {
                            var points = response.Data.Result;
                            points.ForEach(x =>
                            {
                                x.MountingInspectionId = inspectionId;
                                x.Inserted = false;
                            });
                            var result = db.SaveAllMountingInspectionPoints(points);
                            if (!result)
                            {
                                db.DeleteMountingInspectionPointsByInspectionId(inspectionId);
                                return new Tuple<bool, string>(result, Resources.GetString(Resource.String.inspectionPointLoadError));
                            }
                            return new Tuple<bool, string>(result, "");
                        }
                        else
                        {
                            return new Tuple<bool, string>(false, response.HasError.Message);
                        }
                    }
                    else
                    {
                        return LoadInspectionPoints(contador, inspectionId);
                    }
                }
                return new Tuple<bool, string>(false, Resources.GetString(Resource.String.inspectionPointLoadError));
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new Tuple<bool, string>(false, Resources.GetString(Resource.String.inspectionPointLoadError));
            }
        }

        /// <summary>
        /// Both deletes are keyed by the current-order setting, which is still 0 from Init if no
        /// order was stored during this visit.
        /// </summary>
        void CleanDatabase() {
            db.DeleteMountingCompletedOrderByCveOrder(new Configuration().GetCurrentOrder());
            db.DeleteMountingCompletedOrderVehiclesByCveOrder(new Configuration().GetCurrentOrder());
        }

        /// <summary>
        /// Picker callback. It shows the HUD again, capped at 200 seconds, and moves the work to a
        /// new thread. The name is matched exactly; if nothing matches, the type is null and
        /// StartMountingInspection does nothing.
        /// </summary>
        void GetMountingInspection(string typeInspection)
        {
            AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.searchingMessage), -1, MaskType.Black,
            TimeSpan.FromSeconds(200));
            new Thread(new ThreadStart(() =>
            {
                try
                {
                    TypeOfInspection type = types.FirstOrDefault(x => x.Name == typeInspection);
                    StartMountingInspection(type);
                }
                catch (Exception ex)
                {
                    Crashes.TrackError(ex);
                    Activity.RunOnUiThread(() =>
                    {
                        AndHUD.Shared.Dismiss(Activity);
                        AndHUD.Shared.ShowError(Activity, Resources.GetString(Resource.String.unexpectedErrorMessage), timeout: TimeSpan.FromSeconds(3));
                    });
                }
            })).Start();
        }

        void OnNextClick(object sender, EventArgs e)
        {
            
            // The HUD masks the screen while the work runs; each path in the worker dismisses or
            // replaces it.
            AndHUD.Shared.Show(Activity, Resources.GetString(Resource.String.searchingMessage), -1, MaskType.Black,
            TimeSpan.FromSeconds(200));
            new Thread(new ThreadStart(() =>
            {
                LoadMountingInspectionType();
            })).Start();
        }

        async void OnScanClick(object sender, EventArgs e)
        {
            // Awaiting keeps the UI thread free while the scanner is open; the result overwrites
            // the order box.
            noOrdenEditText.Text = await ScannerAsync();
        }

        void OnCancelClick(object sender, EventArgs e)
        {
            noOrdenEditText.Text = "";
        }
    }
}
