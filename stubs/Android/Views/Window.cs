// Stand-in for Android.Views.Window, ContextThemeWrapper, WindowFeatures and the input method service (Mono.Android).
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    /// <summary>Features an activity may request before its content is set.</summary>
    public enum WindowFeatures
    {
        NoTitle = 1
    }

    /// <summary>The window of an activity or dialog: its root view.</summary>
    public class Window : Java.Lang.Object
    {
        internal Window(Context context)
        {
            DecorView = new Decor(context);
        }

        /// <summary>The root view of the window; the device walks it to show the screen.</summary>
        public View DecorView { get; }

        public void SetBackgroundDrawable(Drawable drawable)
        {
        }

        /// <summary>The root view type: a FrameLayout that carries the window token.</summary>
        internal sealed class Decor : Android.Widget.FrameLayout
        {
            public readonly IBinder Token = new Binder();

            public Decor(Context context) : base(context)
            {
            }
        }
    }

    /// <summary>A context with another theme; the theme changes nothing here.</summary>
    public class ContextThemeWrapper : ContextWrapper
    {
        public ContextThemeWrapper(Context context, int themeResId) : base(context)
        {
        }

        protected ContextThemeWrapper() : base(null)
        {
        }
    }
}

namespace Android.Views.InputMethods
{
    /// <summary>Flags of HideSoftInputFromWindow.</summary>
    public enum HideSoftInputFlags
    {
        NotAlways = 2
    }

    /// <summary>The soft keyboard service; there is no keyboard, so hiding it does nothing.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            return false;
        }
    }
}
