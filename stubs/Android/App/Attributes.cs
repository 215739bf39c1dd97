// Stand-in for the manifest attributes of Android.App (Mono.Android): Activity, Service, IntentFilter, UsesPermission, UsesFeature.
using System;
using Android.Content.PM;

namespace Android.App
{
    /// <summary>Declares an activity; the host reads Label (its title) and MainLauncher (the one Driver.Start opens).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public string Icon { get; set; }
    }

    /// <summary>Declares a service.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Label { get; set; }
    }

    /// <summary>Declares the intents a component answers.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    /// <summary>A permission the app asks for.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class UsesPermissionAttribute : Attribute
    {
        public UsesPermissionAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>A hardware feature the app uses.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class UsesFeatureAttribute : Attribute
    {
        public UsesFeatureAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
