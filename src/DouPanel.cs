/*
 * A Panel subclass that turns on double buffering and carries per-panel data for other code to
 * read and set: a caption, a thumbnail bitmap, three button state integers, a video effect
 * template, a device class ID and a flag for showing the video property dialog. Only SaveVisible
 * does more than store its value, since setting it also asks the panel to repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FenvaRix
{
    public class DouPanel : Panel
    {
        public int Panelstate;
        public string Caption;
        public System.Drawing.Bitmap Thumbnail;
        public int DelBtnState;
        public int SetBtnState;
        public int SaveBtnState;
        private bool M_SaveVisible;
        private bool _showDialogbox; //是否显示视频属性对话框
        private uint _ClassID;//设备类ID
        //videoeffect template
        private VideoEffect.CVideoEffectTemplate _effTemp;
        /// <summary>
        /// 是否显示视频属性对话框
        /// </summary>
        public bool showDialogbox
        {
            get { return _showDialogbox; }
            set { _showDialogbox = value; }
        }
        /// <summary>
        /// 设置和获取视频效果模板
        /// </summary>
        public VideoEffect.CVideoEffectTemplate EffTemp
        {
            get { return _effTemp; }
            set { _effTemp = value; }
        }
        /// <summary>
        /// 设置和获取设备类ID
        /// </summary>
        public uint ClassID
        {
            get { return _ClassID; }
            set { _ClassID = value; }
        }
        public DouPanel()
        {
            // These styles make the control paint into an off-screen buffer and skip the separate
            // background-erase message, which cuts flicker when the panel is redrawn often.
            // UpdateStyles applies the new style bits to the control.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
        public bool SaveVisible
        {
            get { return this.M_SaveVisible; }
            set
            {
                this.M_SaveVisible = value;
                // Invalidate queues a repaint, so drawing based on SaveVisible picks up the new
                // value without the caller refreshing the panel.
                this.Invalidate();
            }
        }
    }
}
