/*
 * A user control that picks one of four bitmaps from its Enabled state and two mouse flags and
 * stretches it over the client area, with an optional centred caption on top. The mouse handlers
 * wired in InitializeComponent only update the flags and call Invalidate, so every visual change
 * happens in the Paint handler. Setters for the pictures and the caption also invalidate, so a new
 * value shows on the next paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenvaRix
{
    /// <summary>
    /// Image button: draws the picture of its state (normal, mouse over, pressed, disabled), its
    /// caption when ShowCaption is true, and shows SetTip as its tip.
    /// </summary>
    public partial class XuImageButton : UserControl
    {
        /// <summary>
        /// MouIn and MouDown are the only inputs to the picture choice besides Enabled. MouseLeave
        /// clears both, so a press dragged outside the control shows the normal picture.
        /// </summary>
        private bool MouIn;
        private bool MouDown;
        private string _Caption = "";
        private bool _ShowCaption;
        private string _SetTip;
        private bool _LabHint;
        private Bitmap _MouNormal, _MouMouseOn, _MouMouseDown, _MouDisabled;
        private Bitmap _MouNormalB, _MouMouseOnB, _MouMouseDownB, _MouDisabledB;

        public XuImageButton()
        {
            InitializeComponent();
            // AllPaintingInWmPaint with OptimizedDoubleBuffer keeps each full repaint after
            // Invalidate from flickering. SupportsTransparentBackColor allows a transparent
            // BackColor.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; Invalidate(); }
        }

        public bool ShowCaption
        {
            get { return _ShowCaption; }
            set { _ShowCaption = value; Invalidate(); }
        }

        public bool LabHint
        {
            get { return _LabHint; }
            set { _LabHint = value; }
        }

        public string SetTip
        {
            get { return _SetTip; }
            // The tip is attached to this control itself, and a null or empty value removes it.
            set { _SetTip = value; toolTip1.SetToolTip(this, value); }
        }

        public Bitmap MouNormal
        {
            get { return _MouNormal; }
            set { _MouNormal = value; Invalidate(); }
        }

        public Bitmap MouMouseOn
        {
            get { return _MouMouseOn; }
            set { _MouMouseOn = value; Invalidate(); }
        }

        public Bitmap MouMouseDown
        {
            get { return _MouMouseDown; }
            set { _MouMouseDown = value; Invalidate(); }
        }

        public Bitmap MouDisabled
        {
            get { return _MouDisabled; }
            set { _MouDisabled = value; Invalidate(); }
        }

        public Bitmap MouNormalB
        {
            get { return _MouNormalB; }
            set { _MouNormalB = value; Invalidate(); }
        }

        public Bitmap MouMouseOnB
        {
            get { return _MouMouseOnB; }
            set { _MouMouseOnB = value; Invalidate(); }
        }

        public Bitmap MouMouseDownB
        {
            get { return _MouMouseDownB; }
            set { _MouMouseDownB = value; Invalidate(); }
        }

        public Bitmap MouDisabledB
        {
            get { return _MouDisabledB; }
            set { _MouDisabledB = value; Invalidate(); }
        }

        private void XuImageButton_Paint(object sender, PaintEventArgs e)
        {
            // Priority is disabled, then pressed, then hovered, then normal. For example, a
            // disabled control under a held mouse still shows MouDisabled.
            Bitmap Pic = MouNormal;
            if (!Enabled)
            {
                Pic = MouDisabled;
            }
            else if (MouDown)
            {
                Pic = MouMouseDown;
            }
            else if (MouIn)
            {
                Pic = MouMouseOn;
            }
            // A state whose bitmap was never set draws no picture at all; it does not fall back to
            // MouNormal.
            if (Pic != null)
            {
                e.Graphics.DrawImage(Pic, ClientRectangle);
            }
            if (ShowCaption)
            {
                // The caption is drawn after the bitmap so it stays on top, centred on the whole
                // client rectangle in ForeColor.
                TextRenderer.DrawText(e.Graphics, Caption, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        private void XuImageButton_MouseEnter(object sender, EventArgs e)
        {
            MouIn = true;
            Invalidate();
        }

        private void XuImageButton_MouseLeave(object sender, EventArgs e)
        {
            MouIn = false;
            MouDown = false;
            Invalidate();
        }

        private void XuImageButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press sets the pressed look; a right or middle press clears it.
            MouDown = e.Button == MouseButtons.Left;
            Invalidate();
        }

        private void XuImageButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button ends the pressed look.
            MouDown = false;
            Invalidate();
        }
    }
}
