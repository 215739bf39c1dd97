/*
 * Android fragment that collects the closing signatures of a vehicle inspection and uploads the
 * whole inspection for the current VIN. Init binds the views, and EnableOnTypeOfInspection uses
 * the reception's type of inspection and the signed-in user's role to hide the sections that do
 * not apply. Pressing save starts a background thread that checks the signatures that type needs
 * and then calls EnviarCodigos. EnviarCodigos posts the reception, then the header built by
 * SaveInspectionJsonCreator, then a chain of detail uploads (damages, checklists, tanks, photos,
 * removed components) that depends on the type and role. The steps share the instance field
 * result, and after the chain EnviarCodigos reads it to either clear local data and open
 * MainActivity or show an error. Cancel deletes the VIN's local rows and closes the activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using NavigationDrawer.ReceivingModels;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Exception = System.Exception;
using Math = System.Math;

namespace NavigationDrawer
{
    public class Tab_firmas : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Root view inflated in OnCreateView. Init looks up every control inside it, so Init can
        /// only run after the inflate.
        /// </summary>
        private View mainView;
        /// <summary>
        /// One signature pad per signer. EnableOnTypeOfInspection decides which pads are styled and
        /// which are hidden, SaveInspectionJsonCreator turns the signed ones into PNG bytes, and
        /// OnClickSave checks their IsBlank state before any upload starts.
        /// </summary>
        Xamarin.Controls.SignaturePadView inspectorSignature;
        Xamarin.Controls.SignaturePadView operatorSignature;
        Xamarin.Controls.SignaturePadView guardSignature;
        Xamarin.Controls.SignaturePadView recibeSignature;
        /// <summary>
        /// Name fields. The field of the signer the layout shows is prefilled with the session user
        /// name; the receiver's name is typed by hand and, for type 5, must not be empty before
        /// saving.
        /// </summary>
        EditText inspectorName;
        EditText operatorName;
        EditText guardName;
        EditText recibeName;
        EditText comment;
        LinearLayout principal;
        TextView inspectorTxt;
        TextView inspectorSignTxt;
        TextView operatorSignTxt;
        TextView operatorTxt;
        TextView guardTxt;
        TextView guardSignTxt;
        TextView recibeTxt;
        TextView recibeSignTxt;
        TextView acceptTxt;
        TextView commentTxt;
        Spinner acceptSpinner;
        Button save;
        Button cancel;

        /// <summary>
        /// Choices of the accept spinner, in display order. Spinner_Aceptada compares the selected
        /// text with the second entry, so renaming an item here needs the same change there.
        /// </summary>
        string[] salidalist = new string[] { "ACEPTADA", "RECHAZADA" };
        /// <summary>
        /// Status sent in the inspection header: true for the first choice, false only when the
        /// second is selected. It starts true to match the spinner's first item.
        /// </summary>
        bool estadoin = true;

        /// <summary>
        /// Session cached by Init. Elsewhere every read is written as Login != null ? Login.x :
        /// GetSession().x, so a null here falls back to the session that GetSession caches.
        /// </summary>
        private Session Login;

        /// <summary>
        /// Sent as OperatorId in the header for types 2 and 3 and for the fallback branch of
        /// SaveInspectionJsonCreator.
        /// </summary>
        private int operatorid;
        /// <summary>
        /// Sent as OperatorName when the guard's pad is signed on a type 2 or 3 inspection.
        /// </summary>
        private string select;
        /// <summary>
        /// VIN copied from AyudaClass.VIN in Init. Every header, every VIN-keyed local lookup and
        /// every VIN-keyed delete in this class uses it.
        /// </summary>
        private string vin;
        /// <summary>
        /// Shared outcome of the save. SaveInspectionJsonCreator and the Send methods write it from
        /// the save thread, and EnviarCodigos reads it after the upload chain to choose between the
        /// success and error paths.
        /// </summary>
        public bool result;

        /// <summary>
        /// Returns the cached session, loading it from the local database on the first call. It
        /// needs db, which Init assigns. Any exception, including one from db not yet being set, is
        /// reported to App Center and gives null. A null result is not cached, so the next call
        /// tries the lookup again.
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
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// The reception of the current VIN, loaded once per fragment; EnviarCodigos reloads it.
        /// </summary>
        public Reception GetReception(int userId)
        {
            try
            {
                // A null reception from the database is not cached, so every later call repeats
                // the query until a reception for the current VIN exists.
                if (reception == null)
                {
                    Configuration conf = new Configuration();
                    reception = db.GetReceptionByVin(conf.GetCurrentVin(), userId);
                }
                return reception;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return null;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Worker that OnClickSave creates on each press to run validation and the upload chain off
        /// the UI thread. The field keeps only the most recent one.
        /// </summary>
        System.Threading.Thread SaveThread;
        /// <summary>
        /// Remote API client; every Add and Save request in this class goes through it.
        /// </summary>
        NavigationDrawer.DB.Services service;
        /// <summary>
        /// Local database holding the reception, damage codes, checklists, tanks and photos that
        /// are uploaded and later deleted.
        /// </summary>
        NavigationDrawer.DB.ZalsanixItemDatabase db;
        /// <summary>
        /// Backing cache for GetSession.
        /// </summary>
        Session session;
        /// <summary>
        /// Backing cache for GetReception. EnviarCodigos replaces it with a fresh lookup before
        /// uploading.
        /// </summary>
        Reception reception;
        /// <summary>
        /// Response of the last AddReception call. It is static, so every instance of this fragment
        /// shares it.
        /// </summary>
        static ReceptionModel receptionResult;

        /// <summary>
        /// Builds the view and wires it up. Init must follow the inflate, because it searches
        /// mainView and also assigns db and vin, which the checklist lookup after it needs.
        /// </summary>
        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
            Bundle savedInstanceState)
        {

            mainView = inflater.Inflate(Resource.Layout.Tab_Layout1, container, false);


            Init();

            // GetReception returns the reception that Init already cached, so this line reads the
            // checklist for the same VIN and reception Init resolved.
            db.GetChecklistByVinAndReceptionId(this.vin, GetReception(GetSession().UserId).ReceptionID);

            return mainView;
        }

        /// <summary>
        /// Binds the controls, attaches the handlers and applies the layout for the type of
        /// inspection. Order matters: db must exist before GetSession and GetReception run, and
        /// Login is set before EnableOnTypeOfInspection reads the role through it.
        /// </summary>
        public void Init()
        {
            service = new Services();
            db = new NavigationDrawer.DB.ZalsanixItemDatabase();
            inspectorName = mainView.FindViewById<EditText>(Resource.Id.insName);
            inspectorTxt = mainView.FindViewById<TextView>(Resource.Id.inspName);
            inspectorSignTxt = mainView.FindViewById<TextView>(Resource.Id.insSignTxt);
            inspectorSignature = mainView.FindViewById<Xamarin.Controls.SignaturePadView>(Resource.Id.signatureIns);
            operatorName = mainView.FindViewById<EditText>(Resource.Id.opeName);
            operatorSignTxt = mainView.FindViewById<TextView>(Resource.Id.opeSignTxt);
            operatorTxt = mainView.FindViewById<TextView>(Resource.Id.opeTxt);
            operatorSignature = mainView.FindViewById<Xamarin.Controls.SignaturePadView>(Resource.Id.signatureOpe);
            guardName = mainView.FindViewById<EditText>(Resource.Id.guardName);
            guardTxt = mainView.FindViewById<TextView>(Resource.Id.guardTxt);
            guardSignTxt = mainView.FindViewById<TextView>(Resource.Id.guardSignTxt);
            guardSignature = mainView.FindViewById<Xamarin.Controls.SignaturePadView>(Resource.Id.signatureGuard);
            recibeName = mainView.FindViewById<EditText>(Resource.Id.recibe);
            recibeTxt = mainView.FindViewById<TextView>(Resource.Id.recibeTxt);
            recibeSignTxt = mainView.FindViewById<TextView>(Resource.Id.recibeSignTxt);
            recibeSignature = mainView.FindViewById<Xamarin.Controls.SignaturePadView>(Resource.Id.signatureRecib);
            acceptTxt = mainView.FindViewById<TextView>(Resource.Id.acceptSpinnerTxt);
            acceptSpinner = mainView.FindViewById<Spinner>(Resource.Id.acceptSpinner);
            commentTxt = mainView.FindViewById<TextView>(Resource.Id.commentTxt);
            comment = mainView.FindViewById<EditText>(Resource.Id.comment);
            principal = mainView.FindViewById<LinearLayout>(Resource.Id.principalLayout);
            cancel = mainView.FindViewById<Button>(Resource.Id.cancel);
            save = mainView.FindViewById<Button>(Resource.Id.save);


            principal.TouchscreenBlocksFocus = false;

            // Spinner items come straight from salidalist, so position 0 is the accepted state and
            // matches the starting value of estadoin.
            var adapter = new ArrayAdapter(this.Activity, Resource.Layout.support_simple_spinner_dropdown_item, salidalist);
            acceptSpinner.Adapter = adapter;

            // Selecting an item updates estadoin; save and cancel run from the button click
            // events.
            acceptSpinner.ItemSelected += Spinner_Aceptada;
            cancel.Click += this.OnClickCancel;
            save.Click += this.OnClickSave;

            // vin comes from AyudaClass.VIN, while the reception below is looked up through
            // Configuration.GetCurrentVin.
            vin = AyudaClass.VIN;
            // Loads and caches the reception with the session's user id. The GetReception calls
            // that follow return this same object.
            GetReception(GetSession().UserId);
            Login = GetSession( );
            EnableOnTypeOfInspection(GetReception(GetSession( ).UserId).TypeOfInspection);



        }

        /// <summary>
        /// Shows only the sections that the current type and role need. The Init* helpers only
        /// restyle a pad and the Dissapear* helpers do all the hiding, so anything not hidden keeps
        /// the visibility set by the layout. For example, type 5 shows operator and receiver for
        /// any role, and type 2 with role 9 shows only the guard section. A type or role with no
        /// case, such as type 4 or type 1 with role 6, changes nothing. The name field of the
        /// signer that stays visible is filled with the session user name.
        /// </summary>
        private void EnableOnTypeOfInspection(int typeOfInspectionId)
        {
            switch (typeOfInspectionId)
            {
                case 1:
                    // Type 1 applies only to role 5. The inspector signs alone, and the accept
                    // spinner and comments stay visible.
                    if ((Login != null ? Login.userRole : GetSession().userRole) == 5)
                    {
                        InitInformationFromInspector();
                        DissapearInformationFromOperator();
                        DissapearInformationFromGuard();
                        DissapearInformationFromRecib();
                        inspectorName.Text = GetSession().userName;
                    }
                    break;
                case 2:
                case 3:
                    // Types 2 and 3 share layouts. Role 6 signs as inspector beside an operator
                    // pad and keeps comments. Role 9 signs alone as guard, with the comments
                    // hidden as well.
                    switch (Login != null ? Login.userRole : GetSession().userRole)
                    {
                        case 6:
                            InitInformationFromInspector();
                            InitInformationFromOperator();
                            DissapearInformationFromGuard();
                            DissapearInformationAccepted();
                            DissapearInformationFromRecib();
                            inspectorName.Text = GetSession().userName;
                            break;
                        case 9:
                            InitInformationFromGuard();
                            DissapearInformationFromInspector();
                            DissapearInformationFromOperator();
                            DissapearInformationAccepted();
                            DissapearInformationFromRecib();
                            DissapearInformationComments();
                            guardName.Text = GetSession().userName;
                            break;
                    }
                    break;
                // Type 5 ignores the role. The signed-in user is the operator and a receiver signs
                // next to them; inspector and guard are hidden, while accept and comments stay.
                case 5:
                    InitInformationFromOperator();
                    InitInformationFromRecib();
                    DissapearInformationFromInspector();
                    DissapearInformationFromGuard();
                    operatorName.Text = GetSession().userName;
                    break;
                case 7:
                    // Type 7 applies only to role 8, which signs as inspector with no accept
                    // choice.
                    if ((Login != null ? Login.userRole : GetSession().userRole) == 8)
                    {
                        InitInformationFromInspector();
                        DissapearInformationFromOperator();
                        DissapearInformationFromGuard();
                        DissapearInformationFromRecib();
                        inspectorName.Text = GetSession().userName;
                        DissapearInformationAccepted();
                    }
                    break;
                case 12:
                    // Roles 6 and 8 get the same inspector-only layout for type 12, with the
                    // accept choice hidden.
                    switch (Login != null ? Login.userRole : GetSession().userRole)
                    {
                        case 6:
                            InitInformationFromInspector();
                            DissapearInformationFromOperator();
                            DissapearInformationFromGuard();
                            DissapearInformationFromRecib();
                            inspectorName.Text = GetSession().userName;
                            DissapearInformationAccepted();
                            break;
                        case 8:
                            InitInformationFromInspector();
                            DissapearInformationFromOperator();
                            DissapearInformationFromGuard();
                            DissapearInformationFromRecib();
                            inspectorName.Text = GetSession().userName;
                            DissapearInformationAccepted();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Prepares the operator pad for signing: white background, black strokes, no caption, and
        /// the label of its clear button. The other three Init* methods do the same for their own
        /// pads.
        /// </summary>
        private void InitInformationFromOperator()
        {
            operatorSignature.SetBackgroundColor(Android.Graphics.Color.White);
            operatorSignature.StrokeColor = Android.Graphics.Color.Black;
            operatorSignature.CaptionText = "";
            operatorSignature.ClearLabelText = "Limpiar firma";
        }

        private void InitInformationFromInspector()
        {
            inspectorSignature.SetBackgroundColor(Android.Graphics.Color.White);
            inspectorSignature.StrokeColor = Android.Graphics.Color.Black;
            inspectorSignature.CaptionText = "";
            inspectorSignature.ClearLabelText = "Limpiar firma";
        }

        private void InitInformationFromGuard()
        {
            guardSignature.SetBackgroundColor(Android.Graphics.Color.White);
            guardSignature.StrokeColor = Android.Graphics.Color.Black;
            guardSignature.CaptionText = "";
            guardSignature.ClearLabelText = "Limpiar firma";

        }

        private void InitInformationFromRecib()
        {
            recibeSignature.SetBackgroundColor(Android.Graphics.Color.White);
            recibeSignature.StrokeColor = Android.Graphics.Color.Black;
            recibeSignature.CaptionText = "";
            recibeSignature.ClearLabelText = "Limpiar firma";
        }

        /// <summary>
        /// Hides the label, name, caption and pad of the operator section. Gone also frees their
        /// space in the layout. A hidden pad stays blank, and that blank state is what OnClickSave
        /// and SaveInspectionJsonCreator test.
        /// </summary>
        private void DissapearInformationFromOperator()
        {
            operatorSignTxt.Visibility = ViewStates.Gone;
            operatorName.Visibility = ViewStates.Gone;
            operatorTxt.Visibility = ViewStates.Gone;
            operatorSignature.Visibility = ViewStates.Gone;
        }

        private void DissapearInformationFromInspector()
        {
            inspectorSignTxt.Visibility = ViewStates.Gone;
            inspectorName.Visibility = ViewStates.Gone;
            inspectorTxt.Visibility = ViewStates.Gone;
            inspectorSignature.Visibility = ViewStates.Gone;
        }

        private void DissapearInformationFromGuard()
        {
            guardSignTxt.Visibility = ViewStates.Gone;
            guardName.Visibility = ViewStates.Gone;
            guardTxt.Visibility = ViewStates.Gone;
            guardSignature.Visibility = ViewStates.Gone;
        }

        private void DissapearInformationFromRecib()
        {
            recibeSignature.Visibility = ViewStates.Gone;
            recibeTxt.Visibility = ViewStates.Gone;
            recibeName.Visibility = ViewStates.Gone;
            recibeSignTxt.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Hides the accept spinner and its label, so Status is sent with the value of the first
        /// item, true.
        /// </summary>
        private void DissapearInformationAccepted()
        {
            acceptSpinner.Visibility = ViewStates.Gone;
            acceptTxt.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Called only for the guard layout. The header still reads comment.Text, which is then
        /// whatever the hidden field holds.
        /// </summary>
        private void DissapearInformationComments()
        {
            commentTxt.Visibility = ViewStates.Gone;
            comment.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Encodes a signature bitmap as PNG bytes for the header JSON. PNG is lossless, so the
        /// quality argument of 0 does not reduce the image.
        /// </summary>
        public byte[] ConvertImageToArray(Android.Graphics.Bitmap bitmap)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 0, stream);

            return stream.ToArray();

        }

        /// <summary>
        /// Builds the inspection header for EnviarCodigos from the reception's type, the signatures
        /// and the form fields. Each branch writes the same keys in the same order. The exception
        /// is HasTankDEF and CapacityTankDEF, which are missing when a branch that reads tank rows
        /// finds none. JObject.Add throws on a repeated key, so adding one key twice in a branch
        /// would land in the catch. Byte arrays are written by Newtonsoft.Json as base64 strings.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject SaveInspectionJsonCreator(Reception rec)
        {
            try
            {
                JObject json = new JObject();
                // Type 1: the session user is both the user and the inspector, and the operator
                // fields are sent as 0, null and empty.
                if (rec.TypeOfInspection == 1)
                {
                    byte[] inspectorImage = ConvertImageToArray(inspectorSignature.GetImage(true, true));
                    json.Add("Vin", vin);
                    json.Add("DealerCode", rec.DealerCode);
                    json.Add("UserId", Login != null ? Login.UserId : GetSession().UserId);
                    json.Add("InspectorId", Login != null ? Login.UserId : GetSession().UserId);
                    json.Add("InspectorSign", inspectorImage);
                    json.Add("InspectorName", Login != null ? Login.userName : GetSession().userName);
                    json.Add("OperatorId", 0);
                    json.Add("OperatorSign", null);
                    json.Add("OperatorName", "");
                    json.Add("TypeOfInspectionId", rec.TypeOfInspection);
                    json.Add("Status", estadoin);
                    json.Add("Comments", comment.Text);

                    if (rec.TypeOfInspection == 1)
                    {
                        // Tank data comes from the first tank row stored for this VIN; further
                        // rows are not read here.
                        List<Tanque> vinChargeInfo = db.GetTanqueVin(vin);
                        if (vinChargeInfo != null && vinChargeInfo.Count > 0)
                        {
                            Tanque unitCharge = vinChargeInfo.ElementAt(0);
                            json.Add("HasTankDEF", unitCharge.Def);
                            json.Add("CapacityTankDEF", unitCharge.DefCapa);
                        }
                    }
                    else
                    {
                        json.Add("HasTankDEF", false);
                        json.Add("CapacityTankDEF", "");
                    }
                    
                }
                else if (rec.TypeOfInspection == 2 || rec.TypeOfInspection == 3)
                {
                    // For types 2 and 3 the guard pad decides the shape. When it is empty, the
                    // inspector and operator signatures are sent. When it is signed, the guard's
                    // image goes under the inspector keys with the session user as InspectorId,
                    // and OperatorSign is null.
                    if (guardSignature.IsBlank)
                    {
                        byte[] inspectorImg = ConvertImageToArray(inspectorSignature.GetImage(true, true));
                        byte[] operatorImg = ConvertImageToArray(operatorSignature.GetImage(true, true));
                        json.Add("Vin", vin);
                        json.Add("DealerCode", rec.DealerCode);
                        json.Add("UserId", Login != null ? Login.UserId : GetSession().UserId);
                        json.Add("InspectorId", Login != null ? Login.UserId : GetSession().UserId);
                        json.Add("InspectorSign", inspectorImg);
                        json.Add("InspectorName", Login != null ? Login.userName : GetSession().userName);
                        json.Add("OperatorId", operatorid);

                        json.Add("OperatorSign", operatorImg);
                        json.Add("OperatorName", operatorName.Text);
                        json.Add("TypeOfInspectionId", rec.TypeOfInspection);
                        json.Add("Status", estadoin);
                        json.Add("Comments", comment.Text);
                        json.Add("HasTankDEF", false);
                        json.Add("CapacityTankDEF", "");
                    }
                    else
                    {
                        byte[] guardImg = ConvertImageToArray(guardSignature.GetImage(true, true));
                        json.Add("Vin", vin);
                        json.Add("DealerCode", rec.DealerCode);
                        json.Add("UserId", Login != null ? Login.UserId : GetSession().UserId);
                        json.Add("InspectorId", Login != null ? Login.UserId : GetSession().UserId);
                        json.Add("InspectorSign", guardImg);
                        json.Add("InspectorName", Login != null ? Login.userName : GetSession().userName);
                        json.Add("OperatorId", operatorid);

                        json.Add("OperatorSign", null);
                        json.Add("OperatorName", select);
                        json.Add("TypeOfInspectionId", rec.TypeOfInspection);
                        json.Add("Status", estadoin);
                        json.Add("Comments", comment.Text);
                        json.Add("HasTankDEF", false);
                        json.Add("CapacityTankDEF", "");
                    }
                }
                else if (rec.TypeOfInspection == 5)
                {
                    // Type 5 swaps the roles. The receiver's signature and typed name fill the
                    // inspector keys with InspectorId 0, and the session user is sent as the
                    // operator.
                    byte[] recibeImg = ConvertImageToArray(recibeSignature.GetImage(true, true));
                    byte[] operatorImg = ConvertImageToArray(operatorSignature.GetImage(true, true));
                    json.Add("Vin", vin);
                    json.Add("DealerCode", rec.DealerCode);
                    json.Add("UserId", Login != null ? Login.UserId : GetSession().UserId);
                    json.Add("InspectorId", 0);
                    json.Add("InspectorSign", recibeImg);
                    json.Add("InspectorName", recibeName.Text);
                    json.Add("OperatorId", Login != null ? Login.UserId : GetSession().UserId);
                    json.Add("OperatorSign", operatorImg);
                    json.Add("OperatorName", Login != null ? Login.userName : GetSession().userName);
                    json.Add("TypeOfInspectionId", rec.TypeOfInspection);
                    json.Add("Status", estadoin);
                    json.Add("Comments", comment.Text);
                    List<Tanque> vinChargeInfo = db.GetTanqueVin(vin);
                    if (vinChargeInfo != null && vinChargeInfo.Count > 0)
                    {
                        Tanque unitCharge = vinChargeInfo.ElementAt(0);
                        json.Add("HasTankDEF", unitCharge.Def);
                        json.Add("CapacityTankDEF", unitCharge.DefCapa);
                    }
                }
                else
                {
                    // All other types, including 4, 7 and 12: inspector signature from the session
                    // user, no operator signature, and the operator name as typed.
                    byte[] inspectorImg = ConvertImageToArray(inspectorSignature.GetImage(true, true));
                    json.Add("Vin", vin);
                    json.Add("DealerCode", rec.DealerCode);
                    json.Add("UserId", Login != null ? Login.UserId : GetSession().UserId);
                    json.Add("InspectorId", Login != null ? Login.UserId : GetSession().UserId);
                    json.Add("InspectorSign", inspectorImg);
                    json.Add("InspectorName", Login != null ? Login.userName : GetSession().userName);
                    json.Add("OperatorId", operatorid);

                    json.Add("OperatorSign", null);
                    json.Add("OperatorName", operatorName.Text);
                    json.Add("TypeOfInspectionId", rec.TypeOfInspection);
                    json.Add("Status", estadoin);
                    json.Add("Comments", comment.Text);
                    List<Tanque> vinChargeInfo = db.GetTanqueVin(vin);
                    if (vinChargeInfo != null && vinChargeInfo.Count > 0)
                    {
                        Tanque unitCharge = vinChargeInfo.ElementAt(0);
                        json.Add("HasTankDEF", unitCharge.Def);
                        json.Add("CapacityTankDEF", unitCharge.DefCapa);
                    }
                }
                
                return json;
            }
            catch (Exception ex)
            {
                // Any failure while building marks the save as failed and returns null, which
                // EnviarCodigos passes on to saveInspection.
                result = false;
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Runs on the save thread. In order, it checks the network, reloads the reception for the
        /// current VIN, registers it with AddReception, saves the inspection header, and then runs
        /// the detail uploads for the type and role. Each level that fails shows its own message
        /// and stops there; any exception not caught by a helper ends in a generic connection
        /// error.
        /// </summary>
        private void EnviarCodigos()
        {
            try
            {
                if (ConnectivityUtil.isOnlineNet())
                {
                    Configuration conf = new Configuration();
                    // Reloads the reception instead of using the cached one, so values saved to
                    // the database since Init are uploaded. The result replaces the cache.
                    reception = db.GetReceptionByVin(conf.GetCurrentVin(), Login != null ? Login.UserId : GetSession().UserId);
                    if (reception != null)
                    {
                        // Registers the reception with the current trip from Configuration;
                        // reception.UserId is passed in two argument positions. Only a successful
                        // response with a positive ReceptionId goes on to the header.
                        receptionResult = service.AddReception(reception.Vin, reception.Modelo, reception.NoMotor, reception.Color, reception.Kilometraje, reception.DealerCode, conf.GetCurrentTrip(), reception.UserId, reception.UserId,reception.TypeOfInspection);
                        if (receptionResult != null && receptionResult.Success && receptionResult.Data.Result.ReceptionId > 0)
                        {
                            // The header comes from SaveInspectionJsonCreator with the freshly
                            // loaded reception.
                            InspectionModel inspeccion = service.saveInspection(SaveInspectionJsonCreator(reception));
                            if (inspeccion != null && inspeccion.Success)
                            {
                                int inspectionId = inspeccion.Data.Result.InspectionId;
                                // The saved header counts as success unless its id is 0, which
                                // skips every detail upload; a type and role with no upload step
                                // below keeps this outcome.
                                result = inspectionId != 0;
                                if (inspectionId != 0)
                                {
                                    // Detail uploads per type. Each nested if runs a step only
                                    // when the step before it returned true, so after a failure
                                    // every later step's data stays on the device. Type 4 and
                                    // unmatched roles upload nothing here.
                                    switch (reception.TypeOfInspection)
                                    {
                                        // Type 1 with role 5 sends damages, checklist components,
                                        // tank readings, then unit photos. SendDiesel fails when
                                        // no tank rows exist, which blocks the photo upload.
                                        case 1:
                                            if ((Login != null ? Login.userRole : GetSession( ).userRole) == 5)
                                            {
                                                if (SendDamages(inspectionId))
                                                {
                                                    if (SendComponentes(inspectionId))
                                                    {
                                                        if (SendDiesel(inspectionId))
                                                        {
                                                            if (SendUnitImages(inspectionId))
                                                            {

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        // Type 2 sends the unit photos before the components, for
                                        // any role.
                                        case 2:
                                            if (SendDamages(inspectionId))
                                            {
                                                if (SendUnitImages(inspectionId))
                                                {
                                                    if (SendComponentes(inspectionId))
                                                    {

                                                    }
                                                }
                                            }
                                            break;
                                        case 3:
                                            // Type 3 depends on the role. Role 6 sends damages,
                                            // components, photos and removed components; role 9,
                                            // the guard, sends only the CTPAT checklist.
                                            switch (Login != null ? Login.userRole : GetSession().userRole)
                                            {
                                                case 6:
                                                    if (SendDamages(inspectionId))
                                                    {
                                                        if (SendComponentes(inspectionId))
                                                        {
                                                            if (SendUnitImages(inspectionId))
                                                            {
                                                                if (SendRemovedImages(inspectionId))
                                                                {

                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case 9:
                                                    if (SendCtpat(inspectionId))
                                                    {

                                                    }
                                                    break;
                                            }
                                            break;
                                        // Type 5 runs the longest chain, six steps, for any role.
                                        case 5:
                                            if (SendDamages(inspectionId))
                                            {
                                                if (SendComponentes(inspectionId))
                                                {
                                                    if (SendDiesel(inspectionId))
                                                    {
                                                        if (SendCtpat(inspectionId))
                                                        {
                                                            if (SendUnitImages(inspectionId))
                                                            {
                                                                if (SendRemovedImages(inspectionId))
                                                                {

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        // Type 7 only uploads for role 8; its chain includes tanks
                                        // and removed components.
                                        case 7:
                                            if ((Login != null ? Login.userRole : GetSession().userRole) == 8)
                                            {
                                                if (SendDamages(inspectionId))
                                                {
                                                    if (SendComponentes(inspectionId))
                                                    {
                                                        if (SendDiesel(inspectionId))
                                                        {
                                                            if (SendUnitImages(inspectionId))
                                                            {
                                                                if (SendRemovedImages(inspectionId))
                                                                {

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                        case 12:
                                            // Type 12 sends the same four steps for roles 6 and 8,
                                            // with no removed components.
                                            switch (Login != null ? Login.userRole : GetSession().userRole)
                                            {
                                                case 6:
                                                    if (SendDamages(inspectionId))
                                                    {
                                                        if (SendComponentes(inspectionId))
                                                        {
                                                            if (SendDiesel(inspectionId))
                                                            {
                                                                if (SendUnitImages(inspectionId))
                                                                {

                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case 8:
                                                    if (SendDamages(inspectionId))
                                                    {
                                                        if (SendComponentes(inspectionId))
                                                        {
                                                            if (SendDiesel(inspectionId))
                                                            {
                                                                if (SendUnitImages(inspectionId))
                                                                {

                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;
                                            }
                                            break;
                                    }
                                }
                                // result is the instance field set above from the saved header,
                                // which each Send method resets to true at its start and sets to
                                // false when its upload fails (SendDiesel also when no tank form
                                // was saved). So it reflects the last step of the chain that ran.
                                if (result == true)
                                {
                                    // On success the HUD shows a confirmation. The UI thread then
                                    // clears all local inspection data and opens MainActivity.
                                    AndHUD.Shared.Dismiss(this.Activity);
                                    AndHUD.Shared.ShowSuccess(this.Activity, "Guardado Exitosamente!", MaskType.Black, System.TimeSpan.FromSeconds(2.0), null, null);
                                    this.Activity.RunOnUiThread(() =>
                                    {
                                        LimpiarDatos();
                                        Intent intent = new Intent(this.Context, typeof(MainActivity));
                                        this.StartActivity(intent);
                                    });
                                }
                                else
                                {
                                    this.Activity.RunOnUiThread(() =>
                                    {
                                        AndHUD.Shared.Dismiss(this.Activity);
                                        AndHUD.Shared.ShowError(this.Activity, "Ocurrio un error al guardar información", MaskType.Black, System.TimeSpan.FromSeconds(2.0), null, null);
                                    });
                                }
                            }
                            else
                            {
                                // The message appends the server's error text when there is one.
                                // With a null response the null-conditional operators give null,
                                // which string concatenation turns into nothing.
                                this.Activity.RunOnUiThread(() => {
                                    if (AndHUD.Shared.CurrentDialog != null)
                                        AndHUD.Shared.Dismiss(this.Activity);
                                    AndHUD.Shared.ShowError(this.Activity, "Ocurrio un problema al guardar la inspección " + inspeccion?.HasError?.Message, MaskType.Black, System.TimeSpan.FromSeconds(2.0), null, null);
                                });
                            }
                        }
                        else
                        {
                            this.Activity.RunOnUiThread(() =>
                            {
                                if (AndHUD.Shared.CurrentDialog != null)
                                    AndHUD.Shared.Dismiss(this.Activity);
                                AndHUD.Shared.ShowError(this.Activity, "Error " + receptionResult?.HasError?.Message, MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                            });
                        }
                    }
                    else
                    {
                        // A null reception means there is no local record for the current VIN and
                        // user.
                        this.Activity.RunOnUiThread(() =>
                        {
                            if (AndHUD.Shared.CurrentDialog != null)
                                AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowError(this.Activity, "Error, revise la información general de la unidad", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                        });
                    }
                }
                else
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        if (AndHUD.Shared.CurrentDialog != null)
                            AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, "No cuenta con conexión a internet", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                    });
                }
            }
            catch (Exception ex)
            {
                // Reports the exception, then posts a generic connection error to the UI thread,
                // closing any open HUD first.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                this.Activity.RunOnUiThread(() =>
                {
                    if (AndHUD.Shared.CurrentDialog != null)
                        AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, "Error de conexión", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                });
            }
        }

        /// <summary>
        /// Checks whether any damage codes, checklist rows, tank rows or photos for this VIN and
        /// reception are still stored. If any are, the given inspection is stored as not inserted
        /// and true is returned. If none are, the local reception for the VIN is deleted and false
        /// is returned. A null list or any other exception gives false.
        /// </summary>
        private bool CheckDataLeft(InspectionModel inspection)
        {
            try
            {
                List<InspectionCode> inspectionCode = db.GetInspectionCodeItemByVinAndReceptionId(vin,
                    GetReception(GetSession().UserId).ReceptionID);
                List<CheckListmodel> checkList = db.GetChecklistByVinAndReceptionId(this.vin,
                    GetReception(GetSession().UserId).ReceptionID);
                List<Tanque> tanks = db.GetTanquesVin(vin, GetReception(GetSession().UserId).ReceptionID);
                List<FotosModel> photos = db.GetFotosByVin(vin, GetReception(GetSession().UserId).ReceptionID);
                if (inspectionCode.Count > 0 || checkList.Count > 0 || tanks.Count > 0 || photos.Count > 0)
                {
                    db.SaveInspectionNotInserted(inspection);
                    return true;
                }
                else
                {
                    db.DeleteReceptionById(this.vin);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return false;
            }
        }

        /// <summary>
        /// Uploads each locally stored damage code with its photos. result starts true and turns
        /// false at the first failure, and the send guard then skips every later code. For example,
        /// with codes A, B and C where B is rejected, A is sent and deleted, B and C stay, and the
        /// method returns false after one error message. An empty or null list returns true.
        /// </summary>
        private bool SendDamages(int inspectionid)
        {
            try
            {
                result = true;
                // GetInspectionCodes takes no VIN or reception argument.
                List<InspectionCode> lst = db.GetInspectionCodes();
                if (lst != null && lst.Count > 0)
                {
                    foreach (InspectionCode item in lst)
                    {
                        JObject json = new JObject();
                        json.Add("InspectionId", inspectionid);
                        json.Add("AreaCode", item.AreaCode);
                        json.Add("DamageCode", item.DamageCode);
                        json.Add("SeverityCode", item.SeverityCode);
                        json.Add("Quantity", item.Quantity);
                        json.Add("comments", item.comments);
                        // The network is checked again for each code, so losing the connection
                        // midway fails the remaining codes.
                        if (result == true && ConnectivityUtil.isOnlineNet())
                        {
                            InspectionCodeModel insCode = service.SaveInspectionCode(json);
                            if (insCode != null)
                            {
                                if (insCode.Success)
                                {
                                    // Up to three photos go with each damage code, posted against
                                    // the server's InspectionCodeId. A photo the server does not
                                    // accept keeps the code row and fails the upload.
                                    bool photosSent = true;
                                    if (item.Image1 != null)
                                    {
                                        JObject jsonPhoto = new JObject();
                                        jsonPhoto.Add("InspectionCodeId", insCode.Data.Result.InspectionCodeId);
                                        jsonPhoto.Add("Image", item.Image1);
                                        photosSent &= service.SaveImageCode(jsonPhoto)?.Success == true;
                                    }

                                    if (item.Image2 != null)
                                    {
                                        JObject jsonPhoto = new JObject();
                                        jsonPhoto.Add("InspectionCodeId", insCode.Data.Result.InspectionCodeId);
                                        jsonPhoto.Add("Image", item.Image2);
                                        photosSent &= service.SaveImageCode(jsonPhoto)?.Success == true;
                                    }

                                    if (item.Image3 != null)
                                    {
                                        JObject jsonPhoto = new JObject();
                                        jsonPhoto.Add("InspectionCodeId", insCode.Data.Result.InspectionCodeId);
                                        jsonPhoto.Add("Image", item.Image3);
                                        photosSent &= service.SaveImageCode(jsonPhoto)?.Success == true;
                                    }
                                    // The local damage row is deleted only after the server
                                    // accepts it and its photos. A retry then resends only what is
                                    // left.
                                    if (photosSent)
                                    {
                                        db.DeleteInspectionCodesById(item.InspectionCodeId);
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
                if (result != true)
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        if (AndHUD.Shared.CurrentDialog != null)
                            AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, "Error al enviar los daños, porfavor vuelva a intentar la sincronizacion o contacte al administrador del sistema", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                    });
                }
                return result;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                this.Activity.RunOnUiThread(() =>
                {
                    if (AndHUD.Shared.CurrentDialog != null)
                        AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, "Error al enviar los daños, porfavor vuelva a intentar la sincronizacion o contacte al administrador del sistema", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                });
                return false;
            }
        }

        /// <summary>
        /// Uploads the CTPAT checklist of this VIN. Checked items are sent with Check true and
        /// deleted locally once accepted, while unchecked items are deleted without being sent.
        /// After the first failure no further item is sent or deleted. An empty list returns true.
        /// </summary>
        private bool SendCtpat(int inspectionId)
        {
            try
            {
                result = true;
                List<CheckListmodel> lst = db.GetChecklistCtpatByVin(vin);
                if (lst.Count > 0)
                {
                    if (ConnectivityUtil.isOnlineNet())
                    {
                        foreach (CheckListmodel checkList in lst)
                        {
                            if (result)
                            {
                                if (checkList.Check == true)
                                {
                                    CheckItemModel chkModel = service.AddCheckItem(inspectionId, checkList.ID, checkList.Cantidad, true, checkList.Description);
                                    // A null response (no answer) is a failure, and the item is
                                    // kept.
                                    if (chkModel != null)
                                    {
                                        if (chkModel.Success)
                                        {
                                            db.DeleteCheckListById(checkList.CheckListmodelId);
                                        }
                                        result = chkModel.Success;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else
                                {
                                    db.DeleteCheckListById(checkList.CheckListmodelId);
                                }
                            }
                        }
                    }
                    else
                    {
                        // When offline, two error messages are posted in a row: this connection
                        // message, then the general one below.
                        this.Activity.RunOnUiThread(() =>
                        {
                            if (AndHUD.Shared.CurrentDialog != null)
                                AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowError(this.Activity, "Error de conexion, porfavor intente sincronizar mas tarde", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                        });
                        result = false;
                    }

                }
                if (result == false)
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        if (AndHUD.Shared.CurrentDialog != null)
                            AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, "Error al enviar la lista de componentes, porfavor vuelva a intentar la sincronizacion o contacte al administrador del sistema", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                    });
                }

                return result;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                this.Activity.RunOnUiThread(() =>
                {
                    if (AndHUD.Shared.CurrentDialog != null)
                        AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, "Error al enviar checklist", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                });
                return false;
            }

        }

        /// <summary>
        /// Uploads only the checked component items of this VIN and stops at the first failure.
        /// Unlike SendCtpat, accepted items are not deleted here. They stay until LimpiarDatos
        /// clears all checklist rows after a full success.
        /// </summary>
        private bool SendComponentes(int inspectionId)
        {
            try
            {
                result = true;
                // Unchecked items are filtered out before the count, so a list holding only
                // unchecked items counts as empty and returns true.
                List<CheckListmodel> lst = db.GetChecklistComponentesByVin(vin).Where(c => c.Check == true).ToList();
                if (lst.Count > 0)
                {
                    if (ConnectivityUtil.isOnlineNet())
                    {
                        foreach (CheckListmodel item in lst)
                        {
                            if (result)
                            {
                                CheckItemModel chkModel = service.AddCheckItem(inspectionId, item.ID, item.Cantidad, item.Check, item.Description);
                                // A null response (no answer) is a failure, as in
                                // SendUnitImages.
                                if (chkModel != null)
                                {
                                    result = chkModel.Success;
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        this.Activity.RunOnUiThread(() =>
                        {
                            if (AndHUD.Shared.CurrentDialog != null)
                                AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowError(this.Activity, "Error de conexión a internet", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                        });
                        result = false;
                    }

                }
                if (result == false)
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        if (AndHUD.Shared.CurrentDialog != null)
                            AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, "Error al enviar la lista de componentes, porfavor vuelva a intentar la sincronizacion o contacte al administrador del sistema", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                    });
                }
                return result;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                this.Activity.RunOnUiThread(() =>
                {
                    if (AndHUD.Shared.CurrentDialog != null)
                        AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, "Error al enviar checklist", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                });
                return false;
            }
        }

        /// <summary>
        /// Uploads the removed-component records, stamping each with the inspection id before
        /// sending. Unlike the other Send methods it does not reset result at its start, so with no
        /// records it returns true and leaves result as the previous step set it. Offline it sets
        /// result false and shows no message.
        /// </summary>
        private bool SendRemovedImages(int inspectionid)
        {

            string message = string.Empty;
            bool error = false;
            bool vinDelete = true;
            try
            {
                List<InspectionRemoveComponentsModel> photos = db.GetRemovedComponents();
                if (photos != null && photos.Count > 0)
                {
                    if (ConnectivityUtil.isOnlineNet())
                    {
                        foreach (InspectionRemoveComponentsModel item in photos)
                        {
                            // The id is written into the local model object that is passed to the
                            // service.
                            item.InspectionId = inspectionid;
                            ImageRemoveModel response =
                                service.saveImageRemove(item);
                            if (response != null && response.Success)
                            {
                                // Each success deletes all type 2 photos for the VIN, and its
                                // return value becomes the method result. The first failure stops
                                // the loop. A null response throws when the error message is read,
                                // and the exception path returns false.
                                vinDelete = db.DeleteFotosByVinAndType(vin, 2);
                            }
                            else
                            {
                                error = true;
                                vinDelete = false;
                                message = response.HasError.Message;
                                break;
                            }
                        }

                        // The HUD is closed here whether or not the loop failed.
                        AndHUD.Shared.Dismiss(this.Activity);
                        // The outcome goes to the shared result field, which EnviarCodigos checks.
                        this.result = vinDelete;
                        if (error)
                        {
                            this.Activity.RunOnUiThread(() =>
                            {
                                // The server's message is shown in the custom dialog, which has to
                                // be built on the UI thread.
                                CreateDialogError(message);
                            });
                            return vinDelete;
                        }
                        else
                            return vinDelete;
                    }
                    else
                        return this.result = false;
                }
                else
                    return vinDelete;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                this.Activity.RunOnUiThread(() =>
                {
                    if (AndHUD.Shared.CurrentDialog != null)
                        AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, "Error al sincronizar las imagenes de componentes removidos, contacte al administrador del sistema", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                });
                return this.result = false;
            }

        }

        /// <summary>
        /// Uploads the unit photos one by one. Each accepted photo is deleted from the device at
        /// once, so a later failure leaves only the unsent ones, and the first failure stops the
        /// sends. An empty list returns true; a null list throws and ends in the catch.
        /// </summary>
        private bool SendUnitImages(int inspectionId)
        {
            try
            {
                result = true;
                // GetFotos takes no VIN or reception filter.
                List<FotosModel> fotos = db.GetFotos();

                if (fotos.Count > 0)
                {
                    if (ConnectivityUtil.isOnlineNet())
                    {
                        foreach (FotosModel foto in fotos)
                        {
                            if (result)
                            {
                                JObject json = new JObject();
                                json.Add("InspectionId", inspectionId);
                                json.Add("Image", foto.Image);

                                ImageUnitModel imgmodel = service.SaveImageUnit(json);
                                if (imgmodel != null)
                                {
                                    if (imgmodel.Success)
                                    {
                                        db.DeleteFotosById(foto.FotoId);
                                    }

                                    result = imgmodel.Success;
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        result = false;
                        this.Activity.RunOnUiThread(() =>
                        {
                            if (AndHUD.Shared.CurrentDialog != null)
                                AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowError(this.Activity, "Problema al guardar las imágenes de la unidad", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                        });
                    }
                }

                if (result == false)
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        if (AndHUD.Shared.CurrentDialog != null)
                            AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, "No cuenta con conexión a internet", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                    });
                }

                // A failed or offline upload returns false, so the chain stops there and the
                // photos stay on the device.
                return result;
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                this.Activity.RunOnUiThread(() =>
                {
                    if (AndHUD.Shared.CurrentDialog != null)
                        AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, "Problema al guardar las imágenes de la unidad", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                });
                return false;
            }
        }

        /// <summary>
        /// Uploads the tank readings of this VIN as two records per tank row: the left side as
        /// position 1 with MedicaIzq and CapIzq, and the right side as position 2 with MedidaDer
        /// and CapDer. The row is deleted only when both posts succeed. For example, with two rows
        /// where the second row's right post fails, row one is deleted, row two stays, and false is
        /// returned. No rows count as a failure, with a request to fill in the fuel form.
        /// </summary>
        private bool SendDiesel(int inspectionId)
        {
            try
            {
                result = true;
                List<Tanque> tanks = db.GetTanqueVin(vin);
                if (tanks != null && tanks.Count > 0)
                {
                    if (ConnectivityUtil.isOnlineNet())
                    {
                        foreach (Tanque tank in tanks)
                        {
                            if (result)
                            {
                                JObject jsonIzq = new JObject();
                                jsonIzq.Add("InspectionId", inspectionId);
                                jsonIzq.Add("TypeOfTankId", tank.tipoCarga);
                                jsonIzq.Add("Side", "L");
                                jsonIzq.Add("Measure", tank.MedicaIzq);
                                jsonIzq.Add("Capacity", tank.CapIzq);
                                jsonIzq.Add("Position", 1);
                                // The right side is posted even when the left one failed; both
                                // answers are checked together afterwards.
                                SaveDieselModel izq = service.SaveDiesel(jsonIzq);



                                JObject jsonDer = new JObject();
                                jsonDer.Add("InspectionId", inspectionId);
                                jsonDer.Add("TypeOfTankId", tank.tipoCarga);
                                jsonDer.Add("Side", "R");
                                jsonDer.Add("Measure", tank.MedidaDer);
                                jsonDer.Add("Capacity", tank.CapDer);
                                jsonDer.Add("Position", 2);
                                SaveDieselModel der = service.SaveDiesel(jsonDer);

                                if (izq != null && der != null)
                                {
                                    if (izq.Success && der.Success)
                                    {
                                        db.DeleteTanqueById(tank.TanqueId);
                                    }
                                    result = izq.Success && der.Success;
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                        }
                        return result;
                    }
                    else
                    {
                        this.Activity.RunOnUiThread(() =>
                        {
                            if (AndHUD.Shared.CurrentDialog != null)
                                AndHUD.Shared.Dismiss(this.Activity);
                            AndHUD.Shared.ShowError(this.Activity, "No cuenta con conexión a intenet", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                        });
                        return false;
                    }
                }
                else
                {
                    result = false;
                    this.Activity.RunOnUiThread(() =>
                    {
                        if (AndHUD.Shared.CurrentDialog != null)
                            AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity, "Favor de llenar formulario de combustible", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                    });
                    return false;
                }
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                this.Activity.RunOnUiThread(() =>
                {
                    if (AndHUD.Shared.CurrentDialog != null)
                        AndHUD.Shared.Dismiss(this.Activity);
                    AndHUD.Shared.ShowError(this.Activity, "Falta formulario de tanques", MaskType.Black, System.TimeSpan.FromSeconds(3.0), null, null);
                });
                return false;
            }
        }

        /// <summary>
        /// Shows a progress HUD, then on a new thread checks the network and the signatures the
        /// type needs before calling EnviarCodigos. Each rejection closes the HUD and shows its
        /// message on the UI thread. A type with no branch below sends nothing.
        /// </summary>
        private void OnClickSave(object sender, EventArgs e)
        {
            AndHUD.Shared.Show(this.Activity, "Guardando Inspección...", -1, MaskType.Black, System.TimeSpan.FromSeconds(200.0));
    SaveThread = new Thread(()=>{
                if (ConnectivityUtil.isOnlineNet())
                {
    
                    // Types 1, 4 and 12 need only the inspector signature.
                    if (reception.TypeOfInspection == 1 || reception.TypeOfInspection == 4 || reception.TypeOfInspection == 12)
                    {
                        if (inspectorSignature.IsBlank)
                        {
                            this.Activity.RunOnUiThread(() =>
                            {
                                AndHUD.Shared.Dismiss(this.Activity);
                                AndHUD.Shared.ShowError(this.Activity, "Firma Vacia", MaskType.Black,
                                    System.TimeSpan.FromSeconds(2.0), null, null);
                            });
                        }
                        else
                        {
                            EnviarCodigos();
                        }
                    }
                    else if (reception.TypeOfInspection == 5)
                    {
                        // Type 5 checks the receiver's name first. Only an empty string counts as
                        // missing, so a name of spaces passes. Then both the operator and the
                        // receiver must have signed.
                        if (recibeName.Text == "")
                        {
                            this.Activity.RunOnUiThread(() =>
                            {
                                AndHUD.Shared.Dismiss(this.Activity);
                                AndHUD.Shared.ShowError(this.Activity,
                                    "Favor de capturar el nombre de quien recibe",
                                    MaskType.Black, System.TimeSpan.FromSeconds(2.0), null, null);
                            });
                        }
                        else if (operatorSignature.IsBlank || recibeSignature.IsBlank)
                        {
                            this.Activity.RunOnUiThread(() =>
                            {
                                AndHUD.Shared.Dismiss(this.Activity);
                                AndHUD.Shared.ShowError(this.Activity, "Firma Vacia", MaskType.Black,
                                    System.TimeSpan.FromSeconds(2.0), null, null);
                            });
                        }
                        else
                        {
                            EnviarCodigos();
                        }
                    }
                    else if (reception.TypeOfInspection == 2 || reception.TypeOfInspection == 3)
                    {
                        // Types 2 and 3 pass when the inspector and operator have both signed, or
                        // otherwise when the guard has signed. For example, in the guard layout
                        // the inspector pad is hidden and blank while the guard's is signed, so
                        // EnviarCodigos runs and the header takes its guard form.
                        if (inspectorSignature.IsBlank || operatorSignature.IsBlank)
                        {
                            if (guardSignature.IsBlank)
                            {
                                this.Activity.RunOnUiThread(() =>
                                {
                                    AndHUD.Shared.Dismiss(this.Activity);
                                    AndHUD.Shared.ShowError(this.Activity, "Firma Vacia",
                                        MaskType.Black, System.TimeSpan.FromSeconds(2.0), null, null);
                                });
                            }
                            else
                            {
                                EnviarCodigos();
                            }
                        }
                        else
                        {
                            EnviarCodigos();
                        }
                    }
                    else if (reception.TypeOfInspection == 7)
                    {
                        // Type 7 needs only the inspector signature.
                        if (inspectorSignature.IsBlank)
                        {
                            this.Activity.RunOnUiThread(() =>
                            {
                                AndHUD.Shared.Dismiss(this.Activity);
                                AndHUD.Shared.ShowError(this.Activity, "Firma Vacia", MaskType.Black,
                                    System.TimeSpan.FromSeconds(2.0), null, null);
                            });
                        }
                        else
                        {
                            EnviarCodigos();
                        }
                    }
                }
                else
                {
                    // Offline, only the message is shown here; local data is left as it is.
                    this.Activity.RunOnUiThread(() =>
                    {
                        AndHUD.Shared.Dismiss(this.Activity);
                        AndHUD.Shared.ShowError(this.Activity,
                            "No tiene conexion a internet, la inspeccion se guardara internamente, intente sincornizar mas tarde",
                            MaskType.Black, System.TimeSpan.FromSeconds(2.0), null, null);
                    });
                }
          
    });
            // The click handler returns at once, and the thread does the network work.
            SaveThread.Start();
        }

        /// <summary>
        /// Discards the current VIN's local reception, damage codes, checklist, tanks and photos,
        /// then closes the host activity on the UI thread. If a delete throws, the error is
        /// reported and the activity stays open with the remaining rows.
        /// </summary>
        private void OnClickCancel(object sender, EventArgs e)
        {
            try
            {
                db.DeleteReceptionById(vin);
                db.DeleteInspectionCodesByVin(vin);
                db.DeleteCheckListByVin(vin);
                db.DeleteTanqueByVin(vin);
                db.DeleteFotosByVin(vin);
                this.Activity.RunOnUiThread(() =>
                {
                    this.Activity.Finish();
                });
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Clears local data after a successful upload. Unlike OnClickCancel, most of these deletes
        /// take no VIN argument. The reception is deleted by the vin field and again by
        /// AyudaClass.VIN, so both are removed when the two differ.
        /// </summary>
        public void LimpiarDatos()
        {
            db.DeleteReceptionById(this.vin);
            db.DeleteInspectionCodes();
            db.DeleteAllCheckList();
            db.DeleteTanque();
            db.DeleteFotos();
            db.DeleteAllRemovedComponents();
            db.DeleteAllInspectionEdition();
            db.DeleteAllInspectionCodeImage();
            db.DeleteAllInspectionCode();
            db.DeleteAllAccesoriesCTPAT();
            db.DeleteAllAccesoriesExterno();
            db.DeleteAllAccesoriesInterno();
            db.DeleteChecklistSinAticorrosivo();
            db.DeleteReceptionById(AyudaClass.VIN);
        }

        /// <summary>
        /// Maps the spinner choice to estadoin by its text: only an exact match of the second entry
        /// gives false, and anything else gives true.
        /// </summary>
        private void Spinner_Aceptada(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            var estado = string.Format("{0}", spinner.GetItemAtPosition(e.Position));
            if (estado == "RECHAZADA")
            {
                estadoin = false;
            }
            else
            {
                estadoin = true;
            }
        }

        /// <summary>
        /// Shows a one-button message dialog from a custom layout. The window background is
        /// transparent so the layout draws its own shape, and a touch outside the dialog does not
        /// close it. It must be called on the UI thread.
        /// </summary>
        public void CreateDialogError(string Menssaje)
        {
            View MensajeBox = LayoutInflater.From(Context).Inflate(Resource.Layout.AlertDialogTres, null);
            AlertDialog dialog = new AlertDialog.Builder(Context).Create();
            dialog.Window.SetBackgroundDrawable(
                new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Transparent));
            dialog.SetView(MensajeBox);
            dialog.SetCanceledOnTouchOutside(false);

            TextView txtMensaje = MensajeBox.FindViewById<TextView>(Resource.Id.txtMensajeText);


            Button Ok = MensajeBox.FindViewById<Button>(Resource.Id.dialgh_certificado_success_button);
            Button Cancelar = MensajeBox.FindViewById<Button>(Resource.Id.dialgh_certificado_error_button);
            // Invisible, unlike Gone, keeps the hidden button's space in the layout.
            Cancelar.Visibility = Android.Views.ViewStates.Invisible;

            txtMensaje.Text = Menssaje;


            // The only way to close the dialog is this button or the back key.
            Ok.Click += (sender, e) =>
            {
                dialog.Dismiss();
            };
            dialog.Show();
        }
    }


}
