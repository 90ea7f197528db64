/*
 * Shows a scrolling grid of 80x80 thumbnail tiles, each tied to a Guid and placed by its index in
 * Panlist. Add loads the image, places the tile and wires its mouse and paint handlers. The hover
 * and press flags set by those handlers decide how PanelPaint draws the tile, and OldPanel
 * remembers the last pressed tile so only one stays highlighted. A click raises ChangPicItem with
 * the tile's Guid and image. The Delete menu, attached only to tiles added with a nonzero IsUser,
 * raises ItemDel, deletes the template through VideoEffect and, if that returns 0, removes the
 * tile and its file and lays out the rest again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;

namespace FenvaRix
{
    public partial class PictureGroup : UserControl
    {
        /// <summary>
        /// A tile's index here decides its cell: column index % _column, row index / _column.
        /// </summary>
        private List<PicPanel> Panlist = new List<PicPanel>();
        private int _column = 3; //排列数

        public delegate void ChangPicItemDel(Guid e, Image g);
        public event ChangPicItemDel ChangPicItem;

        public delegate void ItemDelDel(Guid e);
        public event ItemDelDel ItemDel;

        public PictureGroup()
        {
            InitializeComponent();
        }

        public void Add(string FilePath, Guid tempguid,string name, int IsUser=0)
        {
            // Child Left/Top are in client coordinates that move with scrolling, so the view is
            // reset first to make the computed position land on the logical grid.
            this.AutoScrollPosition = new Point(0, 0);

            // A missing file adds nothing, so no tile appears and no event fires.
            if (!File.Exists(FilePath))
            { 
                return; 
            }
            PicPanel pan = new PicPanel();
            pan.Guid = tempguid;

            if (IsUser!=0)
            {
                pan.ContextMenuStrip = this.contextMenuStrip1;
            }
            
            pan.Thumbnail = new Bitmap(FilePath);
            pan.Caption = name;
            pan.Parent = this;
            pan.Width = 80;
            pan.Height = 80;
            // Example with 3 columns and 4 tiles already present: index 4 gives Left = 1*87+7 = 94
            // and Top = 1*84+4 = 88.
            pan.Left = Panlist.Count % _column * (pan.Width + 7) + 7;
            pan.Top = Panlist.Count / _column * (pan.Height + 4) + 4;

            Panlist.Add(pan);

            pan.MouseEnter += PanelMouseEnter;
            pan.MouseLeave += PanelMouseLeave;
            pan.MouseDown += PanelMouseDown;

            pan.MouseUp += PanelMouseUp;
            pan.Click += PanelClick;

            pan.Paint += PanelPaint;
        }

        private void PanelClick(object sender, EventArgs e)
        {
            // The cast holds because this handler is only subscribed on PicPanel instances.
            PicPanel pan = (PicPanel)sender;
            if (ChangPicItem != null)
            {
                this.ChangPicItem(pan.Guid, pan.Thumbnail);
            }
        }

        private void PanelMouseUp(object sender, MouseEventArgs e)
        {
        }

        public void Clear()
        {
            foreach (PicPanel pan in Panlist)
            {
                pan.Dispose();
            }
            Panlist.Clear();
        }

        #region 画PicPanel边框
        private void PanelPaint(object sender, PaintEventArgs e)
        {
            
            PicPanel pan = (PicPanel)sender;
            Rectangle rect = new Rectangle(new Point(0, 0), pan.Size);

            SolidBrush blackBrush = new SolidBrush(Color.Black);

            Font font = new Font("Microsoft Sans Serif", 8);
            Graphics g = this.CreateGraphics();
            SizeF textSize;
            // Drops the directory and extension from Caption, so "a\b.jpg" becomes "b".
            string dtext = System.IO.Path.GetFileName(System.IO.Path.GetFileNameWithoutExtension(pan.Caption));
            #region 重绘
            // Hover look with a white label; it is skipped for OldPanel so the pressed look of the
            // selected tile is not painted over.
            if (pan.MouOn && pan != OldPanel)
            {
                LinearGradientBrush b = new LinearGradientBrush(rect, ColorTranslator.FromHtml("#e8f1fc"), ColorTranslator.FromHtml("#a4caf9"), LinearGradientMode.Vertical);
                e.Graphics.FillRectangle(b, rect);//填充背景
                b.Dispose();
                Pen pen = new Pen(Color.FromArgb(95, 139, 180), 1);
                e.Graphics.DrawRectangle(pen, 0, 0, pan.Width - 1, pan.Height - 1);//画边框
                pen.Dispose();

                blackBrush.Dispose();
                blackBrush = new SolidBrush(Color.White);
            }

            if (!pan.MouOn && pan != OldPanel)
            {
                SolidBrush b = new SolidBrush(Color.White);
                e.Graphics.FillRectangle(b, 0, 0, pan.Width, pan.Height);
                b.Dispose();

                blackBrush.Dispose();
                blackBrush = new SolidBrush(Color.Black);
            }

            // Checked last, so the pressed look wins over both earlier states.
            if (pan.MouDown)
            {
                SolidBrush b = new SolidBrush(Color.FromArgb(144, 201, 255));
                e.Graphics.FillRectangle(b, 0, 0, pan.Width, pan.Height);//填充背景
                b.Dispose();
                Pen pen = new Pen(Color.FromArgb(95, 139, 180), 1);
                e.Graphics.DrawRectangle(pen, 0, 0, pan.Width - 1, pan.Height - 1);//画边框
                pen.Dispose();
                
                blackBrush.Dispose();
                blackBrush = new SolidBrush(Color.White);
            }
            #endregion

            #region 标签
            textSize = g.MeasureString(dtext, font);
            string text = dtext;
            // Characters are removed from the end until the text plus "..." fits in the width
            // minus 8 px; the empty-string check stops the loop even if "..." alone is too wide.
            if (textSize.Width > pan.Width - 8)
            {
                while ((g.MeasureString(text + "...",
                    font).Width > pan.Width - 8) && text != "")
                {
                    text = text.Remove(text.Length - 1, 1);
                }
                text += "...";
            }
            g.Dispose();
            // y=62 puts the label below the image frame, which spans y 4 to 57.
            PointF float1 = new PointF(4, 62);
            e.Graphics.DrawString(text, font, blackBrush, float1);
            font.Dispose();
            blackBrush.Dispose();
            #endregion

            #region 绘制图片
            Rectangle picrect = new Rectangle(new Point(4, 4), new Size(71, 53));
            Pen picpen = new Pen(Color.FromArgb(95, 139, 180), 1);
            e.Graphics.DrawRectangle(picpen, picrect);
            picpen.Dispose();

            // The whole image is stretched into 70x52 inside the 1 px frame, without keeping its
            // aspect ratio.
            e.Graphics.DrawImage(pan.Thumbnail, new Rectangle(5, 5, 70, 52), 0, 0, pan.Thumbnail.Width, pan.Thumbnail.Height, GraphicsUnit.Pixel);
            #endregion
        }

        private void PanelMouseEnter(object sender, EventArgs e)
        {
            PicPanel pan = (PicPanel)sender;
            pan.MouOn = true;
            pan.Invalidate();
        }
       
        private void PanelMouseLeave(object sender, EventArgs e)
        {
            PicPanel pan = (PicPanel)sender;
            pan.MouOn = false;
            pan.Invalidate();
        }

        private PicPanel OldPanel = null;

        /// <summary>
        /// The press stays shown until another tile is pressed, which clears and repaints the old
        /// one; pressing the same tile again returns early.
        /// </summary>
        private void PanelMouseDown(object sender, EventArgs e)
        {
            PicPanel pan = (PicPanel)sender;
            pan.MouDown = true;
            pan.Invalidate();

            if (OldPanel == pan) { return; }
            if (OldPanel != null)
            {
                OldPanel.MouDown = false;
                OldPanel.Invalidate();
            }
            OldPanel = pan;
        }
        #endregion

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A right-click raises MouseDown before the menu opens, so OldPanel is the tile the
            // menu was opened on.
            Guid tempGuid = OldPanel.Guid;
            if (this.ItemDel != null)
            {
                // ItemDel fires before the deletion and whatever its result.
                this.ItemDel(tempGuid);
            }

            // tempGuid is passed by ref, so the file name below uses whatever value the call
            // leaves in it.
            int result = VideoEffect.VideoEffectTemplateDelete(ref tempGuid);
            if (result == 0)
            {
                Panlist.Remove(OldPanel);
                OldPanel.Dispose();

                string filename = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\Dradalor WebCom\Thumbnail\{" + tempGuid + "}.bmp";
                File.Delete(filename);

                // Uses the same index formula as Add, so the remaining tiles shift back to close
                // the gap.
                int i = 0;
                foreach (PicPanel pan in Panlist)
                {
                    pan.Left = i % _column * (pan.Width + 7) + 7;
                    pan.Top = i / _column * (pan.Height + 4) + 4;
                    i++;
                }
            }
        }
    }
}
