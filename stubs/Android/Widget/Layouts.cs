// Stand-in for Android.Widget layouts, images, SeekBar, SearchView, PopupMenu and Toast (Mono.Android).
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Views;

namespace Android.Widget
{
    /// <summary>Children in a row or column.</summary>
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    /// <summary>Children stacked.</summary>
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    /// <summary>A scrolling column (the device shows all of it).</summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }
    }

    /// <summary>Shows an image: a Bitmap, a Drawable or a drawable resource.</summary>
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        /// <summary>What the view shows now (a Bitmap or a Drawable), null when empty.</summary>
        internal object Image;

        public void SetImageBitmap(Bitmap bm)
        {
            Image = bm;
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Image = drawable;
        }

        public void SetImageResource(int resId)
        {
            Image = resId == 0 ? null : Context.GetDrawable(resId);
        }

        public void SetScaleType(ScaleType scaleType)
        {
        }

        /// <summary>How the image fits the view.</summary>
        public enum ScaleType
        {
            FitCenter
        }
    }

    /// <summary>An image that is a button.</summary>
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    /// <summary>A draggable bar.</summary>
    public class SeekBar : View
    {
        public SeekBar(Context context) : base(context)
        {
        }

        public int Progress { get; set; }
    }

    /// <summary>A search field; changing the query raises QueryTextChange.</summary>
    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context)
        {
        }

        public string Query { get; private set; } = "";

        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;

        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(Query));
        }

        /// <summary>Arguments of QueryTextChange.</summary>
        public class QueryTextChangeEventArgs : EventArgs
        {
            public QueryTextChangeEventArgs(string newText)
            {
                NewText = newText;
            }

            public string NewText { get; }
        }
    }

    /// <summary>A pop-up menu; present for the app's `using PopupMenu = Android.Widget.PopupMenu;`.</summary>
    public class PopupMenu : Java.Lang.Object
    {
    }

    /// <summary>How long a toast shows.</summary>
    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    /// <summary>A short message; Show adds it to Driver.Toasts.</summary>
    public class Toast : Java.Lang.Object
    {
        private readonly string text;

        private Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);

        public void Show()
        {
            Driver.AddToast(text);
        }
    }
}
