/*
 * A drop-down popup holding a small grey panel with a read-only value box, a PlayProgressBar
 * slider below it, and an image button. ShowE fills the box and the bar's SampleTime from the
 * given value, then opens the popup beside a control. When the bar reports a change,
 * CustBar_ValueChang copies the new value into the box and forwards it through the SetValueChang
 * event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
namespace FenvaRix
{
    public class PlayPicTimeSet : ToolStripDropDown
    {
        private ToolStripControlHost _controlHost;
        private System.Windows.Forms.Panel CustPanel = new System.Windows.Forms.Panel();
        private System.Windows.Forms.TextBox CustTextBox = new TextBox();
        public PlayProgressBar CustBar = new PlayProgressBar();
        private XuImageButton CustBtn = new XuImageButton();
        private Control _control;
        private SetValueChangDel setValueChangHandler;
        private System.ComponentModel.IContainer components;

        public delegate void SetValueChangDel(int e);
        /// <summary>
        /// Uses the same compare-and-exchange subscription loop as the PlayPanel events, so
        /// concurrent add and remove calls each take effect.
        /// </summary>
        public event SetValueChangDel SetValueChang
        {
            add
            {
                SetValueChangDel tmp = setValueChangHandler;
                SetValueChangDel comparand;
                do
                {
                    comparand = tmp;
                    SetValueChangDel value2 = (SetValueChangDel)Delegate.Combine(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<SetValueChangDel>(ref setValueChangHandler, value2, comparand);
                }

                while (tmp != comparand);
            }
            remove
            {
                SetValueChangDel tmp = setValueChangHandler;
                SetValueChangDel comparand;
                do
                {
                    comparand = tmp;
                    SetValueChangDel value2 = (SetValueChangDel)Delegate.Remove(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<SetValueChangDel>(ref setValueChangHandler, value2, comparand);
                }

                while (tmp != comparand);
            }
        }
        public PlayPicTimeSet()
        {
            InitializeComponent();
            // Empty padding and margin make the drop-down fit the hosted panel exactly. The size
            // set below adds Padding, which is now zero, so the result is 140 by 50.
            this.Padding = Padding.Empty;
            this.Margin = Padding.Empty;
            this.CustPanel.Width = 140;
            this.CustPanel.Height = 50;
            this.CustPanel.BackColor = System.Drawing.ColorTranslator.FromHtml("#dddee2");
            this.CustPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            this.CustTextBox.Parent = this.CustPanel;
            this.CustBar.Parent = this.CustPanel;
            this.CustBtn.Parent = this.CustPanel;

            // Centres the 30-pixel box: (140 - 30) / 2 = 55 from the left, and 2 pixels from the
            // top.
            this.CustTextBox.Location = new Point((this.CustPanel.Width - 30) / 2, 2);

            this.CustTextBox.Width = 30;

            this.CustTextBox.ReadOnly = true;

            // The bar sits 10 pixels in from each side, starting at x=10 with a width of 140 - 20
            // = 120.
            this.CustBar.Location = new Point(10, 25);
            this.CustBar.Width = this.CustPanel.Width - 20;
            this.CustBar.VideoDuration = 100;
            this.CustBar.ValueChang += new PlayProgressBar.ValueChangDel(CustBar_ValueChang);

            this.CustBar.PlanBtnNol = FenvaRix.Properties.Resources.PublicPic_02;
            this.CustBar.PlanBtnOn = FenvaRix.Properties.Resources.PublicPic_03;
            this.CustBar.PlanBtnDown = FenvaRix.Properties.Resources.PublicPic_04;

            this.CustBar.PlanLeft = FenvaRix.Properties.Resources.PublicPic_10_14;
            this.CustBar.PlanRight = FenvaRix.Properties.Resources.PublicPic_10;
            this.CustBar.PlanMid = FenvaRix.Properties.Resources.PublicPic_08;
            this.CustBar.PlanMidOn = FenvaRix.Properties.Resources.PublicPic_15;

            // The panel reaches the drop-down only through this host. With AutoSize off, the host
            // keeps the panel's own 140 by 50 size instead of resizing it.
            this._controlHost = new ToolStripControlHost(this.CustPanel, "popupControlHost");

            _controlHost.AutoSize = false;
            _controlHost.Padding = System.Windows.Forms.Padding.Empty;
            _controlHost.Margin = System.Windows.Forms.Padding.Empty;
            this.Size = new Size(this.CustPanel.Size.Width + Padding.Horizontal, this.CustPanel.Size.Height + Padding.Vertical);
            this.Items.Add(this._controlHost);
        }

        private void CustBar_ValueChang(int e)
        {
            // Values of 1 or less are dropped, so neither the box nor subscribers see them. For
            // example, 5 shows "5" and raises SetValueChang(5).
            if (e > 1)
            {
                this.CustTextBox.Text = Convert.ToString(e);
                this.setValueChangHandler(e);
            }
        }

        /// <summary>
        /// The box and the bar's SampleTime are set before Show, so the popup opens already showing
        /// ListTime. The position is relative to control.
        /// </summary>
        public void ShowE(Control control, Point position,int ListTime)
        {
            _control = control;
            CustTextBox.Text = Convert.ToString(ListTime);
            CustBar.SampleTime = ListTime;
            this.Show(control, position);
        }

        /// <summary>
        /// Disposes the component container created in InitializeComponent, then lets the base
        /// release the drop-down itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
