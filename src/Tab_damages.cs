/*
 * Shows the damage codes recorded during a vehicle inspection in a RecyclerView and lets the user
 * open, add or delete them. A static flag, AyudaClass.IsInspectionEdition, picks between two
 * lists. Normally OnResume reloads every stored InspectionCode through Addcode. In edition mode,
 * Init builds the list once from the stored inspection items, resolving their area, damage and
 * severity ids to codes and saving those whose triple is not yet stored. Row taps start
 * InspectionActivity with the code's fields as extras. Delete taps go through a confirmation
 * dialog to the removal method for the current mode, which then rebuilds the list.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Android.OS;
using Android.Content;
using Android.Util;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using NavigationDrawer.Model;
using NavigationDrawer.Adapter;
using Android.Support.V7.Widget;
using NavigationDrawer.DB;
using Microsoft.AppCenter.Crashes;
using Microsoft.AppCenter.Analytics;
using System.Net.Sockets;
using System.Net.Http;
using Android.Support.V7.App;
using static Android.Support.V7.Widget.RecyclerView;

namespace NavigationDrawer
{
    public class Tab_damages : Android.Support.V4.App.Fragment
    {
        Button addNew;
        private RecyclerView _recycleView;
        private View mainView;
        /// <summary>
        /// Backing list of the normal mode, replaced each time Addcode runs.
        /// </summary>
        private List<InspectionCode> Codes;
        private string vin;
        private DamagesAdapter _adapterDamages;
        /// <summary>
        /// Labels built by Addcode, one per entry of Codes in the same order, cleared before each
        /// rebuild.
        /// </summary>
        ArrayList Nameslist = new ArrayList();
        ZalsanixItemDatabase db;
        /// <summary>
        /// session and reception are lazy caches filled by GetSession and GetReception.
        /// </summary>
        Session session;
        Reception reception;
        List<byte[]> img;
        /// <summary>
        /// Backing list of the edition mode, rebuilt by LlenaListaDañosEdicion and indexed by
        /// _adapterDamages_ItemClick.
        /// </summary>
        List<InspectionCode> insList;
        /// <summary>
        /// Area, Damage and severidad hold the codes of the item handled in the current loop pass
        /// of LlenaListaDañosEdicion. existe records whether that triple is already stored.
        /// </summary>
        string Area;
        string Damage;
        string severidad;
        bool existe;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mainView = inflater.Inflate(Resource.Layout.tab_damages, container, false);
            Init();
            return mainView;

        }
        public override void OnResume()
        {
            // Addcode runs only outside edition mode; in edition mode the list built by Init stays
            // as it is. Addcode also clears the flag itself.
            if (AyudaClass.IsInspectionEdition == false)//Si no esta editando llama normalmente
            {
                Addcode();
            }
            base.OnResume();
        }
        private void Init()
        {
            try
            {
                // Init runs from OnCreateView, which the fragment lifecycle calls before OnResume,
                // so db, vin and the RecyclerView exist by the time Addcode uses them.
                db = new ZalsanixItemDatabase();
                vin = new Configuration().GetCurrentVin();
                _recycleView = mainView.FindViewById<RecyclerView>(Resource.Id.damages_list);
                addNew = mainView.FindViewById<Button>(Resource.Id.btnAdd);
                _recycleView.HasFixedSize = true;
                addNew.Click += OnClickAddNew;
                // Only edition mode fills the list here; the normal list comes from OnResume.
                if (AyudaClass.IsInspectionEdition)
                {                 
                    LlenaListaDañosEdicion();
                }                
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Crashes.TrackError(e);
            }
        }
        public Session GetSession()
        {
            try
            {                
                // The login is read once and later calls return the cached session. If the
                // database call throws, the method returns null.
                if (session == null)
                {
                    session = db.GetLogin();
                }
                return session;
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }
        public Reception GetReception(int userId)
        {
            try
            {                
                // The reception is cached after the first read, so userId only takes effect on
                // that first call. The VIN is read again from Configuration here rather than taken
                // from the vin field.
                if (reception == null)
                {
                    reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), userId);
                }
                return reception;
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
                return null;
            }
        }
        /// <summary>
        /// Asks for confirmation before deleting the row titled tituloFila. tipo picks the removal:
        /// 1 calls RemoveCode for the normal list and 2 calls RemoveCodeEdicion for edition mode.
        /// Any other value only dismisses the dialog and shows the toast.
        /// </summary>
        private void Eliminar(string tituloFila, int tipo)
        {
            try
            {
                View view = ((LayoutInflater)Activity.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.alert_eliminar_inspeccion, null);
                AlertDialog.Builder customizeDialog = new AlertDialog.Builder(new Android.Views.ContextThemeWrapper(Activity, Resource.Style.CustomDialog));
                TextView titulo = view.FindViewById<TextView>(Resource.Id.tv_titulo);
                TextView tvMensaje = view.FindViewById<TextView>(Resource.Id.tv_mensaje);
                TextView tvCancelar = view.FindViewById<TextView>(Resource.Id.tv_cancelar);
                TextView tvOk = view.FindViewById<TextView>(Resource.Id.tv_Ok);

                titulo.Text = Resources.GetString(Resource.String.alert_eliminar_inspeccion_titulo);
                tvMensaje.Text = Resources.GetString(Resource.String.alert_eliminar_inspeccion_mensaje);
                // The Create result is discarded; Show builds and shows its own dialog, and that
                // is the instance both click handlers dismiss.
                customizeDialog.Create();
                customizeDialog.SetView(view);                
                var dialog = customizeDialog.Show();


                tvOk.Click += (sender, e) =>
                {
                    dialog.Dismiss();
                    switch (tipo)
                    {
                        case 1:
                            RemoveCode(tituloFila);
                            break;
                        case 2:
                            RemoveCodeEdicion(tituloFila);
                            break;
                    }
                    Toast.MakeText(Activity, Resources.GetString(Resource.String.inspeccion_eliminada), ToastLength.Long).Show();
                };
                tvCancelar.Click += (sender, e) =>
                {
                    dialog.Dismiss();
                };
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Crashes.TrackError(e);
            }
        }
        private void RemoveCodeEdicion(string inspection)
        {
            try
            {
                // The title is expected to look like "(AB12CD)…". Characters 1–2 give the area,
                // 3–4 the damage and 5–6 the severity, here "AB", "12" and "CD". They are joined
                // to "AB12CD" to match the stored item's Code. A shorter title makes Substring
                // throw, which the catch only tracks.
                string areaCode = inspection.Substring(1, 2);
                string damageCode = inspection.Substring(3, 2);
                string severityCode = inspection.Substring(5, 2);
                string code = areaCode + damageCode + severityCode;
                
                // The item is looked up before DeleteAllInspectionCodeById removes it, because its
                // InspectionCodeId is still needed to delete its images.
                var i = db.GetInspectionCode().Where(c => c.Code == code.Trim()).FirstOrDefault();                
                db.DeleteAllInspectionCodeById(code.Trim());
                db.DeleteInspectionCodeImageById(i.InspectionCodeId);
                // The VIN's own copy of the code goes too, as that copy is what gets uploaded.
                var local = db.GetCodeFromVin(vin, areaCode, damageCode, severityCode.Trim());
                if (local != null)
                {
                    db.DeleteCode(local.InspectionCodeId);
                }
                // The list the current adapter shows is emptied before rebuilding. If no stored
                // codes remain, LlenaListaDañosEdicion keeps that adapter, now with no rows.
                insList.Clear();
                LlenaListaDañosEdicion();
                _adapterDamages.NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }
        private void RemoveCode(string inspection)
        {
            try
            {
                    // The title is split the same way as in RemoveCodeEdicion. Here only the VIN's
                    // own code is deleted, and the list reloads through Addcode, which sets a new
                    // adapter.
                    string areaCode = inspection.Substring(1, 2);
                    string damageCode = inspection.Substring(3, 2);
                    string severityCode = inspection.Substring(5, 2).Trim();
                    InspectionCode code = db.GetCodeFromVin(vin, areaCode, damageCode, severityCode);
                    db.DeleteCode(code.InspectionCodeId);
                    Addcode();
                    _adapterDamages.NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// Builds the edition list from every stored inspection item, turning ids into codes,
        /// attaching images and linking each row to an already stored code where one exists. When
        /// there are no items, nothing is changed apart from clearing the RecyclerView's views.
        /// </summary>
        public void LlenaListaDañosEdicion()
        {
            try
            {
                _recycleView.RemoveAllViews();
                var inscodeAll = db.GetInspectionCode();
                var inscodeImagen = db.GetInspectionCodeImage();
                if (inscodeAll != null && inscodeAll.Count() > 0)
                {
                    insList = new List<InspectionCode>();
                    var nuevos = new List<InspectionCode>();
                    foreach (var inscode in inscodeAll)
                    {
                        // Each id has to match a row in its table. With no match, the member
                        // access after FirstOrDefault throws and the catch below ends the rebuild
                        // before any adapter is set.
                        this.Area = db.GetAreas().Where(a => a.AreaCodeId == inscode.VehicleAreaId).FirstOrDefault().Code;
                        this.Damage = db.GetDamages().Where(d => d.DamageCodeId == inscode.VehicleDamageId).FirstOrDefault().Code;
                        this.severidad = db.GetSeveridad().Where(s => s.sevId == inscode.DamageSeverityId).FirstOrDefault().codigo.ToString();
                        img = new List<System.Byte[]>();
                        // Only the first three images of an item are kept, in stored order, as
                        // Image1 to Image3; with four images, the fourth is left out.
                        var imgCode = inscodeImagen.Where(f => f.InspectionCodeId == inscode.InspectionCodeId).ToList();
                        if (imgCode != null && imgCode.Count > 0)
                        {
                            foreach (var i in imgCode)
                            {
                                img.Add(i.Image);
                            }
                        }
                        // RecepetionId goes through the cached session and reception, so only the
                        // first row triggers those database reads.
                        InspectionCode ins = new InspectionCode()
                        {
                            Image1 = img.Count >= 1 ? img[0] : null,
                            Image2 = img.Count >= 2 ? img[1] : null,
                            Image3 = img.Count >= 3 ? img[2] : null,
                            InspectionCodeId = inscode.InspectionCodeId,
                            AreaCode = Area != null ? Area : "",
                            DamageCode = Damage != null ? Damage : "",
                            SeverityCode = severidad != null ? severidad : "",
                            VIN = AyudaClass.VIN != null ? AyudaClass.VIN : "",
                            RecepetionId = GetReception(GetSession().UserId).ReceptionID,
                            comments = inscode.Comments,
                            Quantity = inscode.Quantity ?? 0
                        };
                        // A code is saved below unless the VIN already has a stored code with the
                        // same triple; then the row takes that stored code's id, so editing it
                        // opens and updates the stored code.
                        var stored = db.GetInspectionCodes().FirstOrDefault(e => e.AreaCode == this.Area && e.DamageCode == this.Damage && e.SeverityCode == severidad);
                        existe = stored != null;
                        // A triple already in insList is skipped, so two stored items with the
                        // same area, damage and severity give one row and at most one saved code.
                        if (!insList.Any(e => e.AreaCode == this.Area && e.DamageCode == this.Damage && e.SeverityCode == severidad))
                        {
                            insList.Add(ins);
                            if (existe)
                            {
                                ins.InspectionCodeId = stored.InspectionCodeId;
                            }
                            else
                            {
                                nuevos.Add(ins);
                            }
                        }
                    }
                    if (insList != null && insList.Count>0)
                    {
                        // New codes are saved as one batch after the loop; rows linked to an
                        // already stored code are not saved again.
                        db.SaveInspectionCodeList(nuevos);
                        // Each rebuild creates a new adapter and subscribes its events, so
                        // handlers are attached once per adapter.
                        _adapterDamages = new DamagesAdapter(insList);
                        _recycleView.SetAdapter(_adapterDamages);
                        _adapterDamages.ItemClick += _adapterDamages_ItemClick;
                        _adapterDamages.DeleteClick += _adapterDamages_DeleteClick;
                        _adapterDamages.NotifyDataSetChanged();
                    }                    
                }
            }
            catch (Exception e)
            {
                Crashes.TrackError(e);
            }
        }

        /// <summary>
        /// In edition mode, mode 2 sends the confirmed deletion to RemoveCodeEdicion.
        /// </summary>
        private void _adapterDamages_DeleteClick(object sender, RecyclerClickEventArgs e)
        {
            Console.WriteLine(string.Format("ELIMINAR CLICKED at position: {0}", e.Position));
            Eliminar(e.Titulo, 2);

        }

        private void _adapterDamages_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            try
            {
                Console.WriteLine(string.Format("EDITAR CLICKED at position {0}", e.Position));
                // The position indexes insList, the list handed to the adapter in
                // LlenaListaDañosEdicion.
                InspectionCode code = insList[e.Position];
                if (code != null)
                {
                    Intent intent = new Intent(Activity, typeof(InspectionActivity));
                    // The "?? null" parts leave each value unchanged, so a null property is passed
                    // on as a null extra.
                    intent.PutExtra("ExtraIntentInspectionCodeId", (code.InspectionCodeId).ToString() ?? null);
                    intent.PutExtra("ExtraIntentVIN", code.VIN ?? null);
                    intent.PutExtra("ExtraIntentArea", code.AreaCode ?? null);
                    intent.PutExtra("ExtraIntentDanos", code.DamageCode ?? null);
                    intent.PutExtra("ExtraIntentSeverida", code.SeverityCode ?? null);
                    Activity.StartActivity(intent);
                }
                else
                {
                    insList.Clear();
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Crashes.TrackError(ex);
            }
        }

        private void Addcode()
        {
            try
            {
                // Rebuilds the normal list from every stored InspectionCode, clearing the edition
                // flag first so that the OnResume check selects this method.
                AyudaClass.IsInspectionEdition = false;
                _recycleView.RemoveAllViews();
                Codes = db.GetInspectionCodes();
                Nameslist.Clear();
                for (int i = 0; i < Codes.Count(); i++)
                {
                    string areaName = db.CheckAreaCode(Codes.ElementAt(i).AreaCode);
                    string damageName = db.CheckDamageCode(Codes.ElementAt(i).DamageCode);
                    // For area "AB", damage "12" and severity "CD", where the lookups return Door
                    // and Dent, the entry is "(AB12CD)Door/Dent".
                    string all = "(" + Codes.ElementAt(i).AreaCode + Codes.ElementAt(i).DamageCode + Codes.ElementAt(i).SeverityCode + ")" + areaName + "/" + damageName;
                    Nameslist.Add(all);
                }
                // A new adapter with fresh ItemClick and DeleteClick handlers replaces the
                // previous one on the RecyclerView each call.
                _adapterDamages = new DamagesAdapter(Codes);
                _recycleView.SetAdapter(_adapterDamages);
                _adapterDamages.ItemClick += ItemClick;
                _adapterDamages.DeleteClick += DeleteClick;
                _adapterDamages.NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Crashes.TrackError(e);
            }
        }
        private void OnClickAddNew(object sender, EventArgs e)
        {
            // The flag is cleared before launching so that the OnResume check picks Addcode when
            // this fragment resumes.
            AyudaClass.IsInspectionEdition = false;
            Intent intent = new Intent(Activity, typeof(InspectionActivity));
            StartActivity(intent);
        }

        void DeleteClick(object sender, RecyclerClickEventArgs e)
        {
            Console.WriteLine(string.Format("ELIMINAR CLICKED at position: {0}", e.Position));
            // In the normal list, mode 1 sends the confirmed deletion to RemoveCode.
            Eliminar(e.Titulo, 1);
        }

        void ItemClick(object sender, RecyclerClickEventArgs e)
        {
            try
            {
                Console.WriteLine(string.Format("EDITAR CLICKED at position {0}", e.Position));
                // The position indexes Codes, which is the list given to the adapter in Addcode.
                InspectionCode code = Codes[e.Position];
                if (code != null)
                {
                    Intent intent = new Intent(Activity, typeof(InspectionActivity));
                    intent.PutExtra("ExtraIntentInspectionCodeId", (code.InspectionCodeId).ToString() ?? null);
                    intent.PutExtra("ExtraIntentVIN", code.VIN ?? null);
                    intent.PutExtra("ExtraIntentArea", code.AreaCode ?? null);
                    intent.PutExtra("ExtraIntentDanos", code.DamageCode ?? null);
                    intent.PutExtra("ExtraIntentSeverida", code.SeverityCode ?? null);
                    Activity.StartActivity(intent);
                }
                else
                {
                    // A null entry replaces Codes with the codes stored for this VIN and its
                    // reception.
                    Codes.Clear();
                    Codes = db.GetInspectionCodeItemByVinAndReceptionId(vin, GetReception(GetSession().UserId).ReceptionID);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Crashes.TrackError(ex);
            }
        }
    }
}
