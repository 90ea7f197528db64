namespace FenvaRix
{
    partial class MainFrm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.desktopAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Preview_Pan = new System.Windows.Forms.Panel();
            this.PlayName_Lab = new System.Windows.Forms.Label();
            this.Play_Btn = new FenvaRix.XuImageButton();
            this.Play_Bar = new FenvaRix.PlayProgressBar();
            this.PicTime_Btn = new FenvaRix.XuImageButton();
            this.PlaySet_Pan = new System.Windows.Forms.Panel();
            this.PlayOnce_Rad = new FenvaRix.RadioButton();
            this.Repeat_Rad = new FenvaRix.RadioButton();
            this.PlayAll_Rad = new FenvaRix.RadioButton();
            this.playList = new FenvaRix.PlayList();
            this.effectSortList = new FenvaRix.EffectSortList();
            this.pictureGroup = new FenvaRix.PictureGroup();
            this.listPanel = new FenvaRix.ListPanel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.PlaySet_Pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.sourceToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(704, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFilesToolStripMenuItem,
            this.clearListToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // addFilesToolStripMenuItem
            // 
            this.addFilesToolStripMenuItem.Name = "addFilesToolStripMenuItem";
            this.addFilesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addFilesToolStripMenuItem.Text = "Add files...";
            this.addFilesToolStripMenuItem.Click += new System.EventHandler(this.addFilesToolStripMenuItem_Click);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearListToolStripMenuItem.Text = "Clear list";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // sourceToolStripMenuItem
            // 
            this.sourceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.desktopAreaToolStripMenuItem});
            this.sourceToolStripMenuItem.Name = "sourceToolStripMenuItem";
            this.sourceToolStripMenuItem.Size = new System.Drawing.Size(55, 20);
            this.sourceToolStripMenuItem.Text = "Source";
            // 
            // desktopAreaToolStripMenuItem
            // 
            this.desktopAreaToolStripMenuItem.CheckOnClick = true;
            this.desktopAreaToolStripMenuItem.Name = "desktopAreaToolStripMenuItem";
            this.desktopAreaToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.desktopAreaToolStripMenuItem.Text = "Desktop area";
            this.desktopAreaToolStripMenuItem.CheckedChanged += new System.EventHandler(this.desktopAreaToolStripMenuItem_CheckedChanged);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registToolStripMenuItem,
            this.toolStripMenuItem8,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // registToolStripMenuItem
            // 
            this.registToolStripMenuItem.Name = "registToolStripMenuItem";
            this.registToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.registToolStripMenuItem.Text = "Register...";
            this.registToolStripMenuItem.Click += new System.EventHandler(this.registToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem8.Text = "Buy Now";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // Preview_Pan
            // 
            this.Preview_Pan.BackColor = System.Drawing.Color.Black;
            this.Preview_Pan.Location = new System.Drawing.Point(12, 36);
            this.Preview_Pan.Name = "Preview_Pan";
            this.Preview_Pan.Size = new System.Drawing.Size(320, 240);
            this.Preview_Pan.TabIndex = 1;
            // 
            // PlayName_Lab
            // 
            this.PlayName_Lab.AutoEllipsis = true;
            this.PlayName_Lab.Location = new System.Drawing.Point(12, 282);
            this.PlayName_Lab.Name = "PlayName_Lab";
            this.PlayName_Lab.Size = new System.Drawing.Size(320, 13);
            this.PlayName_Lab.TabIndex = 2;
            // 
            // Play_Btn
            // 
            this.Play_Btn.Location = new System.Drawing.Point(12, 300);
            this.Play_Btn.Name = "Play_Btn";
            this.Play_Btn.SetTip = "Play / Pause";
            this.Play_Btn.Size = new System.Drawing.Size(24, 24);
            this.Play_Btn.TabIndex = 3;
            this.Play_Btn.Click += new System.EventHandler(this.Play_Btn_Click);
            // 
            // Play_Bar
            // 
            this.Play_Bar.ClickEnabled = false;
            this.Play_Bar.Location = new System.Drawing.Point(42, 305);
            this.Play_Bar.Name = "Play_Bar";
            this.Play_Bar.Size = new System.Drawing.Size(260, 14);
            this.Play_Bar.TabIndex = 4;
            this.Play_Bar.ValueChang += new FenvaRix.PlayProgressBar.ValueChangDel(this.Play_Bar_ValueChang);
            // 
            // PicTime_Btn
            // 
            this.PicTime_Btn.Location = new System.Drawing.Point(308, 300);
            this.PicTime_Btn.Name = "PicTime_Btn";
            this.PicTime_Btn.SetTip = "Picture time";
            this.PicTime_Btn.Size = new System.Drawing.Size(24, 24);
            this.PicTime_Btn.TabIndex = 5;
            this.PicTime_Btn.Click += new System.EventHandler(this.PicTime_Btn_Click);
            // 
            // PlaySet_Pan
            // 
            this.PlaySet_Pan.Controls.Add(this.PlayOnce_Rad);
            this.PlaySet_Pan.Controls.Add(this.Repeat_Rad);
            this.PlaySet_Pan.Controls.Add(this.PlayAll_Rad);
            this.PlaySet_Pan.Location = new System.Drawing.Point(12, 330);
            this.PlaySet_Pan.Name = "PlaySet_Pan";
            this.PlaySet_Pan.Size = new System.Drawing.Size(320, 20);
            this.PlaySet_Pan.TabIndex = 6;
            // 
            // PlayOnce_Rad
            // 
            this.PlayOnce_Rad.Caption = "Play once";
            this.PlayOnce_Rad.Checked = true;
            this.PlayOnce_Rad.Location = new System.Drawing.Point(0, 1);
            this.PlayOnce_Rad.Name = "PlayOnce_Rad";
            this.PlayOnce_Rad.Size = new System.Drawing.Size(100, 18);
            this.PlayOnce_Rad.TabIndex = 0;
            this.PlayOnce_Rad.Tag = 0;
            this.PlayOnce_Rad.ChangCheck += new FenvaRix.RadioButton.ChangCheckDel(this.PlaySet_ChangCheck);
            // 
            // Repeat_Rad
            // 
            this.Repeat_Rad.Caption = "Repeat";
            this.Repeat_Rad.Location = new System.Drawing.Point(110, 1);
            this.Repeat_Rad.Name = "Repeat_Rad";
            this.Repeat_Rad.Size = new System.Drawing.Size(100, 18);
            this.Repeat_Rad.TabIndex = 1;
            this.Repeat_Rad.Tag = 1;
            this.Repeat_Rad.ChangCheck += new FenvaRix.RadioButton.ChangCheckDel(this.PlaySet_ChangCheck);
            // 
            // PlayAll_Rad
            // 
            this.PlayAll_Rad.Caption = "Play all";
            this.PlayAll_Rad.Location = new System.Drawing.Point(220, 1);
            this.PlayAll_Rad.Name = "PlayAll_Rad";
            this.PlayAll_Rad.Size = new System.Drawing.Size(100, 18);
            this.PlayAll_Rad.TabIndex = 2;
            this.PlayAll_Rad.Tag = 2;
            this.PlayAll_Rad.ChangCheck += new FenvaRix.RadioButton.ChangCheckDel(this.PlaySet_ChangCheck);
            // 
            // playList
            // 
            this.playList.Location = new System.Drawing.Point(344, 36);
            this.playList.Name = "playList";
            this.playList.Size = new System.Drawing.Size(348, 314);
            this.playList.TabIndex = 7;
            this.playList.PlayStop += new FenvaRix.PlayList.PlayStopDel(this.playList_PlayStop);
            this.playList.PlayVideoDuration += new FenvaRix.PlayList.PlayVideoDurationDel(this.playList_PlayVideoDuration);
            this.playList.PlayVideoSample += new FenvaRix.PlayList.PlayVideoSampleDel(this.playList_PlayVideoSample);
            // 
            // effectSortList
            // 
            this.effectSortList.AutoScroll = true;
            this.effectSortList.Location = new System.Drawing.Point(12, 362);
            this.effectSortList.Name = "effectSortList";
            this.effectSortList.Size = new System.Drawing.Size(140, 180);
            this.effectSortList.TabIndex = 8;
            this.effectSortList.SelClick += new FenvaRix.EffectSortList.OnClickDel(this.effectSortList_SelClick);
            // 
            // pictureGroup
            // 
            this.pictureGroup.BackColor = System.Drawing.Color.White;
            this.pictureGroup.Location = new System.Drawing.Point(158, 362);
            this.pictureGroup.Name = "pictureGroup";
            this.pictureGroup.Size = new System.Drawing.Size(290, 180);
            this.pictureGroup.TabIndex = 9;
            this.pictureGroup.ChangPicItem += new FenvaRix.PictureGroup.ChangPicItemDel(this.pictureGroup_ChangPicItem);
            this.pictureGroup.ItemDel += new FenvaRix.PictureGroup.ItemDelDel(this.pictureGroup_ItemDel);
            // 
            // listPanel
            // 
            this.listPanel.Location = new System.Drawing.Point(454, 362);
            this.listPanel.Name = "listPanel";
            this.listPanel.Size = new System.Drawing.Size(238, 180);
            this.listPanel.TabIndex = 10;
            this.listPanel.SetClick += new FenvaRix.ListPanel.SetClickDel(this.listPanel_SetClick);
            this.listPanel.SaveClick += new FenvaRix.ListPanel.SaveClickDel(this.listPanel_SaveClick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Media files|*.avi;*.wmv;*.mpg;*.mpeg;*.mp4;*.mov;*.flv;*.swf;*.jpg;*.png;*.bmp;*.gif|All files|*.*";
            this.openFileDialog1.Multiselect = true;
            // 
            // MainFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 554);
            this.Controls.Add(this.listPanel);
            this.Controls.Add(this.pictureGroup);
            this.Controls.Add(this.effectSortList);
            this.Controls.Add(this.playList);
            this.Controls.Add(this.PlaySet_Pan);
            this.Controls.Add(this.PicTime_Btn);
            this.Controls.Add(this.Play_Bar);
            this.Controls.Add(this.Play_Btn);
            this.Controls.Add(this.PlayName_Lab);
            this.Controls.Add(this.Preview_Pan);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrm_FormClosed);
            this.Load += new System.EventHandler(this.MainFrm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.PlaySet_Pan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem desktopAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem registToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel Preview_Pan;
        private System.Windows.Forms.Label PlayName_Lab;
        private XuImageButton Play_Btn;
        private PlayProgressBar Play_Bar;
        private XuImageButton PicTime_Btn;
        private System.Windows.Forms.Panel PlaySet_Pan;
        private RadioButton PlayOnce_Rad;
        private RadioButton Repeat_Rad;
        private RadioButton PlayAll_Rad;
        private PlayList playList;
        private EffectSortList effectSortList;
        private PictureGroup pictureGroup;
        private ListPanel listPanel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
