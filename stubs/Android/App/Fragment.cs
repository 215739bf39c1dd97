// Stand-in for Android.App.Fragment, FragmentManager and FragmentTransaction (Mono.Android): fragments in containers, with a back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>A part of an activity's screen, with its own lifecycle following the activity's.</summary>
    public class Fragment : Java.Lang.Object
    {
        /// <summary>Lifecycle state: 0 none, 1 created, 2 view made, 3 started, 4 resumed.</summary>
        internal int State;
        internal FragmentManager Manager;
        internal ViewGroup Container;
        internal int ContainerId;

        public Activity Activity => Manager?.Activity;
        public Context Context => Activity;
        /// <summary>
        /// With no manager this fails with a NullReferenceException, where Android throws
        /// IllegalStateException for a fragment that is not attached.
        /// </summary>
        public Resources Resources => Activity.Resources;
        public View View { get; private set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        /// <summary>Moves this fragment up or down its lifecycle to the target state.</summary>
        internal void MoveTo(int target)
        {
            while (State < target)
            {
                switch (State)
                {
                    case 0:
                        OnCreate(null);
                        break;
                    case 1:
                        // This throws Java.Lang.RuntimeException, whereas Android throws
                        // IllegalArgumentException with this message.
                        Container = Container ?? Activity.FindViewById<ViewGroup>(ContainerId)
                            ?? throw new Java.Lang.RuntimeException("No view found for id 0x" + ContainerId.ToString("x") + " for fragment " + GetType().Name);
                        View = OnCreateView(LayoutInflater.From(Activity), Container, null);
                        if (View != null && View.ParentGroup == null)
                        {
                            Container.AddView(View);
                        }
                        OnActivityCreated(null);
                        break;
                    case 2:
                        OnStart();
                        break;
                    case 3:
                        OnResume();
                        break;
                }
                State++;
            }
            // Going down only calls OnPause and drops the view, so no stop, destroy-view, destroy
            // or detach callback runs, unlike Android.
            while (State > target)
            {
                switch (State)
                {
                    case 4:
                        OnPause();
                        break;
                    case 2:
                        if (View != null)
                        {
                            View.ParentGroup?.RemoveView(View);
                            View = null;
                        }
                        break;
                }
                State--;
            }
        }
    }

    /// <summary>The fragments of an activity, their pending transactions and the back stack.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity Activity;
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        private readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();
        private readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();

        internal FragmentManager(Activity activity)
        {
            Activity = activity;
        }

        public int BackStackEntryCount => backStack.Count;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        /// <summary>Runs the committed transactions now.</summary>
        internal bool ExecutePendingTransactions()
        {
            bool any = false;
            while (pending.Count > 0)
            {
                FragmentTransaction transaction = pending[0];
                pending.RemoveAt(0);
                transaction.Run(false);
                if (transaction.BackStack)
                {
                    backStack.Add(transaction);
                }
                any = true;
            }
            return any;
        }

        /// <summary>Undoes the last transaction added to the back stack.</summary>
        public void PopBackStack()
        {
            Android.Host.Driver.Post(() =>
            {
                if (backStack.Count > 0)
                {
                    FragmentTransaction last = backStack[backStack.Count - 1];
                    backStack.RemoveAt(backStack.Count - 1);
                    last.Run(true);
                }
            });
        }

        internal void Enqueue(FragmentTransaction transaction)
        {
            pending.Add(transaction);
            Android.Host.Driver.Post(() =>
            {
                if (Activity.State > 0 && ExecutePendingTransactions())
                {
                    Activity.DispatchFragments();
                }
            });
        }

        /// <summary>Adds a fragment to a container (by id, or a given view such as a ViewPager).</summary>
        internal void Attach(Fragment fragment, int containerId, ViewGroup container)
        {
            fragment.Manager = this;
            fragment.ContainerId = containerId;
            fragment.Container = container;
            Fragments.Add(fragment);
            fragment.MoveTo(Math.Min(Activity.State + 1, 4));
        }

        internal void Detach(Fragment fragment)
        {
            fragment.MoveTo(0);
            Fragments.Remove(fragment);
            fragment.Manager = null;
        }

        /// <summary>Brings every fragment to the target state.</summary>
        internal void MoveTo(int target)
        {
            foreach (Fragment fragment in Fragments.ToList())
            {
                fragment.MoveTo(target);
            }
        }
    }

    /// <summary>Adds and replaces fragments; Commit queues it on the UI thread.</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager manager;
        private readonly List<(bool Replace, int ContainerId, Fragment Fragment)> ops = new List<(bool, int, Fragment)>();
        private readonly List<(int ContainerId, Fragment Fragment)> replaced = new List<(int, Fragment)>();
        internal bool BackStack;

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Op(false, containerViewId, fragment);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Op(true, containerViewId, fragment);

        /// <summary>
        /// The name is ignored, so the back stack entry cannot be looked up by it.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name)
        {
            BackStack = true;
            return this;
        }

        public int Commit()
        {
            // A second Commit queues the transaction again, where Android throws
            // IllegalStateException because commit was already called.
            manager.Enqueue(this);
            // The result is always 0, whereas Android returns the back stack entry's id after
            // AddToBackStack and a negative number otherwise.
            return 0;
        }

        private FragmentTransaction Op(bool replace, int containerId, Fragment fragment)
        {
            ops.Add((replace, containerId, fragment));
            return this;
        }

        /// <summary>Does the operations (a replace first takes out the container's fragments), or undoes them when popping the back stack.</summary>
        internal void Run(bool undo)
        {
            if (!undo)
            {
                foreach (var (replace, containerId, fragment) in ops)
                {
                    if (replace)
                    {
                        foreach (Fragment old in manager.Fragments.Where(f => f.ContainerId == containerId).ToList())
                        {
                            replaced.Add((containerId, old));
                            manager.Detach(old);
                        }
                    }
                    manager.Attach(fragment, containerId, null);
                }
                return;
            }
            foreach (var (_, _, fragment) in Enumerable.Reverse(ops))
            {
                manager.Detach(fragment);
            }
            foreach (var (containerId, fragment) in replaced)
            {
                manager.Attach(fragment, containerId, null);
            }
        }
    }
}
