// Stand-in for the Android Support v4 library (Xamarin.Android.Support.v4): support fragments, FragmentActivity, ViewPager, DrawerLayout, ContextCompat.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Support.V4.App
{
    /// <summary>A support fragment; same lifecycle as the framework one.</summary>
    public class Fragment : Android.App.Fragment
    {
    }

    /// <summary>A support dialog fragment.</summary>
    public class DialogFragment : Fragment
    {
    }

    /// <summary>The support fragments of a FragmentActivity.</summary>
    public class FragmentManager : Android.App.FragmentManager
    {
        internal FragmentManager(Android.App.Activity activity) : base(activity)
        {
        }
    }

    /// <summary>An activity with support fragments.</summary>
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager supportFragmentManager;

        public FragmentManager SupportFragmentManager => supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this));

        internal override IEnumerable<Android.App.FragmentManager> FragmentManagers => base.FragmentManagers.Concat(supportFragmentManager == null ? new Android.App.FragmentManager[0] : new[] { supportFragmentManager });

        /// <summary>Resumes the fragments after OnResume.</summary>
        protected virtual void OnResumeFragments()
        {
            DispatchFragments();
        }

        internal override void ResumeFragments()
        {
            OnResumeFragments();
        }
    }

    /// <summary>Pages that are fragments: each made by GetItem when first shown, kept afterwards.</summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        internal readonly FragmentManager Manager;
        internal readonly Dictionary<int, Fragment> Made = new Dictionary<int, Fragment>();

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            Manager = fm;
        }

        public abstract Fragment GetItem(int position);
    }
}

namespace Android.Support.V4.View
{
    /// <summary>Gives the pages of a ViewPager and their titles.</summary>
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }

        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
    }

    /// <summary>Shows one page of its adapter at a time; the device's "tab n" sets CurrentItem.</summary>
    public class ViewPager : ViewGroup
    {
        private PagerAdapter adapter;
        private int current;

        public ViewPager(Context context) : base(context)
        {
        }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                current = 0;
                Populate();
            }
        }

        public int CurrentItem
        {
            get => current;
            set
            {
                current = value;
                Populate();
            }
        }

        private App.Fragment currentFragment;

        /// <summary>The view of the page shown now.</summary>
        internal Android.Views.View CurrentView => currentFragment?.View;

        /// <summary>Makes the current page's fragment if it is new (into this pager) and shows it.</summary>
        private void Populate()
        {
            currentFragment = null;
            if (adapter == null || adapter.Count == 0)
            {
                return;
            }
            current = System.Math.Max(0, System.Math.Min(current, adapter.Count - 1));
            if (adapter is App.FragmentPagerAdapter pages)
            {
                if (!pages.Made.TryGetValue(current, out App.Fragment fragment))
                {
                    fragment = pages.GetItem(current);
                    pages.Made[current] = fragment;
                    pages.Manager.Attach(fragment, Id, this);
                }
                currentFragment = fragment;
            }
        }
    }

    /// <summary>The tab titles strip of a ViewPager.</summary>
    public class PagerTabStrip : ViewGroup
    {
        public PagerTabStrip(Context context) : base(context)
        {
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>A layout with a side drawer (the NavigationView), open or closed.</summary>
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context)
        {
        }

        /// <summary>True while the drawer is open.</summary>
        internal bool Open;

        public void CloseDrawers()
        {
            Open = false;
        }
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>Compatibility helpers for resources.</summary>
    public static class ContextCompat
    {
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }
}
