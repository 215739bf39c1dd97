/*
 * When an interstitial closes, asks the held HomeFragment to load the next one and sets its
 * addViewCanceled flag.
 */
using Android.Gms.Ads;

namespace Talking
{
    internal class AdListener : Android.Gms.Ads.AdListener
    {
        /// <summary>
        /// Static, so each new listener replaces the fragment that every instance calls back into.
        /// </summary>
        public static HomeFragment that;
        public AdListener(HomeFragment parent)
        {
            that = parent;
        }


        public override void OnAdClosed()
        {
            that.RequestNewInterstitial();
            that.addViewCanceled = true;
        }
    }
}
