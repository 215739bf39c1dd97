/*
 * Loads, shows and saves tank data for the vehicle whose VIN is current. The form has two tank
 * rows, each with a right and left capacity spinner, a measurement field and a checkbox per side,
 * plus a tank type, a DEF applies or not applies choice, and the two halves of the DEF capacity.
 * OnCreateView opens the local database, reads the session and reception, fills the spinner
 * adapters from database catalogs, binds views and handlers, and then restores stored values;
 * OnResume restores them again. The save button deletes the VIN's stored Tanque rows and writes
 * two new ones, one per tank row, with zeros on unchecked sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.ReceivingModels;

namespace NavigationDrawer
{
    /// <summary>
    /// Tab fragment for the tank form. Its fields are valid only after OnCreateView has run Init,
    /// InitSpinners and GrabViews.
    /// </summary>
    public class Tab_tanques_fragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Static, so every instance of this fragment shares it, and each OnCreateView replaces it
        /// with the newly inflated layout.
        /// </summary>
        private static View mainView;

        /// <summary>
        /// Type spinner, fed by adapterTipo with the tipo texts from GetTipoTanque.
        /// </summary>
        private Spinner tipo_tanque;
        /// <summary>
        /// The four capacity spinners all share adapterCap. The ones ending in 2 belong to the
        /// second tank row.
        /// </summary>
        private Spinner cap_derecho;
        private Spinner cap_izquierdo;
        private Spinner cap_derecho2;
        private Spinner cap_izquierdo2;
        /// <summary>
        /// Only InitSpinners assigns this. Position 0 ("APLICA") means DEF applies, and both saving
        /// and restoring rely on that order.
        /// </summary>
        private Spinner tanqueDef;

        private Button _saveButton;
        /// <summary>
        /// Measurement fields for the first row; those ending in 2 are for the second. Each is
        /// enabled only while its side's checkbox is checked.
        /// </summary>
        private EditText medder;
        private EditText medizq;
        private EditText medder2;
        private EditText medizq2;

        /// <summary>
        /// Two halves of the DEF capacity. SaveData joins them as "a / b" only when DEF applies.
        /// </summary>
        private EditText quadef1;
        private EditText quadef2;

        /// <summary>
        /// Each checkbox controls one capacity spinner and one measurement field through its
        /// CheckedChange handler. On save it decides whether that side's values are written or
        /// zeroed.
        /// </summary>
        private CheckBox checkCapDerUno;
        private CheckBox checkCapIzqUno;
        private CheckBox checkCapDerDos;
        private CheckBox checkCapIzqDos;


        /// <summary>
        /// The order matters: index 0 is read as "DEF applies" in SaveData and restored as Def ? 0
        /// : 1.
        /// </summary>
        private string[] DefLista = new string[] { "APLICA", "NO APLICA" };
        /// <summary>
        /// GetSavedValues uses GetPosition on these adapters to turn stored texts back into spinner
        /// positions.
        /// </summary>
        private ArrayAdapter adapterTipo;
        private ArrayAdapter adapterCap;
        private ArrayAdapter adapterDef;

        /// <summary>
        /// Init sets this from AyudaClass.VIN, falling back to the configured current VIN.
        /// GetSavedValues then sets it from AyudaClass.VIN alone, and SaveData writes it into each
        /// row.
        /// </summary>
        private string vin;

        /// <summary>
        /// Cached by Init. GetSession and GetReception load them lazily if they are still null.
        /// </summary>
        private Session session;
        private Reception reception;
        /// <summary>
        /// Created in Init. Every later method assumes it is set.
        /// </summary>
        private ZalsanixItemDatabase db;


        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        // Set up your view here
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Order matters. Init creates db, which InitSpinners queries. InitSpinners builds the
            // adapters that GetSavedValues uses, and GrabViews binds the fields that
            // GetSavedValues writes.
            mainView = inflater.Inflate(Resource.Layout.fragment_Tab_tanques, container, false);
            Init();
            InitSpinners();
            GrabViews();
            GetSavedValues();

            return mainView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Reloads stored values each time the fragment resumes, so on first display they are
            // loaded once in OnCreateView and again here.
            GetSavedValues();

        }


        /// <summary>
        /// Opens the database and caches the login session, the reception and the VIN that the
        /// other methods read.
        /// </summary>
        private void Init()
        {
            db = new ZalsanixItemDatabase();

            session = db.GetLogin();

            // Looks up the reception by the configured current VIN and the session's user id,
            // going through GetSession when the first login read returned null.
            reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), session != null ? session.UserId : GetSession().UserId);

            vin = AyudaClass.VIN != null ? AyudaClass.VIN : new Configuration().GetCurrentVin();
        }

        /// <summary>
        /// Binds the remaining views and attaches the save and checkbox handlers. The spinner
        /// lookups repeat InitSpinners with the same ids.
        /// </summary>
        private void GrabViews()
        {
            medder = mainView.FindViewById<EditText>(Resource.Id.med_dert_1);
            medizq = mainView.FindViewById<EditText>(Resource.Id.med_izq_1);
            medder2 = mainView.FindViewById<EditText>(Resource.Id.med_der_2);
            medizq2 = mainView.FindViewById<EditText>(Resource.Id.med_izq_2);

            quadef1 = mainView.FindViewById<EditText>(Resource.Id.cuadef1);
            quadef2 = mainView.FindViewById<EditText>(Resource.Id.cuadef2);

            cap_derecho = mainView.FindViewById<Spinner>(Resource.Id.cap_der_1);
            cap_izquierdo = mainView.FindViewById<Spinner>(Resource.Id.cap_izq_1);
            cap_derecho2 = mainView.FindViewById<Spinner>(Resource.Id.cap_der_2);
            cap_izquierdo2 = mainView.FindViewById<Spinner>(Resource.Id.cap_izq_2);

            tipo_tanque = (Spinner)mainView.FindViewById(Resource.Id.spin_tipo_tanque);


            _saveButton = mainView.FindViewById<Button>(Resource.Id.saveButton);

            checkCapDerUno = mainView.FindViewById<CheckBox>(Resource.Id.check_der1);
            checkCapIzqUno = mainView.FindViewById<CheckBox>(Resource.Id.check_izq1);
            checkCapDerDos = mainView.FindViewById<CheckBox>(Resource.Id.check_der2);
            checkCapIzqDos = mainView.FindViewById<CheckBox>(Resource.Id.check_izq2);

            // Handlers are attached once per created view. Setting Checked from code later raises
            // CheckedChange and so runs these handlers too.
            _saveButton.Click += SaveButton_Click;
            checkCapDerUno.CheckedChange += OnCheckedDerUno;
            checkCapIzqUno.CheckedChange += OnCheckedIzqUno;
            checkCapDerDos.CheckedChange += OnCheckedDerDos;
            checkCapIzqDos.CheckedChange += OnCheckedIzqDos;
        }
        /// <summary>
        /// Returns the cached session, reading the login from the database on first use. Any
        /// exception is reported to App Center and null is returned.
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
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
                return null;

            }

        }

        /// <summary>
        /// userId is used only on the first load. Once a reception is cached, later calls return it
        /// whatever id is passed. Exceptions are reported and give null.
        /// </summary>
        public Reception GetReception(int userId)
        {
            try
            {
                if (reception == null)
                {
                    reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), userId);
                }
                return reception;
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }

        }

        /// <summary>
        /// Fills the form from the first inspection edition record; GetSavedValues calls this when
        /// the VIN has no stored tank rows.
        /// </summary>
        public void LlenaDatosEdicion()
        {
            try
            {
                var inspectionMedidas = db.GetInspectionEdition().FirstOrDefault();
                if (inspectionMedidas != null)
                {
                    // A side's checkbox is ticked only when its value's text is non-empty. Ticking
                    // it raises OnChecked…, which enables that side's spinner and field.
                    medder.Text = inspectionMedidas.MedDer1.ToString();
                    if ( medder.Text != "" )
                    {
                        checkCapDerUno.Checked = true;
                    }

                    medizq.Text = inspectionMedidas.MedIzq1.ToString();
                    if (medizq.Text != "")
                    {
                        checkCapIzqUno.Checked = true;
                    }

                    medder2.Text = inspectionMedidas.MedDer2.ToString();
                    if (medder2.Text != "")
                    {
                        checkCapDerDos.Checked = true;
                    }

                    medizq2.Text = inspectionMedidas.MedIzq2.ToString();
                    if (medizq2.Text != "")
                    {
                        checkCapIzqDos.Checked = true;
                    }

                    // The stored capacity is read as "first/second". Each half is trimmed and put
                    // into its own DEF field.
                    if( inspectionMedidas.CapacityTankDEF != null && inspectionMedidas.CapacityTankDEF != "" )
                    {
                        quadef1.Text = ((inspectionMedidas.CapacityTankDEF.Split("/")[0].Trim() != null) ? inspectionMedidas.CapacityTankDEF.Split("/")[0].Trim() : "");
                        quadef2.Text = ((inspectionMedidas.CapacityTankDEF.Split("/")[1].Trim() != null) ? inspectionMedidas.CapacityTankDEF.Split("/")[1].Trim() : "");
                    }

                   

                    // The spinner index is the position of the matching Capacidad in
                    // GetCapaTanque. That lines up with adapterCap because InitSpinners built the
                    // adapter from the same list in list order.
                    if (inspectionMedidas.CapIzq1 != null)
                    {
                        int index = db.GetCapaTanque().FindIndex(c => c.Capacidad == inspectionMedidas.CapIzq1);
                        cap_izquierdo.SetSelection(index);
                    }

                    if (inspectionMedidas.CapDer1 != null)
                    {
                        int index = db.GetCapaTanque().FindIndex(c => c.Capacidad == inspectionMedidas.CapDer1);
                        cap_derecho.SetSelection(index);
                    }

                    if (inspectionMedidas.CapIzq2 != null)
                    {
                        int index = db.GetCapaTanque().FindIndex(c => c.Capacidad == inspectionMedidas.CapIzq2);
                        cap_izquierdo2.SetSelection(index);
                    }

                    if (inspectionMedidas.CapDer2 != null)
                    {
                        int index = db.GetCapaTanque().FindIndex(c => c.Capacidad == inspectionMedidas.CapDer2);
                        cap_derecho2.SetSelection(index);
                    }

                    // The type is matched by TipoTanqueId, and its index in GetTipoTanque is used
                    // as the spinner position, mirroring the order adapterTipo was built in.
                    if (inspectionMedidas.TypeOfTank != null)
                    {
                        int index = db.GetTipoTanque().FindIndex(t => t.TipoTanqueId == inspectionMedidas.TypeOfTank);
                        tipo_tanque.SetSelection(index);
                    }


                }
            }
            catch (Exception ex)
            {
                // Errors are only reported, so any fields set before the failure keep their new
                // values.
                Crashes.TrackError(ex);
            }





        }

        /// <summary>
        /// Restores the form from stored Tanque rows for the VIN. Two or more rows fill both tank
        /// rows, exactly one row resets the form, and none falls back to the inspection edition
        /// record.
        /// </summary>
        public void GetSavedValues()
        {
            List<Tanque> data;

            try
            {
                // AyudaClass.VIN is read here with no fallback, and that value is the one later
                // written by SaveData.
                vin = AyudaClass.VIN;
                data = db.GetTanqueVin(vin);

                if (data != null && data.Count > 0)
                {

                    // Rows are sorted by TanqueId and only the first two are used, the lower id
                    // for the first tank row. For example, ids 7, 3 and 5 give 3 for the first row
                    // and 5 for the second.
                    if (data.Count > 1)
                    {
                        data = data.OrderBy(o => o.TanqueId).Take(2).ToList();
                        // Only the four measurements are posted to the UI thread; everything below
                        // is set directly on the current thread.
                        Activity.RunOnUiThread(() =>
                        {
                            medder.Text = data[0].MedidaDer.ToString();
                            medizq.Text = data[0].MedicaIzq.ToString();
                            medder2.Text = data[1].MedidaDer.ToString();
                            medizq2.Text = data[1].MedicaIzq.ToString();
                        });

                        // The DEF capacity is saved by SaveData as "a / b", split here on "/" so
                        // halves of any length come back. A value without "/", such as the empty
                        // one stored when DEF does not apply, leaves both fields untouched.
                        string[] qua = data[1].DefCapa.Split('/');
                        if (qua.Length == 2)
                        {
                            quadef1.Text = qua[0].Trim();
                            quadef2.Text = qua[1].Trim();
                        }
                        //0tipo tanque
                        tipo_tanque.SetSelection(adapterTipo.GetPosition(data[0].Tipo));
                        //check tanque def
                        tanqueDef.SetSelection(data[0].Def ? 0 : 1);
                        //Check cap izq
                        checkCapIzqUno.Checked = data[0].checkedIzq;
                        // Disabling is done explicitly because CheckedChange fires only when the
                        // state changes. A box that was already unchecked would otherwise leave
                        // its field enabled.
                        if (!data[0].checkedIzq)
                        {
                            medizq.Enabled = false;
                        }

                        //check cap der
                        checkCapDerUno.Checked = data[0].checkedDer;
                        if (!data[0].checkedDer)
                        {
                            medder.Enabled = false;
                        }
                        //check cap izq2
                        checkCapIzqDos.Checked = data[1].checkedIzq;
                        if (!data[1].checkedIzq)
                        {
                            medizq2.Enabled = false;
                        }
                        //check cap der2
                        checkCapDerDos.Checked = data[1].checkedDer;
                        if (!data[1].checkedDer)
                        {
                            medder2.Enabled = false;
                        }
                        //Capacidades tanques
                        cap_derecho.SetSelection(adapterCap.GetPosition(data[0].CapDer.ToString()));
                        cap_izquierdo.SetSelection(adapterCap.GetPosition(data[0].CapIzq.ToString()));
                        cap_derecho2.SetSelection(adapterCap.GetPosition(data[1].CapDer.ToString()));
                        cap_izquierdo2.SetSelection(adapterCap.GetPosition(data[1].CapIzq.ToString()));

                    }
                    else
                    {
                        // A single stored row cannot fill both tank rows, so the form is cleared
                        // instead.
                        RestartDataOfViews();
                    }
                }
                else
                {
                    LlenaDatosEdicion();
                }

            }
            catch (Exception ex)
            {
                // Any failure resets the form to zeros with all sides unchecked, then reports the
                // exception and writes it to the console.
                RestartDataOfViews();
                Crashes.TrackError(ex);
                Console.WriteLine(ex);
            }

        }

        /// <summary>
        /// Builds the adapters from the database catalogs and attaches them. Catalog order becomes
        /// spinner order, which LlenaDatosEdicion and GetSavedValues depend on.
        /// </summary>
        private void InitSpinners()
        {
            tipo_tanque = (Spinner)mainView.FindViewById(Resource.Id.spin_tipo_tanque);
            cap_derecho = (Spinner)mainView.FindViewById(Resource.Id.cap_der_1);
            cap_izquierdo = (Spinner)mainView.FindViewById(Resource.Id.cap_izq_1);
            cap_derecho2 = (Spinner)mainView.FindViewById(Resource.Id.cap_der_2);
            cap_izquierdo2 = (Spinner)mainView.FindViewById(Resource.Id.cap_izq_2);
            tanqueDef = (Spinner)mainView.FindViewById(Resource.Id.tanqueDef);


            // Each type's tipo text becomes one spinner entry, and SaveData maps the selected text
            // back to its TipoTanqueId.
            var TiposLista = db.GetTipoTanque().ToList();

            string[] tipoEnLista = new string[TiposLista.Count];

            for (int i = 0; i < TiposLista.Count; i++)
            {
                tipoEnLista[i] = TiposLista.ElementAt(i).tipo;
            }



            // Capacities are shown as strings. Saving parses the selected text back to int, and
            // restoring matches the stored int's ToString against these strings.
            var CapaLista = db.GetCapaTanque().ToList();

            string[] capaEnLista = new string[CapaLista.Count];

            for (int i = 0; i < CapaLista.Count; i++)
            {
                capaEnLista[i] = CapaLista.ElementAt(i).Capacidad.ToString();
            }



            adapterTipo = new ArrayAdapter(Activity, Resource.Layout.support_simple_spinner_dropdown_item, tipoEnLista);

            adapterCap = new ArrayAdapter(Activity, Resource.Layout.support_simple_spinner_dropdown_item, capaEnLista);

            adapterDef = new ArrayAdapter(Activity, Resource.Layout.support_simple_spinner_dropdown_item, DefLista);


            tipo_tanque.Adapter = adapterTipo;
            cap_derecho.Adapter = adapterCap;
            // One adapter serves all four capacity spinners, so they always offer the same list.
            cap_izquierdo.Adapter = adapterCap;
            cap_derecho2.Adapter = adapterCap;
            cap_izquierdo2.Adapter = adapterCap;
            tanqueDef.Adapter = adapterDef;

        }

        /// <summary>
        /// Replaces all tank rows for the VIN with two new rows built from the form and shows the
        /// outcome in a HUD.
        /// </summary>
        void SaveData()
        {
            try
            {
                // All four measurement fields must be non-empty, even for unchecked sides.
                // RestartDataOfViews writes "0" into them, so a reset form passes this check.
                if (string.IsNullOrEmpty(medder.Text) || string.IsNullOrEmpty(medizq.Text) || string.IsNullOrEmpty(medizq2.Text) || string.IsNullOrEmpty(medder2.Text))
                {
                    AndHUD.Shared.Dismiss(Activity);
                    AndHUD.Shared.ShowError(Activity, "Faltan Medidas ", MaskType.Clear, TimeSpan.FromSeconds(2));
                    return;
                }

                bool isSavedData = false;

                // Selected spinner texts are read first. The capacities are parsed to int later,
                // only for checked sides.
                string tipo = tipo_tanque.GetItemAtPosition(tipo_tanque.SelectedItemPosition).ToString();
                string capDer = cap_derecho.GetItemAtPosition(cap_derecho.SelectedItemPosition).ToString();
                string capIzq = cap_izquierdo.GetItemAtPosition(cap_izquierdo.SelectedItemPosition).ToString();
                string capDer2 = cap_derecho2.GetItemAtPosition(cap_derecho2.SelectedItemPosition).ToString();
                string capIzq2 = cap_izquierdo2.GetItemAtPosition(cap_izquierdo2.SelectedItemPosition).ToString();
                string def = tanqueDef.GetItemAtPosition(tanqueDef.SelectedItemPosition).ToString();

                // Position 0 is "APLICA" in DefLista, so only that choice sets Def to true and
                // stores a capacity.
                int tipoDef = tanqueDef.SelectedItemPosition;

                // First throws if no tank type has this text. The catch below then records and
                // shows the error, and nothing is deleted or saved.
                int tipocargaId = db.GetTipoTanque().First(x => x.tipo == tipo).TipoTanqueId;

                bool tanqueDefb = false;
                string capacidad = "";
                // With quadef1 "10" and quadef2 "20" the stored capacity is "10 / 20". When DEF
                // does not apply it stays "", and GetSavedValues leaves the DEF fields alone for
                // that value.
                if (tipoDef == 0)
                {
                    tanqueDefb = true;
                    capacidad = quadef1.Text + " / " + quadef2.Text;
                }


                // Each row carries the reception's id, so without a reception the save stops
                // here, before the stored rows are deleted.
                if (GetReception(GetSession().UserId) == null)
                {
                    AndHUD.Shared.ShowError(Activity, "No se encontró la recepción del VIN", MaskType.Clear, TimeSpan.FromSeconds(2));
                    return;
                }

                // Deletes before inserting, so after a full save the VIN holds only the two rows
                // written below. This is what GetSavedValues expects when it takes two rows.
                db.DeleteTanqueByVin(AyudaClass.VIN);


                // First tank row. The two checkboxes give four cases, and each one writes exactly
                // one row with zeros and checkedDer/checkedIzq false for the unchecked sides.
                if (checkCapDerUno.Checked)
                {

                    if (checkCapIzqUno.Checked)
                    {
                        // Text that does not parse becomes 0. A measurement of "abc" is saved as
                        // 0, and float.TryParse reads the text with the current culture's number
                        // format.
                        isSavedData = db.SaveTanque(new Tanque
                        {
                            Tipo = tipo,
                            CapDer = int.TryParse(capDer, out int cd) ? cd : 0,
                            CapIzq = int.TryParse(capIzq, out int ci) ? ci : 0,
                            MedicaIzq = float.TryParse(medizq.Text, out var ml) ? ml : 0,
                            MedidaDer = float.TryParse(medder.Text, out var md) ? md : 0,
                            Vin = vin,
                            Carga = new Configuration().GetCurrentVin(),
                            Comentario = "",
                            tipoCarga = tipocargaId,
                            Def = tanqueDefb,
                            DefCapa = capacidad,
                            checkedDer = true,
                            checkedIzq = true,
                            ReceptionId = reception.ReceptionID

                        }) ;
                    }
                    else
                    {
                        // Right side only: the left capacity and measurement are stored as 0 with
                        // checkedIzq false.
                        isSavedData = db.SaveTanque(new Tanque
                        {
                            Tipo = tipo,
                            CapDer = int.TryParse(capDer, out int cd2) ? cd2 : 0,
                            CapIzq = 0,
                            MedicaIzq = 0,
                            MedidaDer = float.TryParse(medder.Text, out var md) ? md : 0,
                            Vin = vin,
                            Carga = new Configuration().GetCurrentVin(),
                            Comentario = "",
                            tipoCarga = tipocargaId,
                            Def = tanqueDefb,
                            DefCapa = capacidad,
                            checkedDer = true,
                            checkedIzq = false,
                            ReceptionId = reception.ReceptionID
                        });
                        ;
                    }

                }
                else if (checkCapIzqUno.Checked)
                {
                    // Left side only: the right capacity and measurement are stored as 0 with
                    // checkedDer false.
                    isSavedData = db.SaveTanque(new Tanque
                    {
                        Tipo = tipo,
                        CapDer = 0,
                        CapIzq = int.TryParse(capIzq, out int ci) ? ci : 0,
                        MedicaIzq = float.TryParse(medizq.Text, out var ml) ? ml : 0,
                        MedidaDer = 0,
                        Vin = vin,
                        Carga = new Configuration().GetCurrentVin(),
                        Comentario = "",
                        tipoCarga = tipocargaId,
                        Def = tanqueDefb,
                        DefCapa = capacidad,
                        checkedDer = false,
                        checkedIzq = true,
                        ReceptionId = reception.ReceptionID
                    });
                }
                else
                {

                    // Neither side is checked, yet a row is still written. This keeps the two-row
                    // count that restoring needs, and the checked flags bring the boxes back
                    // unchecked.
                    isSavedData = db.SaveTanque(new Tanque
                    {
                        Tipo = tipo,
                        CapDer = 0,
                        CapIzq = 0,
                        MedicaIzq = 0,
                        MedidaDer = 0,
                        Vin = vin,
                        Carga = new Configuration().GetCurrentVin(),
                        Comentario = "",
                        tipoCarga = tipocargaId,
                        Def = tanqueDefb,
                        DefCapa = capacidad,
                        checkedDer = false,
                        checkedIzq = false,
                        ReceptionId = reception.ReceptionID
                    });
                }




                // Second tank row, built the same way from the boxes, spinners and fields ending
                // in 2.
                if (checkCapDerDos.Checked)
                {
                    if (checkCapIzqDos.Checked)
                    {
                        isSavedData = db.SaveTanque(new Tanque
                        {
                            Tipo = tipo,
                            CapDer = int.TryParse(capDer2, out int cd) ? cd : 0,
                            CapIzq = int.TryParse(capIzq2, out int ci) ? ci : 0,
                            MedicaIzq = float.TryParse(medizq2.Text, out var ml) ? ml : 0,
                            MedidaDer = float.TryParse(medder2.Text, out var md) ? md : 0,
                            Vin = vin,
                            Carga = new Configuration().GetCurrentVin(),
                            Comentario = "",
                            tipoCarga = tipocargaId,
                            Def = tanqueDefb,
                            DefCapa = capacidad,
                            checkedDer = true,
                            checkedIzq = true,
                            ReceptionId = reception.ReceptionID
                        }) ;
                    }
                    else
                    {
                        isSavedData = db.SaveTanque(new Tanque
                        {
                            Tipo = tipo,
                            CapDer = int.TryParse(capDer2, out int cd2) ? cd2 : 0,
                            CapIzq = 0,
                            MedicaIzq = 0,
                            MedidaDer = float.TryParse(medder2.Text, out var md) ? md : 0,
                            Vin = vin,
                            Carga = new Configuration().GetCurrentVin(),
                            Comentario = "",
                            tipoCarga = tipocargaId,
                            Def = tanqueDefb,
                            DefCapa = capacidad,
                            checkedDer = true,
                            checkedIzq = false,
                            ReceptionId = reception.ReceptionID
                        });
                    }

                }
                else if (checkCapIzqDos.Checked)
                {
                    isSavedData = db.SaveTanque(new Tanque
                    {
                        Tipo = tipo,
                        CapDer = 0,
                        CapIzq = int.TryParse(capIzq2, out int ci) ? ci : 0,
                        MedicaIzq = float.TryParse(medizq2.Text, out var ml) ? ml : 0,
                        MedidaDer = 0,
                        Vin = vin,
                        Carga = new Configuration().GetCurrentVin(),
                        Comentario = "",
                        tipoCarga = tipocargaId,
                        Def = tanqueDefb,
                        DefCapa = capacidad,
                        checkedDer = false,
                        checkedIzq = true,
                        ReceptionId = reception.ReceptionID
                    });
                }
                else
                {
                    // Row with both sides of the second tank unchecked, written so the second
                    // restored row exists.
                    isSavedData = db.SaveTanque(new Tanque
                    {
                        Tipo = tipo,
                        CapDer = 0,
                        CapIzq = 0,
                        MedicaIzq = 0,
                        MedidaDer = 0,
                        Vin = vin,
                        Carga = new Configuration().GetCurrentVin(),
                        Comentario = "",
                        tipoCarga = tipocargaId,
                        Def = tanqueDefb,
                        DefCapa = capacidad,
                        checkedDer = false,
                        checkedIzq = false
                        ,
                        ReceptionId = reception.ReceptionID
                    });
                }


                // isSavedData holds only the result of the second row's SaveTanque call. When it
                // is false, no message is shown.
                if (isSavedData)
                {
                    AndHUD.Shared.Dismiss(Activity);
                    AndHUD.Shared.ShowSuccess(Activity, "Tanques guardado", MaskType.Clear, TimeSpan.FromSeconds(3));
                }

            }
            catch (Exception ex)
            {
                // Any exception is reported and a generic error is shown. Rows already deleted or
                // saved before the failure stay as they are.
                Crashes.TrackError(ex);
                AndHUD.Shared.ShowError(Activity, "Error al guardar tanques", MaskType.Clear, TimeSpan.FromSeconds(2));
            }

        }

        /// <summary>
        /// Clears the form: every spinner and field is disabled, the measurements become "0" and
        /// all four boxes are unchecked. Unchecking a box that was checked fires its handler, which
        /// disables the same views again.
        /// </summary>
        private void RestartDataOfViews()
        {
            cap_izquierdo2.Enabled = false;
            medizq2.Enabled = false;
            cap_derecho2.Enabled = false;
            medder2.Enabled = false;
            cap_izquierdo.Enabled = false;
            medizq.Enabled = false;
            cap_derecho.Enabled = false;
            medder.Enabled = false;
            medizq2.Text = "0";
            medder2.Text = "0";
            medizq.Text = "0";
            medder.Text = "0";

            checkCapDerUno.Checked = false;
            checkCapIzqUno.Checked = false;
            checkCapDerDos.Checked = false;
            checkCapIzqDos.Checked = false;
        }

        /// <summary>
        /// Runs the whole save on the click's thread and shows the outcome through AndHUD inside
        /// SaveData.
        /// </summary>
        void SaveButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Keeps the first row's right capacity spinner and measurement enabled exactly while its
        /// box is checked. This runs for user taps and for Checked set from code.
        /// </summary>
        private void OnCheckedDerUno(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (checkCapDerUno.Checked)
                {
                    cap_derecho.Enabled = true;
                    medder.Enabled = true;
                }
                else
                {
                    cap_derecho.Enabled = false; ;
                    medder.Enabled = false; ;
                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }

        /// <summary>
        /// Same rule for the second row's left side; errors are only reported.
        /// </summary>
        private void OnCheckedIzqDos(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (checkCapIzqDos.Checked)
                {
                    cap_izquierdo2.Enabled = true;
                    medizq2.Enabled = true;
                }
                else
                {
                    cap_izquierdo2.Enabled = false;
                    medizq2.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }

        /// <summary>
        /// Same rule for the second row's right side.
        /// </summary>
        private void OnCheckedDerDos(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (checkCapDerDos.Checked)
                {
                    cap_derecho2.Enabled = true;
                    medder2.Enabled = true;
                }
                else
                {
                    cap_derecho2.Enabled = false;
                    medder2.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }

        /// <summary>
        /// Same rule for the first row's left side.
        /// </summary>
        private void OnCheckedIzqUno(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (checkCapIzqUno.Checked)
                {
                    cap_izquierdo.Enabled = true;
                    medizq.Enabled = true;
                }
                else
                {
                    cap_izquierdo.Enabled = false;
                    medizq.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }

        }
    }
}
