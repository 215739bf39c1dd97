// Stand-in for Android's resource table: the app's Resource constants, its embedded res/ files and values/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Host
{
    /// <summary>Maps resource constants to names and files, and reads strings, arrays and colours.</summary>
    internal static class Res
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private static readonly Dictionary<int, (string Kind, string Name)> byId = new Dictionary<int, (string, string)>();
        private static readonly Dictionary<string, int> byName = new Dictionary<string, int>();
        private static readonly Dictionary<string, string> files = new Dictionary<string, string>();
        private static readonly Dictionary<string, XElement> values = new Dictionary<string, XElement>();
        private static Assembly app;

        /// <summary>Reads the app's Resource class (named by ResourceDesignerAttribute) and lists its res/ files.</summary>
        public static void Load(Assembly assembly)
        {
            app = assembly;
            byId.Clear();
            byName.Clear();
            files.Clear();
            values.Clear();
            AddConstants(typeof(Android.Resource));
            var designer = assembly.GetCustomAttribute<Android.Runtime.ResourceDesignerAttribute>();
            Type resource = designer == null ? null : assembly.GetType(designer.FullName);
            if (resource != null)
            {
                AddConstants(resource);
            }
            foreach (string file in assembly.GetManifestResourceNames())
            {
                int slash = file.IndexOf('/');
                if (slash < 0)
                {
                    continue;
                }
                string folder = file.Substring(0, slash).Split('-')[0].ToLowerInvariant();
                string name = Path.GetFileNameWithoutExtension(file.Substring(slash + 1)).ToLowerInvariant();
                files[folder + "/" + name] = file;
                if (folder == "values")
                {
                    using (Stream stream = assembly.GetManifestResourceStream(file))
                    {
                        foreach (XElement e in XDocument.Load(stream).Root.Elements())
                        {
                            string kind = e.Name.LocalName == "string-array" || e.Name.LocalName == "integer-array" ? "array" : e.Name.LocalName;
                            values[kind + "/" + (string)e.Attribute("name")] = e;
                        }
                    }
                }
            }
        }

        private static void AddConstants(Type resource)
        {
            foreach (Type kind in resource.GetNestedTypes())
            {
                foreach (FieldInfo field in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (field.FieldType == typeof(int))
                    {
                        int id = (int)field.GetValue(null);
                        string key = kind.Name.ToLowerInvariant();
                        byId[id] = (key, field.Name);
                        byName[key + "/" + field.Name] = id;
                    }
                }
            }
        }

        /// <summary>Name of a resource constant ("etUser"), or null.</summary>
        public static string Name(int id) => byId.TryGetValue(id, out var r) ? r.Name : null;

        /// <summary>Kind of a resource constant ("layout"), or null.</summary>
        public static string Kind(int id) => byId.TryGetValue(id, out var r) ? r.Kind : null;

        /// <summary>Constant of a resource by kind and name; the name may differ in case. 0 when none.</summary>
        public static int Id(string kind, string name)
        {
            kind = kind.ToLowerInvariant();
            if (byName.TryGetValue(kind + "/" + name, out int id))
            {
                return id;
            }
            return byName.FirstOrDefault(p => string.Equals(p.Key, kind + "/" + name, StringComparison.OrdinalIgnoreCase)).Value;
        }

        /// <summary>The file of a resource constant (layout, menu, drawable, raw...), null when the app has none.</summary>
        public static Stream Open(int id)
        {
            return byId.TryGetValue(id, out var r) && r.Kind != "id" ? Open(r.Kind, r.Name) : null;
        }

        /// <summary>The file res/KIND/NAME.* (names match case-insensitively), null when missing.</summary>
        public static Stream Open(string kind, string name)
        {
            return files.TryGetValue(kind.ToLowerInvariant() + "/" + name.ToLowerInvariant(), out string file) ? app.GetManifestResourceStream(file) : null;
        }

        /// <summary>The XML root of a layout or menu constant; throws like Android when the resource is missing.</summary>
        public static XElement Xml(int id)
        {
            using (Stream stream = Open(id))
            {
                if (stream == null)
                {
                    throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " (" + Kind(id) + "/" + Name(id) + ")");
                }
                return XDocument.Load(stream).Root;
            }
        }

        private static XElement Value(string kind, int id)
        {
            string name = Name(id);
            if (name == null || !values.TryGetValue(kind + "/" + name, out XElement e))
            {
                e = values.FirstOrDefault(p => string.Equals(p.Key, kind + "/" + name, StringComparison.OrdinalIgnoreCase)).Value;
            }
            if (e == null)
            {
                throw new Android.Content.Res.Resources.NotFoundException("String resource ID #0x" + id.ToString("x") + " (" + kind + "/" + name + ")");
            }
            return e;
        }

        /// <summary>values/ string of a constant.</summary>
        public static string String(int id) => Unescape(Value("string", id).Value);

        /// <summary>values/ string-array of a constant; items may refer to @string/name.</summary>
        public static string[] Array(int id) => Value("array", id).Elements("item").Select(i => Text(i.Value)).ToArray();

        /// <summary>values/ colour of a constant as ARGB.</summary>
        public static int Color(int id)
        {
            string hex = Value("color", id).Value.Trim().TrimStart('#');
            if (hex.Length <= 4)
            {
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            }
            uint argb = Convert.ToUInt32(hex, 16);
            return (int)(hex.Length <= 6 ? argb | 0xFF000000 : argb);
        }

        /// <summary>An attribute value: "@string/name" is looked up, anything else is literal text.</summary>
        public static string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
            {
                return String(Id("string", value.Substring(8)));
            }
            return value == null ? null : Unescape(value);
        }

        private static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
            {
                s = s.Substring(1, s.Length - 2);
            }
            return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }
    }
}
