// Stand-in for Android.Runtime (Mono.Android): the binding attributes, the resource designer hooks and JavaDictionary.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
    /// <summary>Marks an int parameter or return that Java declares as an enum.</summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    /// <summary>Names the app's Resource class; the host reads resource names through it.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }
        public bool IsApplication { get; set; }
    }

    /// <summary>Xamarin's fix-up of library resource ids; no library here has ids of its own.</summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    /// <summary>A java.util.HashMap seen as a .NET dictionary.</summary>
    public class JavaDictionary<K, V> : Dictionary<K, V>
    {
    }

    /// <summary>The JNI environment; present so `using static Android.Runtime.JNIEnv;` resolves.</summary>
    public static class JNIEnv
    {
    }
}
