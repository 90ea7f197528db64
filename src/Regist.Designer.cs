namespace FenvaRix
{
    partial class Regist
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Regist));
            this.LicensedEMail_Label = new System.Windows.Forms.Label();
            this.RegistrationCode_Label = new System.Windows.Forms.Label();
            this.txtLicensedMail = new System.Windows.Forms.TextBox();
            this.txtRegistrationCode = new System.Windows.Forms.TextBox();
            this.FreeTrail_Btn = new XuImageButton();
            this.BuyNow_Btn = new XuImageButton();
            this.Register_Btn = new XuImageButton();
            this.Exit_Btn = new XuImageButton();
            this.Min_Btn = new XuImageButton();
            this.MainImg = new System.Windows.Forms.PictureBox();
            this.OutPath_Lab = new System.Windows.Forms.Label();
            this.Profile_Lab = new System.Windows.Forms.Label();
            this.OfficialVersion_Label = new System.Windows.Forms.Label();
            this.Version1_Label = new System.Windows.Forms.Label();
            this.Version2_Label = new System.Windows.Forms.Label();
            this.Version3_Label = new System.Windows.Forms.Label();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.Trail2_Lable = new System.Windows.Forms.Label();
            this.Trail1_Lable = new System.Windows.Forms.Label();
            this.TrialVersion_Lable = new System.Windows.Forms.Label();
            this.Trail3_Lable = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MainImg)).BeginInit();
            this.SuspendLayout();
            // 
            // LicensedEMail_Label
            // 
            this.LicensedEMail_Label.AutoSize = true;
            this.LicensedEMail_Label.BackColor = System.Drawing.Color.Transparent;
            this.LicensedEMail_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LicensedEMail_Label.Location = new System.Drawing.Point(139, 263);
            this.LicensedEMail_Label.Name = "LicensedEMail_Label";
            this.LicensedEMail_Label.Size = new System.Drawing.Size(89, 13);
            this.LicensedEMail_Label.TabIndex = 0;
            this.LicensedEMail_Label.Text = "License name:";
            // 
            // RegistrationCode_Label
            // 
            this.RegistrationCode_Label.AutoSize = true;
            this.RegistrationCode_Label.BackColor = System.Drawing.Color.Transparent;
            this.RegistrationCode_Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RegistrationCode_Label.Location = new System.Drawing.Point(141, 280);
            this.RegistrationCode_Label.Name = "RegistrationCode_Label";
            this.RegistrationCode_Label.Size = new System.Drawing.Size(87, 13);
            this.RegistrationCode_Label.TabIndex = 0;
            this.RegistrationCode_Label.Text = "License code:";
            // 
            // txtLicensedMail
            // 
            this.txtLicensedMail.BackColor = System.Drawing.Color.White;
            this.txtLicensedMail.Location = new System.Drawing.Point(167, 145);
            this.txtLicensedMail.Multiline = true;
            this.txtLicensedMail.Name = "txtLicensedMail";
            this.txtLicensedMail.Size = new System.Drawing.Size(217, 22);
            this.txtLicensedMail.TabIndex = 1;
            // 
            // txtRegistrationCode
            // 
            this.txtRegistrationCode.BackColor = System.Drawing.Color.White;
            this.txtRegistrationCode.Location = new System.Drawing.Point(167, 181);
            this.txtRegistrationCode.Multiline = true;
            this.txtRegistrationCode.Name = "txtRegistrationCode";
            this.txtRegistrationCode.Size = new System.Drawing.Size(217, 22);
            this.txtRegistrationCode.TabIndex = 1;
            // 
            // FreeTrail_Btn
            // 
            this.FreeTrail_Btn.BackColor = System.Drawing.Color.Transparent;
            this.FreeTrail_Btn.Caption = "Free Trial";
            this.FreeTrail_Btn.LabHint = true;
            this.FreeTrail_Btn.Location = new System.Drawing.Point(116, 368);
            this.FreeTrail_Btn.MouDisabled = null;
            this.FreeTrail_Btn.MouDisabledB = null;
            this.FreeTrail_Btn.MouMouseDown = null;
            this.FreeTrail_Btn.MouMouseDownB = null;
            this.FreeTrail_Btn.MouMouseOn = null;
            this.FreeTrail_Btn.MouMouseOnB = null;
            this.FreeTrail_Btn.MouNormal = null;
            this.FreeTrail_Btn.MouNormalB = null;
            this.FreeTrail_Btn.Name = "FreeTrail_Btn";
            this.FreeTrail_Btn.SetTip = null;
            this.FreeTrail_Btn.ShowCaption = false;
            this.FreeTrail_Btn.Size = new System.Drawing.Size(99, 33);
            this.FreeTrail_Btn.TabIndex = 2;
            this.FreeTrail_Btn.Click += new System.EventHandler(this.FreeTrail_Btn_Click);
            // 
            // BuyNow_Btn
            // 
            this.BuyNow_Btn.BackColor = System.Drawing.Color.Transparent;
            this.BuyNow_Btn.Caption = "Buy Now";
            this.BuyNow_Btn.LabHint = true;
            this.BuyNow_Btn.Location = new System.Drawing.Point(221, 369);
            this.BuyNow_Btn.MouDisabled = null;
            this.BuyNow_Btn.MouDisabledB = null;
            this.BuyNow_Btn.MouMouseDown = null;
            this.BuyNow_Btn.MouMouseDownB = null;
            this.BuyNow_Btn.MouMouseOn = null;
            this.BuyNow_Btn.MouMouseOnB = null;
            this.BuyNow_Btn.MouNormal = null;
            this.BuyNow_Btn.MouNormalB = null;
            this.BuyNow_Btn.Name = "BuyNow_Btn";
            this.BuyNow_Btn.SetTip = null;
            this.BuyNow_Btn.ShowCaption = false;
            this.BuyNow_Btn.Size = new System.Drawing.Size(99, 33);
            this.BuyNow_Btn.TabIndex = 2;
            this.BuyNow_Btn.Click += new System.EventHandler(this.BuyNow_Btn_Click);
            // 
            // Register_Btn
            // 
            this.Register_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Register_Btn.Caption = "Register";
            this.Register_Btn.LabHint = true;
            this.Register_Btn.Location = new System.Drawing.Point(326, 368);
            this.Register_Btn.MouDisabled = null;
            this.Register_Btn.MouDisabledB = null;
            this.Register_Btn.MouMouseDown = null;
            this.Register_Btn.MouMouseDownB = null;
            this.Register_Btn.MouMouseOn = null;
            this.Register_Btn.MouMouseOnB = null;
            this.Register_Btn.MouNormal = null;
            this.Register_Btn.MouNormalB = null;
            this.Register_Btn.Name = "Register_Btn";
            this.Register_Btn.SetTip = null;
            this.Register_Btn.ShowCaption = false;
            this.Register_Btn.Size = new System.Drawing.Size(99, 33);
            this.Register_Btn.TabIndex = 2;
            this.Register_Btn.Load += new System.EventHandler(this.Register_Btn_Load);
            this.Register_Btn.Click += new System.EventHandler(this.Register_Btn_Click);
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Exit_Btn.Caption = "";
            this.Exit_Btn.LabHint = true;
            this.Exit_Btn.Location = new System.Drawing.Point(409, 13);
            this.Exit_Btn.MouDisabled = null;
            this.Exit_Btn.MouDisabledB = null;
            this.Exit_Btn.MouMouseDown = null;
            this.Exit_Btn.MouMouseDownB = null;
            this.Exit_Btn.MouMouseOn = null;
            this.Exit_Btn.MouMouseOnB = null;
            this.Exit_Btn.MouNormal = null;
            this.Exit_Btn.MouNormalB = null;
            this.Exit_Btn.Name = "Exit_Btn";
            this.Exit_Btn.SetTip = null;
            this.Exit_Btn.ShowCaption = false;
            this.Exit_Btn.Size = new System.Drawing.Size(33, 27);
            this.Exit_Btn.TabIndex = 38;
            this.Exit_Btn.Click += new System.EventHandler(this.Exit_Btn_Click);
            // 
            // Min_Btn
            // 
            this.Min_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Min_Btn.Caption = "";
            this.Min_Btn.LabHint = false;
            this.Min_Btn.Location = new System.Drawing.Point(372, 13);
            this.Min_Btn.MouDisabled = null;
            this.Min_Btn.MouDisabledB = null;
            this.Min_Btn.MouMouseDown = null;
            this.Min_Btn.MouMouseDownB = null;
            this.Min_Btn.MouMouseOn = null;
            this.Min_Btn.MouMouseOnB = null;
            this.Min_Btn.MouNormal = null;
            this.Min_Btn.MouNormalB = null;
            this.Min_Btn.Name = "Min_Btn";
            this.Min_Btn.SetTip = null;
            this.Min_Btn.ShowCaption = false;
            this.Min_Btn.Size = new System.Drawing.Size(31, 27);
            this.Min_Btn.TabIndex = 39;
            this.Min_Btn.Click += new System.EventHandler(this.Min_Btn_Click);
            // 
            // MainImg
            // 
            this.MainImg.Location = new System.Drawing.Point(12, 280);
            this.MainImg.Name = "MainImg";
            this.MainImg.Size = new System.Drawing.Size(100, 54);
            this.MainImg.TabIndex = 43;
            this.MainImg.TabStop = false;
            this.MainImg.Visible = false;
            this.MainImg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseDown);
            this.MainImg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseMove);
            this.MainImg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseUp);
            // 
            // OutPath_Lab
            // 
            this.OutPath_Lab.AutoSize = true;
            this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
            this.OutPath_Lab.Location = new System.Drawing.Point(401, 148);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new System.Drawing.Size(35, 13);
            this.OutPath_Lab.TabIndex = 42;
            this.OutPath_Lab.Text = "label1";
            this.OutPath_Lab.Visible = false;
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Location = new System.Drawing.Point(390, 181);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(58, 13);
            this.Profile_Lab.TabIndex = 41;
            this.Profile_Lab.Text = "Registration";
            this.Profile_Lab.Visible = false;
            // 
            // OfficialVersion_Label
            // 
            this.OfficialVersion_Label.BackColor = System.Drawing.Color.Transparent;
            this.OfficialVersion_Label.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OfficialVersion_Label.Location = new System.Drawing.Point(58, 26);
            this.OfficialVersion_Label.Name = "OfficialVersion_Label";
            this.OfficialVersion_Label.Size = new System.Drawing.Size(308, 25);
            this.OfficialVersion_Label.TabIndex = 44;
            this.OfficialVersion_Label.Text = "Official version for registered user:";
            // 
            // Version1_Label
            // 
            this.Version1_Label.AutoSize = true;
            this.Version1_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version1_Label.Location = new System.Drawing.Point(58, 51);
            this.Version1_Label.Name = "Version1_Label";
            this.Version1_Label.Size = new System.Drawing.Size(85, 13);
            this.Version1_Label.TabIndex = 44;
            this.Version1_Label.Text = "1.No watermark.";
            // 
            // Version2_Label
            // 
            this.Version2_Label.AutoSize = true;
            this.Version2_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version2_Label.Location = new System.Drawing.Point(58, 76);
            this.Version2_Label.Name = "Version2_Label";
            this.Version2_Label.Size = new System.Drawing.Size(120, 13);
            this.Version2_Label.TabIndex = 44;
            this.Version2_Label.Text = "2.Free upgrade support.";
            // 
            // Version3_Label
            // 
            this.Version3_Label.AutoSize = true;
            this.Version3_Label.BackColor = System.Drawing.Color.Transparent;
            this.Version3_Label.Location = new System.Drawing.Point(58, 101);
            this.Version3_Label.Name = "Version3_Label";
            this.Version3_Label.Size = new System.Drawing.Size(124, 13);
            this.Version3_Label.TabIndex = 44;
            this.Version3_Label.Text = "3.Free technical support.";
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // Trail2_Lable
            // 
            this.Trail2_Lable.AutoSize = true;
            this.Trail2_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Trail2_Lable.Location = new System.Drawing.Point(12, 190);
            this.Trail2_Lable.Name = "Trail2_Lable";
            this.Trail2_Lable.Size = new System.Drawing.Size(235, 13);
            this.Trail2_Lable.TabIndex = 47;
            this.Trail2_Lable.Text = "2.There will be a watermark on the output video.";
            // 
            // Trail1_Lable
            // 
            this.Trail1_Lable.AutoSize = true;
            this.Trail1_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Trail1_Lable.Location = new System.Drawing.Point(12, 152);
            this.Trail1_Lable.Name = "Trail1_Lable";
            this.Trail1_Lable.Size = new System.Drawing.Size(272, 26);
            this.Trail1_Lable.TabIndex = 46;
            this.Trail1_Lable.Text = "1.The trial version won't allow users to register.\r\n    For paid users,please e-mail us for registration version.";
            // 
            // TrialVersion_Lable
            // 
            this.TrialVersion_Lable.BackColor = System.Drawing.Color.Transparent;
            this.TrialVersion_Lable.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TrialVersion_Lable.Location = new System.Drawing.Point(12, 117);
            this.TrialVersion_Lable.Name = "TrialVersion_Lable";
            this.TrialVersion_Lable.Size = new System.Drawing.Size(308, 25);
            this.TrialVersion_Lable.TabIndex = 45;
            this.TrialVersion_Lable.Text = "Trial Version:";
            // 
            // Trail3_Lable
            // 
            this.Trail3_Lable.AutoSize = true;
            this.Trail3_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Trail3_Lable.Location = new System.Drawing.Point(12, 219);
            this.Trail3_Lable.Name = "Trail3_Lable";
            this.Trail3_Lable.Size = new System.Drawing.Size(235, 13);
            this.Trail3_Lable.TabIndex = 48;
            this.Trail3_Lable.Text = "3.There will be a watermark on the output video.";
            // 
            // Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(454, 413);
            this.Controls.Add(this.Trail3_Lable);
            this.Controls.Add(this.Trail2_Lable);
            this.Controls.Add(this.Trail1_Lable);
            this.Controls.Add(this.TrialVersion_Lable);
            this.Controls.Add(this.Version3_Label);
            this.Controls.Add(this.Version2_Label);
            this.Controls.Add(this.Version1_Label);
            this.Controls.Add(this.OfficialVersion_Label);
            this.Controls.Add(this.MainImg);
            this.Controls.Add(this.OutPath_Lab);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.Register_Btn);
            this.Controls.Add(this.BuyNow_Btn);
            this.Controls.Add(this.FreeTrail_Btn);
            this.Controls.Add(this.txtRegistrationCode);
            this.Controls.Add(this.txtLicensedMail);
            this.Controls.Add(this.RegistrationCode_Label);
            this.Controls.Add(this.LicensedEMail_Label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Regist";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regist";
            this.Load += new System.EventHandler(this.Regist_Load);
            this.Click += new System.EventHandler(this.Regist_Click);
            ((System.ComponentModel.ISupportInitialize)(this.MainImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LicensedEMail_Label;
        private System.Windows.Forms.Label RegistrationCode_Label;
        private System.Windows.Forms.TextBox txtLicensedMail;
        private System.Windows.Forms.TextBox txtRegistrationCode;
        private XuImageButton FreeTrail_Btn;
        private XuImageButton BuyNow_Btn;
        private XuImageButton Register_Btn;
        private XuImageButton Exit_Btn;
        private XuImageButton Min_Btn;
        private System.Windows.Forms.PictureBox MainImg;
        private System.Windows.Forms.Label OutPath_Lab;
        private System.Windows.Forms.Label Profile_Lab;
        private System.Windows.Forms.Label OfficialVersion_Label;
        private System.Windows.Forms.Label Version1_Label;
        private System.Windows.Forms.Label Version2_Label;
        private System.Windows.Forms.Label Version3_Label;
        private System.Windows.Forms.Timer timerOpacity;
        private System.Windows.Forms.Label Trail2_Lable;
        private System.Windows.Forms.Label Trail1_Lable;
        private System.Windows.Forms.Label TrialVersion_Lable;
        private System.Windows.Forms.Label Trail3_Lable;
    }
}
