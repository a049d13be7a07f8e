using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RapidStreams
{
    public static class Formatting
    {
        /// <summary>
        /// Draws the image anew at the given size.
        /// </summary>
        /// <param name="image">The image to be resized.</param>
        /// <param name="width">The width to fit in.</param>
        /// <param name="height">The height to fit in.</param>
        /// <param name="preserveAspectRatio">if set to <c>true</c> the image is scaled to fit in both sizes without stretching.</param>
        /// <returns>The resized image.</returns>
        public static Image ResizeImage(Image image, int width, int height, bool preserveAspectRatio)
        {
            if (preserveAspectRatio)
            {
                float ratio = Math.Min((float)width / image.Width, (float)height / image.Height);
                width = (int)(image.Width * ratio);
                height = (int)(image.Height * ratio);
            }
            var resized = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(resized))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return resized;
        }
    }
}
