/*
 * Reads one UHF RFID tag, writes vehicle data into it and registers it with a web service for the
 * current vin. Setup looks up the vin in transit and presets three spinners and the AyudaClass
 * codes from it; the spinner handlers keep those codes in step with later choices. The scan button
 * runs Scanner on a worker thread, which reads one tag, lists its EPC and enables save. The save
 * button runs Write on a worker thread, which builds content from the AyudaClass codes and the
 * vin, writes the user and EPC banks, and then calls AgregarRFID to register the tag. The exit
 * button confirms, cancels the inspection through the service and finishes the activity.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using NavigationDrawer.DB;
using Xamarin.Essentials;
using Microsoft.AppCenter.Crashes;
using Com.Rscja.Deviceapi;
using Plugin.Connectivity;

namespace NavigationDrawer.Fragments
{
    [Activity(Label = "Scan_Fragment")]
    public class Scan_Fragment : Android.Support.V4.App.Fragment
    {
        Services service;
        ZalsanixItemDatabase db;
        Button btnScan, btnClear, btnGuardar, btnSalir;
        Spinner SpinnerChasis, SpinnerTraslado, SpinnerCombustible;
        SoundPool soundPool;
        /// <summary>
        /// Filled by Write from GetConsecutivoRFID; its Data.Result is the integer written into the
        /// EPC bank.
        /// </summary>
        public ObjectModel consecutivo;
        int soundPoolId;
        string vin;
        View view;
        private List<IDictionary<string, object>> tagList;
        ListView LvTags;
        SimpleAdapter adapter = null;
        /// <summary>
        /// AgregarRFID only calls the service while this is non-null.
        /// </summary>
        public static string strTid = "";
        /// <summary>
        /// Set by Scanner to the EPC form of the last tag read; static, so every instance of the
        /// fragment shares it.
        /// </summary>
        public static string strEPC;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The vin is read once here and reused by the lookups, the content in Write and the
            // cancel path.
            vin = new Configuration().GetCurrentVin();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Kept in a field because OnActivityCreated finds every control on this view.
            view = inflater.Inflate(Resource.Layout.ScanLayout, container, false);
            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            try
            {
                // An exception at any step below is reported and logged, and the steps after it
                // don't run.
                base.OnActivityCreated(savedInstanceState);
                service = new Services();
                db = new ZalsanixItemDatabase();

                btnScan = view.FindViewById<Button>(Resource.Id.btnScan);
                LvTags = view.FindViewById<ListView>(Resource.Id.LvTags);
                btnClear = view.FindViewById<Button>(Resource.Id.btnClear);
                btnGuardar = view.FindViewById<Button>(Resource.Id.btnGuardar);
                // Save stays disabled until Scanner reads a tag, and Clear disables it again.
                btnGuardar.Enabled = false;
                SpinnerChasis = view.FindViewById<Spinner>(Resource.Id.spinnerChasis);
                SpinnerTraslado = view.FindViewById<Spinner>(Resource.Id.spinnerTipoTraslado);
                SpinnerCombustible = view.FindViewById<Spinner>(Resource.Id.spinnerCombustible);
                btnSalir = view.FindViewById<Button>(Resource.Id.btnSalir);

                // Each spinner maps its text to a one-letter code in AyudaClass, and Write joins
                // those codes into the tag's user-memory content.
                SpinnerChasis.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(Spinner_ItemSelect);
                var chasisAdapter = ArrayAdapter.CreateFromResource(
                        Context, Resource.Array.chasis, Resource.Layout.support_simple_spinner_dropdown_item);

                chasisAdapter.SetDropDownViewResource(Resource.Layout.spinner_item);
                SpinnerChasis.Adapter = chasisAdapter;

                SpinnerTraslado.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(Spinner_ItemTraslado);

                var trasladoAdapter = ArrayAdapter.CreateFromResource(
                       Context, Resource.Array.tipotraslado, Resource.Layout.support_simple_spinner_dropdown_item);

                trasladoAdapter.SetDropDownViewResource(Resource.Layout.spinner_item);
                SpinnerTraslado.Adapter = trasladoAdapter;

                SpinnerCombustible.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(Spinner_ItemSelectedCombustible);

                var combustibleAdapter = ArrayAdapter.CreateFromResource(
                       Context, Resource.Array.combustible, Resource.Layout.support_simple_spinner_dropdown_item);

                combustibleAdapter.SetDropDownViewResource(Resource.Layout.spinner_item);
                SpinnerCombustible.Adapter = combustibleAdapter;

                // A failed lookup leaves the presets as they are; the rest of the setup still runs.
                try
                {
                    // This is a synchronous service call on the UI thread. A null or unsuccessful
                    // result leaves the spinners and codes untouched.
                    VinModel result = service.GetVinInTransit(vin, db.GetLogin().DealerCode, db.GetLogin().UserId, AyudaClass.typeOfInspectionId);

                    if (result != null)
                    {
                        if (result.Success)
                        {
                            // The manufacturer is set only here, so if the lookup fails Write uses
                            // whatever value AyudaClass already holds.
                            AyudaClass.manofacuturer = result.Data.result.Manufacturer;
                            // Any value other than "S" selects position 1 and "L"; for example,
                            // "X" counts as long. Destination and fuel below follow the same
                            // two-way rule.
                            if (result.Data.result.ChasisType == "S")
                            {
                                SpinnerChasis.SetSelection(position: 0);
                                AyudaClass.chasis = "S";
                            }
                            else
                            {
                                SpinnerChasis.SetSelection(position: 1);
                                AyudaClass.chasis = "L";
                            }

                            if (result.Data.result.Destination == "N")
                            {
                                SpinnerTraslado.SetSelection(position: 0);
                                AyudaClass.traslado = "N";
                            }
                            else
                            {
                                SpinnerTraslado.SetSelection(position: 1);
                                AyudaClass.traslado = "E";
                            }

                            if (result.Data.result.FuelType == "O")
                            {
                                SpinnerCombustible.SetSelection(position: 0);
                                AyudaClass.combustible = "O";
                            }
                            else
                            {
                                SpinnerCombustible.SetSelection(position: 1);
                                AyudaClass.combustible = "G";
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Crashes.TrackError(ex);
                }

                // Each entry is a dictionary with tagUii, tagCount and tagRssi. Only tagUii is
                // bound to the row's text.
                tagList = new List<IDictionary<string, object>>();

                adapter = new SimpleAdapter(Context, tagList,
                                                    Resource.Layout.listview_item,
                                                    new string[] { "tagUii" },
                                                    new int[] { Resource.Id.textEpc
                    });
                LvTags.Adapter = adapter;

                btnScan.Click += OnScanClicked;

                btnClear.Click += (a, c) =>
                {
                    Clear();
                    return;
                };

                btnGuardar.Click += OnGuardarClick;

                btnSalir.Click += OnClickSalir;

                // The pool allows up to 10 streams. The beep loads asynchronously and Sound plays
                // it by this id.
                soundPool = new SoundPool(10, Stream.Music, 0);
                soundPoolId = soundPool.Load(Context, Resource.Raw.beep, 1);
                new UIHand(this);
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
                Console.WriteLine(ex);
            }
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        private void OnScanClicked(object sender, EventArgs e)
        {
            // The HUD has a 100-second timeout; Scanner dismisses it on every outcome.
            AndHUD.Shared.Show(Activity, "Escaneando etiqueta...", progress: -1, maskType: MaskType.Clear, timeout: TimeSpan.FromSeconds(100));

            // Reader work runs off the UI thread, and Scanner posts every UI change back with
            // RunOnUiThread.
            System.Threading.Tasks.Task.Run(() =>
            {
                Scanner();
                return;
            });
        }

        private void OnGuardarClick(object sender, EventArgs e)
        {
            // If vin is null, the click does nothing and shows no message.
            if (vin != null)
            {
                if (ConnectivityUtil.isOnlineNet())
                {
                    AndHUD.Shared.Show(Activity, "Guardando...", progress: -1, maskType: MaskType.Clear, timeout: TimeSpan.FromSeconds(100));

                    // On success AgregarRFID dismisses this HUD; on failure Write or its catch
                    // does.
                    System.Threading.Tasks.Task.Factory.StartNew(() =>
                    {
                        Write();
                        return;
                    });
                }
                else
                {
                    AndHUD.Shared.ShowError(Activity, "No cuenta con acceso a internet", MaskType.Clear, TimeSpan.FromSeconds(2));
                }
            }
        }

        private void OnClickSalir(Object sender, EventArgs e)
        {
            try
            {
                // As wired below, button1 cancels and button2 accepts.
                View dialogView = ((LayoutInflater)Activity.GetSystemService("layout_inflater")).Inflate(Resource.Layout.LayoyCSalirDialog, null);
                Android.App.AlertDialog.Builder mBuilder = new Android.App.AlertDialog.Builder(new Android.Views.ContextThemeWrapper(Activity, Resource.Style.Theme_AppCompat_DayNight_Dialog));

                var tvtitulo = dialogView.FindViewById<TextView>(Resource.Id.txttitle);
                var tvtexto = dialogView.FindViewById<TextView>(Resource.Id.txtmensaje);
                var btncancelar = dialogView.FindViewById<TextView>(Resource.Id.button1);
                var btnaceptar = dialogView.FindViewById<TextView>(Resource.Id.button2);

                tvtitulo.Text = "Cancelar inspección";
                tvtexto.Text = "¿Estás seguro de querer cancelar su inspección?";

                mBuilder.Create();
                mBuilder.SetView(dialogView);
                // The cancel button dismisses the dialog that Show returns. The accept path
                // doesn't dismiss it, and on success it finishes the activity instead.
                Android.App.AlertDialog alert = mBuilder.Show();
                btnaceptar.Click += (sender1, e1) =>
                {
                    AyudaClass.SimplePopup(Activity, null, null, "Eliminando información...", async () =>
                    {
                        var isConnected = CrossConnectivity.Current.IsConnected;

                        // The vin is looked up again to get the VinCaptureId that the cancel call
                        // needs.
                        VinModel result = service.GetVinInTransit(vin, db.GetLogin().DealerCode, db.GetLogin().UserId, AyudaClass.typeOfInspectionId);
                        if (result != null && result.Success)
                        {
                            // The vin is removed only after the cancel completes.
                            await service.CancelByUserAsync(result.Data.result.VinCaptureId, db.GetLogin().DealerCode, db.GetLogin().UserId, vin);

                            // Finish is queued on the UI thread, and the stored vin is removed
                            // right after without waiting for it.
                            Activity.RunOnUiThread(() => Activity.Finish());
                            new Configuration().RemoveCurrentVin();
                        }
                        else
                        {
                            // An unsuccessful or null lookup leaves the activity open and shows an
                            // error dialog.
                            Activity.RunOnUiThread(() => CreateDialogMensaje("ERROR: No se pudo cancelar la inspección.", 2));
                        }
                    });
                };

                btncancelar.Click += delegate
                {
                    alert.Dismiss();
                };
            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        public void Scanner()
        {
            try
            {
                // Each Init is paired with the Free in the finally block, so the reader is set up
                // once per scan.
                RFIDWithUHF.Instance.Init();
                var epc = RFIDWithUHF.Instance.InventorySingleTag();

                // A null or empty result means no tag answered, and only the error HUD is shown.
                if (!string.IsNullOrEmpty(epc))
                {
                    strEPC = RFIDWithUHF.Instance.ConvertUiiToEPC(epc);
                    RFIDWithUHF.Instance.SetEPCTIDMode(true);

                    Activity.RunOnUiThread(() =>
                    {
                        btnGuardar.Enabled = true;
                        btnGuardar.SetBackgroundColor(Android.Graphics.Color.Green);
                        // The row label is "EPC: " plus the EPC, and AddEPCToList deduplicates on
                        // the whole label. Reading the same tag twice therefore raises its count
                        // and adds no second row.
                        AddEPCToList("EPC: " + strEPC, "N/A");
                        AndHUD.Shared.Dismiss(Activity);
                        return;
                    });
                }
                else
                {
                    Activity.RunOnUiThread(() =>
                    {
                        AndHUD.Shared.Dismiss(Activity);
                        AndHUD.Shared.ShowError(Activity, "Fallo Lectura", MaskType.Clear, TimeSpan.FromSeconds(2));
                        return;
                    });
                }
            }
            catch (System.Exception ex)
            {
                // The exception text is shown to the user as the error message.
                Activity.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(Activity);
                    AndHUD.Shared.ShowError(Activity, ex.Message, MaskType.Clear, TimeSpan.FromSeconds(2));
                    return;
                });
            }
            finally
            {
                // Freed on every path, so the reader never stays initialised after a scan.
                RFIDWithUHF.Instance.Free();
            }
        }

        /// <summary>
        /// Called from Write's worker thread after both tag banks are written. EPC loses any "EPC:"
        /// prefix and "@" marks; for example, "EPC:0A@" becomes "0A". The epcHex from Write
        /// contains neither, so it passes through unchanged.
        /// </summary>
        public void AgregarRFID(string vin, string EPC, string USERMEMORY)
        {
            EPC = EPC.Replace("EPC:", "");
            EPC = EPC.Replace("@", "");

            try
            {
                if (strTid != null && EPC != null && vin != null)
                {
                    if (ConnectivityUtil.isOnlineNet())
                    {
                        // The second argument is sent as an empty string. The call blocks this
                        // worker thread until the service answers.
                        UnidadModel resultado = service.GuardarRFID(vin, string.Empty, EPC, USERMEMORY);
                        AndHUD.Shared.Show(Activity, "Cargando...", progress: -1, maskType: MaskType.Clear, timeout: TimeSpan.FromSeconds(100));

                        // If resultado is null, the exception reaches the rethrow below and then
                        // Write's catch.
                        if (resultado.Success)
                        {
                            AndHUD.Shared.Dismiss(Activity);
                            Activity.RunOnUiThread(() =>
                            {
                                CreateDialogMensaje("ÉXITO: RFID asignado.", 1);
                                return;
                            });
                        }
                        else
                        {
                            AndHUD.Shared.Dismiss(Activity);
                            Activity.RunOnUiThread(() =>
                            {
                                CreateDialogMensaje("ERROR: En el servicio al guardar etiqueta.", 2);
                                return;
                            });
                        }
                    }
                    else
                    {
                        AndHUD.Shared.Dismiss(Activity);
                        Activity.RunOnUiThread(() =>
                        {
                            CreateDialogMensaje("ERROR: No cuenta con conexión a internet", 2);
                            return;
                        });
                    }
                }
                else
                {
                    AndHUD.Shared.Dismiss(Activity);
                    Activity.RunOnUiThread(() =>
                    {
                        CreateDialogMensaje("ERROR: En el servicio al guardar etiqueta.", 2);
                        return;
                    });
                }
            }
            catch (System.Exception ex)
            {
                // Write's catch reports the rethrown exception and shows the generic save-error
                // dialog.
                throw ex;
            }
        }

        public void Write()
        {
            try
            {
                RFIDWithUHF.Instance.Init();

                // For example, with manufacturer "M", traslado "N", chasis "S", combustible "O"
                // and vin "V1", the content is "1MNSO1V1".
                var contenido = "1" + AyudaClass.manofacuturer + AyudaClass.traslado + AyudaClass.chasis + AyudaClass.combustible + "1" + vin;

                consecutivo = service.GetConsecutivoRFID(vin);
                // The example content gives "314d4e534f315631": two lowercase hex digits for each
                // character.
                string userHex = AsciiToHex(contenido);
                // Number to hexadecimal
                int i = consecutivo.Data.Result;
                // For example, Result 255 gives "FF", padded to 22 zeros then "FF". That makes 24
                // hex digits, the 6 words written to the EPC bank.
                string epcHex = i.ToString("X").PadLeft(24, '0');

                {
                    // These Toasts are called from a worker thread.
                    if (userHex == string.Empty)
                    {
                        Android.Widget.Toast.MakeText(Activity, "La escritura no debe estar vacia!", ToastLength.Short).Show();
                        return;
                    }

                    if (!Comm.isHex(userHex))
                    {
                        Android.Widget.Toast.MakeText(Activity, "Favor de Introducir un codigo hexadecimal!", ToastLength.Short).Show();
                        return;
                    }

                    var password = "00000000";
                    var userBank = RFIDWithUHF.BankEnum.User;
                    var epcBank = RFIDWithUHF.BankEnum.Uii;

                    var userWritten = RFIDWithUHF.Instance.WriteData_Ex(password, userBank, 0, 12, userHex);
                    // EPC bank writes start at word 2, past the CRC and PC words of a Gen2 tag,
                    // and 6 words hold the 24 digits of epcHex.
                    var epcWritten = RFIDWithUHF.Instance.WriteData_Ex(password, epcBank, 2, 6, epcHex);

                    // A bank whose write failed is written a second time; the tag is registered
                    // only when both banks are written.
                    if (!userWritten || !epcWritten)
                    {
                        // The || short-circuits, so a bank that was already written is not written
                        // again.
                        var userWrittenOnRetry = userWritten || RFIDWithUHF.Instance.WriteData_Ex(password, userBank, 0, 12, userHex);
                        epcWritten = epcWritten || RFIDWithUHF.Instance.WriteData_Ex(password, epcBank, 2, 6, epcHex);

                        if (userWrittenOnRetry && epcWritten)
                        {
                            // epcHex is passed as the EPC and contenido as the user memory
                            // text, not its hex form.
                            AgregarRFID(vin, epcHex, contenido);
                        }
                        else
                        {
                            AndHUD.Shared.Dismiss(Activity);
                            Activity.RunOnUiThread(() =>
                            {
                                // Only the retry's combined result decides between registering the
                                // tag and showing this warning.
                                CreateDialogMensaje("ADVERTENCIA: Fallo Escritura! Intentelo nuevamente", 3);
                                return;
                            });
                        }
                    }
                    else
                    {
                        AgregarRFID(vin, epcHex, contenido);
                    }
                }

                Console.WriteLine(RFIDWithUHF.Instance);

            }
            catch (System.Exception ex)
            {
                Crashes.TrackError(ex);
                Activity.RunOnUiThread(() =>
                {
                    AndHUD.Shared.Dismiss(Activity);
                    CreateDialogMensaje("ERROR: En el servicio al guardar etiqueta.", 2);
                });
            }
            finally
            {
                // Freed on every path, early returns and errors included. After a failed write
                // this frees the reader while the warning dialog is still queued on the UI thread.
                RFIDWithUHF.Instance.Free();
            }
        }

        /// <summary>
        /// The match is on the displayed text, so any entry other than "Chasis Corto" gives "L".
        /// Renaming the array strings would change the codes.
        /// </summary>
        private void Spinner_ItemSelect(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            if (String.Format("{0}", spinner.GetItemAtPosition(e.Position)) == "Chasis Corto")
            {
                AyudaClass.chasis = "S";
            }
            else
            {
                AyudaClass.chasis = "L";
            }
        }

        /// <summary>
        /// Any entry other than "Nacional" gives "E".
        /// </summary>
        private void Spinner_ItemTraslado(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            if (String.Format("{0}", spinner.GetItemAtPosition(e.Position)) == "Nacional")
            {
                AyudaClass.traslado = "N";
            }
            else
            {
                AyudaClass.traslado = "E";
            }
        }

        /// <summary>
        /// Any entry other than "Otro" gives "G".
        /// </summary>
        private void Spinner_ItemSelectedCombustible(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;

            if (String.Format("{0}", spinner.GetItemAtPosition(e.Position)) == "Otro")
            {
                AyudaClass.combustible = "O";
            }
            else
            {
                AyudaClass.combustible = "G";
            }
        }

        private void Clear()
        {
            // Clearing returns save to the disabled state it had before the first scan.
            btnGuardar.Enabled = false;
            btnGuardar.SetBackgroundColor(Android.Graphics.Color.Gray);
            tagList.Clear();
            // The list is detached here, and the next AddEPCToList attaches a freshly built
            // adapter.
            LvTags.Adapter = null;
            adapter.NotifyDataSetChanged();
        }

        //add a  Epc list
        private void AddEPCToList(string epc, string rssi)
        {
            // A new label adds a row with count "1" and rebuilds the adapter; a repeated label
            // increments its count. The beep plays in both cases.
            if (!string.IsNullOrEmpty(epc))
            {
                int index = CheckIsExist(epc);

                if (index == -1)
                {
                    Android.Runtime.JavaDictionary<string, object> dictionary = new Android.Runtime.JavaDictionary<string, object>();
                    dictionary.Add("tagUii", epc);
                    dictionary.Add("tagCount", "1");
                    dictionary.Add("tagRssi", rssi);
                    tagList.Add(dictionary);
                    adapter = new SimpleAdapter(this.Context, tagList,
                                                                    Resource.Layout.listview_item,
                                                                    new string[] { "tagUii" },
                                                                    new int[] { Resource.Id.textEpc
                });
                    // The adapter is rebuilt on the calling thread, but it is only attached on the
                    // UI thread.
                    Activity.RunOnUiThread(() => { LvTags.Adapter = adapter; });
                }
                else
                {
                    // The count is stored as a string, so it is parsed and incremented; for
                    // example, "2" becomes "3".
                    int tagcount = int.Parse(tagList[index]["tagCount"].ToString()) + 1;
                    tagList[index]["tagCount"] = tagcount.ToString();
                    Activity.RunOnUiThread(() => { adapter.NotifyDataSetChanged(); });
                }
                Sound();
            }
        }

        private void Sound()
        {
            // This plays at full volume on both channels with priority 0, no loop and normal rate.
            soundPool.Play(soundPoolId, 1, 1, 0, 0, 1);
        }

        /// <summary>
        /// This is a linear scan for the first exact, case-sensitive match. It returns -1 for null,
        /// empty or absent labels.
        /// </summary>
        public int CheckIsExist(string strEPC)
        {
            int index = -1;
            if (string.IsNullOrEmpty(strEPC))
            {
                return index;
            }

            string tempStr = "";
            for (int i = 0; i < tagList.Count; i++)
            {
                tempStr = tagList[i]["tagUii"].ToString();
                if (strEPC.Equals(tempStr))
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Created on the UI thread during setup, so its messages are handled there. Each message
        /// object is expected to be a string of the form "epc@rssi".
        /// </summary>
        private class UIHand : Android.OS.Handler
        {

            private Scan_Fragment scanFragment;
            public UIHand(Scan_Fragment _scanFragment)
            {
                this.scanFragment = _scanFragment;
            }
            public override void HandleMessage(Message msg)
            {
                try
                {
                    // A null object becomes "" and a string without '@' yields one part, so
                    // tagRest[1] throws and the empty catch drops the message.
                    var tagRest = (msg.Obj + "").Split('@');
                    scanFragment.AddEPCToList(tagRest[0], tagRest[1]);
                }
                catch (System.Exception)
                {

                }
            }
        }

        /// <summary>
        /// Digits are not padded, so a character below 0x10 gives one digit and one above 0xFF
        /// gives more than two.
        /// </summary>
        private static string AsciiToHex(string asciiValue)
        {
            char[] charValues = asciiValue.ToCharArray();
            Java.Lang.StringBuffer stringBuffer = new Java.Lang.StringBuffer();
            for (int i = 0; i < charValues.Length; i++)
            {
                stringBuffer.Append(Java.Lang.Integer.ToHexString(charValues[i]));
            }

            return stringBuffer.ToString();
        }

        /// <summary>
        /// tipo 1 shows the OK icon, 2 the error icon and 3 the warning icon; any other value keeps
        /// the layout's default image. It touches views, so callers run it on the UI thread.
        /// </summary>
        public void CreateDialogMensaje(string mensajetext, int tipo)
        {
            View view = LayoutInflater.From(Context).Inflate(Resource.Layout.AlertDialogRecord, null);
            AlertDialog dialog = new AlertDialog.Builder(Context).Create();
            dialog.SetView(view);
            // Touching outside the dialog does not close it; the OK button dismisses it.
            dialog.SetCanceledOnTouchOutside(false);
            TextView txtmensaje = view.FindViewById<TextView>(Resource.Id.txtmensaje);
            ImageView imagealert = view.FindViewById<ImageView>(Resource.Id.imagealert);
            Button btnOk = view.FindViewById<Button>(Resource.Id.btnOk);

            switch (tipo)
            {
                case 1:
                    imagealert.SetImageResource(Resource.Drawable.okcheck);
                    break;
                case 2:
                    imagealert.SetImageResource(Resource.Drawable.errorsigno);
                    break;
                case 3:
                    imagealert.SetImageResource(Resource.Drawable.warning);
                    break;

            }

            txtmensaje.Text = mensajetext;

            btnOk.Click += (a, c) =>
            {
                dialog.Dismiss();
                return;
            };
            dialog.Show();
        }

    }
}
