// Stand-in for Plugin.Media (Xam.Plugin.Media): the camera; a photo is a blank white placeholder JPEG.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    /// <summary>Size of the photo taken.</summary>
    public enum PhotoSize
    {
        Small
    }

    /// <summary>Which camera takes the photo.</summary>
    public enum CameraDevice
    {
        Rear
    }

    /// <summary>Where and how the camera stores the photo.</summary>
    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public CameraDevice DefaultCamera { get; set; }

        /// <summary>JPEG quality, 0-100.</summary>
        public int CompressionQuality { get; set; } = 100;

        public int? MaxWidthHeight { get; set; }
    }

    /// <summary>A photo taken.</summary>
    public class MediaFile
    {
        private readonly byte[] content;

        internal MediaFile(byte[] content)
        {
            this.content = content;
        }

        /// <summary>A new stream over the photo's bytes at each call.</summary>
        public Stream GetStream()
        {
            return new MemoryStream(content, false);
        }
    }
}

namespace Plugin.Media
{
    /// <summary>Entry point of the plug-in.</summary>
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    /// <summary>The phone's camera.</summary>
    public class MediaImplementation
    {
        public bool IsCameraAvailable => true;

        public bool IsTakePhotoSupported => true;

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        /// <summary>Takes a 640x480 photo (the Small size): a white JPEG at the options' quality.</summary>
        public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            Bitmap photo = Bitmap.CreateBitmap(640, 480, Bitmap.Config.Argb8888);
            new Canvas(photo).DrawColor(Color.White);
            using (var stream = new MemoryStream())
            {
                photo.Compress(Bitmap.CompressFormat.Jpeg, Math.Clamp(options.CompressionQuality, 0, 100), stream);
                return Task.FromResult(new MediaFile(stream.ToArray()));
            }
        }
    }
}
