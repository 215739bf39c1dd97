/*
 * Inspection screen that pages its tabs through a ViewPager fed by TabHostAdapter and asks for
 * confirmation before Back leaves it. OnCreate only builds the layout, database and adapter. A
 * failure there is reported, and the screen stays as far as it got.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics.Pdf;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using NavigationDrawer.Adapter;
using NavigationDrawer.DB;
using NavigationDrawer.Fragments;
using NavigationDrawer.Model;
using DialogFragment = Android.Support.V4.App.DialogFragment;
using Microsoft.AppCenter.Crashes;
namespace NavigationDrawer
{
    [Activity(Label = "Inspección")]
    public class Tab_Host : AppCompatActivity
    {

        private ZalsanixItemDatabase _db;
        private TabHostAdapter _adapter;
        private ViewPager _pager;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.fragment_scrollandtab);
                _db = new ZalsanixItemDatabase();
                // The adapter is given the support fragment manager and this activity, and is
                // attached to the pager once the pager view has been found.
                _adapter = new TabHostAdapter(SupportFragmentManager, this);
                _pager = FindViewById<ViewPager>(Resource.Id.viewpager);
                _pager.Adapter = _adapter;
            }
            catch (Exception ex) { Crashes.TrackError(ex); }




        }

        /// <summary>
        /// Back never leaves directly, because each press inflates a fresh exit popup. Accept
        /// dismisses it and runs AppCompatActivity's Back rather than this override, so the popup
        /// does not reopen. Cancel only dismisses it.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                LayoutInflater layoutInflater = (LayoutInflater)GetSystemService(Context.LayoutInflaterService);
                View view =
                    layoutInflater.Inflate(Resource.Layout.popup_exit_inspection, null);
                Android.Support.V7.App.AlertDialog.Builder alert = new Android.Support.V7.App.AlertDialog.Builder(
                    new ContextThemeWrapper(this, Resource.Style.ThemeOverlay_AppCompat_Dialog_Alert));
                TextView header = view.FindViewById<TextView>(Resource.Id.textHeaderAlert);
                TextView textAlertMessage = view.FindViewById<TextView>(Resource.Id.textAlertMessage);

                TextView btnAccept = view.FindViewById<TextView>(Resource.Id.btnAccept);
                TextView btnCancel = view.FindViewById<TextView>(Resource.Id.btnCancel);


                header.Text = Resources.GetString(Resource.String.exit_inspection);
                textAlertMessage.Text = Resources.GetString(Resource.String.exit_inspection_body);

                // The dialog built here is discarded. Show builds the dialog that is kept and
                // later dismissed by the buttons.
                alert.Create();
                alert.SetView(view);
                var dialog = alert.Show();
                // The handlers are added after Show; clicks can only arrive later, on this same UI
                // thread.
                btnAccept.Click += delegate { dialog.Dismiss(); base.OnBackPressed(); };
                btnCancel.Click += delegate { dialog.Dismiss(); };
            }
            catch (Exception ex) { Crashes.TrackError(ex); }
        }
    }
}
