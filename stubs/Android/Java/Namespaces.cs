// Stand-in for namespaces of Mono.Android that the app imports without using any of their types (Java.Util, Java.Net, Java.Security, Java.Interop, Android.Bluetooth, Android.Opengl, Android.Icu.Util).
namespace Java.Util
{
    /// <summary>java.util.Locale; present so `using Java.Util;` resolves.</summary>
    public sealed class Locale : Java.Lang.Object
    {
    }
}

namespace Java.Net
{
    /// <summary>java.net.URLEncoder; present so `using Java.Net;` resolves.</summary>
    public sealed class URLEncoder : Java.Lang.Object
    {
    }
}

namespace Java.Security
{
    /// <summary>java.security.MessageDigest; present so `using Java.Security;` resolves.</summary>
    public sealed class MessageDigest : Java.Lang.Object
    {
    }
}

namespace Java.Interop
{
    /// <summary>Java.Interop's export attribute; present so `using Java.Interop;` resolves.</summary>
    public sealed class ExportAttribute : System.Attribute
    {
    }
}

namespace Android.Bluetooth
{
    /// <summary>android.bluetooth.BluetoothAdapter; present so `using Android.Bluetooth;` resolves.</summary>
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
    }
}

namespace Android.Opengl
{
    /// <summary>android.opengl.GLES20; present so `using Android.Opengl;` resolves.</summary>
    public sealed class GLES20 : Java.Lang.Object
    {
    }
}

namespace Android.Icu.Util
{
    /// <summary>android.icu.util.ULocale; present so `using Android.Icu.Util;` resolves.</summary>
    public sealed class ULocale : Java.Lang.Object
    {
    }
}
