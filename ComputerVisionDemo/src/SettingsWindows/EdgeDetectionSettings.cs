/*
 * A dialog that edits the main form's edge detector: its two Canny thresholds and the Colorized
 * flag. On Load it copies the detector's current values into the controls, Set writes back
 * whatever parses, and Cancel closes the dialog without undoing an earlier Set.
 */
using System;
using System.Windows.Forms;

namespace ComputerVisionDemo.SettingsWindows
{
    /// <summary>
    /// Edge detection form
    /// </summary>
    public class EdgeDetectionSettings : Form
    {
        /// <summary>
        /// The main form whose EdgeDetector is read on Load and written on Set. It is set once in
        /// the constructor.
        /// </summary>
        private MainForm _parent;

        /// <summary>
        /// Creates a new instance of edge detection form
        /// </summary>
        /// <param name="mainForm"></param>
        public EdgeDetectionSettings(MainForm mainForm)
        {
            InitializeComponent();
            _parent = mainForm;
        }

        /// <summary>
        /// Sets the values corresponding to the settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_edgeSet_Click(object sender, EventArgs e)
        {
            // An empty or non-numeric box keeps the previous threshold.
            if (double.TryParse(tb_EdgeThresh1.Text, out double thresh))
                _parent.EdgeDetector.CannyThreshold = thresh;
            // Each threshold is parsed on its own, so a valid Thresh2 with an empty Thresh1
            // updates only the linking threshold.
            if (double.TryParse(tb_EdgeThresh2.Text, out double linkingThresh))
                _parent.EdgeDetector.CannyThresholdLinking = linkingThresh;
            // The flag is applied on every click, whatever the text boxes parsed to.
            _parent.EdgeDetector.Colorized = chk_EdgeColorized.Checked;
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CancelSettings_Click(object sender, EventArgs e)
        {
            // Thresholds applied earlier by Set stay in effect after the dialog closes.
            Close();
        }

        /// <summary>
        /// Runs once the handle exists, so the Invoke inside InitEdgeGui can marshal to it.
        /// </summary>
        private void EdgeDetectionSettings_Load(object sender, EventArgs e)
        {
            InitEdgeGui();
        }

        /// <summary>
        /// Initialize the gui after the form is loaded with the defults or the current value of the settings
        /// </summary>
        private void InitEdgeGui()
        {
            // The delegate overwrites the designer defaults, including the initially checked
            // Colorized box.
            InvokeGui(() =>
            {
                tb_EdgeThresh1.Text = _parent.EdgeDetector.CannyThreshold.ToString();
                tb_EdgeThresh2.Text = _parent.EdgeDetector.CannyThresholdLinking.ToString();
                chk_EdgeColorized.Checked = _parent.EdgeDetector.Colorized;
            });
        }

        /// <summary>
        /// Set the values of the gui
        /// </summary>
        /// <param name="action"></param>
        private void InvokeGui(Action action)
        {
            // This runs synchronously on the form's own thread and throws if the handle has not
            // been created yet.
            Invoke(action);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two text boxes, the check box and the buttons, and wires the Set, Cancel and
        /// Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_CancelSettings = new System.Windows.Forms.Button();
            this.btn_edgeSet = new System.Windows.Forms.Button();
            this.chk_EdgeColorized = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_EdgeThresh1 = new System.Windows.Forms.TextBox();
            this.tb_EdgeThresh2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_CancelSettings
            // 
            this.btn_CancelSettings.Location = new System.Drawing.Point(109, 80);
            this.btn_CancelSettings.Name = "btn_CancelSettings";
            this.btn_CancelSettings.Size = new System.Drawing.Size(90, 23);
            this.btn_CancelSettings.TabIndex = 26;
            this.btn_CancelSettings.Text = "Cancel";
            this.btn_CancelSettings.UseVisualStyleBackColor = true;
            this.btn_CancelSettings.Click += new System.EventHandler(this.btn_CancelSettings_Click);
            // 
            // btn_edgeSet
            // 
            this.btn_edgeSet.Location = new System.Drawing.Point(13, 80);
            this.btn_edgeSet.Name = "btn_edgeSet";
            this.btn_edgeSet.Size = new System.Drawing.Size(90, 23);
            this.btn_edgeSet.TabIndex = 25;
            this.btn_edgeSet.Text = "Set";
            this.btn_edgeSet.UseVisualStyleBackColor = true;
            this.btn_edgeSet.Click += new System.EventHandler(this.btn_edgeSet_Click);
            // 
            // chk_EdgeColorized
            // 
            this.chk_EdgeColorized.AutoSize = true;
            this.chk_EdgeColorized.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_EdgeColorized.Checked = true;
            this.chk_EdgeColorized.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_EdgeColorized.Location = new System.Drawing.Point(15, 58);
            this.chk_EdgeColorized.Name = "chk_EdgeColorized";
            this.chk_EdgeColorized.Size = new System.Drawing.Size(69, 17);
            this.chk_EdgeColorized.TabIndex = 24;
            this.chk_EdgeColorized.Text = "Colorized";
            this.chk_EdgeColorized.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Thresh1:";
            // 
            // tb_EdgeThresh1
            // 
            this.tb_EdgeThresh1.Location = new System.Drawing.Point(67, 6);
            this.tb_EdgeThresh1.Name = "tb_EdgeThresh1";
            this.tb_EdgeThresh1.Size = new System.Drawing.Size(132, 20);
            this.tb_EdgeThresh1.TabIndex = 20;
            // 
            // tb_EdgeThresh2
            // 
            this.tb_EdgeThresh2.Location = new System.Drawing.Point(67, 32);
            this.tb_EdgeThresh2.Name = "tb_EdgeThresh2";
            this.tb_EdgeThresh2.Size = new System.Drawing.Size(132, 20);
            this.tb_EdgeThresh2.TabIndex = 21;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(49, 13);
            this.label15.TabIndex = 23;
            this.label15.Text = "Thresh2:";
            // 
            // EdgeDetectionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(211, 111);
            this.Controls.Add(this.btn_CancelSettings);
            this.Controls.Add(this.btn_edgeSet);
            this.Controls.Add(this.chk_EdgeColorized);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tb_EdgeThresh1);
            this.Controls.Add(this.tb_EdgeThresh2);
            this.Controls.Add(this.label15);
            this.Name = "EdgeDetectionSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EdgeDetectionSettings";
            this.Load += new System.EventHandler(this.EdgeDetectionSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btn_CancelSettings;
        private System.Windows.Forms.Button btn_edgeSet;
        private System.Windows.Forms.CheckBox chk_EdgeColorized;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_EdgeThresh1;
        private System.Windows.Forms.TextBox tb_EdgeThresh2;
        private System.Windows.Forms.Label label15;

    }
}
