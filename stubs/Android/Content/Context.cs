// Stand-in for Android.Content (Mono.Android): Context, ContextWrapper, Intent, shared preferences and dialog callbacks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Host;
using Android.OS;

namespace Android.Content
{
    /// <summary>Access to the app's resources, preferences, services and activities.</summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";

        public Resources Resources => Resources.Instance;
        public PackageManager PackageManager => PackageManager.Instance;

        public string GetString(int resId) => Resources.GetString(resId);
        public int GetColor(int id) => Resources.GetColor(id);
        public Drawable GetDrawable(int id) => Resources.GetDrawable(id);

        /// <summary>The preferences file NAME, kept in the app's data folder.</summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);

        /// <summary>A LayoutInflater or the InputMethodManager; null for other services.</summary>
        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return Android.Views.LayoutInflater.From(this);
                case InputMethodService: return new Android.Views.InputMethods.InputMethodManager();
                default: return null;
            }
        }

        public virtual void StartActivity(Intent intent)
        {
            Android.App.Activity.Launch(intent, null, -1);
        }

        /// <summary>Broadcasts go nowhere: no receiver is registered.</summary>
        public void SendBroadcast(Intent intent)
        {
        }
    }

    /// <summary>Modes of GetSharedPreferences.</summary>
    public enum FileCreationMode
    {
        Private = 0
    }

    /// <summary>A context that hands its work to another one.</summary>
    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base)
        {
            BaseContext = @base;
        }

        public Context BaseContext { get; }
    }

    /// <summary>A description of an activity to start, with extras.</summary>
    public class Intent : Java.Lang.Object
    {
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; }

        /// <summary>The activity class to start, when given.</summary>
        internal Type Component;

        public Intent SetData(Android.Net.Uri data)
        {
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        private Intent Put(string name, object value)
        {
            Extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out object v) ? v as string : null;

        /// <summary>An IParcelable extra (the camera reads EXTRA_OUTPUT with it).</summary>
        internal object GetParcelableExtra(string name) => Extras.TryGetValue(name, out object v) ? v : null;

        /// <summary>The component that handles this intent, or null when no app on the phone does.</summary>
        public ComponentName ResolveActivity(PackageManager pm) => pm.QueryIntentActivities(this, 0).Count > 0 ? new ComponentName() : null;
    }

    /// <summary>Names an activity.</summary>
    public class ComponentName : Java.Lang.Object
    {
    }

    /// <summary>Arguments of a dialog button's Click.</summary>
    public class DialogClickEventArgs : EventArgs
    {
    }

    /// <summary>Key-value settings kept in a file.</summary>
    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    /// <summary>Changes to shared preferences, written by Commit or Apply.</summary>
    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept as Android does: PERSONAL/shared_prefs/NAME.xml, one element per key.</summary>
    internal sealed class SharedPreferences : ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly string path;

        private SharedPreferences(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                foreach (XElement e in XDocument.Load(path).Root.Elements())
                {
                    values[(string)e.Attribute("name")] = e.Name.LocalName == "int" ? int.Parse((string)e.Attribute("value")) : (object)e.Value;
                }
            }
        }

        public static ISharedPreferences Open(string name)
        {
            string path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "shared_prefs", name + ".xml");
            lock (open)
            {
                if (!open.TryGetValue(path, out SharedPreferences prefs))
                {
                    open[path] = prefs = new SharedPreferences(path);
                }
                return prefs;
            }
        }

        /// <summary>Forgets the files read so far (Driver.Stop).</summary>
        public static void Reset()
        {
            lock (open)
            {
                open.Clear();
            }
        }

        private T Get<T>(string key, T defValue)
        {
            lock (values)
            {
                return values.TryGetValue(key, out object v) ? (T)v : defValue;
            }
        }

        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences prefs;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            private ISharedPreferencesEditor Put(string key, object value)
            {
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);
            public void Apply() => Commit();

            /// <summary>Applies the changes in memory and writes the whole file.</summary>
            public bool Commit()
            {
                lock (prefs.values)
                {
                    foreach (var change in changes)
                    {
                        if (change.Value == null)
                        {
                            prefs.values.Remove(change.Key);
                        }
                        else
                        {
                            prefs.values[change.Key] = change.Value;
                        }
                    }
                    var root = new XElement("map", prefs.values.Select(p => p.Value is int i
                        ? new XElement("int", new XAttribute("name", p.Key), new XAttribute("value", i))
                        : new XElement("string", new XAttribute("name", p.Key), p.Value)));
                    Directory.CreateDirectory(Path.GetDirectoryName(prefs.path));
                    new XDocument(root).Save(prefs.path);
                }
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    /// <summary>Screen orientation of an activity.</summary>
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    /// <summary>Flags of PackageManager queries.</summary>
    [Flags]
    public enum PackageInfoFlags
    {
        MatchDefaultOnly = 65536
    }

    /// <summary>Result of a permission check.</summary>
    public enum Permission
    {
        Granted = 0
    }

    /// <summary>An activity that can handle an intent.</summary>
    public class ResolveInfo : Java.Lang.Object
    {
    }

    /// <summary>The phone's installed apps: the app itself and a camera app.</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>Activities for an intent: the app's own activity class, or the camera for IMAGE_CAPTURE.</summary>
        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            bool found = intent.Component != null || intent.Action == Android.App.Activity.ImageCaptureAction;
            return found ? new List<ResolveInfo> { new ResolveInfo() } : new List<ResolveInfo>();
        }
    }
}

namespace Android.Content.Res
{
    /// <summary>The app's resources from res/values/*.xml and the other res/ folders.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public string GetString(int id) => Android.Host.Res.String(id);

        public string[] GetStringArray(int id) => Android.Host.Res.Array(id);

        public int GetColor(int id) => Android.Host.Res.Color(id);

        /// <summary>A drawable resource as a BitmapDrawable (framework drawables are blank).</summary>
        public Drawable GetDrawable(int id) => new BitmapDrawable(this, Android.Graphics.BitmapFactory.DecodeResource(this, id));

        /// <summary>Thrown when a resource does not exist.</summary>
        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
