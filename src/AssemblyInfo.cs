using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;

// Information about this assembly is defined by the following attributes. 
// Change them to the values specific to your project.

[assembly: AssemblyTitle ("NavigationDrawer")]
[assembly: AssemblyDescription ("")]
[assembly: AssemblyConfiguration ("")]
[assembly: AssemblyCompany ("")]
[assembly: AssemblyProduct ("")]
[assembly: AssemblyCopyright ("")]
[assembly: AssemblyTrademark ("")]
[assembly: AssemblyCulture ("")]

// The assembly version has the format "{Major}.{Minor}.{Build}.{Revision}".

[assembly: AssemblyVersion ("1.0.0.0")]

[assembly: UsesPermission (Android.Manifest.Permission.Camera)]
[assembly: UsesPermission (Android.Manifest.Permission.Flashlight)]
[assembly: UsesFeature ("android.hardware.camera.autofocus")]
[assembly: UsesFeature ("android.hardware.screen.portrait")]
[assembly: UsesPermission (Android.Manifest.Permission.AccessNetworkState)]
[assembly: UsesPermission (Android.Manifest.Permission.Internet)]
[assembly: UsesFeature ("android.hardware.wifi")]
[assembly: UsesPermission (Android.Manifest.Permission.AccessWifiState)]
[assembly: UsesPermission (Android.Manifest.Permission.WriteExternalStorage)]
[assembly: UsesPermission (Android.Manifest.Permission.ReadExternalStorage)]
[assembly: UsesPermission (Android.Manifest.Permission.ReadPhoneState)]
[assembly: UsesPermission (Android.Manifest.Permission.CallPhone)]
