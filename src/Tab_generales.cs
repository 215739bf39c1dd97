/*
 * Shows and edits the general data of the unit whose VIN is stored as current: model, color,
 * engine number, mileage and a comment. Init finds the views, fills the color spinner and loads
 * the session and the reception for that VIN and user. It then picks a mode from the reception's
 * TypeOfInspection. Type 1 hides the read-only text and fills the editable fields, while types 2
 * to 8 and 12 hide the inputs and the save button and show the values as text. Saving copies the
 * inputs back into the loaded reception and replaces the stored record. The database and save
 * methods catch exceptions and report them to App Center.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.ReceivingModels;

namespace NavigationDrawer
{
    public class Tab_generales : Android.Support.V4.App.Fragment
    {

        View mainView;
        TextView vinTitle,titleComment;
        TextView txtModelo;
        TextView txtNumMotor;
        TextView txtColor;
        TextView txtKm;
        EditText etModelo;
        EditText etNoMotor;
        EditText etKilometraje, comment;
        Spinner spinnerColor;
        Button save;
        /// <summary>
        /// Divider rows of the read-only layout, hidden together with its text views in edit mode.
        /// </summary>
        LinearLayout lyReception,line1,line2,line3,line4;

        /// <summary>
        /// Static, so the color list is shared by every instance and outlives the fragment; the
        /// selection belongs to this fragment's unit.
        /// </summary>
        public static List<Model.ColorModel> colores;
        /// <summary>
        /// Spinner labels in the same order as colores, so one spinner position indexes both alike.
        /// </summary>
        public static String[] coloreslist;
        /// <summary>
        /// Color picked in the spinner; it stays null until a real color is chosen, and OnClickSave
        /// then stores an empty color.
        /// </summary>
        public Model.ColorModel itemSeleccionado;

        private ZalsanixItemDatabase db;
        /// <summary>
        /// Filled by GetReception during Init; InitInformational and OnClickSave read this field,
        /// while InitEdition reloads it itself.
        /// </summary>
        private Reception reception;
        private Session session;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        } 
         public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mainView = inflater.Inflate(Resource.Layout.Generales_Main_Layout, container, false);
            base.OnCreate(savedInstanceState);
            Init();
            return mainView;
        }

        /// <summary>
        /// Order matters. The views must be found before anything writes to them, and
        /// LlenaSpinnerColor must run before the mode is chosen because InitEdition looks up the
        /// stored color in colores.
        /// </summary>
        public void Init()
        {
            db = new ZalsanixItemDatabase();
            save = mainView.FindViewById<Button>(Resource.Id.btn_save);
            etModelo = mainView.FindViewById<EditText>(Resource.Id.generales_et_modelo);
            spinnerColor = mainView.FindViewById<Spinner>(Resource.Id.generales_spinner_color);
            etNoMotor = mainView.FindViewById<EditText>(Resource.Id.generales_et_numMotor);
            etKilometraje = mainView.FindViewById<EditText>(Resource.Id.generales_et_km);
            comment = mainView.FindViewById<EditText>(Resource.Id.generales_et_comment);


            txtModelo = mainView.FindViewById<TextView>(Resource.Id.txt_modelo);
            txtNumMotor = mainView.FindViewById<TextView>(Resource.Id.txt_Numero);
            txtColor = mainView.FindViewById<TextView>(Resource.Id.txt_color);
            txtKm = mainView.FindViewById<TextView>(Resource.Id.txt_km);
            titleComment = mainView.FindViewById<TextView>(Resource.Id.title_comment);
            vinTitle = mainView.FindViewById<TextView>(Resource.Id.vin_Editext);
            lyReception = mainView.FindViewById<LinearLayout>(Resource.Id.generales_et_vin);
            line1 = mainView.FindViewById<LinearLayout>(Resource.Id.line1);
            line2 = mainView.FindViewById<LinearLayout>(Resource.Id.line2);
            line3 = mainView.FindViewById<LinearLayout>(Resource.Id.line3);
            line4 = mainView.FindViewById<LinearLayout>(Resource.Id.line4);
            this.lyReception.Click += OnClickReception;
            vinTitle.Text = new Configuration().GetCurrentVin();

            LlenaSpinnerColor();
            // When GetLogin returns null here, GetSession queries it once more before UserId is
            // read.
            this.session = db.GetLogin();
            // The result is kept in the reception field; the return value is not used here.
            this.GetReception(session != null ? this.session.UserId : this.GetSession().UserId);
            // Runs a second lookup; with no stored reception the type is 0, which leaves both sets
            // of views visible.
            this.EnableOnTypeOfInspection(this.GetReception(this.GetSession().UserId)?.TypeOfInspection ?? 0);
        }

        /// <summary>
        /// The database is read only while no session is held. A failure is reported and gives
        /// null, leaving the field empty for a later retry.
        /// </summary>
        public Session GetSession()
        {
            try
            {
                if (this.session == null)
                {
                    this.session = db.GetLogin();
                }
                return this.session;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }
        /// <summary>
        /// Unlike the session, the reception is not cached: each call queries by the current VIN
        /// and userId and overwrites the field with whatever the database returns.
        /// </summary>
        public Reception GetReception(int userId)
        {
            try
            {
                this.reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(),userId);
                return this.reception;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Loads the colors into the static list and builds the spinner. With a null or empty
        /// result the spinner gets no adapter and no selection handler. Example: colors A and B
        /// from the database give colores = [Seleccione, A, B] and coloreslist = ["Seleccione",
        /// "A", "B"], so spinner position 2 means B in both.
        /// </summary>
        public void LlenaSpinnerColor()
        {
            try
            {
                colores = db.GetColores();
                if (colores != null && colores.Count > 0)
                {
                    // Slot 0 holds the "Seleccione" placeholder, ahead of every color.
                    colores.Insert(0, new Model.ColorModel { Color = "Seleccione" });
                    coloreslist = new string[colores.Count];
                    coloreslist[0] = "Seleccione";
                    for (int i = 1; i < colores.Count; i++)
                    {
                        // Starts at 1 because slot 0 was set just above; the loop copies only the
                        // color names.
                        coloreslist[i] = colores.ElementAt(i).Color;
                    }

                    spinnerColor.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(SpinnerColor_ItemSelected);
                    var adapter = new ArrayAdapter(this.Context, Resource.Layout.spinner_textview_item, coloreslist);

                    adapter.SetDropDownViewResource(Resource.Layout.spinner_dropdown_textview_item);

                    spinnerColor.Adapter = adapter;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Looks the label up by position and maps the same position back into colores. Picking the
        /// placeholder leaves itemSeleccionado unchanged, so an earlier color choice still stands.
        /// </summary>
        private void SpinnerColor_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                string nombreColor = coloreslist[e.Position];
                if (nombreColor != null && nombreColor != "Seleccione")
                {
                    itemSeleccionado = colores[e.Position];
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// Type 1 is the editable mode; 2 to 8 and 12 all take the read-only branch. Any other
        /// value, such as 0 or 9, changes no view, fills no field and never wires the save button.
        /// </summary>
        private void EnableOnTypeOfInspection(int typeOfInspectionId)
        {
            switch (typeOfInspectionId)
            {
                case 1  :
                    this.DissapearInfomational();
                    this.InitEdition();
                    break;

                case 2  :
                    this.DissapearEdition();
                    this.InitInformational();
                    break;
                case 3: 
                    this.DissapearEdition();
                    this.InitInformational();
                    break;
                case 4:
                    this.DissapearEdition();
                    this.InitInformational();
                    break;

                case 5:
                    this.DissapearEdition();
                    this.InitInformational();
                    break;
                case 6:
                    this.DissapearEdition();
                    this.InitInformational();
                    break;

                case 7:
                    this.DissapearEdition();
                    this.InitInformational();
                    break;

                case 8:
                    this.DissapearEdition();
                    this.InitInformational();
                    break;

                case 12:
                    this.DissapearEdition();
                    this.InitInformational();
                    break;

                default :
                    break;
            }
        }


        /// <summary>
        /// Hides the read-only text views and their divider rows; it is called only for the
        /// editable mode.
        /// </summary>
        private void DissapearInfomational() {
            this.txtModelo.Visibility = ViewStates.Gone;
            this.txtNumMotor.Visibility = ViewStates.Gone;
            this.txtColor.Visibility = ViewStates.Gone;
            this.txtKm.Visibility = ViewStates.Gone;
            this.line1.Visibility = ViewStates.Gone;
            this.line2.Visibility = ViewStates.Gone;
            this.line3.Visibility = ViewStates.Gone;
            this.line4.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Hides every input, the comment title and the save button, leaving only the text views of
        /// the informational mode in place.
        /// </summary>
        private void DissapearEdition() {
            this.save.Visibility = ViewStates.Gone;
            this.etModelo.Visibility = ViewStates.Gone;
            this.spinnerColor.Visibility = ViewStates.Gone;
            this.etNoMotor.Visibility = ViewStates.Gone;
            this.etKilometraje.Visibility = ViewStates.Gone;
            this.comment.Visibility = ViewStates.Gone;
            this.titleComment.Visibility = ViewStates.Gone;

        }

        /// <summary>
        /// Reloads the reception with this.session.UserId, then wires Save and copies the stored
        /// values into the inputs. Save is wired only here, so only type 1 can write data.
        /// </summary>
        private void InitEdition()
        {
            try
            {
                this.reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(),this.session.UserId);
                this.save.Click += OnClickSave;
                this.vinTitle.Text = new Configuration().GetCurrentVin();

                if (reception != null)
                {
                    this.etModelo.Text = reception.Modelo;
                    // The color is matched by name against colores, whose placeholder at index 0
                    // shifts every real color one place, in step with the spinner positions.
                    if (colores != null && colores.Count > 0)
                        if (reception.Color != null && reception.Color != "")
                        {
                            // Returns -1 when the stored color is missing from the list.
                            int position = colores.FindIndex(x => x.Color == reception.Color);
                            this.spinnerColor.SetSelection(position);
                        }

                    this.etNoMotor.Text = reception.NoMotor;
                    // Written with the invariant culture so the text parses back unchanged in
                    // OnClickSave; for example 1234.5 shows as "1234.5" whatever the device
                    // locale.
                    this.etKilometraje.Text = reception.Kilometraje.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    this.comment.Text = reception.comment;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Display-only copy of the held reception. Mileage uses the device culture here, so 1234.5
        /// may show as "1234,5".
        /// </summary>
        private void InitInformational()
        {
            try
            {
                this.vinTitle.Text = new Configuration().GetCurrentVin();

                if (reception != null)
                {
                    this.txtModelo.Text = reception.Modelo;
                    this.txtColor.Text = reception.Color;
                    this.txtNumMotor.Text = reception.NoMotor;
                    this.txtKm.Text = reception.Kilometraje.ToString();
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
        /// <summary>
        /// Refills the editable fields from the held reception without reloading it and without
        /// touching the color spinner.
        /// </summary>
        public void GetSavedValues()
        {

            try
            {
                this.vinTitle.Text = new Configuration().GetCurrentVin();

                if (reception != null)
                {
                    this.etModelo.Text = reception.Modelo;
                    this.etNoMotor.Text = reception.NoMotor;
                    this.etKilometraje.Text = reception.Kilometraje.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    this.comment.Text = reception.comment;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }

        /// <summary>
        /// Tapping the VIN area hides the soft keyboard of the current window.
        /// </summary>
        private void OnClickReception(object sender, EventArgs e)
        {
            var inputManager = (InputMethodManager)this.Activity.GetSystemService(Context.InputMethodService);
            // CurrentFocus is null when no view has focus; there is then no keyboard to hide.
            inputManager.HideSoftInputFromWindow(this.Activity.CurrentFocus?.WindowToken, HideSoftInputFlags.NotAlways);
        }

        /// <summary>
        /// Does nothing when no reception was loaded. A mileage that is not a number makes
        /// float.Parse throw; the exception is then reported, nothing is saved and no message is
        /// shown.
        /// </summary>
        private void OnClickSave(object sender, EventArgs e)
        {
            try
            {
                if (reception != null)
                {
                    
                    // An empty field counts as 0. Parsing uses the invariant culture, as the field
                    // is filled, so "12.5" is accepted.
                    float flKilometraje = float.Parse(etKilometraje.Text == string.Empty ? "0" : etKilometraje.Text, System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                    reception.Color = itemSeleccionado != null ? itemSeleccionado.Color : "";
                    reception.Kilometraje = flKilometraje;
                    reception.Modelo = etModelo.Text;
                    reception.NoMotor = etNoMotor.Text;
                    reception.comment = comment.Text;
                    // Vin comes from AyudaClass.VIN, the same key the delete below uses, not from
                    // the VIN stored in Configuration.
                    reception.Vin = AyudaClass.VIN;
                    reception.UserId = this.session != null ? this.session.UserId : this.GetSession().UserId;

                    // Saving replaces rather than updates: the record for this VIN is deleted
                    // first, then the edited reception is written.
                    db.DeleteReceptionById(AyudaClass.VIN);
                    if (db.SaveReception(reception))
                    {
                        // Any HUD still showing is dismissed before the three-second success or
                        // error message.
                        AndroidHUD.AndHUD.Shared.Dismiss(this.Activity);
                        AndroidHUD.AndHUD.Shared.ShowSuccess(this.Activity, "Datos guardados", AndroidHUD.MaskType.Clear, TimeSpan.FromSeconds(3));
                    }
                    else
                    {
                        AndroidHUD.AndHUD.Shared.Dismiss(this.Activity);
                        AndroidHUD.AndHUD.Shared.ShowError(this.Activity, "Error al guardar los datos de la unidad", AndroidHUD.MaskType.Clear, TimeSpan.FromSeconds(3));
                    }
                }
            }
            catch(Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }
    }

}
