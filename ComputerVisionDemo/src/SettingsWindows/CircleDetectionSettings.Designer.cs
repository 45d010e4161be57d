namespace ComputerVisionDemo.SettingsWindows
{
    partial class CircleDetectionSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_CancelSettings = new System.Windows.Forms.Button();
            this.tb_CircleThickness = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_CircleThresh1 = new System.Windows.Forms.TextBox();
            this.btn_CircleSet = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tb_CircleBlue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_CircleGreen = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_CircleRed = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_CircleThresh2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chk_CircleShowImage = new System.Windows.Forms.CheckBox();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_CancelSettings
            // 
            this.btn_CancelSettings.Location = new System.Drawing.Point(240, 152);
            this.btn_CancelSettings.Name = "btn_CancelSettings";
            this.btn_CancelSettings.Size = new System.Drawing.Size(90, 23);
            this.btn_CancelSettings.TabIndex = 25;
            this.btn_CancelSettings.Text = "Cancel";
            this.btn_CancelSettings.UseVisualStyleBackColor = true;
            this.btn_CancelSettings.Click += new System.EventHandler(this.btn_CancelSettings_Click);
            // 
            // tb_CircleThickness
            // 
            this.tb_CircleThickness.Location = new System.Drawing.Point(238, 120);
            this.tb_CircleThickness.Name = "tb_CircleThickness";
            this.tb_CircleThickness.Size = new System.Drawing.Size(90, 20);
            this.tb_CircleThickness.TabIndex = 24;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(176, 123);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(59, 13);
            this.label22.TabIndex = 23;
            this.label22.Text = "Thickness:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(185, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(49, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Thresh1:";
            // 
            // tb_CircleThresh1
            // 
            this.tb_CircleThresh1.Location = new System.Drawing.Point(237, 31);
            this.tb_CircleThresh1.Name = "tb_CircleThresh1";
            this.tb_CircleThresh1.Size = new System.Drawing.Size(90, 20);
            this.tb_CircleThresh1.TabIndex = 16;
            // 
            // btn_CircleSet
            // 
            this.btn_CircleSet.Location = new System.Drawing.Point(144, 152);
            this.btn_CircleSet.Name = "btn_CircleSet";
            this.btn_CircleSet.Size = new System.Drawing.Size(90, 23);
            this.btn_CircleSet.TabIndex = 20;
            this.btn_CircleSet.Text = "Set";
            this.btn_CircleSet.UseVisualStyleBackColor = true;
            this.btn_CircleSet.Click += new System.EventHandler(this.btn_CircleSet_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tb_CircleBlue);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.tb_CircleGreen);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.tb_CircleRed);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(167, 103);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Color";
            // 
            // tb_CircleBlue
            // 
            this.tb_CircleBlue.Location = new System.Drawing.Point(47, 71);
            this.tb_CircleBlue.Name = "tb_CircleBlue";
            this.tb_CircleBlue.Size = new System.Drawing.Size(90, 20);
            this.tb_CircleBlue.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Blue:";
            // 
            // tb_CircleGreen
            // 
            this.tb_CircleGreen.Location = new System.Drawing.Point(47, 45);
            this.tb_CircleGreen.Name = "tb_CircleGreen";
            this.tb_CircleGreen.Size = new System.Drawing.Size(90, 20);
            this.tb_CircleGreen.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(39, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Green:";
            // 
            // tb_CircleRed
            // 
            this.tb_CircleRed.Location = new System.Drawing.Point(47, 19);
            this.tb_CircleRed.Name = "tb_CircleRed";
            this.tb_CircleRed.Size = new System.Drawing.Size(90, 20);
            this.tb_CircleRed.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Red:";
            // 
            // tb_CircleThresh2
            // 
            this.tb_CircleThresh2.Location = new System.Drawing.Point(237, 57);
            this.tb_CircleThresh2.Name = "tb_CircleThresh2";
            this.tb_CircleThresh2.Size = new System.Drawing.Size(90, 20);
            this.tb_CircleThresh2.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(185, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Thresh2:";
            // 
            // chk_CircleShowImage
            // 
            this.chk_CircleShowImage.AutoSize = true;
            this.chk_CircleShowImage.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chk_CircleShowImage.Checked = true;
            this.chk_CircleShowImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_CircleShowImage.Location = new System.Drawing.Point(237, 86);
            this.chk_CircleShowImage.Name = "chk_CircleShowImage";
            this.chk_CircleShowImage.Size = new System.Drawing.Size(82, 17);
            this.chk_CircleShowImage.TabIndex = 21;
            this.chk_CircleShowImage.Text = "ShowImage";
            this.chk_CircleShowImage.UseVisualStyleBackColor = true;
            this.chk_CircleShowImage.CheckedChanged += new System.EventHandler(this.chk_CircleShowImage_CheckedChanged);
            // 
            // CircleDetectionSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 187);
            this.Controls.Add(this.btn_CancelSettings);
            this.Controls.Add(this.tb_CircleThickness);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tb_CircleThresh1);
            this.Controls.Add(this.btn_CircleSet);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tb_CircleThresh2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chk_CircleShowImage);
            this.Name = "CircleDetectionSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Circle Detection Settings";
            this.Load += new System.EventHandler(this.CircleDetectionSettings_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btn_CancelSettings;
        private System.Windows.Forms.TextBox tb_CircleThickness;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_CircleThresh1;
        private System.Windows.Forms.Button btn_CircleSet;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tb_CircleBlue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_CircleGreen;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_CircleRed;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_CircleThresh2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chk_CircleShowImage;
    }
}
