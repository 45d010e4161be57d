// Stands in for the missing Ozeki.Vision library: written from its callers in ComputerVisionDemo.
using System.Collections.Generic;
using System.Drawing;

namespace Ozeki.Vision
{
    /// <summary>
    /// Canny edges of the frame.
    /// </summary>
    public class EdgeDetector : ICVDetector
    {
        public double CannyThreshold { get; set; } = 180;

        public double CannyThresholdLinking { get; set; } = 120;

        /// <summary>
        /// On, the edge pixels keep the frame's colour; off, the edges are white. Everything else
        /// is black.
        /// </summary>
        public bool Colorized { get; set; } = true;

        public Bitmap Process(Bitmap frame, out List<object> found)
        {
            var pixels = ImageMath.Pixels(frame);
            var edges = ImageMath.Canny(ImageMath.Gray(pixels), frame.Width, frame.Height, CannyThreshold, CannyThresholdLinking);
            var result = new int[pixels.Length];
            for (int i = 0; i < pixels.Length; i++)
            {
                if (!edges[i])
                    result[i] = Color.Black.ToArgb();
                else
                    result[i] = Colorized ? pixels[i] | unchecked((int)0xFF000000) : Color.White.ToArgb();
            }

            found = new List<object>();
            return ImageMath.ToBitmap(result, frame.Width, frame.Height);
        }
    }
}
