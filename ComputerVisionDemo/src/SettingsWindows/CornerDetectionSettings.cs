/*
 * A settings dialog that shows the main form's corner detector settings and writes edited values
 * back to it. On Load, InitCornerGui copies the detector's current values into the text boxes and
 * the check box. Set parses each box and assigns only the values that parse, straight onto the
 * shared detector object, so the changes apply as soon as Set is clicked and the dialog can stay
 * open. Cancel just closes the dialog and does not undo an earlier Set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComputerVisionDemo.SettingsWindows
{
    /// <summary>
    /// Corner detection form
    /// </summary>
    public class CornerDetectionSettings : Form
    {
        /// <summary>
        /// The main form whose CornerDetector is both the source of the initial values and the
        /// target of Set. It is assigned once in the constructor and never null-checked, so a null
        /// MainForm first fails with a NullReferenceException when Load reads the detector.
        /// </summary>
        private MainForm _parent;

        /// <summary>
        /// Creates a new instance of corner detection form
        /// </summary>
        /// <param name="mainForm"></param>
        public CornerDetectionSettings(MainForm mainForm)
        {
            // The controls must exist before Load fires, because InitCornerGui writes their Text.
            // This call also wires the Load and Click handlers.
            InitializeComponent();
            _parent = mainForm;
        }

        /// <summary>
        /// Sets the values of the cornerdetector according to the user settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CornerSet_Click(object sender, EventArgs e)
        {
            // A box that is empty or not a number keeps the field's previous value. The colour
            // components are read as bytes, so one outside 0–255 keeps the previous colour too.
            if (byte.TryParse(tb_CornerRed.Text, out byte red) &&
                byte.TryParse(tb_CornerGreen.Text, out byte green) &&
                byte.TryParse(tb_CornerBlue.Text, out byte blue))
                _parent.CornerDetector.DrawColor = Color.FromArgb(red, green, blue);
            // Any int is passed on unchanged, including zero or a negative number, because no
            // range is checked here.
            if (int.TryParse(tb_CornerThickness.Text, out int thickness))
                _parent.CornerDetector.DrawThickness = thickness;
            // The check box is always applied, even when some text boxes above failed to parse.
            _parent.CornerDetector.ShowImage = chk_CornerShowImage.Checked;
            if (int.TryParse(tb_CornerMaxObjects.Text, out int maxObjects))
                _parent.CornerDetector.MaxDetectedObjects = maxObjects;
            // TryParse and the ToString calls in InitCornerGui both use the current culture. A
            // value shown as "0,01" under a comma-decimal locale therefore parses back to the same
            // number.
            if (double.TryParse(tb_CornerQualityLevel.Text, out double qualityLevel))
                _parent.CornerDetector.QualityLevel = qualityLevel;
            if (double.TryParse(tb_CornerMinDistance.Text, out double minDistance))
                _parent.CornerDetector.MinDistance = minDistance;
            if (int.TryParse(tb_CornerBlockSize.Text, out int blockSize))
                _parent.CornerDetector.BlockSize = blockSize;
            // Both boxes must parse before the size changes. With WinX "5" and WinY empty, the
            // previous width and height are both kept.
            if (int.TryParse(tb_CornerWinX.Text, out int winX) &&
                int.TryParse(tb_CornerWinY.Text, out int winY))
                _parent.CornerDetector.SearchWindowSize = new Size(winX, winY);
            // The same all-or-nothing rule applies: both the X and Y boxes must parse, or the
            // previous zero-zone size is kept.
            if (int.TryParse(tb_CornerZeroX.Text, out int zeroX) &&
                int.TryParse(tb_CornerZeroY.Text, out int zeroY))
                _parent.CornerDetector.ZeroZoneSize = new Size(zeroX, zeroY);
            if (int.TryParse(tb_CornerMaxIteration.Text, out int maxIteration))
                _parent.CornerDetector.MaxIteration = maxIteration;
            if (double.TryParse(tb_CornerEpsilon.Text, out double epsilon))
                _parent.CornerDetector.Epsilon = epsilon;
        }
        /// <summary>
        /// Closes the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CancelSettings_Click(object sender, EventArgs e)
        {
            // Closing reverts nothing. Values written by an earlier Set stay on the detector.
            Close();
        }

        /// <summary>
        /// Sets the user interface on form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CornerDetectionSettings_Load(object sender, EventArgs e)
        {
            // Load is raised after the window handle exists, which the Invoke inside InitCornerGui
            // needs.
            InitCornerGui();
        }

        /// <summary>
        /// Sets the GUI to match the current settings of the corner detector
        /// </summary>
        private void InitCornerGui()
        {
            // All the control writes run as one delegate on the thread that owns the form.
            InvokeGui(() =>
            {
                // The colour is split into its three byte components, matching the three byte
                // parses in the Set handler.
                tb_CornerRed.Text = _parent.CornerDetector.DrawColor.R.ToString();
                tb_CornerGreen.Text = _parent.CornerDetector.DrawColor.G.ToString();
                tb_CornerBlue.Text = _parent.CornerDetector.DrawColor.B.ToString();
                chk_CornerShowImage.Checked = _parent.CornerDetector.ShowImage;
                tb_CornerThickness.Text = _parent.CornerDetector.DrawThickness.ToString();
                tb_CornerMaxObjects.Text = _parent.CornerDetector.MaxDetectedObjects.ToString();
                tb_CornerQualityLevel.Text = _parent.CornerDetector.QualityLevel.ToString();
                tb_CornerMinDistance.Text = _parent.CornerDetector.MinDistance.ToString();
                tb_CornerBlockSize.Text = _parent.CornerDetector.BlockSize.ToString();
                tb_CornerWinX.Text = _parent.CornerDetector.SearchWindowSize.Width.ToString();
                tb_CornerWinY.Text = _parent.CornerDetector.SearchWindowSize.Height.ToString();
                tb_CornerZeroX.Text = _parent.CornerDetector.ZeroZoneSize.Width.ToString();
                tb_CornerZeroY.Text = _parent.CornerDetector.ZeroZoneSize.Height.ToString();
                tb_CornerMaxIteration.Text = _parent.CornerDetector.MaxIteration.ToString();
                tb_CornerEpsilon.Text = _parent.CornerDetector.Epsilon.ToString();
            });

        }

        /// <summary>
        /// Set the value of the GUI
        /// </summary>
        /// <param name="action"></param>
        private void InvokeGui(Action action)
        {
            // Control.Invoke runs the delegate synchronously on the handle's thread. Called from
            // Load, it is already on that thread. It throws if the handle has not been created
            // yet.
            Invoke(action);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions every control. The check box starts checked until Load overwrites
        /// it with the detector's value.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_CancelSettings = new System.Windows.Forms.Button();
            this.tb_CornerZeroY = new System.Windows.Forms.TextBox();
            this.tb_CornerZeroX = new System.Windows.Forms.TextBox();
            this.tb_CornerWinY = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.tb_CornerEpsilon = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tb_CornerMaxIteration = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tb_CornerWinX = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tb_CornerBlockSize = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_CornerMinDistance = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tb_CornerQualityLevel = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_CornerMaxObjects = new System.Windows.Forms.TextBox();
            this.tb_CornerThickness = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_CornerThresh1 = new System.Windows.Forms.TextBox();
            this.btn_CornerSet = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tb_CornerBlue = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_CornerGreen = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_CornerRed = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_CornerThresh2 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.chk_CornerShowImage = new System.Windows.Forms.CheckBox();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_CancelSettings
            // 
            this.btn_CancelSettings.Location = new System.Drawing.Point(283, 228);
            this.btn_CancelSettings.Name = "btn_CancelSettings";
            this.btn_CancelSettings.Size = new System.Drawing.Size(90, 23);
            this.btn_CancelSettings.TabIndex = 66;
            this.btn_CancelSettings.Text = "Cancel";
            this.btn_CancelSettings.UseVisualStyleBackColor = true;
            this.btn_CancelSettings.Click += new System.EventHandler(this.btn_CancelSettings_Click);
            // 
            // tb_CornerZeroY
            // 
            this.tb_CornerZeroY.Location = new System.Drawing.Point(333, 152);
            this.tb_CornerZeroY.Name = "tb_CornerZeroY";
            this.tb_CornerZeroY.Size = new System.Drawing.Size(40, 20);
            this.tb_CornerZeroY.TabIndex = 65;
            // 
            // tb_CornerZeroX
            // 
            this.tb_CornerZeroX.Location = new System.Drawing.Point(283, 152);
            this.tb_CornerZeroX.Name = "tb_CornerZeroX";
            this.tb_CornerZeroX.Size = new System.Drawing.Size(40, 20);
            this.tb_CornerZeroX.TabIndex = 64;
            // 
            // tb_CornerWinY
            // 
            this.tb_CornerWinY.Location = new System.Drawing.Point(333, 126);
            this.tb_CornerWinY.Name = "tb_CornerWinY";
            this.tb_CornerWinY.Size = new System.Drawing.Size(40, 20);
            this.tb_CornerWinY.TabIndex = 63;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(236, 207);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(44, 13);
            this.label32.TabIndex = 62;
            this.label32.Text = "Epsilon:";
            // 
            // tb_CornerEpsilon
            // 
            this.tb_CornerEpsilon.Location = new System.Drawing.Point(283, 204);
            this.tb_CornerEpsilon.Name = "tb_CornerEpsilon";
            this.tb_CornerEpsilon.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerEpsilon.TabIndex = 61;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(212, 181);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(68, 13);
            this.label31.TabIndex = 60;
            this.label31.Text = "MaxIteration:";
            // 
            // tb_CornerMaxIteration
            // 
            this.tb_CornerMaxIteration.Location = new System.Drawing.Point(283, 178);
            this.tb_CornerMaxIteration.Name = "tb_CornerMaxIteration";
            this.tb_CornerMaxIteration.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerMaxIteration.TabIndex = 59;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(203, 155);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(77, 13);
            this.label30.TabIndex = 58;
            this.label30.Text = "ZeroZoneSize:";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(177, 129);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(103, 13);
            this.label29.TabIndex = 57;
            this.label29.Text = "SearchWindowSize:";
            // 
            // tb_CornerWinX
            // 
            this.tb_CornerWinX.Location = new System.Drawing.Point(283, 126);
            this.tb_CornerWinX.Name = "tb_CornerWinX";
            this.tb_CornerWinX.Size = new System.Drawing.Size(40, 20);
            this.tb_CornerWinX.TabIndex = 56;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(21, 233);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(57, 13);
            this.label28.TabIndex = 55;
            this.label28.Text = "BlockSize:";
            // 
            // tb_CornerBlockSize
            // 
            this.tb_CornerBlockSize.Location = new System.Drawing.Point(81, 230);
            this.tb_CornerBlockSize.Name = "tb_CornerBlockSize";
            this.tb_CornerBlockSize.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerBlockSize.TabIndex = 54;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(9, 207);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(69, 13);
            this.label27.TabIndex = 53;
            this.label27.Text = "MinDistance:";
            // 
            // tb_CornerMinDistance
            // 
            this.tb_CornerMinDistance.Location = new System.Drawing.Point(81, 204);
            this.tb_CornerMinDistance.Name = "tb_CornerMinDistance";
            this.tb_CornerMinDistance.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerMinDistance.TabIndex = 52;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 181);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(68, 13);
            this.label26.TabIndex = 51;
            this.label26.Text = "QualityLevel:";
            // 
            // tb_CornerQualityLevel
            // 
            this.tb_CornerQualityLevel.Location = new System.Drawing.Point(81, 178);
            this.tb_CornerQualityLevel.Name = "tb_CornerQualityLevel";
            this.tb_CornerQualityLevel.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerQualityLevel.TabIndex = 50;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(12, 155);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(66, 13);
            this.label25.TabIndex = 49;
            this.label25.Text = "MaxObjects:";
            // 
            // tb_CornerMaxObjects
            // 
            this.tb_CornerMaxObjects.Location = new System.Drawing.Point(81, 152);
            this.tb_CornerMaxObjects.Name = "tb_CornerMaxObjects";
            this.tb_CornerMaxObjects.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerMaxObjects.TabIndex = 48;
            // 
            // tb_CornerThickness
            // 
            this.tb_CornerThickness.Location = new System.Drawing.Point(81, 126);
            this.tb_CornerThickness.Name = "tb_CornerThickness";
            this.tb_CornerThickness.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerThickness.TabIndex = 47;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(19, 129);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 13);
            this.label24.TabIndex = 46;
            this.label24.Text = "Thickness:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(231, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(49, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "Thresh1:";
            // 
            // tb_CornerThresh1
            // 
            this.tb_CornerThresh1.Location = new System.Drawing.Point(283, 31);
            this.tb_CornerThresh1.Name = "tb_CornerThresh1";
            this.tb_CornerThresh1.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerThresh1.TabIndex = 39;
            // 
            // btn_CornerSet
            // 
            this.btn_CornerSet.Location = new System.Drawing.Point(187, 228);
            this.btn_CornerSet.Name = "btn_CornerSet";
            this.btn_CornerSet.Size = new System.Drawing.Size(90, 23);
            this.btn_CornerSet.TabIndex = 43;
            this.btn_CornerSet.Text = "Set";
            this.btn_CornerSet.UseVisualStyleBackColor = true;
            this.btn_CornerSet.Click += new System.EventHandler(this.btn_CornerSet_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tb_CornerBlue);
            this.groupBox8.Controls.Add(this.label17);
            this.groupBox8.Controls.Add(this.tb_CornerGreen);
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.tb_CornerRed);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Location = new System.Drawing.Point(12, 12);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(167, 103);
            this.groupBox8.TabIndex = 45;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Color";
            // 
            // tb_CornerBlue
            // 
            this.tb_CornerBlue.Location = new System.Drawing.Point(69, 71);
            this.tb_CornerBlue.Name = "tb_CornerBlue";
            this.tb_CornerBlue.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerBlue.TabIndex = 5;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(36, 74);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Blue:";
            // 
            // tb_CornerGreen
            // 
            this.tb_CornerGreen.Location = new System.Drawing.Point(69, 45);
            this.tb_CornerGreen.Name = "tb_CornerGreen";
            this.tb_CornerGreen.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerGreen.TabIndex = 3;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(28, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(39, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "Green:";
            // 
            // tb_CornerRed
            // 
            this.tb_CornerRed.Location = new System.Drawing.Point(69, 19);
            this.tb_CornerRed.Name = "tb_CornerRed";
            this.tb_CornerRed.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerRed.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(37, 22);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 13);
            this.label19.TabIndex = 0;
            this.label19.Text = "Red:";
            // 
            // tb_CornerThresh2
            // 
            this.tb_CornerThresh2.Location = new System.Drawing.Point(283, 57);
            this.tb_CornerThresh2.Name = "tb_CornerThresh2";
            this.tb_CornerThresh2.Size = new System.Drawing.Size(90, 20);
            this.tb_CornerThresh2.TabIndex = 40;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(231, 60);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 13);
            this.label20.TabIndex = 42;
            this.label20.Text = "Thresh2:";
            // 
            // chk_CornerShowImage
            // 
            this.chk_CornerShowImage.AutoSize = true;
            this.chk_CornerShowImage.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_CornerShowImage.Checked = true;
            this.chk_CornerShowImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_CornerShowImage.Location = new System.Drawing.Point(283, 86);
            this.chk_CornerShowImage.Name = "chk_CornerShowImage";
            this.chk_CornerShowImage.Size = new System.Drawing.Size(82, 17);
            this.chk_CornerShowImage.TabIndex = 44;
            this.chk_CornerShowImage.Text = "ShowImage";
            this.chk_CornerShowImage.UseVisualStyleBackColor = true;
            // 
            // CornerDetectionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 264);
            this.Controls.Add(this.btn_CancelSettings);
            this.Controls.Add(this.tb_CornerZeroY);
            this.Controls.Add(this.tb_CornerZeroX);
            this.Controls.Add(this.tb_CornerWinY);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.tb_CornerEpsilon);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.tb_CornerMaxIteration);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.tb_CornerWinX);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tb_CornerBlockSize);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.tb_CornerMinDistance);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.tb_CornerQualityLevel);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.tb_CornerMaxObjects);
            this.Controls.Add(this.tb_CornerThickness);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tb_CornerThresh1);
            this.Controls.Add(this.btn_CornerSet);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.tb_CornerThresh2);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.chk_CornerShowImage);
            this.Name = "CornerDetectionSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Corner Detection Settings";
            this.Load += new System.EventHandler(this.CornerDetectionSettings_Load);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The container for disposable components. Dispose checks it for null before releasing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_CancelSettings;
        private System.Windows.Forms.TextBox tb_CornerZeroY;
        private System.Windows.Forms.TextBox tb_CornerZeroX;
        private System.Windows.Forms.TextBox tb_CornerWinY;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox tb_CornerEpsilon;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tb_CornerMaxIteration;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox tb_CornerWinX;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tb_CornerBlockSize;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tb_CornerMinDistance;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tb_CornerQualityLevel;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tb_CornerMaxObjects;
        private System.Windows.Forms.TextBox tb_CornerThickness;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_CornerThresh1;
        private System.Windows.Forms.Button btn_CornerSet;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox tb_CornerBlue;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_CornerGreen;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_CornerRed;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_CornerThresh2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox chk_CornerShowImage;

    }
}
