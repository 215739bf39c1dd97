/*
 * Fills two searchable list views with the accessory checklist of the current unit. OnCreateView
 * inflates the layout, Init finds the views and creates the database handle and empty lists, and
 * AddListViewEdicion then loads the rows. It first reads the saved inspection accessories and,
 * when the interior set is null or empty, falls back to AddListView, which splits the checklist
 * stored for the current VIN by TipoId. Each path builds one CheckAdapter per list and connects
 * each search box to its adapter's filter. GetSession and GetReception read from the database once
 * and keep the result in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.ReceivingModels;

namespace NavigationDrawer
{
    /// <summary>
    /// Shows interior (TipoId 1) and exterior (TipoId 2) accessory checklists, each with its own
    /// search box.
    /// </summary>
    public class ChecklistFragment : Android.Support.V4.App.Fragment
    {
        View mainView;
        ListView lv;
        ListView lv2;
        SearchView search1;
        SearchView search2;
        CheckAdapter dataAdapter;
        CheckAdapter dataAdapter2;
        ZalsanixItemDatabase db;
        /// <summary>
        /// Rows behind lv, all with TipoId 1; AddListView replaces this list object instead of
        /// adding to it.
        /// </summary>
        List<CheckListmodel> checkList;
        /// <summary>
        /// Rows behind lv2, all with TipoId 2, replaced the same way by AddListView.
        /// </summary>
        List<CheckListmodel> checkList2;
        private Session session;
        private Reception reception;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            mainView = inflater.Inflate(Resource.Layout.CheckList_Main_Layout, container, false);
            Init();
            AddListViewEdicion();
            return mainView;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Runs on every resume, after OnCreateView has found the search views, so no earlier
            // search text remains in either box.
            search1.SetQuery("", true);
            search2.SetQuery("", true);
        }
        private void Init()
        {
            db = new ZalsanixItemDatabase();
            lv = mainView.FindViewById<ListView>(Resource.Id.checkListViewExt);
            lv2 = mainView.FindViewById<ListView>(Resource.Id.checkListViewInt);
            search1 = mainView.FindViewById<SearchView>(Resource.Id.search_1);
            search2 = mainView.FindViewById<SearchView>(Resource.Id.search_2);
            checkList = new List<CheckListmodel>();
            checkList2 = new List<CheckListmodel>();
        }

        /// <summary>
        /// Returns the held login and reads it from the database only while the field is null. On
        /// an exception the error is reported and null is returned, so the next call tries again.
        /// </summary>
        public Session GetSession()
        {
            try {
                if (this.session == null) {
                    this.session = db.GetLogin();
                }
                return this.session; }
            catch (Exception ex) {
                Crashes.TrackError(ex);
                return null; }
        }
        /// <summary>
        /// Caches like GetSession: the reception is read once, so later calls ignore a different
        /// userId or a changed current VIN.
        /// </summary>
        public Reception GetReception(int userId)
        {
            try {
                if (this.reception == null) {
                    this.reception = db.GetReceptionByVin(new Configuration().GetCurrentVin(), userId);
                }
                return this.reception; }
            catch (Exception ex){
                Crashes.TrackError(ex);
                return null; }
        }

        //Metodo para llenar la lista del checklist cuando la unidad esta guardada
        public void AddListViewEdicion()
        {
            // The interior set decides the path. If it has rows, both lists are built from the
            // saved accessory tables; otherwise AddListView loads the checklist by VIN. Any
            // exception is reported and leaves the lists unbound.
            try { 
            var iAInts = db.GetAccesoriesINTERNOchecks();

                if (iAInts != null && iAInts.Count > 0)
                {
                    foreach (InspectionAccesoriesInternoModel accesorio in iAInts)
                    {
                        // Each interior accessory becomes a TipoId 1 row; Name repeats
                        // Description, ID keeps the accessory id and CheckListmodelId carries the
                        // saved inspection row id.
                        CheckListmodel item = new CheckListmodel
                        {
                            Cantidad = accesorio.Quantity,
                            Check = accesorio.Check,
                            Description = accesorio.Description,
                            TipoId = 1,
                            Name = accesorio.Description,
                            ID = accesorio.AccesoriesId,
                            VIN = AyudaClass.VIN,
                            CheckListmodelId = accesorio.InspectionAccessoriesId
                        };
                        checkList.Add(item);
                    }
                    
                    this.dataAdapter = new CheckAdapter(Activity, checkList);
                    lv.Adapter = dataAdapter;
                    dataAdapter.NotifyDataSetChanged();
                    // The exterior set is optional here: when it is null, lv2 still gets an
                    // adapter over an empty list.
                    var iAExt = db.GetAccesoriesEXTERNOchecks();
                    if (iAExt != null) {
                        foreach (InspectionAccesoriesExternoModel accesorio in iAExt) {
                            CheckListmodel item = new CheckListmodel
                            {
                                Cantidad = accesorio.Quantity,
                                Check = accesorio.Check,
                                Description = accesorio.Description,
                                TipoId = 2,
                                Name = accesorio.Description,
                                ID = accesorio.AccesoriesId,
                                VIN = AyudaClass.VIN,
                                CheckListmodelId = accesorio.InspectionAccessoriesId
                            };
                            checkList2.Add(item);
                        }
                    }
                        this.dataAdapter2 = new CheckAdapter(Activity, checkList2);
                        lv2.Adapter = dataAdapter2;
                        dataAdapter2.NotifyDataSetChanged();
                        // Each change of text goes to the adapter's filter. The handlers are added
                        // only after both adapters exist, because the lambdas read the adapter
                        // fields when they run.
                        search1.QueryTextChange += (s, e) => dataAdapter.Filter.InvokeFilter(e.NewText);
                        search2.QueryTextChange += (s, e) => dataAdapter2.Filter.InvokeFilter(e.NewText);
                    
                }
                else
                {
                    AddListView();
                }
                
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// A single query by the current VIN returns both kinds of rows, which are split by TipoId
        /// 1 and 2; a row with any other TipoId appears in neither list. With no rows nothing is
        /// bound and the search boxes get no handlers.
        /// </summary>
        private void AddListView()
        {
            try {
                var accesoriosList = db.GetChecklistByVin(new Configuration().GetCurrentVin());
               
                if (accesoriosList.Count > 0)
                {
                    checkList = accesoriosList.Where(x => x.TipoId == 1).ToList();
                    checkList2 = accesoriosList.Where(x => x.TipoId == 2).ToList();

                    this.dataAdapter = new CheckAdapter(Activity, checkList);
                    lv.Adapter = dataAdapter;
                    dataAdapter.NotifyDataSetChanged();
                    

                    this.dataAdapter2 = new CheckAdapter(Activity, checkList2);
                    lv2.Adapter = dataAdapter2;
                    dataAdapter2.NotifyDataSetChanged();
                    search1.QueryTextChange += (s, e) => dataAdapter.Filter.InvokeFilter(e.NewText);
                    search2.QueryTextChange += (s, e) => dataAdapter2.Filter.InvokeFilter(e.NewText);
                    
                }
            }
            catch (Exception ex) {
                // The message goes to the device log as well as to App Center.
                Android.Util.Log.Info("AddListView;CheckListFragment",ex.Message);
                Crashes.TrackError(ex); }
        }
    }
}
