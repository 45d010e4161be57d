namespace ComputerVisionDemo
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Detector = new System.Windows.Forms.ComboBox();
            this.btn_Settings = new System.Windows.Forms.Button();
            this.lbl_Status = new System.Windows.Forms.Label();
            this.pb_Frame = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_Found = new System.Windows.Forms.ListBox();
            this.timer_Frame = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Frame)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Detector:";
            // 
            // cb_Detector
            // 
            this.cb_Detector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Detector.FormattingEnabled = true;
            this.cb_Detector.Items.AddRange(new object[] {
            "Edge Detection",
            "Circle Detection",
            "Corner Detection",
            "Barcode Detection",
            "License Plate Detection"});
            this.cb_Detector.Location = new System.Drawing.Point(69, 12);
            this.cb_Detector.Name = "cb_Detector";
            this.cb_Detector.Size = new System.Drawing.Size(180, 21);
            this.cb_Detector.TabIndex = 1;
            // 
            // btn_Settings
            // 
            this.btn_Settings.Location = new System.Drawing.Point(255, 11);
            this.btn_Settings.Name = "btn_Settings";
            this.btn_Settings.Size = new System.Drawing.Size(90, 23);
            this.btn_Settings.TabIndex = 2;
            this.btn_Settings.Text = "Settings";
            this.btn_Settings.UseVisualStyleBackColor = true;
            this.btn_Settings.Click += new System.EventHandler(this.btn_Settings_Click);
            // 
            // lbl_Status
            // 
            this.lbl_Status.AutoSize = true;
            this.lbl_Status.Location = new System.Drawing.Point(360, 15);
            this.lbl_Status.Name = "lbl_Status";
            this.lbl_Status.Size = new System.Drawing.Size(0, 13);
            this.lbl_Status.TabIndex = 3;
            // 
            // pb_Frame
            // 
            this.pb_Frame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Frame.BackColor = System.Drawing.Color.Black;
            this.pb_Frame.Location = new System.Drawing.Point(12, 40);
            this.pb_Frame.Name = "pb_Frame";
            this.pb_Frame.Size = new System.Drawing.Size(640, 480);
            this.pb_Frame.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Frame.TabIndex = 4;
            this.pb_Frame.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(658, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Found:";
            // 
            // lb_Found
            // 
            this.lb_Found.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Found.FormattingEnabled = true;
            this.lb_Found.Location = new System.Drawing.Point(658, 56);
            this.lb_Found.Name = "lb_Found";
            this.lb_Found.Size = new System.Drawing.Size(250, 459);
            this.lb_Found.TabIndex = 6;
            // 
            // timer_Frame
            // 
            this.timer_Frame.Enabled = true;
            this.timer_Frame.Interval = 200;
            this.timer_Frame.Tick += new System.EventHandler(this.timer_Frame_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 532);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cb_Detector);
            this.Controls.Add(this.btn_Settings);
            this.Controls.Add(this.lbl_Status);
            this.Controls.Add(this.pb_Frame);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lb_Found);
            this.Name = "MainForm";
            this.Text = "Computer Vision Demo";
            ((System.ComponentModel.ISupportInitialize)(this.pb_Frame)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Detector;
        private System.Windows.Forms.Button btn_Settings;
        private System.Windows.Forms.Label lbl_Status;
        private System.Windows.Forms.PictureBox pb_Frame;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lb_Found;
        private System.Windows.Forms.Timer timer_Frame;
    }
}
