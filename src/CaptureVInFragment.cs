/*
 * Lets the user type or scan a vehicle VIN, asks the service which inspection types that VIN
 * allows, and prepares local storage before opening Tab_Host for the chosen inspection. The Next
 * button shows a progress HUD and passes the work to a background thread. There
 * GetAvailableInspection checks the text and LoadAvailableInspections fills the shared types list.
 * StartInspection then runs at once for a single type, or through GetInspection after the user
 * picks a type from ListPopUp. StartInspection checks that the VIN is in transit, saves a
 * Reception and its checklist, wipes earlier edit data with LimpiarDatos, and lets
 * CargaInspeccionEdicion copy any existing server inspection into the local database. The current
 * VIN is passed along through Configuration and AyudaClass.VIN, and every path on the background
 * thread dismisses the HUD on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using ZXing.Mobile;
using Android.Media;

using Android.Util;
using System.Threading;
using static Android.Graphics.Paint;
using Android.Icu.Util;
using Newtonsoft.Json.Linq;
using static Android.Graphics.ColorSpace;
using AndroidHUD;
using static Android.Runtime.JNIEnv;
using Java.Util;
using Microsoft.AppCenter.Crashes;
using Android.Content.Res;
using NavigationDrawer.PopUps;
using NavigationDrawer.Model;
using NavigationDrawer.ReceivingModels;

namespace NavigationDrawer
{


    /// <summary>
    /// Android.App.Fragment whose fields hold the views, the local database and service clients,
    /// the cached login and the inspection types from the last lookup; Init sets most of them and
    /// the background work reads and updates them.
    /// </summary>
    [Obsolete]
    public class CaptureVInFragment : Android.App.Fragment
    {
        EditText etVin;

        /// <summary>
        /// Static, so all instances share the layout inflated last; Init finds the buttons and the
        /// text box through it and must therefore run after the inflate in OnCreateView.
        /// </summary>
        private static View mainView;


        private Button next, scanvin, cancel;

        /// <summary>
        /// Local database for the login, receptions, checklist and all inspection edit data; Init
        /// creates it.
        /// </summary>
        NavigationDrawer.DB.ZalsanixItemDatabase db;
        /// <summary>
        /// Client for the remote calls: available inspections, VIN in transit, checklist, existing
        /// inspection and its images.
        /// </summary>
        NavigationDrawer.DB.Services service;
        /// <summary>
        /// Popup built when more than one inspection type is available; the user's choice in it
        /// calls GetInspection.
        /// </summary>
        ListPopUp _listPopUp;
        /// <summary>
        /// Login read from the database in Init; where it is null, methods read it through
        /// GetSession instead.
        /// </summary>
        private Session session;

        /// <summary>
        /// Inspection types from the last successful LoadAvailableInspections; the code takes the
        /// first entry when there is only one type, and GetInspection finds the chosen type by
        /// Name.
        /// </summary>
        private List<NavigationDrawer.Model.TypeOfInspection> types;

        /// <summary>
        /// Same shape as GetInspection, which the popup receives as its AddPopUpListDelegate and
        /// calls with the chosen type's name.
        /// </summary>
        public delegate void AddPopUpListDelegate(string typeInspection);
        public DatosInspeccion resultInsExist;
        public override void OnCreate(Bundle savedInstanceState)
        {


            base.OnCreate(savedInstanceState);

        }
        /// <summary>
        /// Inflates the VIN capture layout into the shared mainView and runs Init before returning
        /// it, so the buttons are wired before the view appears.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {

            mainView = inflater.Inflate(Resource.Layout.fragment_insert_vin, container, false);
            Init();
            return mainView;
        }


        public override void OnStart()
        {
            // Fills the box only when a VIN is stored in Configuration; otherwise whatever the box
            // holds is left as it is.
            if (!new Configuration().GetCurrentVin().Equals(""))
            {
                etVin.Text = new Configuration().GetCurrentVin();
            }

            base.OnStart();

        }
        public override void OnResume()
        {
            base.OnResume();
        }
        public void Init()
        {
            db = new DB.ZalsanixItemDatabase();
            service = new DB.Services();
            // Clears any VIN left over from an earlier screen each time the view is inflated, so
            // OnStart only shows a VIN stored after this point, for example by OnScanClick or a
            // successful RevisarDisponibilidadPort.
            new Configuration().SetCurrentVin("");
            ((MainActivity)this.Activity).SupportActionBar.Title = Resources.GetString(Resource.String.capture_vin);

            // The action bar cast above requires the host to be a MainActivity; the three buttons
            // and the text box come from mainView, so mainView must already be inflated.
            scanvin = mainView.FindViewById<Button>(Resource.Id.scanvin);
            
            next = mainView.FindViewById<Button>(Resource.Id.next);
            etVin = mainView.FindViewById<EditText>(Resource.Id.vin);
            cancel = mainView.FindViewById<Button>(Resource.Id.cancel);

            cancel.Click += OnCancelClick;
            scanvin.Click += OnScanClick;
            next.Click += OnNextClick;

            // May be null here; GetSession tries the database read again when a value is needed.
            session = db.GetLogin();
        }

        /// <summary>
        /// Returns the cached login and reads it from the database the first time it is needed. On
        /// an exception it reports the error to App Center and returns null, so a caller reading
        /// userRole or UserId through it gets a NullReferenceException that its own catch handles.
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
        /// Opens the ZXing scanner with a custom overlay and returns the decoded text. It returns
        /// an empty string when the scan gives no result or throws a SystemException.
        /// </summary>
        private async Task<string> ScannerAsync()
        {
            try
            {
                MobileBarcodeScanner scanner;

                scanner = new MobileBarcodeScanner();

                var customOverlay = LayoutInflater.FromContext(this.Activity).Inflate(Resource.Layout.item_overlay, null);
                Button flashButton = customOverlay.FindViewById<Button>(Resource.Id.btnflash);

                scanner.UseCustomOverlay = true;

                // Each tap on the overlay's flash button flips the torch and swaps the button
                // background between light_on and light_off, so the icon matches IsTorchOn after
                // every tap.
                flashButton.Click += (sender, e) =>
                {
                    if (scanner.IsTorchOn)
                    {
                        scanner.Torch(false);
                        flashButton.Background = this.Activity.GetDrawable(Resource.Drawable.light_off);
                    }
                    else
                    {
                        scanner.Torch(true);
                        flashButton.Background = this.Activity.GetDrawable(Resource.Drawable.light_on);
                    }
                };

                //Init the layoutOverlay
                scanner.CustomOverlay = customOverlay;

                scanner.AutoFocus();


                // AutoRotate off keeps the scan orientation fixed; TryHarder makes ZXing search
                // each frame more thoroughly, at the cost of speed.
                var options = new MobileBarcodeScanningOptions();
                options.AutoRotate = false;
                options.TryHarder = true;
                var result = await scanner.Scan(options);

                return result != null ? result.Text : string.Empty;
            }
            catch (SystemException ex)
            {
                // Logged under the tag "Rondas;Insertar;" and reported to App Center before
                // returning the empty string.
                Log.Info("Rondas;Insertar;", ex.Message);
                Crashes.TrackError(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns true at once when the database already holds checklist rows for the current VIN
        /// and this reception; otherwise it downloads them through ReceiveCheckList. contador is a
        /// retry count shared with ReceiveCheckList. Starting from 0, ReceiveCheckList raises it to
        /// 1 and asks the server; on failure LoadCheckList(1) checks the database again; then it is
        /// raised to 2 for a second request; at 3 the chain returns false. So the server is asked
        /// at most twice.
        /// </summary>
        private bool LoadCheckList(int contador, Guid receptionid)
        {
            try
            {
                var resultado = db.GetChecklistByVinAndReceptionId(new Configuration().GetCurrentVin(), receptionid).ToList();

                if (resultado.Count > 0)
                {
                    return true;
                }

                return ReceiveCheckList(contador, receptionid);
            }
            catch (Exception ex)
            {

                Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Asks the service which inspection types the typed VIN and the user role allow. Item1 is
        /// true when at least one type came back, and Item2 is true when more than one did. Item3
        /// is the message to show when Item1 is false: the service's own error message if it sent
        /// one, no_inspections_available for an empty list, and error_connection for no reply, no
        /// message or any exception.
        /// </summary>
        private Tuple<bool, bool, string> LoadAvailableInspections()
        {
            try
            {
                TypeOfInspectionModel available = service.GetTypeOfInspectionsAvailable(JsonCreatorAvailableInspections());

                if (available != null)
                {
                    if (available.Success)
                    {
                        // Replaces the list from any earlier lookup, even when this reply is
                        // empty.
                        types = available.Data.Result;
                        if (types.Count > 0)
                        {
                            // Example: 3 types give (true, true, "") and lead to the picker popup;
                            // 1 type gives (true, false, "") and StartInspection runs with no
                            // popup.
                            if (types.Count > 1)
                                return new Tuple<bool, bool, string>(true, true, string.Empty);
                            else
                                return new Tuple<bool, bool, string>(true, false, string.Empty);
                        }
                        else
                        {
                            return new Tuple<bool, bool, string>(false, false, Resources.GetString(Resource.String.no_inspections_available));
                        }
                    }
                    else
                    {
                        if (available.HasError != null)
                        {
                            return new Tuple<bool, bool, string>(false, false, available.HasError.Message);
                        }
                        else
                        {
                            return new Tuple<bool, bool, string>(false, false, Resources.GetString(Resource.String.error_connection));
                        }
                    }
                }
                else
                {
                    return new Tuple<bool, bool, string>(false, false, Resources.GetString(Resource.String.error_connection));
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new Tuple<bool, bool, string>(false, false, Resources.GetString(Resource.String.error_connection));
            }

        }

        //llena el catalgo de checklist
        private bool ReceiveCheckList(int contador, Guid receptionid)
        {
            try
            {
                // The counter goes up before the check, so a call with 2 makes no request and
                // returns false.
                contador++;

                if (contador < 3)
                {
                    // The checklist is requested by the Configuration VIN and the user's role; the
                    // reception id is only written onto each saved row.
                    Checklist checklist = service.GetChecklist(new Configuration().GetCurrentVin(), session != null ? session.userRole : GetSession().userRole);

                    if (checklist != null)
                    {
                        if (checklist.Success)
                        {
                            var lstChecklist = checklist.Data.Result.ToList();

                            if (lstChecklist.Count > 0)
                            {
                                // Deletes every stored checklist row, not only this VIN's, so only
                                // the newly downloaded set is kept.
                                db.DeleteChecklist();

                                var isSaved = true;
                                foreach (var accesory in lstChecklist)
                                {
                                    // After the first failed save, the remaining items are
                                    // skipped. Example: with 5 items and a failure on the 2nd,
                                    // items 3 to 5 are not saved, the rows for this VIN are
                                    // deleted below and the method returns false. Each row starts
                                    // unchecked with quantity 0, and InTrunk is taken from
                                    // IsQuantity.
                                    if (isSaved)
                                    {
                                        isSaved = db.SaveChecklist(new CheckListmodel { Name = accesory.Name, Cantidad = 0, Check = false, ID = accesory.AccessoriesId, InTrunk = accesory.IsQuantity, Tipo = accesory.AccesoryTypeName, TipoId = accesory.AccesoryTypeId, VIN = new Configuration().GetCurrentVin(), ReceptionId = receptionid, Description = accesory.Name });
                                    }
                                }

                                if (!isSaved)
                                {
                                    db.DeleteCheckListByVin(new Configuration().GetCurrentVin());
                                }
                                return isSaved;
                            }
                            else
                            {
                                // An empty list, an unsuccessful reply and no reply all go back to
                                // LoadCheckList, which checks the database again and retries while
                                // the counter allows it.
                                return LoadCheckList(contador, receptionid);
                            }
                        }
                        else
                        {
                            return LoadCheckList(contador, receptionid);
                        }
                    }
                    else
                    {
                        return LoadCheckList(contador, receptionid);
                    }
                }

                // Reached once the counter has hit its limit.
                return false;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return false;
            }
        }

        //crea la inspeccion
        private Reception CreateReception(VinResult data)
        {
            // Builds a new local Reception with a fresh ReceptionID for the VIN returned by the
            // in-transit service. Kilometraje starts at 0 and the hologram number and comment
            // start empty; the user id and name come from the session. If building it throws, for
            // instance because no login can be read, the error is logged and null is returned.
            try
            {
                return new Reception
                {
                    ReceptionID = Guid.NewGuid(),
                    Vin = data.Vin,
                    Color = data.Color,
                    Kilometraje = 0,
                    Modelo = data.VehicleModel,
                    NoHolograma = "",
                    NoMotor = data.EngineNumber,
                    comment = "",
                    extVehicleNo = data.extVehicleNo,
                    UserId = session != null ? session.UserId : GetSession().UserId,
                    DealerCode = data.DealerCode,
                    TypeOfInspection = data.TypeOfInspectionId,
                    UserName = session != null ? session.userName : GetSession().userName
                };
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Asks the service whether the typed VIN is in transit for this dealer, user and
        /// inspection type, and if so stores a new Reception and its checklist. Returns (true, "")
        /// on success. Otherwise it returns false with one of these messages: the service's own
        /// message, error_save_reception when the save or the checklist load fails, or
        /// error_vin_in_transit for no reply or any exception. A null session also counts as an
        /// exception, because session is read directly here.
        /// </summary>
        private Tuple<bool, string> RevisarDisponibilidadPort(int typeOfInspectionId)
        {
            var resultReception = false;
            var vinNo = "";
            var errorMessage = "";
            try
            {
                vinNo = etVin.Text;
                VinModel pvin = service.GetVinInTransit(vinNo, session.DealerCode, session.UserId, typeOfInspectionId);

                if (pvin != null)
                {
                    if (pvin.Success)
                    {
                        // The VIN from the reply, not the typed text, becomes the current VIN, so
                        // LoadCheckList, CargaInspeccionEdicion and StartInspection work with the
                        // server's value.
                        new Configuration().SetCurrentVin(pvin.Data.result.Vin);
                        AyudaClass.VIN = pvin.Data.result.Vin;

                        var reception = CreateReception(pvin.Data.result);

                        //guardar reception por update
                        db.DeleteReceptionById(AyudaClass.VIN);

                        // Because of short-circuit evaluation, the checklist is loaded only when
                        // the reception was saved, and both failures give the same message.
                        if (db.SaveReception(reception) && LoadCheckList(0, reception.ReceptionID))
                        {
                            resultReception = true;
                        }
                        else
                        {
                            resultReception = false;
                            errorMessage = Resources.GetString(Resource.String.error_save_reception);
                        }
                    }
                    else
                    {
                        var msgError = "";
                        if (pvin.HasError != null)
                        {
                            msgError = pvin.HasError.Message;
                        }
                        else
                        {
                            msgError = Resources.GetString(Resource.String.error_vin_in_transit);
                        }

                        resultReception = false;
                        errorMessage = msgError;
                    }
                }
                else
                {
                    resultReception = false;
                    errorMessage = Resources.GetString(Resource.String.error_vin_in_transit);
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                resultReception = false;
                errorMessage = Resources.GetString(Resource.String.error_vin_in_transit);
            }

            return new Tuple<bool, string>(resultReception, errorMessage);
        }

        /// <summary>
        /// Request body holding the typed VIN as "Vin" and the user's role as "UserRoleId". If the
        /// role cannot be read, the error is logged and null is returned.
        /// </summary>
        private JObject JsonCreatorAvailableInspections()
        {
            try
            {
                JObject json = new JObject();
                json.Add("Vin", etVin.Text);
                json.Add("UserRoleId", session != null ? session.userRole : GetSession().userRole);
                return json;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }


        /// <summary>
        /// Runs on the thread started by OnNextClick, so every UI change goes through RunOnUiThread
        /// and every branch dismisses the HUD shown there. The checks run in this order:
        /// connectivity, empty VIN, VIN shorter than 8 characters (7 fails, 8 passes), then the
        /// available-inspection lookup.
        /// </summary>
        private void GetAvailableInspection()
        {
            try { 
                if (ConnectivityUtil.isOnlineNet())
                {
                    if (string.IsNullOrEmpty(etVin.Text))
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowToast(this.Activity, Resources.GetString(Resource.String.error_empty_vin), MaskType.Clear, TimeSpan.FromSeconds(2), true);
                        });
                    }
                    else if (etVin.Text.Length < 8)
                    {
                        Activity.RunOnUiThread(() =>
                        {
                            AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowToast(this.Activity, Resources.GetString(Resource.String.error_max_lenght), MaskType.Clear, TimeSpan.FromSeconds(2), true);
                        });
                    }
                    else
                    {
                        var result = LoadAvailableInspections();

                        if (result.Item1)
                        {
                            //si result.Item2 == true significa que hay más de una inspección disponible
                            if (result.Item2)
                            {
                                Activity.RunOnUiThread(() =>
                                {
                                    AndHUD.Shared.Dismiss(this.Activity);
                                    // The popup lists the type names in the same order as types;
                                    // the user's choice is passed to GetInspection as a name.
                                    _listPopUp = new ListPopUp(this.Activity, this.GetType(), Resources.GetString(Resource.String.title_popup_inspections),
                                    types.Select(x => x.Name).ToList())
                                    { AddPopUpListDelegate = GetInspection };
                                    _listPopUp.Show();
                                });
                            }
                            else
                            {
                                // With a single type, StartInspection continues on this background
                                // thread and the user picks nothing.
                                StartInspection(types.FirstOrDefault());
                            }
                        }
                        else
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                AndHUD.Shared.Dismiss(this.Activity);
                                AndHUD.Shared.ShowToast(this.Activity, result.Item3, MaskType.Clear, TimeSpan.FromSeconds(2), true);
                            });
                        }
                    }
                }
                else
                {
                    // When offline, no lookup is made and only a one-second error is shown.
                    Activity.RunOnUiThread(() =>
                    {
                        AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, Resources.GetString(Resource.String.warning_no_connection), MaskType.Clear, TimeSpan.FromSeconds(1));
                    });
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                Activity.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, Resources.GetString(Resource.String.warning_no_connection), MaskType.Clear, TimeSpan.FromSeconds(1));
                });
            }
        }

        /// <summary>
        /// Looks up an existing server inspection for AyudaClass.VIN and the given type. If one
        /// exists, it sets AyudaClass.IsInspectionEdition and copies the inspection's header,
        /// codes, code images, accessories, removed components and unit photos into the local
        /// database. Otherwise it only clears that flag. It relies on StartInspection having run
        /// RevisarDisponibilidadPort and LimpiarDatos first, so the reception and checklist exist
        /// and old edit data is gone.
        /// </summary>
        public void CargaInspeccionEdicion(TypeOfInspection type)
        {
            try
            {
                DatosInspeccion resultado = service.GetInspectionExist(AyudaClass.VIN,type.TypeOfInspectionId);
                

                if (resultado != null && resultado.Data.Result != null)
                {
                    AyudaClass.IsInspectionEdition = true;

                    // Fetches the reception that RevisarDisponibilidadPort saved for this VIN and
                    // user; it is replaced below, by a delete and a save, so that Color and Modelo
                    // match the existing inspection (null becomes empty).
                    var reception = db.GetReceptionByVin(AyudaClass.VIN, (session != null ? session.UserId : GetSession().UserId));

                    if (reception != null)
                    {
                        // Km arrives as a string and is parsed as a float. If it cannot be parsed,
                        // the rest of the loading is skipped and StartInspection reports it.
                        reception.Kilometraje = resultado.Data.Result.Km != null ? float.Parse(resultado.Data.Result.Km) : 0;
                        reception.Color = resultado.Data.Result.Color != null ? resultado.Data.Result.Color : "";
                        reception.Modelo = resultado.Data.Result.Modelo != null ? resultado.Data.Result.Modelo : "";
                        db.DeleteReceptionById(AyudaClass.VIN);
                        db.SaveReception(reception);
                    }

                    // Local copy of the inspection header: null strings become empty and a null
                    // TypeOfTank becomes 1, while ids, flags and the Med and Cap values are copied
                    // as they are.
                    InspectionResponseModelSqlLite inspectionResponseModelSqlLite = new InspectionResponseModelSqlLite
                    {
                        CapacityTankDEF = resultado.Data.Result.CapacityTankDEF != null ? resultado.Data.Result.CapacityTankDEF : "",
                        Color = resultado.Data.Result.Color != null ? resultado.Data.Result.Color : "",
                        TypeOfTank = resultado.Data.Result.TypeOfTank != null ? resultado.Data.Result.TypeOfTank : 1,
                        extVehicleNo = resultado.Data.Result.extVehicleNo,
                        DealerCode = resultado.Data.Result.DealerCode != null ? resultado.Data.Result.DealerCode : "",
                        HasTankDEF = resultado.Data.Result.HasTankDEF,
                        InspectionId = resultado.Data.Result.InspectionId,
                        InspectorId = resultado.Data.Result.InspectorId,
                        InspectorName = resultado.Data.Result.InspectorName != null ? resultado.Data.Result.InspectorName : "",
                        Km = resultado.Data.Result.Km != null ? resultado.Data.Result.Km : "",
                        Modelo = resultado.Data.Result.Modelo != null ? resultado.Data.Result.Modelo : "",
                        NoMotor = resultado.Data.Result.NoMotor != null ? resultado.Data.Result.NoMotor : "",
                        OperatorId = resultado.Data.Result.OperatorId,
                        OperatorName = resultado.Data.Result.OperatorName != null ? resultado.Data.Result.OperatorName : "",
                        TypeOfInspectionId = resultado.Data.Result.TypeOfInspectionId,
                        VehicleReceptionId = resultado.Data.Result.VehicleReceptionId,
                        Anticorrosivo = resultado.Data.Result.Anticorrosivo,
                        VIN = resultado.Data.Result.VIN,
                        MedDer1 = resultado.Data.Result.MedDer1,
                        MedDer2 = resultado.Data.Result.MedDer2,
                        MedIzq1 = resultado.Data.Result.MedIzq1,
                        MedIzq2 = resultado.Data.Result.MedIzq2,
                        CapDer1=resultado.Data.Result.CapDer1,
                        CapDer2=resultado.Data.Result.CapDer2,
                        CapIzq1=resultado.Data.Result.CapIzq1,
                        CapIzq2=resultado.Data.Result.CapIzq2
                    };


                    db.SaveInspectionEdition(inspectionResponseModelSqlLite);

                    // Codes are saved in one batch, and only when the list is present and not
                    // empty.
                    if (resultado.Data.Result.inspectionCodes != null && resultado.Data.Result.inspectionCodes.Count > 0)
                    {
                        db.SaveInspectionsCode(resultado.Data.Result.inspectionCodes);
                    }

                    if (resultado.Data.Result.InspectionCodeIds != null && resultado.Data.Result.InspectionCodeIds.Count > 0)
                    {
                        foreach (var inspectioncode in resultado.Data.Result.InspectionCodeIds)
                        {
                            // Makes one service call per code id; only replies with at least one
                            // image are written, as one batch per code.
                            var imagescode = service.GetInspectionCodeImg(inspectioncode);
                            if (imagescode != null)
                            {
                                if (imagescode.Data.Result.Count > 0)
                                {
                                    List<ResultInspectionCodeImageSqlLite> resultInspectionCodeImageSqlLites = new List<ResultInspectionCodeImageSqlLite>();
                                    foreach (NavigationDrawer.ReceivingModels.ResultInspectionCodeImage resultInspectionCodeImage in imagescode.Data.Result)
                                    {
                                        ResultInspectionCodeImageSqlLite resultInspectionCodeImageSqlLite = new ResultInspectionCodeImageSqlLite
                                        {
                                            Image = resultInspectionCodeImage.Image,
                                            InspectionCodeId = resultInspectionCodeImage.InspectionCodeId,
                                            InspectionCodeImageId = resultInspectionCodeImage.InspectionCodeImageId,
                                            IsActive = resultInspectionCodeImage.IsActive
                                        };

                                        resultInspectionCodeImageSqlLites.Add(resultInspectionCodeImageSqlLite);
                                    }
                                  db.SaveInspectionsCodeImage(resultInspectionCodeImageSqlLites);
                                }
                            }
                        }
                    }
                    // Runs before the accessory groups below, so the checked accessories are
                    // merged into the checklist rows left after this delete.
                    db.DeleteChecklistSinAticorrosivo();

                    // The CTPAT group is skipped for user role 5. In each group, all accessories
                    // are saved to their own table first. Then each checked accessory is marked in
                    // the current VIN's checklist: a row with the same ID is set to checked, or
                    // else a new checked row is added with the accessory's quantity and
                    // InspectionAccessoriesId. New rows get TipoId 4 here, 2 for the externo group
                    // and 1 for the interno group.
                    if ((session != null ? session.userRole : GetSession().userRole) != 5 && resultado.Data.Result.inspectionAccesoriesCtpad != null && resultado.Data.Result.inspectionAccesoriesCtpad.Count > 0)//ctpat
                    {
                        db.SaveAccesoriesCTPATchecks(resultado.Data.Result.inspectionAccesoriesCtpad);

                        foreach (InspectionAccesoriesCtpadModel ctp in resultado.Data.Result.inspectionAccesoriesCtpad.Where(c => c.Check))
                        {
                            // The checklist is read again for each accessory, so a row added for
                            // an earlier accessory with the same ID is found and updated instead
                            // of being added twice.
                            var checkitem = db.GetChecklistByVin(new Configuration().GetCurrentVin()).Where(x => x.ID == ctp.AccesoriesId).FirstOrDefault();

                            if (checkitem != null)
                            {
                                checkitem.Check = true;
                                checkitem.VIN = new Configuration().GetCurrentVin();
                                db.UpdateChecklist(checkitem);
                            }
                            else
                            {
                                CheckListmodel check = new CheckListmodel { Name = ctp.Description, Cantidad = ctp.Quantity, Check = true, ID = ctp.AccesoriesId, TipoId = 4, VIN = new Configuration().GetCurrentVin(), Description = ctp.Description, CheckListmodelId = ctp.InspectionAccessoriesId };
                                db.SaveChecklist(check);
                            }
                        }
                    }
                    if (resultado.Data.Result.inspectionAccesoriesExterno != null && resultado.Data.Result.inspectionAccesoriesExterno.Count > 0)//externo
                    {
                        db.SaveAccesoriesEXTERNOchecks(resultado.Data.Result.inspectionAccesoriesExterno);

                        foreach (InspectionAccesoriesExternoModel xtr in resultado.Data.Result.inspectionAccesoriesExterno.Where(c => c.Check))
                        {
                            var checkitem = db.GetChecklistByVin(new Configuration().GetCurrentVin()).Where(x => x.ID == xtr.AccesoriesId).FirstOrDefault();

                            if (checkitem != null)
                            {
                                checkitem.Check = true;
                                checkitem.VIN = new Configuration().GetCurrentVin();
                                db.UpdateChecklist(checkitem);
                            }
                            else
                            {
                                CheckListmodel check = new CheckListmodel { Name = xtr.Description, Cantidad = xtr.Quantity, Check = true, ID = xtr.AccesoriesId, TipoId = 2, VIN = new Configuration().GetCurrentVin(), Description = xtr.Description, CheckListmodelId = xtr.InspectionAccessoriesId };
                                db.SaveChecklist(check);
                            }
                        }
                    }
                    if (resultado.Data.Result.inspectionAccesoriesInterno != null && resultado.Data.Result.inspectionAccesoriesInterno.Count > 0)//interno
                    {
                        db.SaveAccesoriesINTERNOchecks(resultado.Data.Result.inspectionAccesoriesInterno);

                        foreach (InspectionAccesoriesInternoModel intr in resultado.Data.Result.inspectionAccesoriesInterno.Where(c => c.Check))
                        {
                            var checkitem = db.GetChecklistByVin(new Configuration().GetCurrentVin()).Where(x => x.ID == intr.AccesoriesId).FirstOrDefault();

                            if (checkitem != null)
                            {
                                checkitem.Check = true;
                                checkitem.VIN = new Configuration().GetCurrentVin();
                                db.UpdateChecklist(checkitem);
                            }
                            else
                            {
                                CheckListmodel check = new CheckListmodel { Name = intr.Description, Cantidad = intr.Quantity, Check = true, ID = intr.AccesoriesId, TipoId = 1, VIN = new Configuration().GetCurrentVin(), Description = intr.Description, CheckListmodelId = intr.InspectionAccessoriesId };
                                db.SaveChecklist(check);
                            }
                        }
                    }


                    // Photos of removed components are copied field by field into new models and
                    // saved together; nothing is saved when the reply or its list is null or
                    // empty.
                    DatosInspeccionComponents imageRemoveDTO = service.GetInspectionRemovedItemsImg(resultado.Data.Result.InspectionId);
                    if (imageRemoveDTO != null)
                    {
                        if (imageRemoveDTO.Data.Result != null)
                        {
                            if (imageRemoveDTO.Data.Result.Count > 0)
                            {
                                List<InspectionRemoveComponentsModel>resultInspectionRemoveComponents = new List<InspectionRemoveComponentsModel>();
                                foreach (InspectionRemoveComponentsModel resultInspectionRemoveComponentsModel in imageRemoveDTO.Data.Result)
                                {
                                    InspectionRemoveComponentsModel removedComponent = new InspectionRemoveComponentsModel
                                    {
                                        Image = resultInspectionRemoveComponentsModel.Image,
                                        InspectionId = resultInspectionRemoveComponentsModel.InspectionId,
                                        InspectionRemovedComponetsId = resultInspectionRemoveComponentsModel.InspectionRemovedComponetsId
                                    };

                                    resultInspectionRemoveComponents.Add(removedComponent);
                                }
                                db.SaveRemovedComponents(resultInspectionRemoveComponents);
                            }
                        }
                    }

                    // Unit photos are all tagged with the current AyudaClass.VIN, not with a VIN
                    // from the reply. Each gets its own internalId, by which the photos tab
                    // deletes it.
                    DatosInspeccionUnits iUnitPictures = service.GetInspectionUnitImg(resultado.Data.Result.InspectionId);
                    List<FotosModel> fotosResult = new List<FotosModel>();
                    foreach (InspectionUnitPicturesModel inspectionUnitPicturesModel in iUnitPictures.Data.Result)
                    {
                        FotosModel fotosModel = new FotosModel
                        {
                            FotoId = inspectionUnitPicturesModel.InspectionUnitPictureId,
                            internalId = Guid.NewGuid(),
                            Image = inspectionUnitPicturesModel.Image,
                            InspectionId = inspectionUnitPicturesModel.InspectionId,
                            VIN = AyudaClass.VIN
                        };
                        fotosResult.Add(fotosModel);
                    }
                    db.SaveFotos(fotosResult);

                }
                else
                {
                    // No existing inspection matches this VIN and type, so the flag is cleared.
                    AyudaClass.IsInspectionEdition = false;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                // A half-loaded inspection is not opened: StartInspection reports the failure.
                throw;
            }
        }

        /// <summary>
        /// Runs on a background thread. When the VIN check fails, or the type is null (for example
        /// when GetInspection finds no name match), it deletes the reception stored under the
        /// Configuration VIN and shows the error for three seconds. Exceptions, including those
        /// passed on by CargaInspeccionEdicion, only show error_connection.
        /// </summary>
        private void StartInspection(TypeOfInspection type)
        {
            try {
                if (type != null)
                {
                    // Stored in AyudaClass before the VIN check, so the chosen type is kept even
                    // when the check fails.
                    AyudaClass.typeOfInspectionId = type.TypeOfInspectionId;
                    var result = RevisarDisponibilidadPort(type.TypeOfInspectionId);
                    if (result.Item1)
                    {
                        // The order matters. LimpiarDatos clears only edit data, so it must run
                        // after the reception and checklist are saved and before
                        // CargaInspeccionEdicion writes fresh rows into the tables it empties.
                        LimpiarDatos();
                        //Validar si existe la inspection edition
                        CargaInspeccionEdicion(type);

                        Activity.RunOnUiThread(() =>
                        {
                            AndHUD.Shared.Dismiss(this.Activity);
                            Intent intent = new Intent(this.Activity, typeof(Tab_Host));
                            this.Activity.StartActivity(intent);
                        });
                        
                    }
                    else
                    {
                        db.DeleteReceptionById(new Configuration().GetCurrentVin());
                        Activity.RunOnUiThread(() =>
                        {
                            AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowError(this.Activity, result.Item2, MaskType.Clear, TimeSpan.FromSeconds(3));
                        });
                    }
                }
                else
                {
                    db.DeleteReceptionById(new Configuration().GetCurrentVin());
                    Activity.RunOnUiThread(() =>
                    {
                        AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, Resources.GetString(Resource.String.error_connection), MaskType.Clear, TimeSpan.FromSeconds(3));
                    });
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                Activity.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, Resources.GetString(Resource.String.error_connection), MaskType.Clear, TimeSpan.FromSeconds(3));
                });
            }


        }

        /// <summary>
        /// Only empties the text box; the VIN stored in Configuration and AyudaClass stays as it
        /// is.
        /// </summary>
        void OnCancelClick(object sender, EventArgs e)
        {
            etVin.Text = string.Empty;
        }
        /// <summary>
        /// async void event handler. When the scanner closes, the decoded VIN, or an empty string
        /// if nothing was read, goes into the box and becomes the current VIN in both AyudaClass
        /// and Configuration.
        /// </summary>
        async void OnScanClick(object sender, EventArgs e)
        {
            var vinScan = await ScannerAsync();
            etVin.Text = vinScan;
            AyudaClass.VIN = vinScan;
            new Configuration().SetCurrentVin(vinScan);
        }

        void OnNextClick(object sender, EventArgs e)
        {
            
            // Shows a blocking HUD with a 300-second timeout, then runs GetAvailableInspection on
            // a new thread so the network calls stay off the UI thread; whichever branch finishes
            // dismisses the HUD.
            AndHUD.Shared.Show(this.Activity,this.Resources.GetString(Resource.String.dialog_message), -1, MaskType.Clear, TimeSpan.FromSeconds(300), null, true,null);      

            new Thread(GetAvailableInspection).Start();
        }

        /// <summary>
        /// Called by the popup with the chosen name. It shows the HUD again and, on a new thread,
        /// takes the first type whose Name equals that text; with no match, StartInspection
        /// receives null and shows error_connection.
        /// </summary>
        private void GetInspection(string typeInspection)
        {
            AndHUD.Shared.Show(this.Activity, Resources.GetString(Resource.String.dialog_message), -1, MaskType.Clear, TimeSpan.FromSeconds(300), null, true, null);
            
            new Thread(() =>
            {
                var type = types.FirstOrDefault(x => x.Name == typeInspection);
                StartInspection(type);
            }).Start();
        }

        /// <summary>
        /// Empties the local tables from any earlier inspection edit: codes, tank, photos, removed
        /// components, the edition header, code images and all three accessory groups. It does not
        /// touch receptions or the checklist.
        /// </summary>
        public void LimpiarDatos()
        {
            db.DeleteInspectionCodes();
            db.DeleteTanque();
            db.DeleteFotos();
            db.DeleteAllRemovedComponents();
            db.DeleteAllInspectionEdition();
            db.DeleteAllInspectionCodeImage();
            db.DeleteAllInspectionCode();
            db.DeleteAllAccesoriesCTPAT();
            db.DeleteAllAccesoriesExterno();
            db.DeleteAllAccesoriesInterno();
        }
    }
}
