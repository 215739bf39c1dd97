/*
 * Shows two checklists for the current VIN: anti-corrosion items (TipoId 3) in the first list and
 * accessories (TipoId 4) in the second, with the search view filtering only the accessories. When
 * stored CTPAT accessory inspections exist, the accessories come from them, and the anti-corrosion
 * tick is taken from the inspection edition and saved back. Otherwise both lists are built from
 * the VIN's checklist, with items ticked where an edition row has a matching description.
 * GetSession and GetReception read from the database once and then return the cached object.
 */
using Android.OS;
using Android.Support.V4.App;
using NavigationDrawer.DB;
using NavigationDrawer.ReceivingModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NavigationDrawer
{
    public class Tab_checklist2_Fragment : Android.Support.V4.App.Fragment
    {

        /// <summary>
        /// The first adapter serves the anti-corrosion list (lv) and the second serves the
        /// accessories list (lv2).
        /// </summary>
        CheckAdapter dataAdapter, dataAdapter2;
        private Android.Views.View mainView;
        Android.Widget.ListView lv, lv2;
        private ZalsanixItemDatabase db;
        Android.Widget.SearchView search;
        Session session;
        Reception reception;


        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// The layout must be inflated before Init, because Init looks up its views inside
        /// mainView.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState) {
            mainView = inflater.Inflate(Resource.Layout.tab2_checklist, container, false);
            Init();
            LlenaListaCtpatEdicion();
            return mainView;
        }

        /// <summary>
        /// Clears the search text each time the fragment comes back. If a filter was applied, the
        /// text-change handler then runs the accessories filter with an empty query.
        /// </summary>
        public override void OnResume() {
            base.OnResume();
            search.SetQuery("",true);
        }

        private void Init() {
            db = new ZalsanixItemDatabase();
            lv = (Android.Widget.ListView)mainView.FindViewById(Resource.Id.listView1);
            lv2 = (Android.Widget.ListView)mainView.FindViewById(Resource.Id.listView2);
            search = (Android.Widget.SearchView)mainView.FindViewById(Resource.Id.search_check2);
        }

        /// <summary>
        /// A null result is not cached, so the next call asks the database again.
        /// </summary>
        public Session GetSession() {
            try {
                if (session == null) {
                    session = db.GetLogin();
                }
                return session;
            } catch (Exception ex) {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return null;
            }
        }

        /// <summary>
        /// Once a reception is found, it is returned on later calls even if the user id or the
        /// current VIN has changed since.
        /// </summary>
        public Reception GetReception(int userId) {
            try {
                if (reception == null) {
                    reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), userId);
                }
                return reception;
            } catch (Exception ex) {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                return null;
            }
        }



        public void LlenaListaCtpatEdicion() {
            //inspectionAccesoriesCtpad
            List<CheckListmodel> accesorios = new List<CheckListmodel>();
            List<CheckListmodel> anticorrosivos = new List<CheckListmodel>();
            List<InspectionAccesoriesCtpadModel> inspectionedis = db.GetAccesoriesCTPATchecks();
            // With no CTPAT inspections stored, the lists come from the plain checklist instead.
            if (inspectionedis != null && inspectionedis.Count > 0) {
                //Modificación para agregar anticorrosivo a la lista de accesorios.
                var ant = db.GetChecklistByVin(new Configuration().GetCurrentVin()).Where(x => x.TipoId == 3).FirstOrDefault(); // se obtiene el registro de anticorrosivo
                if (ant != null) {
                    // The anti-corrosion flag comes from the first inspection edition row; without
                    // one, the stored row keeps its own tick.
                    var anti = db.GetInspectionEdition()?.FirstOrDefault()?.Anticorrosivo ?? ant.Check;
                    ant.Check = anti;
                    CheckListmodel anticorrosivo = new CheckListmodel() { Cantidad = 1, Check = anti, Description = ant.Description, Name = ant.Description, TipoId = 3, ID = ant.ID, VIN = AyudaClass.VIN };
                    anticorrosivos.Add(anticorrosivo);
                    // Only a true tick is written back to the database, so a stored tick is never
                    // cleared here.
                    if (anti) {
                        ant.Check = true;
                        db.UpdateChecklist(ant);
                    }
                    dataAdapter = new CheckAdapter(Activity, anticorrosivos);
                    lv.Adapter = dataAdapter;
                    dataAdapter.NotifyDataSetChanged();
                }
                foreach (var item in inspectionedis) {
                    // ID holds the accessory id, and CheckListmodelId holds the id of the
                    // inspection row.
                    CheckListmodel accesorio = new CheckListmodel() { Cantidad = item.Quantity, Check = item.Check, Description = item.Description, Name = item.Description, TipoId = 4, ID = item.AccesoriesId, VIN = AyudaClass.VIN, CheckListmodelId = item.InspectionAccessoriesId };
                    accesorios.Add(accesorio);
                }
                dataAdapter2 = new CheckAdapter(Activity, accesorios);
                lv2.Adapter = dataAdapter2;
                dataAdapter2.NotifyDataSetChanged();
                search.QueryTextChange += (s, e) => dataAdapter2.Filter.InvokeFilter(e.NewText);

            } else {
                DisplayListView();
            }
        }
        /// <summary>
        /// When the VIN has no checklist rows, no adapter is set and no search handler is added, so
        /// both lists stay empty.
        /// </summary>
        private void DisplayListView() {
            var checklist = db.GetChecklistByVin(new Configuration().GetCurrentVin());
            if (checklist.Any()) {
                List<CheckListmodelEdition> edi = db.GetChecklistEdition();
                if (edi != null && edi.Count > 0) {
                    foreach (var check in edi) {
                        // Edition rows are matched by description, and only the first checklist
                        // row with that description is ticked. Ticks are only ever added, and the
                        // change stays in memory without being saved.
                        var indexL = checklist.FindIndex(l => l.Description == check.Description);
                        if (indexL != -1) {
                            checklist[indexL].Check = true;
                        }
                    }
                }
                List<CheckListmodel> anticorrosivos = checklist.Where(x => x.TipoId == 3).ToList();
                List<CheckListmodel> accesorios = checklist.Where(x => x.TipoId == 4).ToList();
                dataAdapter = new CheckAdapter(Activity, anticorrosivos);
                lv.Adapter = dataAdapter;
                dataAdapter.NotifyDataSetChanged();

                dataAdapter2 = new CheckAdapter(Activity, accesorios);
                lv2.Adapter = dataAdapter2;
                dataAdapter2.NotifyDataSetChanged();

                search.QueryTextChange += (s, e) => dataAdapter2.Filter.InvokeFilter(e.NewText);
            }
        }
    }
}
