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

        public virtual Resources Resources => Resources.Instance;
        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual PackageManager PackageManager => PackageManager.Instance;

        public string GetString(int resId) => Resources.GetString(resId);
        public int GetColor(int id) => Resources.GetColor(id);
        public Drawable GetDrawable(int id) => Resources.GetDrawable(id);

        /// <summary>The preferences file NAME, kept in the app's data folder.</summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);

        public ISharedPreferences GetSharedPreferences(string name, int mode) => SharedPreferences.Open(name);

        /// <summary>A LayoutInflater or the InputMethodManager; null for other services.</summary>
        public virtual Java.Lang.Object GetSystemService(string name)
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

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        /// <summary>Broadcasts go nowhere: no receiver is registered.</summary>
        public virtual void SendBroadcast(Intent intent)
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

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }

        /// <summary>The activity class to start, when given.</summary>
        internal Type Component;

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        private Intent Put(string name, object value)
        {
            Extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out object v) ? v as string : null;
        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out object v) && v is int i ? i : defaultValue;
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.TryGetValue(name, out object v) && v is bool b ? b : defaultValue;
        public Java.Lang.Object GetParcelableExtra(string name) => Extras.TryGetValue(name, out object v) ? v as Java.Lang.Object : null;

        /// <summary>The component that handles this intent, or null when no app on the phone does.</summary>
        public ComponentName ResolveActivity(PackageManager pm) => pm.QueryIntentActivities(this, 0).Count > 0 ? new ComponentName() : null;
    }

    /// <summary>Names an activity.</summary>
    public class ComponentName : Java.Lang.Object
    {
    }

    /// <summary>A dialog, as its buttons' handlers see it.</summary>
    public interface IDialogInterface
    {
        void Dismiss();
        void Cancel();
    }

    /// <summary>Arguments of a dialog button's Click: which button.</summary>
    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    /// <summary>Key-value settings kept in a file.</summary>
    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        float GetFloat(string key, float defValue);
        bool Contains(string key);
        ISharedPreferencesEditor Edit();
    }

    /// <summary>Changes to shared preferences, written by Commit or Apply.</summary>
    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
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
                    string v = (string)e.Attribute("value") ?? e.Value;
                    values[(string)e.Attribute("name")] = e.Name.LocalName switch
                    {
                        "int" => int.Parse(v),
                        "long" => long.Parse(v),
                        "boolean" => bool.Parse(v),
                        "float" => float.Parse(v, System.Globalization.CultureInfo.InvariantCulture),
                        _ => (object)v
                    };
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
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);

        public bool Contains(string key)
        {
            lock (values)
            {
                return values.ContainsKey(key);
            }
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences prefs;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            private bool clear;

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
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            public void Apply() => Commit();

            /// <summary>Applies the changes in memory and writes the whole file.</summary>
            public bool Commit()
            {
                lock (prefs.values)
                {
                    if (clear)
                    {
                        prefs.values.Clear();
                    }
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
                    var root = new XElement("map", prefs.values.Select(p => p.Value is string s
                        ? new XElement("string", new XAttribute("name", p.Key), s)
                        : new XElement(p.Value is bool ? "boolean" : p.Value.GetType().Name.ToLowerInvariant().Replace("int32", "int").Replace("int64", "long").Replace("single", "float"),
                            new XAttribute("name", p.Key), new XAttribute("value", Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture).ToLowerInvariant()))));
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
        Unspecified = -1,
        Landscape = 0,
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
        Denied = -1,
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
