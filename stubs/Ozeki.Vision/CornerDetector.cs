// Stands in for the missing Ozeki.Vision library: written from its callers in ComputerVisionDemo.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ozeki.Vision
{
    /// <summary>
    /// Good features to track: the pixels whose gradient matrix over BlockSize has the largest
    /// smaller eigenvalue, each then refined to sub-pixel precision.
    /// </summary>
    public class CornerDetector : ICVDetector, ICVProcesser
    {
        /// <summary>
        /// At most this many corners; 0 or less sets no limit.
        /// </summary>
        public int MaxDetectedObjects { get; set; } = 100;

        /// <summary>
        /// A corner's eigenvalue must reach this share of the strongest one.
        /// </summary>
        public double QualityLevel { get; set; } = 0.01;

        public double MinDistance { get; set; } = 10;

        public int BlockSize { get; set; } = 3;

        /// <summary>
        /// Half the width and half the height of the window the refinement looks at.
        /// </summary>
        public Size SearchWindowSize { get; set; } = new Size(5, 5);

        /// <summary>
        /// Half the size of the middle of the search window that the refinement leaves out; -1
        /// leaves out nothing.
        /// </summary>
        public Size ZeroZoneSize { get; set; } = new Size(-1, -1);

        public int MaxIteration { get; set; } = 30;

        public double Epsilon { get; set; } = 0.01;

        public Color DrawColor { get; set; } = Color.Red;

        public int DrawThickness { get; set; } = 2;

        public bool ShowImage { get; set; } = true;

        public Bitmap Process(Bitmap frame, out List<object> found)
        {
            int width = frame.Width, height = frame.Height;
            ImageMath.Sobel(ImageMath.Gray(ImageMath.Pixels(frame)), width, height, 3, out var gx, out var gy);

            int half = Math.Max(1, BlockSize) / 2;
            var strength = new double[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    double a = 0, b = 0, c = 0;
                    for (int v = Math.Max(0, y - half); v <= Math.Min(height - 1, y + half); v++)
                        for (int u = Math.Max(0, x - half); u <= Math.Min(width - 1, x + half); u++)
                        {
                            int j = v * width + u;
                            a += gx[j] * gx[j];
                            b += gx[j] * gy[j];
                            c += gy[j] * gy[j];
                        }
                    strength[y * width + x] = (a + c) / 2 - Math.Sqrt((a - c) * (a - c) / 4 + b * b);
                }

            double threshold = Math.Max(QualityLevel * strength.Max(), double.Epsilon);
            var corners = new List<Point>();
            foreach (int i in Enumerable.Range(0, strength.Length).Where(i => strength[i] >= threshold && IsLocalMaximum(strength, width, height, i)).OrderByDescending(i => strength[i]))
            {
                var p = new Point(i % width, i / width);
                if (MaxDetectedObjects > 0 && corners.Count >= MaxDetectedObjects)
                    break;
                if (corners.All(o => (o.X - p.X) * (o.X - p.X) + (o.Y - p.Y) * (o.Y - p.Y) >= MinDistance * MinDistance))
                    corners.Add(p);
            }

            found = new List<object>();
            var canvas = ImageMath.Canvas(frame, ShowImage);
            using (var g = Graphics.FromImage(canvas))
            using (var pen = new Pen(DrawColor, DrawThickness))
            {
                foreach (var corner in corners)
                {
                    var refined = Refine(corner, gx, gy, width, height);
                    found.Add(refined);
                    g.DrawEllipse(pen, refined.X - 4, refined.Y - 4, 8, 8);
                }
            }
            return canvas;
        }

        private static bool IsLocalMaximum(double[] strength, int width, int height, int i)
        {
            int x = i % width, y = i / width;
            for (int v = Math.Max(0, y - 1); v <= Math.Min(height - 1, y + 1); v++)
                for (int u = Math.Max(0, x - 1); u <= Math.Min(width - 1, x + 1); u++)
                    if (strength[v * width + u] > strength[i])
                        return false;
            return true;
        }

        /// <summary>
        /// Moves the corner to the point q that every gradient g at p in the window is most nearly
        /// orthogonal to (g·(q - p) = 0 in the least squares), until MaxIteration steps or a move
        /// under Epsilon.
        /// </summary>
        private PointF Refine(Point corner, double[] gx, double[] gy, int width, int height)
        {
            var q = new PointF(corner.X, corner.Y);
            for (int iteration = 0; iteration < MaxIteration; iteration++)
            {
                double a = 0, b = 0, c = 0, bx = 0, by = 0;
                int cx = (int)Math.Round(q.X), cy = (int)Math.Round(q.Y);
                for (int dy = -SearchWindowSize.Height; dy <= SearchWindowSize.Height; dy++)
                    for (int dx = -SearchWindowSize.Width; dx <= SearchWindowSize.Width; dx++)
                    {
                        int x = cx + dx, y = cy + dy;
                        if (Math.Abs(dx) <= ZeroZoneSize.Width && Math.Abs(dy) <= ZeroZoneSize.Height || x < 0 || y < 0 || x >= width || y >= height)
                            continue;
                        int j = y * width + x;
                        double xx = gx[j] * gx[j], xy = gx[j] * gy[j], yy = gy[j] * gy[j];
                        a += xx; b += xy; c += yy;
                        bx += xx * x + xy * y;
                        by += xy * x + yy * y;
                    }

                double determinant = a * c - b * b;
                if (Math.Abs(determinant) < 1e-9)
                    break;
                var next = new PointF((float)((c * bx - b * by) / determinant), (float)((a * by - b * bx) / determinant));
                double move = Math.Sqrt((next.X - q.X) * (next.X - q.X) + (next.Y - q.Y) * (next.Y - q.Y));
                q = next;
                if (move < Epsilon)
                    break;
            }
            return q;
        }
    }
}
