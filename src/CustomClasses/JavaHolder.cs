using System;
using Android.Runtime;
using NavigationDrawer.DB;

namespace NavigationDrawer.CustomClasses
{
    // Java holding class for .NET objects
    public class JavaHolder : Java.Lang.Object
    {
        public readonly object Instance;

        public JavaHolder(object instance)
        {
            // Store object that is being carried around by holder class 
            // between Java and .NET land
            Instance = instance;
        }
    }


    // Universal Extension Methods class to simplify JavaHolder use
    public static class ObjectExtensions
    {
        // Convert an Android.Runtime.IJavaObject back to .NET object
        public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
        {
            if (value == null)
                return default(TObject);

            // Only holders made by ToJavaObject carry a .NET instance, so any other Java object is
            // rejected rather than cast.
            if (!(value is JavaHolder))
                throw new InvalidOperationException(
                    "Unable to convert to .NET object. Only " +
                    "Java.Lang.Object created with .ToJavaObject() " +
                    "can be converted.");

            // The wrapper is disposed even when the cast throws, so each holder can be unwrapped
            // only once.
            try
            {
                return (TObject)((JavaHolder)value).Instance;
            }
            finally
            {
                value.Dispose();
            }
        }

        // Convert .NET object to be able to pass it around 
        // as a Java.Lang.Object
        public static Java.Lang.Object ToJavaObject<TObject>(
            this TObject value)
        {
            if (Equals(value, default(TObject)) && !typeof(TObject).IsValueType)
                return null;

            return new JavaHolder(value);
        }
    }
}
