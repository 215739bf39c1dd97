// Stand-in for Android.Views.LayoutInflater (Mono.Android): builds views from the app's res/layout/*.xml.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Host;
using Android.Widget;

namespace Android.Views
{
    /// <summary>Builds view trees from layout files: element name to class, android:id to the Resource.Id constant, and the attributes text, hint, visibility and app:menu.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly XNamespace AppNs = "http://schemas.android.com/apk/res-auto";
        private static readonly ConcurrentDictionary<string, Type> types = new ConcurrentDictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        internal LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        /// <summary>Builds the layout; attached to root (and root returned) when asked.</summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view;
            // Any framework layout (package 0x01) becomes a bare TextView with the id text1 in
            // this stub, whereas Android inflates that framework layout's real views.
            if (Res.Kind(resource) == "layout" && resource >> 24 == 0x01)
            {
                view = new TextView(Context) { Id = Android.Resource.Id.Text1 };
            }
            else
            {
                view = Build(Res.Xml(resource));
            }
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        private View Build(XElement e)
        {
            // An element name with no matching class becomes a LinearLayout when it has children
            // and a plain View otherwise, whereas Android throws an InflateException.
            Type type = types.GetOrAdd(e.Name.LocalName, Find) ?? (e.HasElements ? typeof(LinearLayout) : typeof(View));
            ConstructorInfo ctor = type.GetConstructors().Where(c => c.GetParameters().FirstOrDefault()?.ParameterType == typeof(Context)).OrderBy(c => c.GetParameters().Length).First();
            object[] args = ctor.GetParameters().Select((p, i) => i == 0 ? Context : (p.HasDefaultValue ? p.DefaultValue : null)).ToArray();
            View view = (View)ctor.Invoke(args);
            Apply(view, e);
            if (view is ViewGroup group)
            {
                foreach (XElement child in e.Elements())
                {
                    group.AddView(Build(child));
                }
            }
            return view;
        }

        /// <summary>Stand-in class of a layout element: android widgets by simple name, others by full name.</summary>
        private static Type Find(string name)
        {
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            if (!name.Contains("."))
            {
                return typeof(View).Assembly.GetType("Android.Widget." + name) ?? typeof(View).Assembly.GetType("Android.Views." + name);
            }
            Type type = assemblies.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null).ToArray(); } })
                .FirstOrDefault(t => typeof(View).IsAssignableFrom(t) && string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase));
            if (type == null)
            {
                Console.Error.WriteLine("LayoutInflater: no class for <" + name + ">");
            }
            return type;
        }

        /// <summary>
        /// This stub reads only id, visibility, text, hint and app:menu and ignores every other
        /// attribute, whereas Android applies them all.
        /// </summary>
        private void Apply(View view, XElement e)
        {
            string A(string name) => (string)e.Attribute(Res.AndroidNs + name);
            string id = A("id");
            if (id != null)
            {
                view.IdName = id.Split('/').Last();
                view.Id = Res.Id("id", view.IdName);
            }
            switch (A("visibility"))
            {
                case "gone": view.Visibility = ViewStates.Gone; break;
                case "invisible": view.Visibility = ViewStates.Invisible; break;
                case "visible": view.Visibility = ViewStates.Visible; break;
            }
            if (view is TextView text)
            {
                if (A("text") != null)
                {
                    text.Text = Res.Text(A("text"));
                }
                if (A("hint") != null)
                {
                    text.Hint = Res.Text(A("hint"));
                }
            }
            string menu = (string)e.Attribute(AppNs + "menu");
            if (menu != null && view is Android.Support.Design.Widget.NavigationView nav)
            {
                new MenuInflater().Inflate(Res.Id("menu", menu.Split('/').Last()), nav.Menu);
            }
        }
    }
}
