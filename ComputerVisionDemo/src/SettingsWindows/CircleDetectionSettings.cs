/*
 * Dialog for tuning the parent form's circle detector: the two thresholds, draw colour, line
 * thickness and whether to show the image. Load fills the fields from the detector. The text
 * fields are written back only when Set is pressed, while the show-image checkbox applies on every
 * toggle. Cancel closes without reverting anything already set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComputerVisionDemo.SettingsWindows
{
    public partial class CircleDetectionSettings : Form
    {
        private MainForm _parent;

        public CircleDetectionSettings(MainForm mainForm)
        {
            InitializeComponent();
            _parent = mainForm;
        }

        private void btn_CancelSettings_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each value is parsed and applied on its own, so a bad entry in one field does not block
        /// the others.
        /// </summary>
        private void btn_CircleSet_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric field keeps the old value.
            if (double.TryParse(tb_CircleThresh1.Text, out double cannyThreshold))
                _parent.CircleDetector.CannyThreshold = cannyThreshold;
            if (double.TryParse(tb_CircleThresh2.Text, out double accumulatorThreshold))
                _parent.CircleDetector.CircleAccumulatorThreshold = accumulatorThreshold;

            // Each component is read as a byte, so one outside 0 to 255, e.g. red 300, keeps the
            // old colour as well.
            if (byte.TryParse(tb_CircleRed.Text, out byte red) &&
                byte.TryParse(tb_CircleGreen.Text, out byte green) &&
                byte.TryParse(tb_CircleBlue.Text, out byte blue))
                _parent.CircleDetector.DrawColor = Color.FromArgb(red, green, blue);

            // Any int is passed on, including zero or negative values.
            if (int.TryParse(tb_CircleThickness.Text, out int thickness))
                _parent.CircleDetector.DrawThickness = thickness;
        }

        private void CircleDetectionSettings_Load(object sender, EventArgs e)
        {
            InitCircleGui();
        }

        private void chk_CircleShowImage_CheckedChanged(object sender, EventArgs e)
        {
            _parent.CircleDetector.ShowImage = chk_CircleShowImage.Checked;
        }

        private void InvokeGui(Action action)
        {
            this.Invoke(action);
        }

        /// <summary>
        /// Values are formatted here and later parsed with the current culture, so a threshold of
        /// 0.5 shows as 0,5 under a decimal-comma culture and still parses back.
        /// </summary>
        private void InitCircleGui()
        {
            InvokeGui(() =>
            {
                tb_CircleThresh1.Text = _parent.CircleDetector.CannyThreshold.ToString();
                tb_CircleThresh2.Text = _parent.CircleDetector.CircleAccumulatorThreshold.ToString();
                tb_CircleRed.Text = _parent.CircleDetector.DrawColor.R.ToString();
                tb_CircleGreen.Text = _parent.CircleDetector.DrawColor.G.ToString();
                tb_CircleBlue.Text = _parent.CircleDetector.DrawColor.B.ToString();
                // Setting Checked here raises the change handler, which writes the same value
                // back.
                chk_CircleShowImage.Checked = _parent.CircleDetector.ShowImage;
                tb_CircleThickness.Text = _parent.CircleDetector.DrawThickness.ToString();
            });
        }
    }
}
