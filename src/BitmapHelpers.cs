using Android.Content.Res;
using Android.Graphics;
using System;
using System.IO;

namespace NavigationDrawer
{
    public static class BitmapHelpers
    {
        /// <summary>
        /// Downsamples while decoding so the full image never sits in memory. If the image already
        /// fits within the requested size, the sample size stays at 1. If the file is missing or
        /// not an image, the bounds are 0 and null is returned.
        /// </summary>
        public static Bitmap LoadAndResizeBitmap(this string fileName, int width, int height)
        {
            // First we get the the dimensions of the file on disk
            BitmapFactory.Options options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(fileName, options);

            // Next we calculate the ratio that we need to resize the image by
            // in order to fit the requested dimensions.
            int outHeight = options.OutHeight;
            int outWidth = options.OutWidth;
            int inSampleSize = 1;

            if (outHeight > height || outWidth > width)
            {
                // Divides by the short side. For a 4000x3000 photo with a 700x600 target: 3000/600
                // = 5. If the result is 1 or 0, the decoder loads the image at full size.
                inSampleSize = outWidth > outHeight
                                   ? outHeight / height
                                   : outWidth / width;
            }

            // Now we will load the image and have BitmapFactory resize it for us.
            options.InSampleSize = inSampleSize;
            options.InJustDecodeBounds = false;
            return BitmapFactory.DecodeFile(fileName, options);
        }

        public static Byte[] ResizeImageAndroid(Byte[] imageData, float width, float height)
        {
            // Load the bitmap
            Android.Graphics.Bitmap originalImage = Android.Graphics.BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);
            // Scales to exactly width by height, ignoring the aspect ratio. The originalImage and
            // resizedImage bitmaps are not recycled here.
            Android.Graphics.Bitmap resizedImage = Android.Graphics.Bitmap.CreateScaledBitmap(originalImage, (int)width, (int)height, false);

            // Save the resized image as a jpeg and return those bits
            using (MemoryStream ms = new MemoryStream())
            {
                resizedImage.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, ms);
                return ms.ToArray();
            }
        }

    }
}
