// Stands in for the missing Ozeki.Vision library: written from its callers in ComputerVisionDemo.
// It finds plate-shaped regions for real, but reading the characters on a plate is not rebuilt:
// that part is a plain stand-in that reads no text, and the scheme patterns are only kept.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Ozeki.Vision
{
    /// <summary>
    /// Finds licence plates: connected regions of Canny edges whose bounding box has a plate's
    /// area and shape, widened by the paddings.
    /// </summary>
    public class LicensePlateRecogniser : ICVDetector, ICVProcesser
    {
        public double CannyThreshold { get; set; } = 100;

        public double CannyThresholdLinking { get; set; } = 50;

        public int ApertureSize { get; set; } = 3;

        public int MinArea { get; set; } = 1000;

        public int MaxArea { get; set; } = 100000;

        public double MinWidthHeightRatio { get; set; } = 2;

        public double MaxWidthHeightRatio { get; set; } = 8;

        /// <summary>
        /// Added to the left (Width) and to the top (Height) of a found plate.
        /// </summary>
        public Size PlateLeftPadding { get; set; } = new Size(4, 4);

        /// <summary>
        /// Added to the right (Width) and to the bottom (Height) of a found plate.
        /// </summary>
        public Size PlateRightPadding { get; set; } = new Size(4, 4);

        public Color DrawColor { get; set; } = Color.Red;

        public int DrawThickness { get; set; } = 2;

        public bool ShowImage { get; set; } = true;

        /// <summary>
        /// The patterns a plate's text should follow, kept for the character reading.
        /// </summary>
        public List<Regex> SchemeRegexes { get; } = new List<Regex>();

        public void AddSchemeRegex(Regex regex)
        {
            SchemeRegexes.Add(regex);
        }

        public Bitmap Process(Bitmap frame, out List<object> found)
        {
            int width = frame.Width, height = frame.Height;
            var edges = ImageMath.Canny(ImageMath.Gray(ImageMath.Pixels(frame)), width, height, CannyThreshold, CannyThresholdLinking, ApertureSize);

            found = new List<object>();
            var canvas = ImageMath.Canvas(frame, ShowImage);
            using (var g = Graphics.FromImage(canvas))
            using (var pen = new Pen(DrawColor, DrawThickness))
            {
                var seen = new bool[edges.Length];
                var stack = new Stack<int>();
                for (int start = 0; start < edges.Length; start++)
                {
                    if (!edges[start] || seen[start])
                        continue;

                    int left = width, top = height, right = -1, bottom = -1;
                    seen[start] = true;
                    stack.Push(start);
                    while (stack.Count > 0)
                    {
                        int i = stack.Pop();
                        int x = i % width, y = i / width;
                        left = Math.Min(left, x); right = Math.Max(right, x);
                        top = Math.Min(top, y); bottom = Math.Max(bottom, y);
                        for (int v = Math.Max(0, y - 1); v <= Math.Min(height - 1, y + 1); v++)
                            for (int u = Math.Max(0, x - 1); u <= Math.Min(width - 1, x + 1); u++)
                            {
                                int n = v * width + u;
                                if (edges[n] && !seen[n])
                                {
                                    seen[n] = true;
                                    stack.Push(n);
                                }
                            }
                    }

                    int w = right - left + 1, h = bottom - top + 1;
                    double ratio = (double)w / h;
                    if (w * h < MinArea || w * h > MaxArea || ratio < MinWidthHeightRatio || ratio > MaxWidthHeightRatio)
                        continue;

                    var plate = Rectangle.FromLTRB(
                        Math.Max(0, left - PlateLeftPadding.Width), Math.Max(0, top - PlateLeftPadding.Height),
                        Math.Min(width, right + 1 + PlateRightPadding.Width), Math.Min(height, bottom + 1 + PlateRightPadding.Height));
                    found.Add(plate);
                    g.DrawRectangle(pen, plate);
                }
            }
            return canvas;
        }
    }
}
