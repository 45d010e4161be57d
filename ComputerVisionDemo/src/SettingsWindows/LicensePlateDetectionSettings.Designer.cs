namespace ComputerVisionDemo.SettingsWindows
{
    partial class LicensePlateDetectionSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_CancelSettings = new System.Windows.Forms.Button();
            this.btn_addRegex = new System.Windows.Forms.Button();
            this.lic_regexBox = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lic_rightPadding2Box = new System.Windows.Forms.TextBox();
            this.lic_rightPadding1Box = new System.Windows.Forms.TextBox();
            this.lic_leftPadding2Box = new System.Windows.Forms.TextBox();
            this.lic_leftPadding1Box = new System.Windows.Forms.TextBox();
            this.lic_maxRatioBox = new System.Windows.Forms.TextBox();
            this.lic_minRatioBox = new System.Windows.Forms.TextBox();
            this.lic_maxAreaBox = new System.Windows.Forms.TextBox();
            this.lic_minAreaBox = new System.Windows.Forms.TextBox();
            this.lic_apertureBox = new System.Windows.Forms.TextBox();
            this.lic_thicknessBox = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.lic_showImgChkBox = new System.Windows.Forms.CheckBox();
            this.btn_LicenseSet = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.lic_thresh1Box = new System.Windows.Forms.TextBox();
            this.lic_thresh2Box = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lic_blueBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lic_greenBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.lic_redBox = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox11.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_CancelSettings
            // 
            this.btn_CancelSettings.Location = new System.Drawing.Point(302, 261);
            this.btn_CancelSettings.Name = "btn_CancelSettings";
            this.btn_CancelSettings.Size = new System.Drawing.Size(90, 23);
            this.btn_CancelSettings.TabIndex = 67;
            this.btn_CancelSettings.Text = "Cancel";
            this.btn_CancelSettings.UseVisualStyleBackColor = true;
            this.btn_CancelSettings.Click += new System.EventHandler(this.btn_CancelSettings_Click);
            // 
            // btn_addRegex
            // 
            this.btn_addRegex.Location = new System.Drawing.Point(247, 232);
            this.btn_addRegex.Name = "btn_addRegex";
            this.btn_addRegex.Size = new System.Drawing.Size(42, 23);
            this.btn_addRegex.TabIndex = 66;
            this.btn_addRegex.Text = "Add";
            this.btn_addRegex.UseVisualStyleBackColor = true;
            this.btn_addRegex.Click += new System.EventHandler(this.btn_addRegex_Click);
            // 
            // lic_regexBox
            // 
            this.lic_regexBox.Location = new System.Drawing.Point(98, 234);
            this.lic_regexBox.Name = "lic_regexBox";
            this.lic_regexBox.Size = new System.Drawing.Size(143, 20);
            this.lic_regexBox.TabIndex = 65;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(9, 237);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(83, 13);
            this.label47.TabIndex = 64;
            this.label47.Text = "Scheme Regex:";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(198, 207);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(101, 13);
            this.label46.TabIndex = 63;
            this.label46.Text = "PlateRight Padding:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(205, 181);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(94, 13);
            this.label45.TabIndex = 62;
            this.label45.Text = "PlateLeft Padding:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(185, 155);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(114, 13);
            this.label44.TabIndex = 61;
            this.label44.Text = "MaxWidthHeightRatio:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(188, 129);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(111, 13);
            this.label43.TabIndex = 60;
            this.label43.Text = "MinWidthHeightRatio:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(36, 207);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(55, 13);
            this.label42.TabIndex = 59;
            this.label42.Text = "Max Area:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(39, 181);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(52, 13);
            this.label41.TabIndex = 58;
            this.label41.Text = "Min Area:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(18, 155);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(73, 13);
            this.label40.TabIndex = 57;
            this.label40.Text = "Aperture Size:";
            // 
            // lic_rightPadding2Box
            // 
            this.lic_rightPadding2Box.Location = new System.Drawing.Point(350, 204);
            this.lic_rightPadding2Box.Name = "lic_rightPadding2Box";
            this.lic_rightPadding2Box.Size = new System.Drawing.Size(42, 20);
            this.lic_rightPadding2Box.TabIndex = 56;
            // 
            // lic_rightPadding1Box
            // 
            this.lic_rightPadding1Box.Location = new System.Drawing.Point(302, 204);
            this.lic_rightPadding1Box.Name = "lic_rightPadding1Box";
            this.lic_rightPadding1Box.Size = new System.Drawing.Size(42, 20);
            this.lic_rightPadding1Box.TabIndex = 55;
            // 
            // lic_leftPadding2Box
            // 
            this.lic_leftPadding2Box.Location = new System.Drawing.Point(350, 178);
            this.lic_leftPadding2Box.Name = "lic_leftPadding2Box";
            this.lic_leftPadding2Box.Size = new System.Drawing.Size(42, 20);
            this.lic_leftPadding2Box.TabIndex = 54;
            // 
            // lic_leftPadding1Box
            // 
            this.lic_leftPadding1Box.Location = new System.Drawing.Point(302, 178);
            this.lic_leftPadding1Box.Name = "lic_leftPadding1Box";
            this.lic_leftPadding1Box.Size = new System.Drawing.Size(42, 20);
            this.lic_leftPadding1Box.TabIndex = 53;
            // 
            // lic_maxRatioBox
            // 
            this.lic_maxRatioBox.Location = new System.Drawing.Point(302, 152);
            this.lic_maxRatioBox.Name = "lic_maxRatioBox";
            this.lic_maxRatioBox.Size = new System.Drawing.Size(90, 20);
            this.lic_maxRatioBox.TabIndex = 52;
            // 
            // lic_minRatioBox
            // 
            this.lic_minRatioBox.Location = new System.Drawing.Point(302, 126);
            this.lic_minRatioBox.Name = "lic_minRatioBox";
            this.lic_minRatioBox.Size = new System.Drawing.Size(90, 20);
            this.lic_minRatioBox.TabIndex = 51;
            // 
            // lic_maxAreaBox
            // 
            this.lic_maxAreaBox.Location = new System.Drawing.Point(94, 204);
            this.lic_maxAreaBox.Name = "lic_maxAreaBox";
            this.lic_maxAreaBox.Size = new System.Drawing.Size(90, 20);
            this.lic_maxAreaBox.TabIndex = 50;
            // 
            // lic_minAreaBox
            // 
            this.lic_minAreaBox.Location = new System.Drawing.Point(94, 178);
            this.lic_minAreaBox.Name = "lic_minAreaBox";
            this.lic_minAreaBox.Size = new System.Drawing.Size(90, 20);
            this.lic_minAreaBox.TabIndex = 49;
            // 
            // lic_apertureBox
            // 
            this.lic_apertureBox.Location = new System.Drawing.Point(94, 152);
            this.lic_apertureBox.Name = "lic_apertureBox";
            this.lic_apertureBox.Size = new System.Drawing.Size(90, 20);
            this.lic_apertureBox.TabIndex = 48;
            // 
            // lic_thicknessBox
            // 
            this.lic_thicknessBox.Location = new System.Drawing.Point(94, 125);
            this.lic_thicknessBox.Name = "lic_thicknessBox";
            this.lic_thicknessBox.Size = new System.Drawing.Size(90, 20);
            this.lic_thicknessBox.TabIndex = 47;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(32, 128);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 13);
            this.label39.TabIndex = 46;
            this.label39.Text = "Thickness:";
            // 
            // lic_showImgChkBox
            // 
            this.lic_showImgChkBox.AutoSize = true;
            this.lic_showImgChkBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lic_showImgChkBox.Checked = true;
            this.lic_showImgChkBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lic_showImgChkBox.Location = new System.Drawing.Point(302, 89);
            this.lic_showImgChkBox.Name = "lic_showImgChkBox";
            this.lic_showImgChkBox.Size = new System.Drawing.Size(82, 17);
            this.lic_showImgChkBox.TabIndex = 45;
            this.lic_showImgChkBox.Text = "ShowImage";
            this.lic_showImgChkBox.UseVisualStyleBackColor = true;
            this.lic_showImgChkBox.CheckedChanged += new System.EventHandler(this.lic_showImgChkBox_CheckedChanged);
            // 
            // btn_LicenseSet
            // 
            this.btn_LicenseSet.Location = new System.Drawing.Point(302, 232);
            this.btn_LicenseSet.Name = "btn_LicenseSet";
            this.btn_LicenseSet.Size = new System.Drawing.Size(90, 23);
            this.btn_LicenseSet.TabIndex = 39;
            this.btn_LicenseSet.Text = "Set";
            this.btn_LicenseSet.UseVisualStyleBackColor = true;
            this.btn_LicenseSet.Click += new System.EventHandler(this.btn_LicenseSet_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(250, 37);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(49, 13);
            this.label37.TabIndex = 43;
            this.label37.Text = "Thresh1:";
            // 
            // lic_thresh1Box
            // 
            this.lic_thresh1Box.Location = new System.Drawing.Point(302, 34);
            this.lic_thresh1Box.Name = "lic_thresh1Box";
            this.lic_thresh1Box.Size = new System.Drawing.Size(90, 20);
            this.lic_thresh1Box.TabIndex = 41;
            // 
            // lic_thresh2Box
            // 
            this.lic_thresh2Box.Location = new System.Drawing.Point(302, 60);
            this.lic_thresh2Box.Name = "lic_thresh2Box";
            this.lic_thresh2Box.Size = new System.Drawing.Size(90, 20);
            this.lic_thresh2Box.TabIndex = 42;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(250, 63);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 13);
            this.label38.TabIndex = 44;
            this.label38.Text = "Thresh2:";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lic_blueBox);
            this.groupBox11.Controls.Add(this.label34);
            this.groupBox11.Controls.Add(this.lic_greenBox);
            this.groupBox11.Controls.Add(this.label35);
            this.groupBox11.Controls.Add(this.lic_redBox);
            this.groupBox11.Controls.Add(this.label36);
            this.groupBox11.Location = new System.Drawing.Point(12, 12);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(191, 103);
            this.groupBox11.TabIndex = 40;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Color";
            // 
            // lic_blueBox
            // 
            this.lic_blueBox.Location = new System.Drawing.Point(82, 71);
            this.lic_blueBox.Name = "lic_blueBox";
            this.lic_blueBox.Size = new System.Drawing.Size(90, 20);
            this.lic_blueBox.TabIndex = 5;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(49, 74);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(31, 13);
            this.label34.TabIndex = 4;
            this.label34.Text = "Blue:";
            // 
            // lic_greenBox
            // 
            this.lic_greenBox.Location = new System.Drawing.Point(82, 45);
            this.lic_greenBox.Name = "lic_greenBox";
            this.lic_greenBox.Size = new System.Drawing.Size(90, 20);
            this.lic_greenBox.TabIndex = 3;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(41, 48);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(39, 13);
            this.label35.TabIndex = 2;
            this.label35.Text = "Green:";
            // 
            // lic_redBox
            // 
            this.lic_redBox.Location = new System.Drawing.Point(82, 19);
            this.lic_redBox.Name = "lic_redBox";
            this.lic_redBox.Size = new System.Drawing.Size(90, 20);
            this.lic_redBox.TabIndex = 1;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(50, 22);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(30, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Red:";
            // 
            // LicensePlateDetectionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 293);
            this.Controls.Add(this.btn_CancelSettings);
            this.Controls.Add(this.btn_addRegex);
            this.Controls.Add(this.lic_regexBox);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.lic_rightPadding2Box);
            this.Controls.Add(this.lic_rightPadding1Box);
            this.Controls.Add(this.lic_leftPadding2Box);
            this.Controls.Add(this.lic_leftPadding1Box);
            this.Controls.Add(this.lic_maxRatioBox);
            this.Controls.Add(this.lic_minRatioBox);
            this.Controls.Add(this.lic_maxAreaBox);
            this.Controls.Add(this.lic_minAreaBox);
            this.Controls.Add(this.lic_apertureBox);
            this.Controls.Add(this.lic_thicknessBox);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.lic_showImgChkBox);
            this.Controls.Add(this.btn_LicenseSet);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.lic_thresh1Box);
            this.Controls.Add(this.lic_thresh2Box);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.groupBox11);
            this.Name = "LicensePlateDetectionSettings";
            this.Text = "Licenseplate Detection Settings";
            this.Load += new System.EventHandler(this.LicensePlateDetectionSettings_Load);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btn_CancelSettings;
        private System.Windows.Forms.Button btn_addRegex;
        private System.Windows.Forms.TextBox lic_regexBox;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox lic_rightPadding2Box;
        private System.Windows.Forms.TextBox lic_rightPadding1Box;
        private System.Windows.Forms.TextBox lic_leftPadding2Box;
        private System.Windows.Forms.TextBox lic_leftPadding1Box;
        private System.Windows.Forms.TextBox lic_maxRatioBox;
        private System.Windows.Forms.TextBox lic_minRatioBox;
        private System.Windows.Forms.TextBox lic_maxAreaBox;
        private System.Windows.Forms.TextBox lic_minAreaBox;
        private System.Windows.Forms.TextBox lic_apertureBox;
        private System.Windows.Forms.TextBox lic_thicknessBox;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.CheckBox lic_showImgChkBox;
        private System.Windows.Forms.Button btn_LicenseSet;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox lic_thresh1Box;
        private System.Windows.Forms.TextBox lic_thresh2Box;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TextBox lic_blueBox;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox lic_greenBox;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox lic_redBox;
        private System.Windows.Forms.Label label36;
    }
}
