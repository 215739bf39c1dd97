// Stand-in for Android.App.Activity and Application (Mono.Android): the activity stack and lifecycle on the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>Result codes of an activity.</summary>
    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    /// <summary>The app process's context.</summary>
    public class Application : ContextWrapper
    {
        internal static Application Instance;

        public Application() : base(null)
        {
        }

        /// <summary>The application context (set when the Driver starts the app).</summary>
        public static Context Context => Instance;
    }

    /// <summary>A screen: created, started and resumed by the host; one stack, the top one is shown.</summary>
    public class Activity : ContextThemeWrapper
    {
        internal const string ImageCaptureAction = "android.media.action.IMAGE_CAPTURE";

        /// <summary>Lifecycle state: 0 new, 1 created, 2 started, 3 resumed; back down as it pauses and stops.</summary>
        internal int State;
        internal Menu OptionsMenu;
        internal readonly List<Action> PendingResults = new List<Action>();
        private Activity caller;
        private int requestCode = -1;
        private Window window;
        private FragmentManager fragmentManager;

        public Intent Intent { get; set; }
        public bool IsFinishing { get; private set; }
        public string Title { get; set; }
        public Window Window => window ?? (window = new Window(this));
        public Application Application => Application.Instance;
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater();
        public FragmentManager FragmentManager => fragmentManager ?? (fragmentManager = new FragmentManager(this));

        /// <summary>The view with the focus; here the window's root, so its WindowToken is there.</summary>
        public View CurrentFocus => Window.DecorView;

        /// <summary>Every fragment manager of this activity (the support one too).</summary>
        internal virtual IEnumerable<FragmentManager> FragmentManagers => fragmentManager == null ? new FragmentManager[0] : new[] { fragmentManager };

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        /// <summary>Pops the fragment back stack, or finishes the activity when it is empty.</summary>
        public virtual void OnBackPressed()
        {
            FragmentManager manager = FragmentManagers.FirstOrDefault(m => m.BackStackEntryCount > 0);
            if (manager != null)
            {
                manager.PopBackStack();
            }
            else
            {
                Finish();
            }
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public bool RequestWindowFeature(WindowFeatures featureId) => true;

        public void SetContentView(int layoutResID)
        {
            ((ViewGroup)Window.DecorView).RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, (ViewGroup)Window.DecorView, true);
        }

        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);

        /// <summary>Runs the action now when on the UI thread, else queues it there.</summary>
        public void RunOnUiThread(Action action)
        {
            if (Driver.IsUiThread)
            {
                action();
            }
            else
            {
                Driver.Post(action);
            }
        }

        public override void StartActivity(Intent intent)
        {
            Launch(intent, this, -1);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Launch(intent, this, requestCode);
        }

        /// <summary>Ends the activity: it leaves the stack and the one below resumes.</summary>
        public void Finish()
        {
            if (!IsFinishing)
            {
                IsFinishing = true;
                Driver.Post(() => Remove(this));
            }
        }

        /// <summary>Every permission is granted on this phone.</summary>
        public Permission CheckSelfPermission(string permission) => Permission.Granted;

        public bool ShouldShowRequestPermissionRationale(string permission) => false;

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            Driver.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()));
        }

        /// <summary>Queues the start of an activity (or the camera, for IMAGE_CAPTURE): the top one pauses, the new one is created, started and resumed.</summary>
        internal static void Launch(Intent intent, Activity caller, int requestCode)
        {
            Driver.Post(() =>
            {
                if (intent.Action == ImageCaptureAction)
                {
                    Camera(intent, caller, requestCode);
                    return;
                }
                if (intent.Component == null)
                {
                    throw new ActivityNotFoundException("No Activity found to handle " + intent.Action);
                }
                Activity top = Driver.CurrentActivity;
                top?.PerformPause();
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                activity.caller = caller;
                activity.requestCode = requestCode;
                activity.Title = intent.Component.GetCustomAttribute<ActivityAttribute>()?.Label ?? intent.Component.Name;
                Driver.Push(activity);
                activity.OnCreate(null);
                activity.State = 1;
                activity.DispatchFragments();
                if (!activity.IsFinishing)
                {
                    activity.PerformStart();
                    activity.PerformResume();
                }
                top?.PerformStop();
            });
        }

        /// <summary>The phone's camera app: writes a photo to the EXTRA_OUTPUT file and returns Ok.</summary>
        private static void Camera(Intent intent, Activity caller, int requestCode)
        {
            caller.PerformPause();
            var output = intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
            Result result = Result.Canceled;
            if (output?.LocalPath != null)
            {
                string path = output.LocalPath;
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                System.IO.File.WriteAllBytes(path, Driver.PhotoJpeg());
                result = Result.Ok;
            }
            caller.PendingResults.Add(() => caller.OnActivityResult(requestCode, result, null));
            caller.PerformResume();
        }

        private static void Remove(Activity activity)
        {
            bool wasTop = Driver.CurrentActivity == activity;
            activity.PerformPause();
            Driver.Pop(activity);
            if (activity.State >= 2)
            {
                activity.PerformStop();
            }
            foreach (FragmentManager manager in activity.FragmentManagers)
            {
                manager.MoveTo(0);
            }
            if (activity.caller != null && activity.requestCode >= 0)
            {
                Activity caller = activity.caller;
                caller.PendingResults.Add(() => caller.OnActivityResult(activity.requestCode, Result.Canceled, null));
            }
            Activity top = Driver.CurrentActivity;
            if (wasTop && top != null && !top.IsFinishing)
            {
                if (top.State < 2)
                {
                    top.PerformStart();
                }
                top.PerformResume();
            }
        }

        /// <summary>Runs the pending fragment transactions and brings fragments to this activity's state.</summary>
        internal void DispatchFragments()
        {
            foreach (FragmentManager manager in FragmentManagers.ToList())
            {
                manager.ExecutePendingTransactions();
                manager.MoveTo(State + 1);
            }
        }

        internal void PerformStart()
        {
            OnStart();
            State = 2;
            DispatchFragments();
        }

        internal virtual void PerformResume()
        {
            foreach (Action result in PendingResults.ToList())
            {
                PendingResults.Remove(result);
                result();
            }
            OnResume();
            State = 3;
            ResumeFragments();
            if (OptionsMenu == null)
            {
                var menu = new Menu();
                OptionsMenu = OnCreateOptionsMenu(menu) ? menu : new Menu();
            }
        }

        /// <summary>Brings fragments to the resumed state (FragmentActivity does it in OnResumeFragments).</summary>
        internal virtual void ResumeFragments()
        {
            DispatchFragments();
        }

        internal void PerformPause()
        {
            if (State == 3)
            {
                State = 2;
                DispatchFragments();
                OnPause();
            }
        }

        internal void PerformStop()
        {
            if (State == 2)
            {
                State = 1;
                DispatchFragments();
            }
        }
    }

    /// <summary>Thrown when no activity handles an intent.</summary>
    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
