/*
 * Connects a playlist, a preview panel and lists of video effects to a native capture engine. On
 * Load the engine is set to draw into the preview panel and to post its notifications to this
 * window, and WndProc turns those messages into playlist and effect-list updates. Effect kinds
 * come from the engine's templates. Picking a kind fills the picture group, picking a picture adds
 * that effect to the engine and the list panel, and saving stores a new user template. The engine
 * is released when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenvaRix.Properties;

namespace FenvaRix
{
    /// <summary>
    /// 主窗体：播放列表、桌面区域与视频效果，输出由引擎渲染
    /// </summary>
    public partial class MainFrm : Form
    {
        private PlayPicTimeSet PicTimeSet = new PlayPicTimeSet();
        /// <summary>
        /// Stays null until the desktop-area item is first checked; unchecking closes the form
        /// created by the last check.
        /// </summary>
        private SizeForm DeskFrm;

        public MainFrm()
        {
            InitializeComponent();
            this.Text = ParamLists.PROGRAM_NAME;

            // The slider and the buttons get the pictures PlayPicTimeSet gives its own bar.
            Play_Bar.PlanBtnNol = Resources.PublicPic_02;
            Play_Bar.PlanBtnOn = Resources.PublicPic_03;
            Play_Bar.PlanBtnDown = Resources.PublicPic_04;
            Play_Bar.PlanLeft = Resources.PublicPic_10_14;
            Play_Bar.PlanRight = Resources.PublicPic_10;
            Play_Bar.PlanMid = Resources.PublicPic_08;
            Play_Bar.PlanMidOn = Resources.PublicPic_15;
            // The disabled state reuses the normal picture, so a disabled button looks the same as
            // an idle one.
            Play_Btn.MouNormal = Play_Btn.MouDisabled = Resources.PlayBtnNol;
            Play_Btn.MouMouseOn = Resources.PlayBtnOn;
            Play_Btn.MouMouseDown = Resources.PlayBtnDown;
            PicTime_Btn.MouNormal = PicTime_Btn.MouDisabled = Resources.SetBtnNol;
            PicTime_Btn.MouMouseOn = Resources.SetBtnOn;
            PicTime_Btn.MouMouseDown = Resources.SetBtnDown;
            foreach (RadioButton Rad in new RadioButton[] { PlayOnce_Rad, Repeat_Rad, PlayAll_Rad })
            {
                Rad.CheckOnNormal = Resources.PublicPic_02;
                Rad.CheckOnMouseOn = Resources.PublicPic_03;
                Rad.CheckOnMouseDown = Resources.PublicPic_04;
                Rad.CheckOnDisabled = Resources.PublicPic_02;
            }
            // The popup reports the chosen time back through this event, which stores it in
            // playList.PicTime.
            PicTimeSet.SetValueChang += new PlayPicTimeSet.SetValueChangDel(PicTimeSet_SetValueChang);
            components.Add(PicTimeSet);
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            // Both handles are needed so that the engine can render into the panel and send the
            // CM_ messages that WndProc handles.
            VideoCaptureDLL.VideoCaptureInit(Preview_Pan.Handle);
            VideoCaptureDLL.VideoCaptureSetMessageWindow(this.Handle);

            // A registered copy hides Register, Buy Now and their separator; any other status gets
            // the trial watermark instead.
            if (ParamLists.IsRegist == (int)RegeditStatus.Yes)
            {
                registToolStripMenuItem.Visible = false;
                toolStripMenuItem8.Visible = false;
                toolStripSeparator2.Visible = false;
            }
            else
            {
                //试用版水印
                Bitmap WaterMark = Resources.WaterMark;
                // The watermark goes to the engine as a GDI bitmap at offset (10, 10), at its own
                // width and height.
                VideoCaptureDLL.SetHaveWarterMark(true, WaterMark.GetHbitmap(), 10, 10, WaterMark.Width, WaterMark.Height);
            }

            // One item per kind of effect, in template order, with the picture of its first template.
            List<uint> Kinds = new List<uint>();
            foreach (VideoEffect.CVideoEffectTemplate Temp in GetTemplates())
            {
                // Only the first template of each class adds an item: class ids 3, 3, 7 give two
                // items, 3 and 7, and the picture for 3 comes from its first template.
                if (!Kinds.Contains(Temp.m_ClassID))
                {
                    Kinds.Add(Temp.m_ClassID);
                    Bitmap Pic = new Bitmap(Temp.m_Thumbnail);
                    effectSortList.Add(Temp.m_ClassName, Pic, Temp.m_ClassID);
                    Pic.Dispose();
                }
            }
        }

        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after the window has closed, so engine messages are no longer handled from here
            // on.
            VideoCaptureDLL.VideoCaptureUninit();
        }

        /// <summary>
        /// 选择桌面区域为视频源
        /// </summary>
        public static void playdeskrect(Rectangle rect)
        {
            VideoCaptureDLL.DESKTOP Desk = new VideoCaptureDLL.DESKTOP();
            Desk.type = VideoCaptureDLL.DESKTOP_SPECIFIC_AREA;
            Desk.rect = rect;
            // The structure exists in unmanaged memory only for the duration of the select call
            // and is freed right after it.
            IntPtr DeskPtr = Marshal.AllocHGlobal(Marshal.SizeOf(Desk));
            Marshal.StructureToPtr(Desk, DeskPtr, false);
            VideoCaptureDLL.VideoCaptureSelectSource(VideoCaptureDLL.DESKTOP_SOURCE, DeskPtr);
            Marshal.FreeHGlobal(DeskPtr);
        }

        protected override void WndProc(ref Message m)
        {
            // Delete and custom-effect messages carry an effect index in WParam. An aborted video
            // calls Play(true, 1) on the playlist.
            switch (m.Msg)
            {
                case VideoCaptureDLL.CM_VIDEO_END:
                    playList.VideoEnd();
                    break;
                case VideoCaptureDLL.CM_VIDEO_ABORT:
                    playList.Play(true, 1);
                    break;
                case VideoCaptureDLL.CM_DELETE_EFFECT:
                    listPanel.ItemDelIndex(m.WParam.ToInt32());
                    break;
                case VideoCaptureDLL.CM_CUSTOM_EFFECT:
                    listPanel.Add(m.WParam.ToInt32());
                    break;
            }
            // Every message, the engine's included, still goes to the base class, so normal window
            // handling is unaffected.
            base.WndProc(ref m);
        }

        #region 播放列表
        private void addFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                foreach (string FileName in openFileDialog1.FileNames)
                {
                    playList.Add(FileName, null);
                }
            }
        }

        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            playList.ClearAll();
        }

        private void Play_Btn_Click(object sender, EventArgs e)
        {
            playList.Play();
        }

        private void PicTime_Btn_Click(object sender, EventArgs e)
        {
            // The popup opens just below the button's left edge and starts from the playlist's
            // current picture time.
            PicTimeSet.ShowE(PicTime_Btn, new Point(0, PicTime_Btn.Height), playList.PicTime);
        }

        private void PicTimeSet_SetValueChang(int e)
        {
            playList.PicTime = e;
        }

        private void PlaySet_ChangCheck(object sender, bool e)
        {
            // The designer gives the three radio buttons the tags 0, 1 and 2, so picking Repeat
            // sets PlaySetId to 1. The checked flag is not read.
            playList.PlaySetId = Convert.ToInt32(((Control)sender).Tag);
        }

        private void playList_PlayStop(string FilePath, bool Type)
        {
            PlayName_Lab.Text = Path.GetFileName(FilePath);
            // Only a Flash item can be moved to another frame.
            Play_Bar.ClickEnabled = Path.GetExtension(FilePath).ToLower() == ".swf";
        }

        private void playList_PlayVideoDuration(int e)
        {
            Play_Bar.VideoDuration = e;
        }

        private void playList_PlayVideoSample(int e)
        {
            Play_Bar.SampleTime = e;
        }

        private void Play_Bar_ValueChang(int e)
        {
            VideoCaptureDLL.VideoCaptureFlashGotoFrames(e);
        }

        private void desktopAreaToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (desktopAreaToolStripMenuItem.Checked)
            {
                DeskFrm = new SizeForm(this);
                DeskFrm.Show();
            }
            else
            {
                DeskFrm.Close();
            }
        }
        #endregion

        #region 视频效果
        /// <summary>
        /// Reads every template from the engine again on each call, at indices 0 to Count - 1; a
        /// count of zero gives an empty list.
        /// </summary>
        private List<VideoEffect.CVideoEffectTemplate> GetTemplates()
        {
            List<VideoEffect.CVideoEffectTemplate> Templates = new List<VideoEffect.CVideoEffectTemplate>();
            int Count = VideoEffect.VideoEffectTemplateCount();
            for (int i = 0; i < Count; i++)
            {
                VideoEffect.CVideoEffectTemplate Temp = new VideoEffect.CVideoEffectTemplate();
                VideoEffect.VideoEffectTemplateGet(i, ref Temp);
                Templates.Add(Temp);
            }
            return Templates;
        }

        /// <summary>
        /// A linear search by m_ClsID. When nothing matches it returns a default template rather
        /// than null, so callers always get a value.
        /// </summary>
        private VideoEffect.CVideoEffectTemplate GetTemplate(Guid Id)
        {
            foreach (VideoEffect.CVideoEffectTemplate Temp in GetTemplates())
            {
                if (Temp.m_ClsID == Id)
                {
                    return Temp;
                }
            }
            return new VideoEffect.CVideoEffectTemplate();
        }

        /// <summary>
        /// The group is cleared first, so it only shows the templates whose class id equals the
        /// selected kind e.
        /// </summary>
        private void effectSortList_SelClick(object sender, int e, string Caption)
        {
            pictureGroup.Clear();
            foreach (VideoEffect.CVideoEffectTemplate Temp in GetTemplates())
            {
                if (Temp.m_ClassID == (uint)e)
                {
                    pictureGroup.Add(Temp.m_Thumbnail, Temp.m_ClsID, Temp.m_Name, Temp.m_bUser);
                }
            }
        }

        private void pictureGroup_ChangPicItem(Guid e, Image g)
        {
            VideoEffect.CVideoEffectTemplate Temp = GetTemplate(e);
            // Thanks to short-circuiting, the engine is only asked to add the class when the panel
            // lacks it, and the panel entry is made only when the engine returns 0.
            if (!listPanel.ContainEff(Temp) && VideoEffect.VideoEffectClassAdd(ref e) == 0)
            {
                listPanel.Add(Temp, g);
            }
        }

        private void pictureGroup_ItemDel(Guid e)
        {
            listPanel.ItemDelId(e);
        }

        private void listPanel_SetClick(object sender, int e)
        {
            // The settings dialog returning 0 enables the item's save control.
            if (VideoEffect.VideoEffectClassDialog((uint)e, this.Handle) == 0)
            {
                listPanel.Items(e).SaveVisible = true;
            }
        }

        /// <summary>
        /// 保存为用户模板：图片写到 PictureGroup 删除模板时删除的文件
        /// </summary>
        private void listPanel_SaveClick(object sender, int e)
        {
            // A fresh Guid names both the template and its "{guid}.bmp" file; CreateDirectory does
            // nothing when the folder exists.
            Guid Id = Guid.NewGuid();
            string Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Dradalor WebCom", "Thumbnail");
            Directory.CreateDirectory(Folder);
            string FileName = Path.Combine(Folder, "{" + Id + "}.bmp");
            // The thumbnail is written before the template is saved, so the file already exists
            // when its path goes to the engine.
            listPanel.Items(e).Thumbnail.Save(FileName, ImageFormat.Bmp);
            if (VideoEffect.VideoEffectTemplateSave((uint)e, ref Id, FileName) == 0)
            {
                VideoEffect.CVideoEffectTemplate Temp = GetTemplate(Id);
                // The new template appears at once only when its class is the kind on show;
                // otherwise it will appear the next time that kind is selected.
                if (Temp.m_ClassID == effectSortList.SelClassID)
                {
                    pictureGroup.Add(Temp.m_Thumbnail, Temp.m_ClsID, Temp.m_Name, Temp.m_bUser);
                }
            }
        }
        #endregion

        #region 帮助
        private void registToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Regist RegistFrm = new Regist();
            RegistFrm.objFrequency = this;
            RegistFrm.Show();
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // Opens the buy page with the shell's default handler; show command 1 opens the window
            // normally.
            VideoCaptureDLL.ShellExecute(this.Handle, "open", BuyInfo.getBuyNowUrl(), null, null, 1);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new About().Show();
        }
        #endregion
    }
}
