/*
 * Shows the protections stored for the user's current mounting inspection as a checklist, with
 * Next going forward to the mounting info screen and Back returning to the mounting checklist
 * screen. Init creates the database and Configuration. It then loads the inspection for the
 * current-order setting and session user, and that inspection's protections, each cached in a
 * field after its first read. The list adapter is attached only when protections are found. The
 * toolbar subtitle shows the current order number.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Runtime;
using Android.Widget;
using Android.Content;
using NavigationDrawer.Adapter;
using NavigationDrawer.DB;
using NavigationDrawer.Model;
using NavigationDrawer.ReceivingModels;
using System;
using System.Collections.Generic;
using System.Text;
using Android.Support.V7.Widget;
using Microsoft.AppCenter.Crashes;

namespace NavigationDrawer
{
    [Activity(Label = "ProteccionesActivity", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ProteccionesActivity : AppCompatActivity
    {
        /// <summary>
        /// Source of the current order number shared with the other mounting screens, read for the
        /// inspection lookup and the subtitle.
        /// </summary>
        Configuration config;
        Session session;
        MountingInspection inspection;
        List<ResultMountingProtection> protections;
        Button btnSiguiente;
        ListView listaProtecciones;
        Android.Support.V7.Widget.Toolbar toolbar;
        CheckListProteccionesAdapter proteccionesAdapter;
        ZalsanixItemDatabase db;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                this.SetContentView(Resource.Layout.proteccionesActivity);
                Init();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Up navigation goes through OnBackPressed, so both routes lead to the checklist screen.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            OnBackPressed();
            return base.OnSupportNavigateUp();
        }

        /// <summary>
        /// Opens the checklist screen and finishes this one before the base back handling runs.
        /// </summary>
        public override void OnBackPressed()
        {
            Intent intent = new Intent(this, typeof(CheckList_MontajeActivity));
            StartActivity(intent);
            Finish();
            base.OnBackPressed();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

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
        /// Loads the user's inspection for the current order on first call and caches it; returns
        /// null when the read throws.
        /// </summary>
        MountingInspection GetMountingInspection()
        {
            try
            {
                if (inspection == null)
                {
                    inspection = db.GetCurrentMountingInspection(config.GetCurrentOrder(), GetSession().UserId);
                }
                return inspection;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        List<ResultMountingProtection> GetMountingProtections()
        {
            try
            {
                if (protections == null)
                {
                    // When no inspection is found, reading its id throws; the throw is caught,
                    // null is returned, and Init skips the adapter.
                    protections = db.GetMountingProtectionByInspectionId(GetMountingInspection().MountingInspectionId);
                }
                return protections;
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
                return null;
            }
        }

        private void Init()
        {
            try
            {
                db = new ZalsanixItemDatabase();
                config = new Configuration();
                btnSiguiente = FindViewById<Button>(Resource.Id.btn_nextProteccion);
                listaProtecciones = FindViewById<ListView>(Resource.Id.mbsCheckList);
                toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

                // Init calls GetMountingProtections twice, but the second call returns the list
                // cached by the first.
                var protections = GetMountingProtections();
                if (protections != null && protections.Count > 0)
                {
                    proteccionesAdapter = new CheckListProteccionesAdapter(this, GetMountingProtections());
                    listaProtecciones.Adapter = proteccionesAdapter;
                }
                
                toolbar.Title = this.Resources.GetString(Resource.String.inspectionProtections);
                toolbar.Subtitle = this.Resources.GetString(Resource.String.inspectionOrder) + config.GetCurrentOrder().ToString();

                SetSupportActionBar(toolbar);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
                SupportActionBar.SetDisplayShowHomeEnabled(true);

                btnSiguiente.Click += BtnSiguiente_Click;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                Crashes.TrackError(ex);
            }
        }
        
        /// <summary>
        /// Finishing here keeps this screen out of the back stack once the info screen opens.
        /// </summary>
        private void BtnSiguiente_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(InfoMontajeActivity));
            StartActivity(intent);
            Finish();
        }
    }
}
