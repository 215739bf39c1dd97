/*
 * Pairs a bitmap with a flag for whether an image is present and a Guid id.
 */
using System;
using Android.Graphics;

namespace NavigationDrawer.Model
{
    public class ImageModel
    {
        public Bitmap image;
        public bool hasImage;
        public Guid internalId;
    }
}
