// Stands in for the missing Ozeki.Vision library: written from its callers in ComputerVisionDemo.
// The decoding is handed on to ZXing.Net.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ZXing;

namespace Ozeki.Vision
{
    /// <summary>
    /// Finds and reads the barcodes and QR codes in a frame.
    /// </summary>
    public class BarcodeDetector : ICVDetector
    {
        /// <summary>
        /// Also tries the frame turned by 90, 180 and 270 degrees.
        /// </summary>
        public bool Rotation { get; set; }

        /// <summary>
        /// Also tries light codes on a dark ground.
        /// </summary>
        public bool Invert { get; set; }

        /// <summary>
        /// Spends more time looking for a code.
        /// </summary>
        public bool DeeperAnalysis { get; set; }

        /// <summary>
        /// Reads a black and white copy of the frame, cut at its middle grey.
        /// </summary>
        public bool Monochrome { get; set; }

        public Bitmap Process(Bitmap frame, out List<object> found)
        {
            var reader = new BarcodeReader { AutoRotate = Rotation };
            reader.Options.TryInverted = Invert;
            reader.Options.TryHarder = DeeperAnalysis;

            Result[] results;
            if (Monochrome)
            {
                var pixels = ImageMath.Pixels(frame);
                var gray = ImageMath.Gray(pixels);
                for (int i = 0; i < pixels.Length; i++)
                    pixels[i] = (gray[i] < 128 ? Color.Black : Color.White).ToArgb();
                using (var blackAndWhite = ImageMath.ToBitmap(pixels, frame.Width, frame.Height))
                    results = reader.DecodeMultiple(blackAndWhite);
            }
            else
                results = reader.DecodeMultiple(frame);

            found = new List<object>();
            var canvas = ImageMath.Canvas(frame, true);
            using (var g = Graphics.FromImage(canvas))
            using (var pen = new Pen(Color.Lime, 2))
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                foreach (var result in results ?? new Result[0])
                {
                    found.Add(result.BarcodeFormat + ": " + result.Text);
                    var points = result.ResultPoints.Where(p => p != null).ToList();
                    if (points.Count == 0)
                        continue;
                    float left = points.Min(p => p.X), top = points.Min(p => p.Y);
                    g.DrawRectangle(pen, left, top, points.Max(p => p.X) - left, points.Max(p => p.Y) - top);
                    g.DrawString(result.Text, font, Brushes.Lime, left, points.Max(p => p.Y) + 2);
                }
            }
            return canvas;
        }
    }
}
