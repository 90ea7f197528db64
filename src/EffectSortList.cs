/*
 * A WinForms control that shows a vertical list of DouPanel rows, each with a caption and a
 * thumbnail, stacked with DockStyle.Top. Add builds a row, makes it the selected row and raises
 * SelClick at once. The mouse handlers then move rows between Panelstate 0 (plain), 1 (hovered)
 * and 2 (selected) and repaint them. OldPanel holds the selected row so the next selection can
 * reset it, and ClearAll finds rows by index through ItemCount.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FenvaRix
{
    public class EffectSortList : UserControl
    {
        /// <summary>
        /// The row last put in state 2. Add and PanelMouseDown set it back to 0 before choosing a
        /// new row, so at most one row they selected looks selected.
        /// </summary>
        private DouPanel OldPanel;
        private uint _SelClassID;
        private Int32 M_ItemCount;
        private bool MouDown;
        /// <summary>
        /// Receives the row, its ClassID cast to Int32, and its caption.
        /// </summary>
        public delegate void OnClickDel(object sender, Int32 e, string Caption);
        OnClickDel selClickHandler;
        private System.ComponentModel.IContainer components;
        public uint SelClassID
        {
            get { return _SelClassID; }
            set { _SelClassID = value; }
        }

        public EffectSortList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Combines and removes through delegate arithmetic, so several subscribers run in the
        /// order they were added. Removing a handler that was never added leaves the list
        /// unchanged.
        /// </summary>
        public event OnClickDel SelClick
        {
            add {selClickHandler = selClickHandler + value;}
            remove {selClickHandler = selClickHandler - value;}
        }

        public Int32 ItemCount
        {
            get
            {
                return M_ItemCount;
            }
            set
            {
                M_ItemCount = value;
            }
        }
        
        public void Add(string Caption, Image CustImag,uint classID)
        {
            DouPanel DouPanel = new DouPanel();
            DouPanel.ClassID = classID;
            DouPanel.Parent = this;
            DouPanel.Width = this.Width;
            DouPanel.Height = 32;
            DouPanel.Dock = DockStyle.Top;
            DouPanel.Caption = Caption;
            DouPanel.MouseEnter += PanelMouseEnter;
            DouPanel.MouseLeave += PanelMouseLeave;
            DouPanel.MouseDown += PanelMouseDown;
            DouPanel.MouseUp += PanelMouseUp;
            DouPanel.MouseMove += PanelMouseMove;
            DouPanel.Panelstate = 2;
            DouPanel.Paint += PanelPaint;
            DouPanel.Resize += PanelResize;
            // CustImag must be non-null. It is copied into a new Bitmap that the row owns and
            // ClearAll disposes, while the caller keeps ownership of CustImag.
            DouPanel.Thumbnail = new Bitmap(CustImag);
            // Tag records the row's zero-based position at the time it was added: the first row
            // gets 0, the third gets 2.
            DouPanel.Tag = ItemCount;
            // Each new item is selected, with or without a subscriber; an attached handler is
            // notified at once.
            SelClassID = DouPanel.ClassID;
            if (selClickHandler != null)
            {
                selClickHandler.Invoke(DouPanel, (Int32)DouPanel.ClassID, DouPanel.Caption);
            }
            ItemCount = ItemCount + 1;
            // On the first Add, OldPanel is null and there is no earlier row to reset.
            if (OldPanel != null)
            {
                OldPanel.Panelstate = 0;
                OldPanel.Invalidate();
            }
            OldPanel = DouPanel;
        }

        /// <summary>
        /// Walks backwards because disposing a control removes it from Controls and shifts the
        /// later indices. With ItemCount 3 it visits 2, 1, 0, and each i-1 stays valid. The cast
        /// expects every one of those children to be a DouPanel.
        /// </summary>
        public void ClearAll()
        {
            for (Int32 i = ItemCount; i > 0; i--)
            {
                ((DouPanel)this.Controls[i - 1]).Thumbnail.Dispose();
                this.Controls[i - 1].Dispose();
            }
            ItemCount = 0;
        }

        private void PanelResize(object sender, System.EventArgs e)
        {
            DouPanel DouPanel = (DouPanel)sender;
            DouPanel.Invalidate();
        }

        private void PanelMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DouPanel DouPanel = (DouPanel)sender;
            this.Focus();
        }

        /// <summary>
        /// Selects the row visually as soon as the button is pressed. SelClick waits for the
        /// release. Button states at 1 are raised to 2.
        /// </summary>
        private void PanelMouseDown(object sender, System.EventArgs e)
        {
            DouPanel DouPanel = (DouPanel)sender;
            if (OldPanel != null)
            {
                OldPanel.Panelstate = 0;
                OldPanel.Invalidate();
            }
            DouPanel.Panelstate = 2;
            if (DouPanel.DelBtnState == 1)
            {
                DouPanel.DelBtnState = 2;
            }
            if (DouPanel.SetBtnState == 1)
            {
                DouPanel.SetBtnState = 2;
            }
            if (DouPanel.SaveBtnState == 1)
            {
                DouPanel.SaveBtnState = 2;
            }
            DouPanel.Invalidate();
            OldPanel = DouPanel;
            MouDown = true;
            this.Focus();
        }

        private void PanelMouseUp(object sender, System.EventArgs e)
        {
            DouPanel DouPanel = (DouPanel)sender;
            MouDown = false;
            // Unlike Add, this updates SelClassID only when a subscriber is attached.
            if (selClickHandler != null)
            {
                SelClassID = DouPanel.ClassID;
                selClickHandler.Invoke(DouPanel, (Int32)DouPanel.ClassID, DouPanel.Caption);
            }
            DouPanel.Invalidate();
            // ScrollControlIntoView only has an effect when AutoScroll is on.
            ScrollControlIntoView(DouPanel);
        }
    
        private void PanelMouseLeave(object sender, System.EventArgs e)
        {
            DouPanel DouPanel = (DouPanel)sender;
            // A selected row keeps state 2 through enter and leave, so hovering never clears the
            // selection.
            if (DouPanel.Panelstate == 2)
            {
                return;
            }
            DouPanel.Panelstate = 0;
            DouPanel.Invalidate();
        }

        private void PanelMouseEnter(object sender, System.EventArgs e)
        {
            DouPanel DouPanel = (DouPanel)sender;
            if (DouPanel.Panelstate == 2)
            {
                return;
            }
            DouPanel.Panelstate = 1;
            DouPanel.Invalidate();
        }

        /// <summary>
        /// State 2 paints a light blue fill with a darker border, and state 1 paints the MouOnF
        /// texture with a light blue border. The caption at x 33 sits just right of the 30x25
        /// thumbnail drawn at (3,4).
        /// </summary>
        private void PanelPaint(object sender, PaintEventArgs e)
        {
            DouPanel DouPanel = (DouPanel)sender;
            if (DouPanel.Panelstate == 2)
            {
                SolidBrush brush = new SolidBrush(Color.FromArgb(144, 201, 255));
                e.Graphics.FillRectangle(brush, 0, 0, DouPanel.Width, DouPanel.Height);
                brush.Dispose();
                Pen pen = new Pen(Color.FromArgb(95, 139, 180), 1);
                // A width-1 pen draws Width-1 plus one pixel, so subtracting 1 keeps the border
                // inside the panel.
                e.Graphics.DrawRectangle(pen, 0, 0, (DouPanel.Width - 1), (DouPanel.Height - 1));
                pen.Dispose();
            }
            else if (DouPanel.Panelstate == 1)
            {
                TextureBrush brush = new TextureBrush(Properties.Resources.MouOnF);
                e.Graphics.FillRectangle(brush, 0, 0, DouPanel.Width, DouPanel.Height);
                brush.Dispose();
                Pen pen = new Pen(Color.FromArgb(144, 201, 255), 1);
                e.Graphics.DrawRectangle(pen, 0, 0, (DouPanel.Width - 1), (DouPanel.Height - 1));
                pen.Dispose();
            }
            // This is a separate if rather than else-if, and a Panelstate outside 0 to 2 gets no
            // background at all.
            if (DouPanel.Panelstate == 0)
            {
                SolidBrush brush = new SolidBrush(Color.White);
                e.Graphics.FillRectangle(brush, 0, 0, DouPanel.Width, DouPanel.Height);
                brush.Dispose();
            }

            Font font = new Font("Microsoft Sans Serif", 8);
			SolidBrush brush2 = new SolidBrush(Color.Black);
            PointF point = new PointF(33, 9);
            e.Graphics.DrawString(DouPanel.Caption, font, brush2, point);
            font.Dispose();
            brush2.Dispose();
            if (DouPanel.Thumbnail != null)
            {
                e.Graphics.DrawImage(DouPanel.Thumbnail, 3, 4, 30, 25);
                Pen pen2 = new Pen(Color.FromArgb(211, 119, 0), 1);
                // Draws the frame one pixel outside the thumbnail: it starts at (2,3) and measures
                // 31x26 around the image at (3,4) of 30x25.
                e.Graphics.DrawRectangle(pen2, 2, 3, 31, 26);
                pen2.Dispose();
            }
        }

        private void EffectSortList_MouseEnter(object sender, System.EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Only the designer container is disposed here. The rows and thumbnails are released by
        /// ClearAll.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based scaling and makes hovering the list itself focus it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EffectSortList";
            this.MouseEnter += new System.EventHandler(this.EffectSortList_MouseEnter);
            this.ResumeLayout(false);
        }

    }

}
