using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComputerVisionDemo.SettingsWindows;
using Ozeki.Vision;

namespace ComputerVisionDemo
{
    /// <summary>
    /// Main window: runs the chosen detector on the picture and opens its settings window.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// The picture stands for the camera: every timer tick runs it through the chosen detector
        /// as a new frame, so a changed setting shows on the next one.
        /// </summary>
        private Bitmap _picture;

        public EdgeDetector EdgeDetector { get; } = new EdgeDetector();

        public CircleDetector CircleDetector { get; } = new CircleDetector();

        public CornerDetector CornerDetector { get; } = new CornerDetector();

        public BarcodeDetector BarcodeDetector { get; } = new BarcodeDetector();

        public LicensePlateRecogniser LicensePlateRecogniser { get; } = new LicensePlateRecogniser();

        /// <summary>
        /// Creates the main window on the picture at the given path
        /// </summary>
        /// <param name="picturePath">An empty or unreadable path opens the window with no picture</param>
        public MainForm(string picturePath)
        {
            InitializeComponent();
            cb_Detector.SelectedIndex = 0;

            try
            {
                _picture = new Bitmap(picturePath);
                lbl_Status.Text = "Picture: " + picturePath;
            }
            catch (Exception)
            {
                lbl_Status.Text = "No picture: start the program with the path of a picture.";
            }
        }

        /// <summary>
        /// The detectors in the order of the choices in cb_Detector
        /// </summary>
        private ICVDetector SelectedDetector
        {
            get
            {
                switch (cb_Detector.SelectedIndex)
                {
                    case 1: return CircleDetector;
                    case 2: return CornerDetector;
                    case 3: return BarcodeDetector;
                    case 4: return LicensePlateRecogniser;
                    default: return EdgeDetector;
                }
            }
        }

        /// <summary>
        /// Opens the settings window of the chosen detector. It stays open beside this window, so
        /// the frames keep coming while it is used.
        /// </summary>
        private void btn_Settings_Click(object sender, EventArgs e)
        {
            Form settings;
            switch (cb_Detector.SelectedIndex)
            {
                case 1: settings = new CircleDetectionSettings(this); break;
                case 2: settings = new CornerDetectionSettings(this); break;
                case 3: settings = new BarcodeDetectionSettings(this); break;
                case 4: settings = new LicensePlateDetectionSettings(this); break;
                default: settings = new EdgeDetectionSettings(this); break;
            }
            settings.Show(this);
        }

        /// <summary>
        /// Runs the next frame through the chosen detector, shows the returned frame and lists what
        /// was found in it. The timer waits while the frame is processed, so a full interval for
        /// input follows every frame however long the detector takes.
        /// </summary>
        private void timer_Frame_Tick(object sender, EventArgs e)
        {
            if (_picture == null)
                return;

            timer_Frame.Stop();
            var frame = SelectedDetector.Process(_picture, out List<object> found);
            var previous = pb_Frame.Image;
            pb_Frame.Image = frame;
            previous?.Dispose();

            lb_Found.BeginUpdate();
            lb_Found.Items.Clear();
            lb_Found.Items.AddRange(found.ToArray());
            lb_Found.EndUpdate();
            timer_Frame.Start();
        }
    }
}
