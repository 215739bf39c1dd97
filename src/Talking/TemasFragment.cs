/*
 * Lets the user pick a colour theme from a radio group. The checked button's position among the
 * group's children is saved as a string preference and applied at once through
 * MainActivity.MudaCorTema.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;
using Util;
using Android.Text;
using Android.Graphics;
using Android.Provider;
using Android.Content;

namespace Talking
{
    public class TemasFragment : Fragment
    {
        private RadioGroup radioGroup;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Stores the index, not the view id, so reordering the group's children changes which
        /// theme a saved value selects. HomeFragment reads the value back.
        /// </summary>
        private void RadioGroup_CheckedChange(Object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            int radioButtonID = radioGroup.CheckedRadioButtonId;
            View radioButton = radioGroup.FindViewById(radioButtonID);
            int idx = radioGroup.IndexOfChild(radioButton);

            Utils.ArmazenarSharedPreference(Resources.GetString(Resource.String.preferenciasApp), Resources.GetString(Resource.String.chaveTemaApp), idx.ToString());

            MainActivity.MudaCorTema(idx);
        }
    }
}
