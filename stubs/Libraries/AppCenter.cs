// Stand-in for Microsoft.AppCenter, .Analytics and .Crashes: nothing is sent; TrackError writes the exception to standard error.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    /// <summary>The App Center SDK.</summary>
    public static class AppCenter
    {
        /// <summary>Starts the given services; here nothing starts.</summary>
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    /// <summary>The analytics service, only named at start.</summary>
    public class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    /// <summary>The crash reporting service.</summary>
    public class Crashes
    {
        /// <summary>Reports a handled exception: written to standard error.</summary>
        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            Console.Error.WriteLine("AppCenter.Crashes: " + exception);
        }
    }
}
