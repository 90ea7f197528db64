/*
 * Builds a borderless About window that shows the version, support and homepage details, opens
 * those links in Internet Explorer and reports right-clicks to another window. The constructor
 * wires the mouse handlers, applies range and language settings through Fun and moves the labels
 * onto MainImg. The three MainImg mouse handlers share MovePos and IsMoveMouseDown to drag the
 * form. WndProc reapplies the range and language on message 1544. On a WM_SIZE restore it starts
 * timerOpacity, whose first tick makes the form visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvaRix
{
    public class About : System.Windows.Forms.Form
    {
        #region Init
        public About()
        {
            this.InitializeComponent();

            // The form starts fully transparent and stays so until a restore starts timerOpacity,
            // which sets Opacity to 1.
            this.Opacity = 0;

            // Only top-level controls and their direct children get the right-click handler;
            // deeper descendants do not.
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
            // A click on the form background is reported separately, without a control name or
            // type.
            this.MouseDown += new MouseEventHandler(Form_MouseDown);

            Fun.SetRangFrm(this);
            
            #region Change Lang
            {
                TElementObject ob = new TElementObject();

                ob.CurrLangStr = "en_us";
                ob.ActiveFrm =  this;
                Fun.ChangLang(this, "");

                // After reparenting, each control's Location is measured from MainImg's top-left
                // corner rather than the form's.
                Min_Btn.Parent = MainImg;
                Exit_Btn.Parent = MainImg;
                Version_Lable.Parent = MainImg;
                Support_Lable.Parent = MainImg;
                Regnow_ll.Parent = MainImg;
                Message_Lable.Parent = MainImg;
                Homepage_Label.Parent = MainImg;
                HomePage_LL.Parent = MainImg;

                // Dragging Profile_Lab moves the form too; the event coordinates are then relative
                // to the label, not to MainImg.
                Profile_Lab.MouseDown +=new MouseEventHandler(MainImg_MouseDown);
                Profile_Lab.MouseUp +=new MouseEventHandler(MainImg_MouseUp);
                Profile_Lab.MouseMove +=new MouseEventHandler(MainImg_MouseMove);

                // The text is built from ParamLists at construction, so later changes to those
                // values are not shown.
                Version_Lable.Text = "Version:" + ParamLists.Version + " Build " + ParamLists.CreateTime;
                Regnow_ll.Text = ParamLists.SupportURL;
                HomePage_LL.Text = ParamLists.ProductPage;
            }
            #endregion
        }
        #endregion

        #region Members
        #region Controls
        /// <summary>
        /// This is the cursor position inside the pressed control at mouse-down, and it serves as
        /// the anchor for every later move.
        /// </summary>
        private System.Drawing.Point MovePos;
        private bool IsMoveMouseDown = false;
        #endregion

        #region Event list
        private void Min_Btn_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        private void Exit_Btn_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Profile_Lab and OutPath_Lab are reparented here, after the form is first shown, rather
        /// than in the constructor with the other labels.
        /// </summary>
        private void About_Shown(object sender, System.EventArgs e)
        {
            SetLabelParent(MainImg);
        }

        private void SetLabelParent(PictureBox MainImg)
        {
            Profile_Lab.Parent = MainImg;
            OutPath_Lab.Parent = MainImg;
        }

        private void MainImg_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button; other buttons leave IsMoveMouseDown
            // unchanged.
            if (e.Button == MouseButtons.Left && e.Y > -1)
            {
                IsMoveMouseDown = true;
                MovePos.X = e.X;
                MovePos.Y = e.Y;
            }
        }
        private void MainImg_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.IsMoveMouseDown)
            {
                // The form shifts by the cursor's offset from the anchor, so the pointer returns
                // to MovePos inside the control. For example, with an anchor of (10,5) and a move
                // to (14,3), Left grows by 4 and Top shrinks by 2.
                this.Left += e.X - MovePos.X;
                this.Top += e.Y - MovePos.Y;
            }
        }
        private void MainImg_MouseUp(object sender, MouseEventArgs e)
        {
            this.IsMoveMouseDown = false;
        }

        private void c_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The runtime type name, such as Label, goes to Fun.getControlInfo, which fills
                // ControlRealInfo through the out parameter.
                string ControlType = sender.GetType().Name;
                string ControlRealInfo = string.Empty;
                Fun.getControlInfo(ControlType, sender, out ControlRealInfo);
                WindowsSendMessage.TAGWINDOWSMESSAGE SendMessage = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                SendMessage.ControlName = ControlRealInfo;
                SendMessage.ControlType = ControlType;
                SendMessage.FormName = this.Text;
                // Both handles are looked up by window caption: this form's own Text and the title
                // SetSkinMainFrm. The value 1900 is sent with the struct bytes.
                SendMessage.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, 
                    UtilityHelper.StructToBytes(SendMessage));
            }
        }

        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                WindowsSendMessage.TAGWINDOWSMESSAGE SendMessage = new WindowsSendMessage.TAGWINDOWSMESSAGE();
                SendMessage.ControlName = null;
                SendMessage.ControlType = null;
                SendMessage.FormName = this.Text;
                SendMessage.FormHandle = WindowsSendMessage.FindWindow(null, this.Text);
                WindowsSendMessage.SendCopyData(WindowsSendMessage.FindWindow(null, "SetSkinMainFrm"), 1900, 
                    UtilityHelper.StructToBytes(SendMessage));
            }
        }
        #endregion

        #region Message
        /// <summary>
        /// Message 1544 re-applies the form range and language and is not passed to the base
        /// handler; every other message reaches base.WndProc once, before the switch below.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Message 1544 never reaches base.WndProc; the form handles it alone.
            if (m.Msg == 1544)
            {
                Fun.SetRangFrm(this);

                {
                    TElementObject ob = new TElementObject();

                    ob.CurrLangStr = "en_us";
                    ob.ActiveFrm = this;
                    Fun.ChangLang(this, "");
                    
                }
            }
            else
            {
                base.WndProc(ref m);
            }
            // The switch runs for every message, including 1544, after any base handling.
            switch (m.Msg)
            {
                // Message 5 is WM_SIZE. A wParam of 0 (restored) starts the fade-in timer, 1
                // (minimized) sets the form invisible, and other sizes are ignored.
                case 5:
                    {
                        switch (m.WParam.ToInt32())
                        {
                            case 0:
                                this.timerOpacity.Start();
                                break;
                            case 1:
                                this.Opacity = 0;
                                break;
                            default:
                                break;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion
        #endregion



        #region PlugIn
        private System.Windows.Forms.LinkLabel Regnow_ll;
        private XuImageButton Exit_Btn;
        private XuImageButton Min_Btn;
        private System.Windows.Forms.PictureBox MainImg;
        private System.Windows.Forms.Label OutPath_Lab;
        private System.Windows.Forms.Label Profile_Lab;
        private System.Windows.Forms.Label Version_Lable;
        private System.Windows.Forms.Label Support_Lable;
        private System.Windows.Forms.Label Message_Lable;
        #endregion

        #region MainFrm

        private void Regnow_ll_Click(object sender, System.EventArgs e)
        {
            // The URL is passed as a command-line argument to Internet Explorer rather than opened
            // in the default browser.
            System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.SupportURL);
        }

        private void HomePage_LL_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process.Start("Iexplore.exe", ParamLists.ProductPage);
        }

        private void About_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The timer stops on its first tick, so each restore sets Opacity once.
        /// </summary>
        private void timerOpacity_Tick(object sender, EventArgs e)
        {
            this.Opacity = 1;
            this.timerOpacity.Stop();
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on an explicit Dispose call, not from the
            // finalizer path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Its Interval is 1 ms, but ticks arrive only as fast as the Windows Forms message loop
        /// delivers them.
        /// </summary>
        private System.Windows.Forms.Timer timerOpacity;
        private System.Windows.Forms.LinkLabel HomePage_LL;
        private System.Windows.Forms.Label Homepage_Label;
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.Regnow_ll = new System.Windows.Forms.LinkLabel();
            this.OutPath_Lab = new System.Windows.Forms.Label();
            this.Profile_Lab = new System.Windows.Forms.Label();
            this.Version_Lable = new System.Windows.Forms.Label();
            this.Support_Lable = new System.Windows.Forms.Label();
            this.Message_Lable = new System.Windows.Forms.Label();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.HomePage_LL = new System.Windows.Forms.LinkLabel();
            this.Homepage_Label = new System.Windows.Forms.Label();
            this.MainImg = new System.Windows.Forms.PictureBox();
            this.Exit_Btn = new FenvaRix.XuImageButton();
            this.Min_Btn = new FenvaRix.XuImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.MainImg)).BeginInit();
            this.SuspendLayout();
            // 
            // Regnow_ll
            // 
            this.Regnow_ll.AutoSize = true;
            this.Regnow_ll.BackColor = System.Drawing.Color.Transparent;
            this.Regnow_ll.LinkColor = System.Drawing.Color.Blue;
            this.Regnow_ll.Location = new System.Drawing.Point(91, 88);
            this.Regnow_ll.Name = "Regnow_ll";
            this.Regnow_ll.Size = new System.Drawing.Size(209, 13);
            this.Regnow_ll.TabIndex = 112;
            this.Regnow_ll.TabStop = true;
            this.Regnow_ll.Text = "http://www.evretix.example/support-center/";
            this.Regnow_ll.Click += new System.EventHandler(this.Regnow_ll_Click);
            // 
            // OutPath_Lab
            // 
            this.OutPath_Lab.AutoSize = true;
            this.OutPath_Lab.BackColor = System.Drawing.Color.Transparent;
            this.OutPath_Lab.Location = new System.Drawing.Point(224, 148);
            this.OutPath_Lab.Name = "OutPath_Lab";
            this.OutPath_Lab.Size = new System.Drawing.Size(35, 13);
            this.OutPath_Lab.TabIndex = 42;
            this.OutPath_Lab.Text = "label1";
            this.OutPath_Lab.Visible = false;
            // 
            // Profile_Lab
            // 
            this.Profile_Lab.AutoSize = true;
            this.Profile_Lab.BackColor = System.Drawing.Color.Transparent;
            this.Profile_Lab.Location = new System.Drawing.Point(224, 182);
            this.Profile_Lab.Name = "Profile_Lab";
            this.Profile_Lab.Size = new System.Drawing.Size(35, 13);
            this.Profile_Lab.TabIndex = 41;
            this.Profile_Lab.Text = "About";
            this.Profile_Lab.Visible = false;
            // 
            // Version_Lable
            // 
            this.Version_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Version_Lable.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Version_Lable.Location = new System.Drawing.Point(25, 44);
            this.Version_Lable.Name = "Version_Lable";
            this.Version_Lable.Size = new System.Drawing.Size(317, 25);
            this.Version_Lable.TabIndex = 44;
            this.Version_Lable.Text = "Version_Lable";
            // 
            // Support_Lable
            // 
            this.Support_Lable.AutoSize = true;
            this.Support_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Support_Lable.Location = new System.Drawing.Point(26, 88);
            this.Support_Lable.Name = "Support_Lable";
            this.Support_Lable.Size = new System.Drawing.Size(47, 13);
            this.Support_Lable.TabIndex = 45;
            this.Support_Lable.Text = "Support:";
            // 
            // Message_Lable
            // 
            this.Message_Lable.BackColor = System.Drawing.Color.Transparent;
            this.Message_Lable.Location = new System.Drawing.Point(120, 218);
            this.Message_Lable.Name = "Message_Lable";
            this.Message_Lable.Size = new System.Drawing.Size(280, 41);
            this.Message_Lable.TabIndex = 45;
            this.Message_Lable.Text = "Copy(c) 2011 Evretix All Rights Reserved \r\nDeveloped by Evretix Software Corp" +
                "oration.";
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 1;
            this.timerOpacity.Tick += new System.EventHandler(this.timerOpacity_Tick);
            // 
            // HomePage_LL
            // 
            this.HomePage_LL.AutoSize = true;
            this.HomePage_LL.BackColor = System.Drawing.Color.Transparent;
            this.HomePage_LL.LinkColor = System.Drawing.Color.Blue;
            this.HomePage_LL.Location = new System.Drawing.Point(91, 116);
            this.HomePage_LL.Name = "HomePage_LL";
            this.HomePage_LL.Size = new System.Drawing.Size(136, 13);
            this.HomePage_LL.TabIndex = 116;
            this.HomePage_LL.TabStop = true;
            this.HomePage_LL.Text = "Evretix Webcam Studio";
            this.HomePage_LL.Click += new System.EventHandler(this.HomePage_LL_Click);
            // 
            // Homepage_Label
            // 
            this.Homepage_Label.AutoSize = true;
            this.Homepage_Label.BackColor = System.Drawing.Color.Transparent;
            this.Homepage_Label.Location = new System.Drawing.Point(26, 116);
            this.Homepage_Label.Name = "Homepage_Label";
            this.Homepage_Label.Size = new System.Drawing.Size(62, 13);
            this.Homepage_Label.TabIndex = 45;
            this.Homepage_Label.Text = "Homepage:";
            // 
            // MainImg
            // 
            this.MainImg.Location = new System.Drawing.Point(41, 148);
            this.MainImg.Name = "MainImg";
            this.MainImg.Size = new System.Drawing.Size(100, 54);
            this.MainImg.TabIndex = 43;
            this.MainImg.TabStop = false;
            this.MainImg.Visible = false;
            this.MainImg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseDown);
            this.MainImg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseMove);
            this.MainImg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainImg_MouseUp);
            // 
            // Exit_Btn
            // 
            this.Exit_Btn.BackColor = System.Drawing.Color.Transparent;
            this.Exit_Btn.Caption = "";
            this.Exit_Btn.LabHint = true;
            this.Exit_Btn.Location = new System.Drawing.Point(367, 13);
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
            this.Min_Btn.Location = new System.Drawing.Point(330, 13);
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
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(412, 269);
            this.Controls.Add(this.Message_Lable);
            this.Controls.Add(this.Homepage_Label);
            this.Controls.Add(this.Support_Lable);
            this.Controls.Add(this.Version_Lable);
            this.Controls.Add(this.MainImg);
            this.Controls.Add(this.OutPath_Lab);
            this.Controls.Add(this.Profile_Lab);
            this.Controls.Add(this.Exit_Btn);
            this.Controls.Add(this.Min_Btn);
            this.Controls.Add(this.HomePage_LL);
            this.Controls.Add(this.Regnow_ll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.Shown += new System.EventHandler(this.About_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.MainImg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion

    }
}
