// Stands in for the missing Ozeki.Vision library: written from its callers in ComputerVisionDemo.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Ozeki.Vision
{
    /// <summary>
    /// A circle found in a frame.
    /// </summary>
    public struct CircleF
    {
        public PointF Center;
        public float Radius;

        public override string ToString()
        {
            return $"Circle at ({Center.X:0.#}, {Center.Y:0.#}), radius {Radius:0.#}";
        }
    }

    /// <summary>
    /// Hough transform over Canny edges: each edge pixel votes along its gradient for the centres
    /// it could belong to, and every centre gets the radius that most edge pixels lie at.
    /// </summary>
    public class CircleDetector : ICVDetector, ICVProcesser
    {
        private const int MinRadius = 5;
        private const int MinCenterDistance = 10;

        public double CannyThreshold { get; set; } = 180;

        /// <summary>
        /// The votes a centre needs, counted over the 3x3 pixels around it.
        /// </summary>
        public double CircleAccumulatorThreshold { get; set; } = 100;

        public Color DrawColor { get; set; } = Color.Red;

        public int DrawThickness { get; set; } = 2;

        public bool ShowImage { get; set; } = true;

        public Bitmap Process(Bitmap frame, out List<object> found)
        {
            int width = frame.Width, height = frame.Height;
            var gray = ImageMath.Gray(ImageMath.Pixels(frame));
            var edges = ImageMath.Canny(gray, width, height, CannyThreshold, CannyThreshold / 2);
            // The wider aperture smooths more, so the gradients point closer to the centres.
            ImageMath.Sobel(gray, width, height, 7, out var gx, out var gy);
            int maxRadius = Math.Min(width, height) / 2;

            var votes = new int[width * height];
            var edgePoints = new List<int>();
            for (int i = 0; i < edges.Length; i++)
            {
                double length = Math.Sqrt(gx[i] * gx[i] + gy[i] * gy[i]);
                if (!edges[i] || length == 0)
                    continue;
                int x = i % width, y = i / width;
                edgePoints.Add(i);
                for (int sign = -1; sign <= 1; sign += 2)
                    for (int r = MinRadius; r <= maxRadius; r++)
                    {
                        int cx = (int)Math.Round(x + sign * r * gx[i] / length);
                        int cy = (int)Math.Round(y + sign * r * gy[i] / length);
                        if (cx >= 0 && cx < width && cy >= 0 && cy < height)
                            votes[cy * width + cx]++;
                    }
            }

            var sums = new int[votes.Length];
            for (int y = 1; y < height - 1; y++)
                for (int x = 1; x < width - 1; x++)
                    for (int dy = -1; dy <= 1; dy++)
                        for (int dx = -1; dx <= 1; dx++)
                            sums[y * width + x] += votes[(y + dy) * width + x + dx];

            // The best centres first; each one looked at hides the weaker ones around it. A centre
            // counts when the edge pixels at its radius cover at least half of the circle.
            found = new List<object>();
            var lookedAt = new List<Point>();
            foreach (int i in Enumerable.Range(0, sums.Length).Where(i => sums[i] >= Math.Max(1, CircleAccumulatorThreshold)).OrderByDescending(i => sums[i]))
            {
                var c = new Point(i % width, i / width);
                if (lookedAt.Any(o => (o.X - c.X) * (o.X - c.X) + (o.Y - c.Y) * (o.Y - c.Y) < MinCenterDistance * MinCenterDistance))
                    continue;
                lookedAt.Add(c);

                var atDistance = new int[maxRadius + 2];
                foreach (int p in edgePoints)
                {
                    // Only edge pixels whose gradient points along the radius belong to the circle.
                    int dx = p % width - c.X, dy = p / width - c.Y;
                    double distance = Math.Sqrt(dx * dx + dy * dy);
                    int d = (int)Math.Round(distance);
                    if (d <= maxRadius && Math.Abs(dx * gx[p] + dy * gy[p]) >= 0.9 * distance * Math.Sqrt(gx[p] * gx[p] + gy[p] * gy[p]))
                        atDistance[d]++;
                }
                int radius = Enumerable.Range(MinRadius, maxRadius - MinRadius + 1)
                    .OrderByDescending(r => (atDistance[r - 1] + atDistance[r] + atDistance[r + 1]) / (double)r).First();
                if (atDistance[radius - 1] + atDistance[radius] + atDistance[radius + 1] >= Math.PI * radius)
                    found.Add(new CircleF { Center = c, Radius = radius });
            }

            var canvas = ImageMath.Canvas(frame, ShowImage);
            using (var g = Graphics.FromImage(canvas))
            using (var pen = new Pen(DrawColor, DrawThickness))
            {
                foreach (CircleF circle in found)
                    g.DrawEllipse(pen, circle.Center.X - circle.Radius, circle.Center.Y - circle.Radius, 2 * circle.Radius, 2 * circle.Radius);
            }
            return canvas;
        }
    }
}
