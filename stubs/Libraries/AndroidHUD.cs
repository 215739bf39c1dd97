// Stand-in for AndroidHUD (AndHUD): the progress/success/error/toast HUD, shown through the host.
using System;
using Android.App;
using Android.Content;
using Android.Host;

namespace AndroidHUD
{
    /// <summary>How the HUD covers the screen behind it.</summary>
    public enum MaskType
    {
        Clear = 2,
        Black = 3
    }

    /// <summary>
    /// One HUD at a time: its text is what the host shows; a timeout dismisses it.
    /// </summary>
    public class AndHUD
    {
        private Dialog dialog;

        public static AndHUD Shared { get; } = new AndHUD();

        /// <summary>The dialog of the HUD showing now; null when none shows.</summary>
        public Dialog CurrentDialog => Driver.Hud != null ? dialog : null;

        /// <summary>Shows status with a spinner (progress -1) until Dismiss or the timeout.</summary>
        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
        {
            ShowHud(context, status, timeout);
        }

        /// <summary>Shows status with a success mark.</summary>
        public void ShowSuccess(Context context, string status = null, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, Action cancelCallback = null)
        {
            ShowHud(context, status, timeout);
        }

        /// <summary>Shows status with an error mark.</summary>
        public void ShowError(Context context, string status = null, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, Action cancelCallback = null)
        {
            ShowHud(context, status, timeout);
        }

        /// <summary>Shows status as text only.</summary>
        public void ShowToast(Context context, string status, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, bool centered = true, Action clickCallback = null, Action cancelCallback = null)
        {
            ShowHud(context, status, timeout);
        }

        public void Dismiss(Context context = null)
        {
            Driver.DismissHud();
        }

        private void ShowHud(Context context, string status, TimeSpan? timeout)
        {
            dialog = new Dialog(context);
            Driver.ShowHud(status ?? "", timeout);
        }
    }
}
