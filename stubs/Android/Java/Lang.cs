// Stand-in for Java.Lang (Mono.Android): the Java base object, boxed values and the few helpers the app calls.
using System;
using System.Linq;
using System.Text;

namespace Java.Lang
{
    /// <summary>Base of every Java-side object; here a plain .NET object that can carry a value.</summary>
    public class Object : IDisposable
    {
        /// <summary>Nothing to release: there is no Java side.</summary>
        public void Dispose()
        {
        }

        /// <summary>Wraps an array of Java objects as one Java object.</summary>
        public static Object FromArray<T>(T[] value)
        {
            return new JavaArray(value.Cast<object>().ToArray());
        }

        /// <summary>Unwraps an object made by FromArray.</summary>
        public T[] ToArray<T>()
        {
            return ((JavaArray)this).Items.Cast<T>().ToArray();
        }

        /// <summary>The .NET value this object stands for (a string for Java.Lang.String, else itself).</summary>
        internal virtual object NetValue => this;

        /// <summary>Unwraps Java boxes to their .NET value, so adapters compare and show plain values.</summary>
        internal static object Unwrap(object o) => o is Object j ? j.NetValue : o;

        /// <summary>Boxes a .NET value as a Java object (strings and numbers as Java.Lang.String).</summary>
        internal static Object Wrap(object o) => o == null ? null : o as Object ?? new String(o.ToString());

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new Integer(value);

        private sealed class JavaArray : Object
        {
            public readonly object[] Items;

            public JavaArray(object[] items)
            {
                Items = items;
            }
        }
    }

    /// <summary>Text that Java APIs take and return.</summary>
    public interface ICharSequence : IDisposable
    {
    }

    /// <summary>java.lang.String: an immutable .NET string.</summary>
    public sealed class String : Object, ICharSequence
    {
        private readonly string text;

        public String(string text)
        {
            this.text = text ?? "";
        }

        internal override object NetValue => text;
        public override string ToString() => text;
        public override bool Equals(object obj) => obj is String s && s.text == text;
        public override int GetHashCode() => text.GetHashCode();
    }

    /// <summary>java.lang.Integer.</summary>
    public sealed class Integer : Object
    {
        private readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        internal override object NetValue => value;

        /// <summary>Parses a decimal integer; throws NumberFormatException like Java.</summary>
        public static Integer ValueOf(string s)
        {
            if (!int.TryParse(s?.Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out int v))
            {
                throw new NumberFormatException("For input string: \"" + s + "\"");
            }
            return new Integer(v);
        }

        /// <summary>Lower-case hexadecimal without leading zeros.</summary>
        public static string ToHexString(int i) => i.ToString("x");

        public static explicit operator int(Integer i) => i.value;
        public override string ToString() => value.ToString();
        public override bool Equals(object obj) => obj is Integer i && i.value == value;
        public override int GetHashCode() => value;
    }

    /// <summary>java.lang.Void: the type of "no value" in AsyncTask.</summary>
    public sealed class Void : Object
    {
        private Void()
        {
        }
    }

    /// <summary>java.lang.StringBuffer.</summary>
    public sealed class StringBuffer : Object
    {
        private readonly StringBuilder builder = new StringBuilder();

        public StringBuffer Append(string s)
        {
            builder.Append(s);
            return this;
        }

        public override string ToString() => builder.ToString();
    }

    /// <summary>java.lang.Exception: a .NET exception.</summary>
    public class Exception : System.Exception
    {
        public Exception(string message) : base(message)
        {
        }
    }

    /// <summary>java.lang.RuntimeException.</summary>
    public class RuntimeException : Exception
    {
        public RuntimeException(string message) : base(message)
        {
        }
    }

    /// <summary>java.lang.NumberFormatException.</summary>
    public class NumberFormatException : RuntimeException
    {
        public NumberFormatException(string message) : base(message)
        {
        }
    }
}
