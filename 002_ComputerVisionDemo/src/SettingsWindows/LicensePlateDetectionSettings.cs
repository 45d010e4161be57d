using System;
using System.Windows.Forms;
using Ozeki.Vision;
using System.Drawing; 
using System.Text.RegularExpressions;

namespace ComputerVisionDemo.SettingsWindows
{
    public partial class LicensePlateDetectionSettings : Form
    {
        private MainForm _parent;

        public LicensePlateDetectionSettings(MainForm mainForm)
        {
            this.InitializeComponent();
            _parent = mainForm;
        }

        /// <summary>
        /// Applies every box to the recogniser at once. A box whose text does not parse as an
        /// integer writes 0, not the current value.
        /// </summary>
        private void btn_LicenseSet_Click(object sender, EventArgs e)
        {
            int red;
            int.TryParse(lic_redBox.Text, out red);
            int green;
            int.TryParse(lic_greenBox.Text, out green);
            int blue;
            int.TryParse(lic_blueBox.Text, out blue);
            // Color.FromArgb throws ArgumentException if any channel is outside 0–255. When that
            // happens, none of the later settings are applied.
            _parent.LicensePlateRecogniser.DrawColor = Color.FromArgb(red, green, blue);

            int thickness;
            int.TryParse(lic_thicknessBox.Text, out thickness);
            _parent.LicensePlateRecogniser.DrawThickness = thickness;

            int thresh1;
            int.TryParse(lic_thresh1Box.Text, out thresh1);
            _parent.LicensePlateRecogniser.CannyThreshold = thresh1;

            int thresh2;
            int.TryParse(lic_thresh2Box.Text, out thresh2);
            _parent.LicensePlateRecogniser.CannyThresholdLinking = thresh2;

            int aperture;
            int.TryParse(lic_apertureBox.Text, out aperture);
            _parent.LicensePlateRecogniser.ApertureSize = aperture;

            int minArea;
            int.TryParse(lic_minAreaBox.Text, out minArea);
            _parent.LicensePlateRecogniser.MinArea = minArea;

            int maxArea;
            int.TryParse(lic_maxAreaBox.Text, out maxArea);
            _parent.LicensePlateRecogniser.MaxArea = maxArea;

            int minRatio;
            int.TryParse(lic_minRatioBox.Text, out minRatio);
            // Ratios are parsed as integers, so text such as "2.5" fails and becomes 0.
            _parent.LicensePlateRecogniser.MinWidthHeightRatio = minRatio;

            int maxRatio;
            int.TryParse(lic_maxRatioBox.Text, out maxRatio);
            _parent.LicensePlateRecogniser.MaxWidthHeightRatio = maxRatio;

            int leftpadding1;
            int.TryParse(lic_leftPadding1Box.Text, out leftpadding1);
            int leftpadding2;
            int.TryParse(lic_leftPadding2Box.Text, out leftpadding2);
            // The first box is the width and the second is the height, matching InitLicenseGui.
            _parent.LicensePlateRecogniser.PlateLeftPadding = new Size(leftpadding1, leftpadding2);

            int width;
            int.TryParse(lic_rightPadding1Box.Text, out width);
            int height;
            int.TryParse(lic_rightPadding2Box.Text, out height);
            _parent.LicensePlateRecogniser.PlateRightPadding = new Size(width, height);
        }

        /// <summary>
        /// Closes without applying box edits. Values already applied by Set or the check box stay.
        /// </summary>
        private void btn_CancelSettings_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_addRegex_Click(object sender, EventArgs e)
        {
            // The Regex constructor throws ArgumentException on an invalid pattern. Each click
            // adds another pattern, with no duplicate check here.
            var regex = new Regex(lic_regexBox.Text);
            _parent.LicensePlateRecogniser.AddSchemeRegex(regex);
        }

        private void LicensePlateDetectionSettings_Load(object sender, EventArgs e)
        {
            InitLicenseGui();
        }

        /// <summary>
        /// Takes effect immediately, without Set. Setting Checked in InitLicenseGui also raises
        /// this handler.
        /// </summary>
        private void lic_showImgChkBox_CheckedChanged(object sender, EventArgs e)
        {
            _parent.LicensePlateRecogniser.ShowImage = lic_showImgChkBox.Checked;
        }

        /// <summary>
        /// Fills the boxes from the recogniser's current values when the form loads.
        /// </summary>
        private void InitLicenseGui()
        {
            InvokeGui(() =>
            {
                lic_redBox.Text = _parent.LicensePlateRecogniser.DrawColor.R.ToString();
                lic_greenBox.Text = _parent.LicensePlateRecogniser.DrawColor.G.ToString();
                lic_blueBox.Text = _parent.LicensePlateRecogniser.DrawColor.B.ToString();
                lic_showImgChkBox.Checked = _parent.LicensePlateRecogniser.ShowImage;
                lic_thicknessBox.Text = _parent.LicensePlateRecogniser.DrawThickness.ToString();
                lic_thresh1Box.Text = _parent.LicensePlateRecogniser.CannyThreshold.ToString();
                lic_thresh2Box.Text = _parent.LicensePlateRecogniser.CannyThresholdLinking.ToString();
                lic_apertureBox.Text = _parent.LicensePlateRecogniser.ApertureSize.ToString();
                lic_minAreaBox.Text = _parent.LicensePlateRecogniser.MinArea.ToString();
                lic_maxAreaBox.Text = _parent.LicensePlateRecogniser.MaxArea.ToString();
                lic_minRatioBox.Text = _parent.LicensePlateRecogniser.MinWidthHeightRatio.ToString();
                lic_maxRatioBox.Text = _parent.LicensePlateRecogniser.MaxWidthHeightRatio.ToString();
                lic_leftPadding1Box.Text = _parent.LicensePlateRecogniser.PlateLeftPadding.Width.ToString();
                lic_leftPadding2Box.Text = _parent.LicensePlateRecogniser.PlateLeftPadding.Height.ToString();
                lic_rightPadding1Box.Text = _parent.LicensePlateRecogniser.PlateRightPadding.Width.ToString();
                lic_rightPadding2Box.Text = _parent.LicensePlateRecogniser.PlateRightPadding.Height.ToString();
            });
        }

        /// <summary>
        /// Load runs on the UI thread, so Invoke runs the action synchronously there.
        /// </summary>
        private void InvokeGui(Action action)
        {
            this.Invoke(action);
        }
    }
}
