// Stand-in for Android.Provider.MediaStore (Mono.Android): the camera intent's action and extra.
namespace Android.Provider
{
    /// <summary>Names used to ask the camera for a photo.</summary>
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";

        public const string ExtraOutput = "output";
    }
}
