/*
 * A double-buffered panel that carries a caption, a thumbnail and some mouse state, and shows the
 * caption as a tooltip while the mouse is over it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FenvaRix
{
    class PicPanel : Panel
    {
        public string		Caption;
        public Bitmap		Thumbnail;
        public int		    Panelstate;
        public bool		    MouOn;
        public bool		    MouDown;
        private System.Guid _guid;		// 控件对应的 GUID
        private ToolTip toolTip1;

        public System.Guid Guid
        {
            get { return _guid; }
            set { _guid			= value; }
        }

        public PicPanel()
        {
            // Double buffering and painting in WM_PAINT only cut flicker; ResizeRedraw repaints
            // the whole panel on every resize.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.MouseEnter         += new EventHandler(PicPanel_MouseEnter);
            this.MouseLeave         += new EventHandler(PicPanel_MouseLeave);
            toolTip1                = new ToolTip();
            toolTip1.UseAnimation   = true;
            toolTip1.SetToolTip(this, Caption);
        }

        void PicPanel_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Active         = false;
        }

        /// <summary>
        /// The tooltip text is re-read from Caption on each entry, so a caption set after
        /// construction shows on the next hover.
        /// </summary>
        void PicPanel_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Active         = true;
            toolTip1.SetToolTip(this, Caption);
        }


        /// <summary>
        /// The panel owns Thumbnail and disposes it on either disposal path, so callers must not
        /// keep using that bitmap afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Thumbnail != null)
            {
                Thumbnail.Dispose();
            }
            if (disposing)
            {
                toolTip1.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
