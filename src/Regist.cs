/*
 * Runs the product's registration window. It reads ParamLists.VersionType to choose which panel to
 * show, checks a license name and code through the native RegistInfo routine, and records a
 * successful check in the registry and in ParamLists.IsRegist. The form starts fully transparent,
 * and a one-shot timer started from WndProc makes it opaque. MainImg and Profile_Lab act as drag
 * handles for the borderless form. Right clicks send a description of the clicked control to a
 * window titled SetSkinMainFrm. The trial and register buttons either open a new MainFrm or return
 * to the one held in objFrequency.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Security;

namespace FenvaRix
{
    /// <summary>
    /// 注册窗体
    /// </summary>
    public partial class Regist : Form
    {
        #region
        //注册表常量
        private const string Reg_LicenseCodeKey = "License";
        private const string Reg_RegisterNameKey = "regname";
        private const string Reg_ProductRootKey = "\\Software";
        private const string Buy_InstallName_Key_Str = "InstallName";
        private const string Buy_Regedit_KeyName = "reg";
        private const string Buy_Setting_KeyName = "setting";
        #endregion
        public Regist()
        {
            InitializeComponent();
            // The form stays invisible until timerOpacity_Tick sets Opacity to 1.0, and that timer
            // only starts from WndProc.
            this.Opacity = 0;
            // Hooks right-click reporting onto every top-level control and its direct children
            // only, so deeper descendants are not covered. The handlers stay attached when the
            // controls are reparented below.
            foreach (Control c in this.Controls)
            {
                c.MouseDown += new MouseEventHandler(c_MouseDown);
                if (c.HasChildren)
                {
                    foreach (Control c1 in c.Controls)
                    {
                        c1.MouseDown += new MouseEventHandler(c_MouseDown);
                    }
                }
            }
            this.MouseDown += new MouseEventHandler(Form_MouseDown);
            #region 多语言
            
            Fun.SetRangFrm(this);
            TElementObject Object_Element = new TElementObject();
            Object_Element.CurrLangStr = "en_us";
            Object_Element.ActiveFrm = this;
            // The same language refresh runs again in WndProc each time message 1544 arrives.
            Fun.ChangLang(this, "");
            
            // A control whose BackColor is Transparent paints its parent's background. Moving
            // these controls onto MainImg therefore shows the image behind them instead of the
            // form's background. OutPath_Lab is left out here and is only moved in SetLabelParent.
            Min_Btn.Parent = MainImg;
            Exit_Btn.Parent = MainImg;

            OfficialVersion_Label.Parent = MainImg;
            Version1_Label.Parent = MainImg;
            Version2_Label.Parent = MainImg;
            Version3_Label.Parent = MainImg;
            LicensedEMail_Label.Parent = MainImg;
            RegistrationCode_Label.Parent = MainImg;
            txtLicensedMail.Parent = MainImg;
            txtRegistrationCode.Parent = MainImg;
            FreeTrail_Btn.Parent = MainImg;
            BuyNow_Btn.Parent = MainImg;
            Register_Btn.Parent = MainImg;
            Profile_Lab.Parent = MainImg;
            TrialVersion_Lable.Parent = MainImg;
            Trail1_Lable.Parent = MainImg;
            Trail2_Lable.Parent = MainImg;
            Trail3_Lable.Parent = MainImg;
            #endregion

            FreeTrail_Btn.ShowCaption = true;
            BuyNow_Btn.ShowCaption = true;
            Register_Btn.ShowCaption = true;

            // Profile_Lab shares MainImg's drag handlers, so dragging either one moves the form.
            this.Profile_Lab.MouseDown += new MouseEventHandler(MainImg_MouseDown);
            this.Profile_Lab.MouseUp += new MouseEventHandler(MainImg_MouseUp);
            this.Profile_Lab.MouseMove += new MouseEventHandler(MainImg_MouseMove);
            RegistrationCode_Label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (Byte)(134));
            LicensedEMail_Label.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (Byte)(134));
            // Std builds show the license fields and leave the official-version labels where the
            // designer put them. Every other value hides the fields and the Register button and
            // shows the trial notes instead.
            if (ParamLists.VersionType.Equals("Std"))
            {
                TrialVersion_Lable.Visible = false;
                Trail1_Lable.Visible = false;
                Trail2_Lable.Visible = false;
                Trail3_Lable.Visible = false;
                LicensedEMail_Label.Visible = true;
                RegistrationCode_Label.Visible = true;
                txtLicensedMail.Visible = true;
                txtRegistrationCode.Visible = true;
                FreeTrail_Btn.Visible = true;
                BuyNow_Btn.Visible = true;
            }
            else 
            {
                // Shifts the official-version block down, for example OfficialVersion_Label from
                // Top 26 to 136 and Version1_Label from 51 to 151.
                OfficialVersion_Label.Top += 110;
                Version1_Label.Top += 100;
                Version2_Label.Top += 100;
                Version3_Label.Top += 100;
                OfficialVersion_Label.Visible = true;
                Version1_Label.Visible = true;
                Version2_Label.Visible = true;
                Version3_Label.Visible = true;

                TrialVersion_Lable.Visible = true;
                Trail1_Lable.Visible = true;
                Trail2_Lable.Visible = true;
                Trail3_Lable.Visible = true;

                LicensedEMail_Label.Visible = false;
                RegistrationCode_Label.Visible = false;
                txtLicensedMail.Visible = false;
                txtRegistrationCode.Visible = false;
                Register_Btn.Visible = false;
                // Closes the gap left by the hidden Register button. Free Trial moves from
                // (116,368) to (221,369), and Buy Now moves to (326,368). Free Trial must move
                // first, because it takes Buy Now's old location.
                FreeTrail_Btn.Location = BuyNow_Btn.Location;
                BuyNow_Btn.Location = Register_Btn.Location;

            }

        }

        private void Min_Btn_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void Exit_Btn_Click(object sender, EventArgs e)
        {
           
            this.Close();

        }

        private void Regist_Click(object sender, EventArgs e)
        {
            // Moves Profile_Lab and OutPath_Lab onto MainImg on each click of the form itself, and
            // also on the first one.
            SetLabelParent(MainImg);
        }

        private void SetLabelParent(PictureBox MainImg)
        {
            Profile_Lab.Parent = MainImg;
            OutPath_Lab.Parent = MainImg;

        }

        private void MainImg_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point relative to the pressed control. MouseMove compares later
            // positions against this point.
            if (e.Button == MouseButtons.Left && e.Y > -1)
            {
                IsMoveMouseDown = true;

                MovePos.X = e.X;

                MovePos.Y = e.Y;

            }
        }
        Point MovePos;
        bool IsMoveMouseDown = false;
        private void MainImg_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsMoveMouseDown)
            {

                // The control moves with the form, so e stays relative to the same control. For
                // example, pressing at (50,20) and moving to (60,25) shifts the form 10 pixels
                // right and 5 down.
                this.Left += e.X - MovePos.X;

                this.Top += e.Y - MovePos.Y;

             }
        }

        private void MainImg_MouseUp(object sender, MouseEventArgs e)
        {
            IsMoveMouseDown = false;
        }

        public MainFrm objFrequency;

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            // Only right clicks are reported. The payload carries the sender's type name, the
            // control name resolved by Fun.getControlInfo, the form title and a handle looked up
            // by that title.
            if (e.Button == MouseButtons.Right)
            {
                string tempType = sender.GetType().Name;
                string tempControlName = string.Empty;
                Fun.getControlInfo(tempType, sender, out tempControlName);
                WindowsSendMessage.TAGWINDOWSMESSAGE tempData = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                tempData.ControlName = tempControlName;
                tempData.ControlType = tempType;
                tempData.FormName = this.Text;
                tempData.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(tempData));
            }
        }
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                WindowsSendMessage.TAGWINDOWSMESSAGE tempData = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                // Clicks on the form's own surface send null control fields, which marks the form
                // itself as the target.
                tempData.ControlName = null;
                tempData.ControlType = null;
                tempData.FormName = this.Text;
                tempData.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);

                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, UtilityHelper.StructToBytes(tempData));
            }
        }

        protected override void WndProc(ref Message m)
        {
            //对引擎发来的多语言控制的消息进行处理
            if (m.Msg == 1544)
            {
                Fun.SetRangFrm(this); 
                TElementObject Object_Element = new TElementObject();
                Object_Element.CurrLangStr = "en_us";
                Object_Element.ActiveFrm = this;
                Fun.ChangLang(this, "");
            }
            else
            {
                base.WndProc(ref m);
            }

            // This check runs after the base handling. A wParam of 0 starts the one-shot fade-in
            // timer, a wParam of 1 makes the form transparent again, and other values change
            // nothing.
            if (m.Msg == 5)
            {
                switch (m.WParam.ToInt32())
                {
                    case 0:
                        this.timerOpacity.Start();
                        break;
                    case 1:
                        this.Opacity = 0.0;
                        break;
                }
            }
        }

        private void FreeTrail_Btn_Click(object sender, EventArgs e)
        {
            // Choosing the trial sets the same status that a failed registration sets.
            ParamLists.IsRegist = (int)FenvaRix.RegeditStatus.Yue;
            if (this.objFrequency == null)
            {
                this.Hide();
                // The new main form is kept only in this local variable, so the objFrequency field
                // stays unchanged. This form is hidden rather than closed.
                MainFrm objFrequency = new MainFrm();
                objFrequency.Show(); 
            }
            else
            { 
                this.Close();
                this.objFrequency.Show();
            }
        }



        private void BuyNow_Btn_Click(object sender, EventArgs e)
        {
            // Opens the purchase address from BuyInfo with the shell's default handler for it.
            VideoCaptureDLL.ShellExecute(this.Handle, "open", BuyInfo.getBuyNowUrl(), null, null, 1);
        }

        private void Register_Btn_Click(object sender, EventArgs e)
        {

            // The empty checks run on the raw text, while the values used afterward are trimmed.
            if (string.IsNullOrEmpty(txtLicensedMail.Text))
            {
                MsgBox.Show("Information", "Enter your License name.", 1);
                return;
            }
            if (string.IsNullOrEmpty(txtRegistrationCode.Text))
            {
                MsgBox.Show("Information", "Enter your License code.", 1);
                return;
            }
            string userName = txtLicensedMail.Text.Trim();
            // Only the lowercase hex MD5 of the trimmed code is passed on and stored. The plain
            // code is never written anywhere.
            string licenseStr = FormsAuthentication.HashPasswordForStoringInConfigFile(txtRegistrationCode.Text.Trim(), "MD5").ToLower();
            RegistInfo.RegistrationInfo objReg = new RegistInfo.RegistrationInfo();
            objReg.companyName = "0071008501230069011201110092011101050090";
            objReg.productName = "012200750107006700680115007900790085012501140078";
            objReg.userName = userName;
            objReg.md5LicenseCode = licenseStr;
            // The native check fills nothing visible here. Its integer result is compared with
            // AuthorSuccess, and any other value goes to getErrorInfo for the message text.
            int i = RegistInfo.NativeMethods.checkRegCode(ref objReg);
            string tempStr = string.Empty;
            if (i == (int)RegistInfo.RegistStatus.AuthorSuccess)
            {
                //将用户信息写入注册表
                ParamLists.IsRegist = (int)RegeditStatus.Yes;

                // The key is created before the values are written, so the first registration on a
                // machine also works. The stored name and hash can be read back later from
                // ParamLists.KeyPath.
                RegistryKeys objRegister = new RegistryKeys("CURRENT_USER");
                objRegister.CreateRegKey(ParamLists.KeyPath);
                objRegister.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, userName);
                objRegister.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, licenseStr);
                MsgBox.Show("Information", "Register successfully", 5);
                // When the window was opened from an existing main form, the form hides that
                // form's registration menu entries and turns the watermark off in the capture
                // library. Otherwise it opens a fresh main form and stores it in objFrequency.
                if (this.objFrequency != null)
                {
                    this.Close();
                    objFrequency.registToolStripMenuItem.Visible = false;
                    objFrequency.toolStripMenuItem8.Visible = false;
                    objFrequency.toolStripSeparator2.Visible = false;
                    VideoCaptureDLL.SetHaveWarterMark(false, IntPtr.Zero, 0.0, 0.0, 0.0, 0.0);
                }
                else
                {
                    this.Hide();
                    objFrequency = new MainFrm();
                    objFrequency.Show();
                }
            }
            else
            {
                ParamLists.IsRegist = (int)RegeditStatus.Yue;
                // Sets the status back to the trial value and shows the library's error text for
                // the result code.
                tempStr = RegistInfo.NativeMethods.getErrorInfo(i, tempStr, 0);
                MsgBox.Show("Information", "Register failure:" + tempStr, 1);
            }
        }

        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            // The timer interval is 1 ms, so the form becomes opaque on the first tick. Stopping
            // the timer keeps this a single change per start.
            this.Opacity = 1.0;
            timerOpacity.Stop();
        }

        private void Regist_Load(object sender, EventArgs e)
        {

        }

        private void Register_Btn_Load(object sender, EventArgs e)
        {

        }




    }
}
