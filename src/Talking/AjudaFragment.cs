/*
 * Shows a two-page help screen: an image chosen by device language (Portuguese or any other) and a
 * button that first advances to the second image and then closes the screen. The button's Tag
 * holds the current page, 1 or 2.
 */
using System;
using Android.OS;
using Android.Views;
using Android.App;
using Android.Widget;
using Android.Graphics.Drawables;
using Android.Content.Res;
using Java.Util;
using Android.Webkit;

namespace Talking
{
    public class AjudaFragment : Fragment
    {
        /// <summary>
        /// Holds the inflater from the most recent OnCreateView; because it is static, it is shared
        /// by every instance.
        /// </summary>
        public static LayoutInflater inflaterLayout;
        ImageView img;
        Button btnAvancar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            inflaterLayout = inflater;

            View v = inflater.Inflate(Resource.Layout.ajuda, container, false);

            btnAvancar = v.FindViewById<Button>(Resource.Id.btnAvancar);

            // Copies the toolbar colour so the button matches the current theme; this cast throws
            // if the toolbar background is not a ColorDrawable.
            btnAvancar.SetBackgroundColor(((ColorDrawable)MainActivity.toolbar.Background).Color);
            btnAvancar.Tag = 1;

            img = v.FindViewById<ImageView>(Resource.Id.imageView1);

            if (Locale.Default.Language.ToLower().StartsWith("pt"))
            {
                img.SetImageResource(Resource.Drawable.abertura1);
            }
            else
            {
                img.SetImageResource(Resource.Drawable.abertura1_en);
            }

            // A click on page 1 moves to page 2, relabels the button and shows the second image
            // for the locale. A click on page 2 resets Tag to 1 and leaves through the activity's
            // back handling.
            btnAvancar.Click += (sender, e) =>
           {
               if (Convert.ToInt32(btnAvancar.Tag).Equals(1)) {
                   btnAvancar.Tag = 2;
                   btnAvancar.Text = Resources.GetString(Resource.String.final);
                   if (Locale.Default.Language.ToLower().StartsWith("pt"))
                   {
                       img.SetImageResource(Resource.Drawable.abertura2);
                   }
                   else
                   {
                       img.SetImageResource(Resource.Drawable.abertura2_en);
                   }
                   return;
               }

               btnAvancar.Tag = 1;
               this.Activity.OnBackPressed();
               
            };

            return v;
        }
    }
}
