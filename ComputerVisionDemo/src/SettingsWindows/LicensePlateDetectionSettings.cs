/*
 * Gives the user a form for reading and changing the settings of the main form's licence plate
 * recogniser, which every handler reads or writes directly through _parent, with no local copy.
 * When the form loads, InitLicenseGui fills each box from the recogniser's current values. Set
 * later parses the boxes and writes back only the values that parse. The ShowImage check box and
 * the Add button act at once, outside Set. Nothing is staged, so whatever has been applied stays
 * applied when the form closes.
 */
using System;
using System.Windows.Forms;
using Ozeki.Vision;
using System.Drawing; 
using System.Text.RegularExpressions;

namespace ComputerVisionDemo.SettingsWindows
{
    public partial class LicensePlateDetectionSettings : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because the Load handler and every button handler
        /// dereference it.
        /// </summary>
        private MainForm _parent;

        /// <summary>
        /// InitializeComponent builds the controls and wires the handlers. The recogniser is first
        /// read only when Load fires, after this constructor has stored the parent.
        /// </summary>
        public LicensePlateDetectionSettings(MainForm mainForm)
        {
            this.InitializeComponent();
            _parent = mainForm;
        }

        /// <summary>
        /// Applies every box to the recogniser at once. A box whose text does not parse as an
        /// integer keeps the current value.
        /// </summary>
        private void btn_LicenseSet_Click(object sender, EventArgs e)
        {
            byte red;
            byte green;
            byte blue;
            // Each channel is read as a byte, so one outside 0–255 keeps the current colour.
            if (byte.TryParse(lic_redBox.Text, out red) &&
                byte.TryParse(lic_greenBox.Text, out green) &&
                byte.TryParse(lic_blueBox.Text, out blue))
                _parent.LicensePlateRecogniser.DrawColor = Color.FromArgb(red, green, blue);

            // Each remaining setting is applied on its own, so a bad value in one box does not
            // stop the other boxes from being applied in the same click.
            int thickness;
            if (int.TryParse(lic_thicknessBox.Text, out thickness))
                _parent.LicensePlateRecogniser.DrawThickness = thickness;

            int thresh1;
            if (int.TryParse(lic_thresh1Box.Text, out thresh1))
                _parent.LicensePlateRecogniser.CannyThreshold = thresh1;

            int thresh2;
            if (int.TryParse(lic_thresh2Box.Text, out thresh2))
                _parent.LicensePlateRecogniser.CannyThresholdLinking = thresh2;

            int aperture;
            if (int.TryParse(lic_apertureBox.Text, out aperture))
                _parent.LicensePlateRecogniser.ApertureSize = aperture;

            int minArea;
            if (int.TryParse(lic_minAreaBox.Text, out minArea))
                _parent.LicensePlateRecogniser.MinArea = minArea;

            int maxArea;
            if (int.TryParse(lic_maxAreaBox.Text, out maxArea))
                _parent.LicensePlateRecogniser.MaxArea = maxArea;

            int minRatio;
            // Ratios are parsed as integers, so text such as "2.5" fails and keeps the ratio.
            if (int.TryParse(lic_minRatioBox.Text, out minRatio))
                _parent.LicensePlateRecogniser.MinWidthHeightRatio = minRatio;

            int maxRatio;
            if (int.TryParse(lic_maxRatioBox.Text, out maxRatio))
                _parent.LicensePlateRecogniser.MaxWidthHeightRatio = maxRatio;

            // Width and height are applied together. If either box fails to parse, for example "5"
            // and "", the padding keeps both its old values.
            int leftWidth;
            int leftHeight;
            if (int.TryParse(lic_leftPadding1Box.Text, out leftWidth) &&
                int.TryParse(lic_leftPadding2Box.Text, out leftHeight))
                _parent.LicensePlateRecogniser.PlateLeftPadding = new Size(leftWidth, leftHeight);

            int rightWidth;
            int rightHeight;
            if (int.TryParse(lic_rightPadding1Box.Text, out rightWidth) &&
                int.TryParse(lic_rightPadding2Box.Text, out rightHeight))
                _parent.LicensePlateRecogniser.PlateRightPadding = new Size(rightWidth, rightHeight);
        }

        private void btn_CancelSettings_Click(object sender, EventArgs e)
        {
            // Closing does not roll back settings already written by Set, by the check box or by
            // Add.
            Close();
        }

        private void btn_addRegex_Click(object sender, EventArgs e)
        {
            // An invalid pattern, on which the Regex constructor throws, adds nothing. Each click
            // adds another pattern, with no duplicate check here.
            Regex regex;
            try
            {
                regex = new Regex(lic_regexBox.Text);
            }
            catch (ArgumentException)
            {
                return;
            }
            _parent.LicensePlateRecogniser.AddSchemeRegex(regex);
        }

        private void LicensePlateDetectionSettings_Load(object sender, EventArgs e)
        {
            InitLicenseGui();
        }

        private void lic_showImgChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // This writes at once, without waiting for Set. It also fires when InitLicenseGui
            // loads a Checked value that differs from the designer's default of checked; in that
            // case it only writes the same value back.
            _parent.LicensePlateRecogniser.ShowImage = lic_showImgChkBox.Checked;
        }

        private void InitLicenseGui()
        {
            // Called from Load so the boxes start with the recogniser's live values rather than
            // the designer's empty text. Any text typed before this runs is overwritten.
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

        private void InvokeGui(Action action)
        {
            // Control.Invoke runs the delegate on the thread that owns the form's handle and
            // blocks until it finishes, so the boxes are filled when InitLicenseGui returns.
            this.Invoke(action);
        }
    }
}
