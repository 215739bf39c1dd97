// Stand-in for the Android Support v7 and Design libraries (Xamarin.Android.Support.v7.AppCompat, .RecyclerView, .Design): AppCompatActivity, ActionBar, AlertDialog, Toolbar, RecyclerView, NavigationView.
using System;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.App
{
    /// <summary>An activity with a support action bar (a Toolbar) and support fragments.</summary>
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        /// <summary>The toolbar becomes the action bar; its title starts as the activity's title.</summary>
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            if (toolbar != null && toolbar.Title == null)
            {
                toolbar.Title = Title;
            }
        }

        /// <summary>The Up button: without a parent activity there is nowhere to go.</summary>
        public virtual bool OnSupportNavigateUp() => false;
    }

    /// <summary>The action bar, shown by a Toolbar.</summary>
    public class ActionBar : Java.Lang.Object
    {
        internal readonly Android.Support.V7.Widget.Toolbar Toolbar;

        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            Toolbar = toolbar;
        }

        public string Title
        {
            get => Toolbar.Title;
            set => Toolbar.Title = value;
        }

        /// <summary>True when the toolbar shows the Up arrow.</summary>
        internal bool HomeAsUp;

        public void SetTitle(int resId)
        {
            Title = Toolbar.Context.GetString(resId);
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
        }

        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }
    }

    /// <summary>Opens and closes a DrawerLayout from the toolbar's navigation button.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object
    {
        public ActionBarDrawerToggle(Android.App.Activity activity, Android.Support.V4.Widget.DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            if (toolbar != null)
            {
                toolbar.Navigation = () => drawerLayout.Open = !drawerLayout.Open;
            }
        }
    }

    /// <summary>The support AlertDialog; behaves as the framework one.</summary>
    public class AlertDialog : Android.App.AlertDialog
    {
        protected AlertDialog(Context context) : base(context)
        {
        }

        /// <summary>Builds a support AlertDialog.</summary>
        public new class Builder : Java.Lang.Object
        {
            private readonly Android.App.AlertDialog.Builder inner;
            private readonly Context context;

            public Builder(Context context)
            {
                this.context = context;
                inner = new Android.App.AlertDialog.Builder(context);
            }

            public Builder(Context context, int themeResId) : this(context)
            {
            }

            public Builder SetTitle(string title)
            {
                inner.SetTitle(title);
                return this;
            }

            public Builder SetMessage(string message)
            {
                inner.SetMessage(message);
                return this;
            }

            public Builder SetView(View view)
            {
                inner.SetView(view);
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                inner.SetPositiveButton(text, handler);
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                inner.SetNegativeButton(text, handler);
                return this;
            }

            public AlertDialog Create() => inner.Fill(new AlertDialog(context));

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}

namespace Android.Support.V7.Widget
{
    /// <summary>A toolbar: title, subtitle and a navigation button.</summary>
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public string Title { get; set; }
        public string Subtitle { get; set; }

        /// <summary>What the navigation button does (set by ActionBarDrawerToggle); null when it has none.</summary>
        internal Action Navigation;
    }

    /// <summary>A list whose items are made by a RecyclerView.Adapter; all items are built as children.</summary>
    public class RecyclerView : ViewGroup
    {
        private Adapter adapter;

        public RecyclerView(Context context) : base(context)
        {
        }

        public bool HasFixedSize { get; set; }

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
            {
                this.adapter.Changed -= Rebuild;
            }
            this.adapter = adapter;
            if (adapter != null)
            {
                adapter.Changed += Rebuild;
            }
            Rebuild();
        }

        private void Rebuild()
        {
            RemoveAllViews();
            for (int i = 0; i < (adapter?.ItemCount ?? 0); i++)
            {
                ViewHolder holder = adapter.OnCreateViewHolder(this, 0);
                holder.AdapterPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddView(holder.ItemView);
            }
        }

        /// <summary>Makes and binds the item views.</summary>
        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged()
            {
                Changed?.Invoke();
            }
        }

        /// <summary>An item view and its position.</summary>
        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = -1;
        }
    }
}

namespace Android.Support.Design.Widget
{
    /// <summary>The drawer's menu; tapping an item raises NavigationItemSelected.</summary>
    public class NavigationView : FrameLayout
    {
        public NavigationView(Context context) : base(context)
        {
        }

        public IMenu Menu { get; } = new Android.Views.Menu();

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        /// <summary>Raises NavigationItemSelected for an item (the device's tap on a drawer item).</summary>
        internal void Select(IMenuItem item)
        {
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(item));
        }

        /// <summary>Arguments of NavigationItemSelected.</summary>
        public class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(IMenuItem menuItem)
            {
                MenuItem = menuItem;
            }

            public IMenuItem MenuItem { get; }
        }
    }
}
