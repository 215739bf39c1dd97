/*
 * Shows the mounting details of the current work order as read-only text and lets the user edit
 * the height, length, line and axle count of the current mounting inspection. Each edit is written
 * to the local database as soon as it parses. Init finds the views, builds the vehicle list and
 * axle spinner from cached lookups, selects the stored axle entry and subscribes the handlers;
 * AssignInfo then fills the fields. The Get methods load the order, vehicles, inspection, session
 * and axle catalog on first use and keep them in fields, so every handler changes and saves the
 * same inspection object. Back shows a confirmation dialog whose accept clears the order's
 * inspection data and returns to MainActivity; Next requires all three fields to be non-empty
 * before it opens the checklist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using NavigationDrawer.DB;
using NavigationDrawer.Adapter;
using NavigationDrawer.ReceivingModels;
using Android.Widget;
using NavigationDrawer.Model;
using Android.Text;
using Permission = Android.Content.PM.Permission;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Microsoft.AppCenter.Crashes;
namespace NavigationDrawer
{
    [Activity(Label = "InformacionInspeccion_Activity"
        , ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class InformacionInspeccion_Activity : AppCompatActivity
    {
        #region Variables
        /// <summary>
        /// Fields below are filled once in Init or lazily by the Get methods and then reused for
        /// the whole life of the activity.
        /// </summary>
        ZalsanixItemDatabase db;
        Android.Support.V7.Widget.Toolbar toolbar;
        Configuration config;
        /// <summary>
        /// Holds the confirmation dialog last shown by OnBackPressed so the accept and cancel
        /// handlers can dismiss it.
        /// </summary>
        AlertDialog dialog;
        //Validacion
        MountingInspection mountingInspection;
        ResultMountingCompletedOrder mountingOrder;
        List<ResultMountingCompletedOrderVehicle> mountingOrderVehicles;
        List<ResultAxesCatalog> axesCatalog;
        Session session;
        AdapterListUnidad adapterVehicles;
        /// <summary>
        /// Its items are the catalog Number values, so positions and selections are matched by
        /// number, not by catalog id.
        /// </summary>
        ArrayAdapter adapterAxes;

        ListView listVehicle;
        TextView txtPerno;
        TextView txtTornilloJ;
        TextView txtTornilloU;
        TextView txtFrenos;
        TextView txtLuces;
        TextView txtDeflector;
        TextView txtEjes;
        TextView txtFlechas;
        TextView txtTipoMontaje;
        EditText edHeight;
        EditText edLength;
        EditText edLine;
        Spinner spinnerAxes;
        Button sigBtn;
        #endregion
        #region OnCreate
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.InformacionInspeccion_Layout);
            // Init must run before AssignInfo, which writes into the views that Init looks up.
            Init();
            AssignInfo();
        }
        #endregion
        #region onback button
        /// <summary>
        /// Sends the toolbar up arrow through the same confirmation dialog as the hardware back
        /// button.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }
        /// <summary>
        /// Base OnBackPressed is never called, so back alone never closes the screen; leaving
        /// happens only through the dialog's accept button.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                var inflater = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);
                var dialogLayout = inflater.Inflate(Resource.Layout.popup_info, null);
                // The dialog is built from the popup_info layout, with the header and message
                // taken from string resources.
                AlertDialog.Builder alert = new AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.DialogTheme));
                TextView header = dialogLayout.FindViewById<TextView>(Resource.Id.TvHeader);
                TextView subTxt = dialogLayout.FindViewById<TextView>(Resource.Id.TvMessage);
                TextView btnCancel = dialogLayout.FindViewById<TextView>(Resource.Id.BtnClose);
                TextView btnAccept = dialogLayout.FindViewById<TextView>(Resource.Id.BtnAccept);
                header.Text = Resources.GetString(Resource.String.mensaje_alerta);
                subTxt.Text = Resources.GetString(Resource.String.mensaje_alerta_confirmacion);
                // Replaces any earlier dialog reference, so the handlers always dismiss the most
                // recently created dialog.
                dialog = alert.Create();
                dialog.SetView(dialogLayout);
                dialog.Show();
                // Handlers attach to buttons of the freshly inflated layout, so repeated back
                // presses do not stack subscriptions on the same views.
                btnAccept.Click += OnAcceptButtonClicked;
                btnCancel.Click += OnCancelButtonClicked;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        #endregion
        #region MainInit
        void Init()
        {
            db = new ZalsanixItemDatabase();
            config = new Configuration();
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar_default);
            listVehicle = FindViewById<ListView>(Resource.Id.ListUnidad);
            txtPerno = FindViewById<TextView>(Resource.Id.perno_text);
            txtTornilloJ = FindViewById<TextView>(Resource.Id.tornillo_j_text);
            txtTornilloU = FindViewById<TextView>(Resource.Id.tornillo_u_text);
            txtFrenos = FindViewById<TextView>(Resource.Id.frenos_text);
            txtLuces = FindViewById<TextView>(Resource.Id.luces_text);
            txtDeflector = FindViewById<TextView>(Resource.Id.deflector_text);
            txtEjes = FindViewById<TextView>(Resource.Id.ejes_text);
            txtFlechas = FindViewById<TextView>(Resource.Id.flechas_text);
            txtTipoMontaje = FindViewById<TextView>(Resource.Id.tipoMontaje_text);
            sigBtn = FindViewById<Button>(Resource.Id.sig_btn);
            edHeight = FindViewById<EditText>(Resource.Id.ed_altura);
            edLength = FindViewById<EditText>(Resource.Id.ed_largo);
            edLine = FindViewById<EditText>(Resource.Id.ed_linea);
            spinnerAxes = FindViewById<Spinner>(Resource.Id.spinner_ejes);
            // GetMountingOrderVehicles yields an empty list on failure, so the adapter always
            // receives a list.
            adapterVehicles = new AdapterListUnidad(this, this.GetMountingOrderVehicles());
            listVehicle.Adapter = adapterVehicles;
            // Spinner entries are the Number of each catalog row in database order, for example
            // rows numbered 2, 3 and 5 give the items 2, 3 and 5.
            adapterAxes = new ArrayAdapter(this, Resource.Layout.support_simple_spinner_dropdown_item, GetAxesCatalogs().Select(x=>x.Number).ToList());
            spinnerAxes.Adapter = adapterAxes;
            // Must follow the adapter assignment above, because SetSpinner looks up positions
            // through adapterAxes.
            SetSpinner();
            toolbar.Title = Resources.GetString(Resource.String.informacion);
            // Subtitle is the order label followed directly by the current order id.
            toolbar.Subtitle = Resources.GetString(Resource.String.orden_trabajo) + config.GetCurrentOrder().ToString();
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetDisplayShowHomeEnabled(true);
            //handlers
            edHeight.TextChanged += OnHeightTextChanged;
            edLength.TextChanged += OnLengthTextChanged;
            edLine.TextChanged += OnLineTextChanged;
            spinnerAxes.ItemSelected += OnAxesSelected;
            sigBtn.Click += OnSiguienteClicked;
        }
        #endregion
        #region GetMethods
        /// <summary>
        /// Loads the order once and caches it; on an exception the field stays null, so the next
        /// call tries the database again.
        /// </summary>
        ResultMountingCompletedOrder GetMountingOrder()
        {
            try
            {
                if (mountingOrder == null)
                {
                    mountingOrder = db.GetMountingCompletedOrderById(config.GetCurrentOrder());
                }
                return mountingOrder;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// On failure returns a new empty list without caching it, so a later call retries the
        /// query.
        /// </summary>
        List<ResultMountingCompletedOrderVehicle> GetMountingOrderVehicles()
        {
            try
            {
                if (mountingOrderVehicles == null)
                {
                    mountingOrderVehicles = db.GetMountingCompletedOrderVehiclesByOrder(config.GetCurrentOrder());
                }
                return mountingOrderVehicles;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new List<ResultMountingCompletedOrderVehicle>();
            }
        }
        /// <summary>
        /// The inspection is keyed by the current order and the logged-in user's id; if GetSession
        /// returns null, reading UserId throws, the error is tracked and null is returned.
        /// </summary>
        MountingInspection GetCurrentInspection()
        {
            try
            {
                if (mountingInspection == null)
                {
                    mountingInspection = db.GetCurrentMountingInspection(config.GetCurrentOrder(), GetSession().UserId);
                }
                return mountingInspection;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// The session comes from the stored login and is cached after the first successful read.
        /// </summary>
        Session GetSession()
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
        /// Returns an empty, uncached list on failure, which leaves the spinner with no items.
        /// </summary>
        List<ResultAxesCatalog> GetAxesCatalogs()
        {
            try
            {
                if (axesCatalog == null)
                {
                    axesCatalog = db.GetAxesCatalogs();
                }
                return axesCatalog;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return new List<ResultAxesCatalog>();
            }
        }
        #endregion
        #region INIT TEXTVIEWS
        /// <summary>
        /// All assignments share one try block, so a null order or inspection throws at its first
        /// use and every field after that point stays blank.
        /// </summary>
        void AssignInfo()
        {
            try
            {
                txtPerno.Text = GetMountingOrder().Pin;
                txtTornilloJ.Text = GetMountingOrder().Screwj;
                txtTornilloU.Text = GetMountingOrder().Screwu;
                txtFrenos.Text = GetMountingOrder().Brakes;
                txtLuces.Text = GetMountingOrder().Lights;
                txtDeflector.Text = GetMountingOrder().Deflector;
                txtEjes.Text = GetMountingOrder().Axes;
                txtTipoMontaje.Text = GetMountingOrder().MountingType;
                txtFlechas.Text = GetMountingOrder().Arrows;
                // Numbers are formatted with the current culture, for example a height of 2.5
                // shows as "2.5" or "2,5".
                edHeight.Text = GetCurrentInspection().Height.ToString();
                edLength.Text = GetCurrentInspection().Length.ToString();
                // A null Line is shown as "0", because GetValueOrDefault turns null into zero.
                edLine.Text = GetCurrentInspection().Line.GetValueOrDefault().ToString();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        #endregion
        #region SpinnerSet
        void SetSpinner()
        {
            try
            {
                // An AxesCatalogId of 0 is treated as no choice yet, leaving the spinner on its
                // first item.
                if (GetCurrentInspection().AxesCatalogId != 0)
                {
                    ResultAxesCatalog catalog = GetAxesCatalogs().FirstOrDefault(x => x.AxesCatalogId == GetCurrentInspection().AxesCatalogId);
                    if (catalog != null)
                    {
                        // The number comes from the same catalog list that fills the adapter, so
                        // GetPosition finds it among the spinner items.
                        spinnerAxes.SetSelection(adapterAxes.GetPosition(catalog.Number));
                    }
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }



        #endregion
        #region Handlers
        void OnCancelButtonClicked(object sender, EventArgs e)
        {
            // Only closes the dialog; the user stays on this screen with the data unchanged.
            dialog.Dismiss();
        }
        void OnAcceptButtonClicked(object sender, EventArgs e)
        {
            dialog.Dismiss();

            // Clears the stored inspection data for this order before leaving; Finish removes this
            // screen so back cannot return to it.
            db.CleanDatabaseMountingInspection(config.GetCurrentOrder(), GetCurrentInspection().MountingInspectionId);
            Intent intent = new Intent(this, typeof(MainActivity));
            StartActivity(intent);
            Finish();
        }
        void OnAxesSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                int numEje = 0;
                // The selected item's text is parsed back to the axle number, for example "3"
                // gives 3, and then matched to the first catalog row with that Number.
                if(int.TryParse(((Spinner)sender).SelectedItem.ToString(),out numEje))
                {
                    // If no row has that number, Find returns null and reading AxesCatalogId
                    // throws, which the catch block tracks without saving anything.
                    GetCurrentInspection().AxesCatalogId = GetAxesCatalogs().Find(x => x.Number == numEje).AxesCatalogId;
                    db.UpdateMountingInspection(GetCurrentInspection());
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        void OnLineTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int line = 0;
                // Empty or non-integer text such as "" or "12a" fails to parse and saves nothing,
                // so clearing the field keeps the previous Line in the database.
                if (int.TryParse(edLine.Text, out line))
                {
                    GetCurrentInspection().Line = line;
                    db.UpdateMountingInspection(GetCurrentInspection());
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// Same save-as-typed rule as for Line, as a decimal number. Text that does not parse
        /// leaves the stored Length unchanged.
        /// </summary>
        void OnLengthTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                double length = 0;
                // The parse uses the current culture, so the decimal separator the user must type
                // follows the device settings.
                if (double.TryParse(edLength.Text, out length))
                {
                    GetCurrentInspection().Length = length;
                    db.UpdateMountingInspection(GetCurrentInspection());
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// Same save-as-typed rule as for Length, applied to Height.
        /// </summary>
        void OnHeightTextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                double height = 0;
                if (double.TryParse(edHeight.Text, out height))
                {
                    GetCurrentInspection().Height = height;
                    db.UpdateMountingInspection(GetCurrentInspection());
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        void OnSiguienteClicked(object sender, EventArgs e)
        {
            // Only checks that the fields are non-empty; their values were already saved by the
            // text handlers as the user typed.
            if(string.IsNullOrEmpty(edHeight.Text) || string.IsNullOrEmpty(edLength.Text) || string.IsNullOrEmpty(edLine.Text))
            {
                // The error stays on screen for three seconds, and the user remains here to
                // complete the fields.
                AndroidHUD.AndHUD.Shared.ShowError(this, Resources.GetString(Resource.String.mensaje_campos_incompletos_montaje), AndroidHUD.MaskType.Clear, TimeSpan.FromSeconds(3));
                return;
            }
            // Finish closes this screen once the checklist activity is started.
            Intent intent = new Intent(this, typeof(CheckList_MontajeActivity));
            StartActivity(intent);
            Finish();
        }
        #endregion
    }
}
