// Stand-in for Plugin.Connectivity (Xam.Plugin.Connectivity): network state from the host's network feed.
using System;
using System.Threading.Tasks;
using Android.Host;

namespace Plugin.Connectivity
{
    /// <summary>Entry point of the plug-in; after Dispose, Current is a new instance.</summary>
    public static class CrossConnectivity
    {
        private static ConnectivityImplementation current;

        public static ConnectivityImplementation Current => current ?? (current = new ConnectivityImplementation());

        internal static void Reset(ConnectivityImplementation instance)
        {
            if (current == instance)
            {
                current = null;
            }
        }
    }

    /// <summary>The phone's network connection.</summary>
    public class ConnectivityImplementation : IDisposable
    {
        public bool IsConnected => Driver.Connected;

        /// <summary>Whether host:port answers; here, whether the phone is connected (no probe is sent).</summary>
        public Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            return Task.FromResult(Driver.Connected);
        }

        public void Dispose()
        {
            CrossConnectivity.Reset(this);
        }
    }
}
