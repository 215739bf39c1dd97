// Stand-in for Android.Resource (Mono.Android): the framework resource ids the app names.
namespace Android
{
    /// <summary>Framework resources; the host builds their views in code.</summary>
    public sealed class Resource
    {
        /// <summary>Framework layouts: each is one TextView with id Text1.</summary>
        public static class Layout
        {
            public const int SelectDialogItem = 0x01090011;
        }

        /// <summary>Framework view ids.</summary>
        public static class Id
        {
            public const int Text1 = 0x01020014;
            public const int Home = 0x0102002c;
        }

        /// <summary>Framework drawables: blank images.</summary>
        public static class Drawable
        {
            public const int IcMenuGallery = 0x01080049;
        }
    }
}
