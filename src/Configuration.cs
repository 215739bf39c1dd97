/*
 * Stores small pieces of app state (the selected option, current VIN, current trip and current
 * order) in one private SharedPreferences file named PREF_NAME. The file is reached through the
 * application context, so no activity is needed. Each getter opens the file and returns a default
 * when the key is absent: 0 for the ints and an empty string for the strings. Each setter writes
 * one key with Apply, which updates the in-memory values at once and writes to disk in the
 * background.
 */
using Android.App;
using Android.Content;
using System;
using System.Text;

namespace NavigationDrawer
{
    public class Configuration
    {
        public int GetOption()
        {
            var prefs = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            return prefs.GetInt("option", 0);
        }

        public void SetOption(int option)
        {
            var editor = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private).Edit();
            editor.PutInt("option", option);
            editor.Apply();
        }

        //Configuration for current VIN 
        public String GetCurrentVin()
        {
            var prefs = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            return prefs.GetString("currentVin", "");
        }

        public void SetCurrentVin(String currentVin)
        {
            var editor = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private).Edit();
            editor.PutString("currentVin", currentVin);
            editor.Apply();
        }

        /// <summary>
        /// After removal GetCurrentVin returns the empty default again, the same as before any VIN
        /// was set.
        /// </summary>
        public void RemoveCurrentVin()
        {
            var editor = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private).Edit();
            editor.Remove("currentVin");
            editor.Apply();
        }

        public String GetCurrentTrip()
        {
            var prefs = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            return prefs.GetString("currentTrip", "");
        }

        public void SetCurrentTrip(String currentTrip)
        {
            var editor = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private).Edit();
            editor.PutString("currentTrip", currentTrip);
            editor.Apply();
        }


        /// <summary>
        /// Kept under the key "order", apart from "option"; both default to 0.
        /// </summary>
        public int GetCurrentOrder()
        {
            var prefs = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private);
            return prefs.GetInt("order", 0);
        }

        public void SetCurrentOrder(int order)
        {
            var editor = global::Android.App.Application.Context.GetSharedPreferences("PREF_NAME", FileCreationMode.Private).Edit();
            editor.PutInt("order", order);
            editor.Apply();
        }


    }


}
