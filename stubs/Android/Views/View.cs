// Stand-in for Android.Views.View and ViewGroup (Mono.Android): views that hold their state and raise their events.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;

namespace Android.Views
{
    /// <summary>Visibility of a view.</summary>
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    /// <summary>A view: id, visibility, enabled state, tag, background and click/focus events.</summary>
    public class View : Java.Lang.Object
    {
        private static View focused;
        private bool enabled = true;

        public View(Context context)
        {
            Context = context;
        }

        /// <summary>Name of the id as written in the layout (kept even when the app has no constant for it).</summary>
        internal string IdName;

        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public bool Focusable { get; set; } = true;
        public Drawable Background { get; set; }

        public virtual bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        internal ViewGroup ParentGroup;

        /// <summary>True when a Click handler is attached.</summary>
        public bool HasOnClickListeners => Click != null;

        /// <summary>The window this view is in; null until attached to an activity or dialog.</summary>
        public IBinder WindowToken
        {
            get
            {
                View v = this;
                while (v.ParentGroup != null)
                {
                    v = v.ParentGroup;
                }
                return (v as Window.Decor)?.Token;
            }
        }

        public event EventHandler Click;
        public event EventHandler<FocusChangeEventArgs> FocusChange;

        /// <summary>Raises Click, as a tap does. Returns true when a handler ran.</summary>
        public virtual bool PerformClick()
        {
            EventHandler handler = Click;
            handler?.Invoke(this, EventArgs.Empty);
            return handler != null;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        /// <summary>Gives this view the focus; the view that had it gets FocusChange(false).</summary>
        public bool RequestFocus()
        {
            if (focused != this)
            {
                View old = focused;
                focused = this;
                old?.FocusChange?.Invoke(old, new FocusChangeEventArgs());
                FocusChange?.Invoke(this, new FocusChangeEventArgs());
            }
            return true;
        }

        public void ClearFocus()
        {
            if (focused == this)
            {
                focused = null;
                FocusChange?.Invoke(this, new FocusChangeEventArgs());
            }
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        /// <summary>This view or the first descendant (depth-first) with the id; null when none.</summary>
        public View FindViewById(int id)
        {
            if (Id == id && id != 0)
            {
                return this;
            }
            if (this is ViewGroup group)
            {
                foreach (View child in group.Children)
                {
                    View found = child.FindViewById(id);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>Arguments of FocusChange.</summary>
        public class FocusChangeEventArgs : EventArgs
        {
        }
    }

    /// <summary>A view holding child views, in order.</summary>
    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => Children.Count;
        public bool TouchscreenBlocksFocus { get; set; }

        public View GetChildAt(int index) => index >= 0 && index < Children.Count ? Children[index] : null;

        public void AddView(View child)
        {
            if (child.ParentGroup != null)
            {
                throw new Java.Lang.RuntimeException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            child.ParentGroup = this;
            Children.Add(child);
        }

        public void RemoveView(View view)
        {
            if (Children.Remove(view))
            {
                view.ParentGroup = null;
            }
        }

        public void RemoveAllViews()
        {
            foreach (View child in Children)
            {
                child.ParentGroup = null;
            }
            Children.Clear();
        }
    }
}
