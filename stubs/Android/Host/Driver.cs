// Stand-in for the phone itself: starts the app on the host's UI thread and shows what is on screen (the host contract of COMMON.md).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using SkiaSharp;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Device")]

namespace Android.Host
{
    /// <summary>The one entry for the device console and the tests: start/stop the app, run on its UI thread, read the screen state, feed the devices.</summary>
    public static class Driver
    {
        private static readonly object gate = new object();
        private static readonly List<Activity> activities = new List<Activity>();
        private static readonly List<Dialog> dialogs = new List<Dialog>();
        private static readonly List<string> toasts = new List<string>();
        private static UiThread ui;
        private static string hud;
        private static bool hudBusy;
        private static int hudShown;
        private static Timer hudTimer;

        public static Assembly App { get; private set; }

        /// <summary>Top of the activity stack, null when the app has none.</summary>
        public static Activity CurrentActivity
        {
            get
            {
                lock (gate)
                {
                    return activities.LastOrDefault();
                }
            }
        }

        /// <summary>Showing dialogs, oldest first.</summary>
        public static IReadOnlyList<Dialog> Dialogs
        {
            get
            {
                lock (gate)
                {
                    return dialogs.ToList();
                }
            }
        }

        /// <summary>Every toast text shown, oldest first.</summary>
        public static IReadOnlyList<string> Toasts
        {
            get
            {
                lock (gate)
                {
                    return toasts.ToList();
                }
            }
        }

        /// <summary>Text the HUD shows now ("" for a bare spinner), null when none.</summary>
        public static string Hud => hud;

        /// <summary>What the camera scanner reads next; null = nothing (scan cancelled).</summary>
        public static string Barcode { get; set; }

        /// <summary>EPC of the RFID tag in the reader's field; null = no tag.</summary>
        public static string TagEpc { get; set; }

        /// <summary>Memory banks of that tag written by the reader ("User", "Uii" -> hex data).</summary>
        public static IDictionary<string, string> TagBanks { get; } = new Dictionary<string, string>();

        /// <summary>Size of that tag's user memory in words; null = as large as any write.</summary>
        public static int? TagUserWords { get; set; }

        /// <summary>The network; true by default.</summary>
        public static bool Connected { get; set; } = true;

        private static int idleWorkers;

        internal static bool IsUiThread => ui != null && ui.IsCurrent;

        /// <summary>Starts the UI thread and the launcher activity (MainLauncher = true); returns once the screen has settled.</summary>
        public static void Start(Assembly app)
        {
            Stop();
            // The app's data folder (SpecialFolder.Personal) must exist, or .NET answers an empty path.
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create);
            App = app;
            idleWorkers = BusyWorkers();
            Res.Load(app);
            ui = new UiThread();
            Type launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Run(() =>
            {
                Application.Instance = new Application();
                Activity.Launch(new Android.Content.Intent(Application.Instance, launcher), null, -1);
            });
            Settle();
        }

        /// <summary>Ends the UI thread and forgets activities, dialogs, toasts, the HUD and the device feeds.</summary>
        public static void Stop()
        {
            ui?.Stop();
            ui = null;
            lock (gate)
            {
                activities.Clear();
                dialogs.Clear();
                toasts.Clear();
            }
            hud = null;
            hudBusy = false;
            Barcode = null;
            TagEpc = null;
            TagBanks.Clear();
            TagUserWords = null;
            Connected = true;
            Application.Instance = null;
            Android.Content.SharedPreferences.Reset();
        }

        /// <summary>Runs the action on the UI thread and waits; its exception is rethrown here.</summary>
        public static void Run(Action action)
        {
            Run<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>Runs the function on the UI thread and returns its value; its exception is rethrown here (a UI thread blocked for a minute is an ANR).</summary>
        public static T Run<T>(Func<T> func)
        {
            if (IsUiThread)
            {
                return func();
            }
            T result = default;
            Exception error = null;
            var done = new ManualResetEventSlim();
            Post(() =>
            {
                try
                {
                    result = func();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    done.Set();
                }
            });
            if (!done.Wait(60000))
            {
                throw new TimeoutException("El hilo de la UI no responde (ANR)");
            }
            if (error != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            }
            return result;
        }

        /// <summary>Queues the action on the UI thread.</summary>
        public static void Post(Action action)
        {
            (ui ?? throw new InvalidOperationException("The app is not started")).Enqueue(action);
        }

        /// <summary>Waits until the app is quiet: no UI work, no busy HUD, no more busy thread-pool workers than at Start, for 300 ms in a row (at most timeoutMs).</summary>
        public static bool Settle(int timeoutMs = 30000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            DateTime quietSince = DateTime.UtcNow;
            while (DateTime.UtcNow < end)
            {
                Thread.Sleep(25);
                bool busy = ui == null ? false : !ui.IsIdle || hudBusy || ThreadPool.PendingWorkItemCount > 0 || BusyWorkers() > idleWorkers;
                if (busy)
                {
                    quietSince = DateTime.UtcNow;
                }
                else if ((DateTime.UtcNow - quietSince).TotalMilliseconds >= 300)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Thread-pool workers busy now; more than at Start means the app still works in the background.</summary>
        private static int BusyWorkers()
        {
            ThreadPool.GetMaxThreads(out int max, out _);
            ThreadPool.GetAvailableThreads(out int available, out _);
            return max - available;
        }

        /// <summary>Shows the HUD (AndHUD calls this); a timeout dismisses it later. A HUD without a short timeout counts as busy for Settle.</summary>
        public static void ShowHud(string text, TimeSpan? timeout)
        {
            int shown = Interlocked.Increment(ref hudShown);
            hud = text ?? "";
            hudBusy = timeout == null || timeout.Value.TotalSeconds >= 10;
            if (timeout != null)
            {
                hudTimer = new Timer(_ =>
                {
                    if (hudShown == shown)
                    {
                        DismissHud();
                    }
                }, null, timeout.Value, Timeout.InfiniteTimeSpan);
            }
        }

        public static void DismissHud()
        {
            Interlocked.Increment(ref hudShown);
            hud = null;
            hudBusy = false;
        }

        /// <summary>Name of a resource constant through the app's Resource class ("etUser").</summary>
        public static string ResourceName(int id) => Res.Name(id);

        internal static void Push(Activity activity)
        {
            lock (gate)
            {
                activities.Add(activity);
            }
        }

        /// <summary>Removes a finished activity and the dialogs it still shows.</summary>
        internal static void Pop(Activity activity)
        {
            lock (gate)
            {
                activities.Remove(activity);
                dialogs.RemoveAll(d => d.Owner == activity);
            }
        }

        internal static void AddDialog(Dialog dialog)
        {
            lock (gate)
            {
                dialogs.Add(dialog);
            }
        }

        internal static void RemoveDialog(Dialog dialog)
        {
            lock (gate)
            {
                dialogs.Remove(dialog);
            }
        }

        internal static void AddToast(string text)
        {
            lock (gate)
            {
                toasts.Add(text);
            }
        }

        /// <summary>The camera's photo: a blank 640x480 JPEG.</summary>
        internal static byte[] PhotoJpeg()
        {
            using (var bitmap = new SKBitmap(640, 480))
            {
                bitmap.Erase(SKColors.LightGray);
                using (SKData data = bitmap.Encode(SKEncodedImageFormat.Jpeg, 90))
                {
                    return data.ToArray();
                }
            }
        }
    }
}
