// Stand-in for Android.Media.SoundPool and Android.Media.Stream (Mono.Android): the phone plays nothing here.
using Android.Content;

namespace Android.Media
{
    /// <summary>Audio streams a sound can play on.</summary>
    public enum Stream
    {
        Music = 3
    }

    /// <summary>Short sounds loaded once and played by id; playing makes no sound.</summary>
    public class SoundPool : Java.Lang.Object
    {
        private int loaded;

        public SoundPool(int maxStreams, Stream streamType, int srcQuality)
        {
        }

        /// <summary>Loads the raw resource resId and returns its sound id (1, 2, ...); a missing one throws, as on Android.</summary>
        public int Load(Context context, int resId, int priority)
        {
            using (var sound = Android.Host.Res.Open(resId))
            {
                if (sound == null)
                {
                    throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + resId.ToString("x"));
                }
            }
            return ++loaded;
        }

        /// <summary>Returns a stream id, 0 when soundID was never loaded.</summary>
        public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
        {
            return soundID > 0 && soundID <= loaded ? soundID : 0;
        }
    }
}
