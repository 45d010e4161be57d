/*
 * Exercises the demo's main form end to end. Each test draws a 320x240 picture to a temporary PNG
 * and opens a MainForm on it with one detector chosen in cb_Detector. It then changes boxes in
 * that detector's settings window and presses its Set button. Finally it waits for fresh frames
 * and checks the detector's properties and what appears in lb_Found or pb_Frame. Forms and picture
 * files made along the way are kept in lists and released when xUnit disposes the class after each
 * test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComputerVisionDemo;
using ComputerVisionDemo.SettingsWindows;
using Ozeki.Vision;
using Xunit;
using ZXing;

namespace Tests
{
    /// <summary>
    /// Drives the real MainForm and settings windows on pictures drawn here, under Xvfb.
    /// </summary>
    public class ComputerVisionDemoTests : IDisposable
    {
        /// <summary>
        /// Every temporary picture path made by Picture, each deleted in Dispose.
        /// </summary>
        private readonly List<string> _files = new List<string>();
        /// <summary>
        /// Every MainForm opened by Start, each disposed in Dispose.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public void Dispose()
        {
            foreach (var form in _forms)
                form.Dispose();
            foreach (var file in _files)
                File.Delete(file);
        }

        private string Picture(Action<Graphics> draw)
        {
            // A GUID in the name keeps pictures of different tests from sharing a file.
            var path = Path.Combine(Path.GetTempPath(), "picture-" + Guid.NewGuid().ToString("N") + ".png");
            using (var picture = new Bitmap(320, 240))
            {
                using (var g = Graphics.FromImage(picture))
                {
                    // A white background leaves the drawn shapes as the only edges in the picture.
                    g.Clear(Color.White);
                    draw(g);
                }
                picture.Save(path);
            }
            _files.Add(path);
            return path;
        }

        private MainForm Start(string picturePath, int detector)
        {
            var form = new MainForm(picturePath);
            _forms.Add(form);
            form.Show();
            // The index differs per test: 0 for edges, 1 for circles, 2 for corners, 3 for
            // barcodes and 4 for licence plates, matching the settings window each test then
            // opens.
            Find<ComboBox>(form, "cb_Detector").SelectedIndex = detector;
            return form;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants, and Single fails the test if the name is missing or
            // repeated.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static T OpenSettings<T>(MainForm form) where T : Form
        {
            // The settings window is expected to open as a form owned by MainForm, so it is picked
            // from OwnedForms by its type.
            Find<Button>(form, "btn_Settings").PerformClick();
            return form.OwnedForms.OfType<T>().Single();
        }

        /// <summary>
        /// Waits for the frame after the one on show, so that it was made with the settings of now.
        /// </summary>
        private static List<object> NextFrame(MainForm form)
        {
            var pictureBox = Find<PictureBox>(form, "pb_Frame");
            // Waits for two image changes, because the first new image may come from a frame begun
            // before the latest settings were set, while the second starts after it.
            for (int frame = 0; frame < 2; frame++)
            {
                var shown = pictureBox.Image;
                var watch = Stopwatch.StartNew();
                // A null image also counts as "not yet", since nothing is shown before the first
                // frame.
                while (pictureBox.Image == shown || pictureBox.Image == null)
                {
                    Assert.True(watch.ElapsedMilliseconds < 20000, "no new frame");
                    // The test runs on the thread that owns the form, so pumping messages here
                    // lets the form update pb_Frame while the loop waits.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            // lb_Found holds what was found in the frame just shown, and callers cast the items to
            // the detector's result type.
            return Find<ListBox>(form, "lb_Found").Items.Cast<object>().ToList();
        }

        private static void Near(double expected, double actual, double tolerance)
        {
            Assert.InRange(actual, expected - tolerance, expected + tolerance);
        }

        [Fact]
        public void Start_ShowsAProcessedFrameOfThePictureOrSaysThereIsNone()
        {
            // The filled rectangle spans x 100..220 and y 60..160, and only the size of the shown
            // image is checked here.
            var form = Start(Picture(g => g.FillRectangle(Brushes.Black, 100, 60, 120, 100)), 0);
            NextFrame(form);
            Assert.Equal(new Size(320, 240), Find<PictureBox>(form, "pb_Frame").Image.Size);

            // With an empty path, after about half a second of message pumping, the form is
            // expected to show no image and a status containing "No picture".
            var empty = Start("", 0);
            for (int i = 0; i < 50; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Null(Find<PictureBox>(empty, "pb_Frame").Image);
            Assert.Contains("No picture", Find<Label>(empty, "lbl_Status").Text);
        }

        [Fact]
        public void Edges_SetValuesReachTheDetectorAndTheFrameShowsTheRectangleBorder()
        {
            var form = Start(Picture(g => g.FillRectangle(Brushes.Black, 100, 60, 120, 100)), 0);
            var settings = OpenSettings<EdgeDetectionSettings>(form);
            Find<TextBox>(settings, "tb_EdgeThresh1").Text = "200";
            Find<TextBox>(settings, "tb_EdgeThresh2").Text = "100";
            Find<CheckBox>(settings, "chk_EdgeColorized").Checked = false;
            Find<Button>(settings, "btn_edgeSet").PerformClick();

            Assert.Equal(200, form.EdgeDetector.CannyThreshold);
            Assert.Equal(100, form.EdgeDetector.CannyThresholdLinking);
            Assert.False(form.EdgeDetector.Colorized);

            NextFrame(form);
            var frame = (Bitmap)Find<PictureBox>(form, "pb_Frame").Image;
            var white = Color.White.ToArgb();
            // Each rectangle border (x=100, x=220, y=60) is looked for in a 4-pixel window
            // starting two pixels before it, e.g. x in 98..101, since the edge pixel may fall on
            // either side of the boundary. Both the inside point (160,110) and the outside point
            // (50,110) must not be white.
            Assert.Contains(Enumerable.Range(98, 4), x => frame.GetPixel(x, 110).ToArgb() == white);
            Assert.Contains(Enumerable.Range(218, 4), x => frame.GetPixel(x, 110).ToArgb() == white);
            Assert.Contains(Enumerable.Range(58, 4), y => frame.GetPixel(160, y).ToArgb() == white);
            Assert.NotEqual(white, frame.GetPixel(160, 110).ToArgb());
            Assert.NotEqual(white, frame.GetPixel(50, 110).ToArgb());
        }

        [Fact]
        public void Circles_ADrawnCircleIsListedAndABadBoxKeepsItsValue()
        {
            // An ellipse with bounding box (110,70,100,100) has centre (160,120) and radius 50,
            // and the single listed CircleF must match these within 3 pixels.
            var form = Start(Picture(g => g.DrawEllipse(new Pen(Color.Blue, 3), 110, 70, 100, 100)), 1);
            var settings = OpenSettings<CircleDetectionSettings>(form);
            Find<TextBox>(settings, "tb_CircleThresh1").Text = "150";
            Find<TextBox>(settings, "tb_CircleThresh2").Text = "120";
            Find<Button>(settings, "btn_CircleSet").PerformClick();

            var circle = NextFrame(form).Cast<CircleF>().Single();
            Near(160, circle.Center.X, 3);
            Near(120, circle.Center.Y, 3);
            Near(50, circle.Radius, 3);

            // An empty threshold box must leave CircleAccumulatorThreshold at the 120 set before.
            // A red of 300 is outside the byte range, and DrawColor is still expected to equal
            // Color.Red. The thickness of 5 is expected to be taken.
            Find<TextBox>(settings, "tb_CircleThresh2").Text = "";
            Find<TextBox>(settings, "tb_CircleRed").Text = "300";
            Find<TextBox>(settings, "tb_CircleThickness").Text = "5";
            Find<Button>(settings, "btn_CircleSet").PerformClick();
            Assert.Equal(120, form.CircleDetector.CircleAccumulatorThreshold);
            Assert.Equal(Color.Red.ToArgb(), form.CircleDetector.DrawColor.ToArgb());
            Assert.Equal(5, form.CircleDetector.DrawThickness);
        }

        [Fact]
        public void ShowImageOff_DrawsWhatWasFoundOnABlankFrame()
        {
            var form = Start(Picture(g => g.DrawEllipse(new Pen(Color.Blue, 3), 110, 70, 100, 100)), 1);
            var settings = OpenSettings<CircleDetectionSettings>(form);
            Find<CheckBox>(settings, "chk_CircleShowImage").Checked = false;
            // Pure green on a frame without the picture: the background is expected black, and the
            // circle's rightmost point is expected exactly green.
            Find<TextBox>(settings, "tb_CircleRed").Text = "0";
            Find<TextBox>(settings, "tb_CircleGreen").Text = "255";
            Find<TextBox>(settings, "tb_CircleBlue").Text = "0";
            Find<Button>(settings, "btn_CircleSet").PerformClick();

            var circle = NextFrame(form).Cast<CircleF>().Single();
            var frame = (Bitmap)Find<PictureBox>(form, "pb_Frame").Image;
            Assert.Equal(Color.Black.ToArgb(), frame.GetPixel(10, 10).ToArgb());
            var onTheCircle = frame.GetPixel((int)Math.Round(circle.Center.X + circle.Radius), (int)Math.Round(circle.Center.Y));
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), onTheCircle.ToArgb());
        }

        [Fact]
        public void Corners_TheFourCornersOfARectangleAreListed()
        {
            // The rectangle covers pixels 80..239 by 60..179, so its corners lie between pixels,
            // at 79.5 and 239.5 across and 59.5 and 179.5 down, each matched within 1.5.
            var form = Start(Picture(g => g.FillRectangle(Brushes.Black, 80, 60, 160, 120)), 2);
            var settings = OpenSettings<CornerDetectionSettings>(form);
            Find<TextBox>(settings, "tb_CornerWinX").Text = "4";
            Find<TextBox>(settings, "tb_CornerWinY").Text = "6";
            Find<TextBox>(settings, "tb_CornerBlockSize").Text = "5";
            Find<CheckBox>(settings, "chk_CornerShowImage").Checked = false;
            Find<Button>(settings, "btn_CornerSet").PerformClick();
            Assert.Equal(new Size(4, 6), form.CornerDetector.SearchWindowSize);
            Assert.Equal(5, form.CornerDetector.BlockSize);
            Assert.False(form.CornerDetector.ShowImage);

            var corners = NextFrame(form).Cast<PointF>().ToList();
            Assert.Equal(4, corners.Count);
            foreach (var expected in new[] { new PointF(79.5f, 59.5f), new PointF(239.5f, 59.5f), new PointF(79.5f, 179.5f), new PointF(239.5f, 179.5f) })
                Assert.Contains(corners, c => Math.Abs(c.X - expected.X) < 1.5 && Math.Abs(c.Y - expected.Y) < 1.5);
        }

        [Fact]
        public void Corners_AreKeptMinDistanceApartAndAtMostMaxDetectedObjects()
        {
            // This bar is 160 by 20 pixels, so its two left corners are 20 apart, as are its two
            // right corners. A minimum distance of 30 keeps one of each pair, giving 2. At 10 all
            // four could stay, and a maximum of 3 caps the list at 3.
            var form = Start(Picture(g => g.FillRectangle(Brushes.Black, 80, 60, 160, 20)), 2);
            var settings = OpenSettings<CornerDetectionSettings>(form);
            Find<TextBox>(settings, "tb_CornerMinDistance").Text = "30";
            Find<Button>(settings, "btn_CornerSet").PerformClick();
            Assert.Equal(2, NextFrame(form).Count);

            Find<TextBox>(settings, "tb_CornerMinDistance").Text = "10";
            Find<TextBox>(settings, "tb_CornerMaxObjects").Text = "3";
            Find<Button>(settings, "btn_CornerSet").PerformClick();
            Assert.Equal(3, NextFrame(form).Count);
        }

        [Fact]
        public void Barcodes_AQrCodeIsReadAndATickedBoxChangesTheDetectorAtOnce()
        {
            // A 150-pixel code drawn at (80,40) ends at (230,190), so it lies inside the 320x240
            // picture.
            var writer = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = { Width = 150, Height = 150 } };
            var form = Start(Picture(g => g.DrawImage(writer.Write("hello vision"), 80, 40)), 3);

            Assert.Contains(NextFrame(form), found => found.ToString().Contains("hello vision"));

            var settings = OpenSettings<BarcodeDetectionSettings>(form);
            // Ticking the box is expected to reach BarcodeDetector at once, without a Set button,
            // while Rotation stays false.
            Find<CheckBox>(settings, "chk_Invert").Checked = true;
            Assert.True(form.BarcodeDetector.Invert);
            Assert.False(form.BarcodeDetector.Rotation);
        }

        [Fact]
        public void LicensePlates_APlateShapedRectangleIsListedWithinTheBoundsAndAddKeepsAValidPattern()
        {
            var form = Start(Picture(g =>
            {
                // Only this shape fits the bounds set below: 160x40 has area 6400 (within
                // 5000..10000) and ratio 4 (within 3..5). The 40x40 square has ratio 1, and the
                // 60x20 bar has area 1200.
                g.FillRectangle(Brushes.DarkBlue, 60, 100, 160, 40);
                g.FillRectangle(Brushes.DarkBlue, 250, 30, 40, 40);
                g.FillRectangle(Brushes.DarkBlue, 40, 20, 60, 20);
            }), 4);
            var settings = OpenSettings<LicensePlateDetectionSettings>(form);
            Find<TextBox>(settings, "lic_minAreaBox").Text = "5000";
            Find<TextBox>(settings, "lic_maxAreaBox").Text = "10000";
            Find<TextBox>(settings, "lic_minRatioBox").Text = "3";
            Find<TextBox>(settings, "lic_maxRatioBox").Text = "5";
            // Left padding (5,2) moves the left side out by 5 and the top up by 2. Zero right
            // padding keeps the right and bottom sides at the edges, so the expected plate is
            // about (55,98) to (220,140).
            Find<TextBox>(settings, "lic_leftPadding1Box").Text = "5";
            Find<TextBox>(settings, "lic_leftPadding2Box").Text = "2";
            Find<TextBox>(settings, "lic_rightPadding1Box").Text = "0";
            Find<TextBox>(settings, "lic_rightPadding2Box").Text = "0";
            Find<Button>(settings, "btn_LicenseSet").PerformClick();

            var plate = NextFrame(form).Cast<Rectangle>().Single();
            Near(60 - 5, plate.Left, 2);
            Near(100 - 2, plate.Top, 2);
            Near(220, plate.Right, 2);
            Near(140, plate.Bottom, 2);

            // "[A-Z" is not a valid pattern and is expected to be refused, so only the later valid
            // pattern ends up in SchemeRegexes.
            Find<TextBox>(settings, "lic_regexBox").Text = "[A-Z";
            Find<Button>(settings, "btn_addRegex").PerformClick();
            Find<TextBox>(settings, "lic_regexBox").Text = "^[A-Z]{3}-[0-9]{3}$";
            Find<Button>(settings, "btn_addRegex").PerformClick();
            Assert.Equal("^[A-Z]{3}-[0-9]{3}$", form.LicensePlateRecogniser.SchemeRegexes.Single().ToString());
        }
    }
}
