/*
 * Declares a class that carries the Android Service attribute and an intent filter. Its only
 * member is an empty constructor, so it holds no logic.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using NavigationDrawer.DB;
using NavigationDrawer.ReceivingModels;
using Plugin.Connectivity;

namespace NavigationDrawer.SyncService
{
    [Service(Label = "SyncInspectionService")]
    [IntentFilter(new String[] { "com.yourname.SyncInspectionService" })]
    public class SyncInspectionService
    {
        public SyncInspectionService()
        {
        }
    }
}
