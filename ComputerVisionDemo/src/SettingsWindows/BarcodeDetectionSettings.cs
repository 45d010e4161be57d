/*
 * Shows the parent form's barcode detector flags as four checkboxes. Load copies the detector's
 * current values into the boxes, and each later toggle writes straight back to the detector, so
 * changes apply at once and Cancel only closes the window.
 */
using System;
using System.Windows.Forms;

namespace ComputerVisionDemo.SettingsWindows
{
    public partial class BarcodeDetectionSettings : Form
    {
        private MainForm _parent;

        public BarcodeDetectionSettings(MainForm mainForm)
        {
            InitializeComponent();
            _parent = mainForm;
        }

        private void btn_cancelSettings_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BarcodeDetectionSettings_Load(object sender, EventArgs e)
        {
            InitBarcodeGui();
        }

        private void InitBarcodeGui()
        {           
            InvokeGui(() =>
            {
                // Setting Checked raises CheckedChanged when the value differs, and that handler
                // only writes the same value back to the detector.
                chk_Rotate.Checked = _parent.BarcodeDetector.Rotation;
                chk_Invert.Checked = _parent.BarcodeDetector.Invert;
                chk_DeeperAnalysis.Checked = _parent.BarcodeDetector.DeeperAnalysis;
                chk_Monochrome.Checked = _parent.BarcodeDetector.Monochrome;
            });
        }

        private void chk_checkbox_CheckChanged(object sender, EventArgs e)
        {
            var obj = (CheckBox)sender;

            if (obj == null)
            {
                return;
            }

            // Matches on the caption text, so a caption change in the designer must be mirrored in
            // these case labels or that flag stops updating.
            switch (obj.Text)
            {
                case "Rotate":
                    _parent.BarcodeDetector.Rotation = obj.Checked;
                    break;
                case "Invert":
                    _parent.BarcodeDetector.Invert = obj.Checked;
                    break;
                case "Deeper Analysis":
                    _parent.BarcodeDetector.DeeperAnalysis = obj.Checked;
                    break;
                case "Monochrome":
                    _parent.BarcodeDetector.Monochrome = obj.Checked;
                    break;
            }
        }

        private void InvokeGui(Action action)
        {
            this.Invoke(action);
        }
    }
}
