/*
 * Shows a scrollable stack of selectable rows, each a DouPanel describing a video effect or a
 * Text, Image or Flash item, with delete, settings and save buttons painted at its right edge. Add
 * creates a row, appends it to panlist, numbers it through Tag with its list position and makes it
 * the selected row; the removal paths dispose rows and renumber Tag so it stays a dense 0-based
 * index. The mouse handlers share one set of button rectangles, refreshed on each paint, and set
 * per-row state numbers that PanelPaint and ChangeBtnState turn into images. Button actions fire
 * on mouse up: delete removes the row and the effect instance at its index, settings raises
 * SetClick and save raises SaveClick, each with the row's Tag.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;


namespace FenvaRix
{
    public class ListPanel : UserControl
    {
        /// <summary>
        /// Rows in insertion order; a row's Tag is meant to equal its position here, and
        /// VideoEffectClassRemove receives that same number as the effect instance index.
        /// </summary>
        System.Collections.Generic.List<DouPanel> panlist = new System.Collections.Generic.List<DouPanel>();
        /// <summary>
        /// Currently selected row (Panelstate 2); each new selection resets this one to 0 and
        /// repaints it.
        /// </summary>
        private DouPanel OldPanel;
        /// <summary>
        /// Hit areas of the delete, settings and save buttons, recomputed from the panel width in
        /// every PanelPaint and shared by all rows, which fits because every row is docked to the
        /// same full width.
        /// </summary>
        private Rectangle DelRect;
        private Rectangle SetRect;
        private Rectangle SaveRect;
        private int M_ItemCount;
        /// <summary>
        /// Set between mouse down and up so that moving the pointer does not turn a pressed button
        /// (state 2) back into hover (state 1).
        /// </summary>
        private bool MouDown = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The int argument is the clicked row's Tag index.
        /// </summary>
        public delegate void SetClickDel(object sender, int e);

        public event SetClickDel SetClick;

        public delegate void SaveClickDel(object sender, int e);

        public event SaveClickDel SaveClick;

        public ListPanel()
        {
            InitializeComponent();
        }



        //移除滤镜
        public void ItemDelId(Guid e)
        {
            // Matches are gathered first because panlist cannot be changed while it is being
            // enumerated.
            List<DouPanel> DelList = new List<DouPanel>();
            foreach (DouPanel TempPan in panlist)
            {
                if (TempPan.EffTemp.m_ClsID == e)
                {
                    DelList.Add(TempPan);
                }
            }



            // i counts instances already removed, since each removal shifts later instance indexes
            // down by one; e.g. matches at tags 1 and 3 remove index 1, then index 3 - 1 = 2. This
            // depends on DelList being in ascending Tag order, which follows from panlist order
            // after renumbering.
            int i = 0;
            int Re;
            foreach (DouPanel TempPan in DelList)
            {
                Re = VideoEffect.VideoEffectClassRemove((uint)(Convert.ToInt32(TempPan.Tag) - i));//移除滤镜实例
               

                // A row is dropped only when the removal returns 0; otherwise it stays and i is
                // not advanced.
                if (Re == 0)
                {
                    //列表中移除面板
                    panlist.Remove(TempPan);
                    //释放对象
                    TempPan.Dispose();
                    i++;
                }

            }


            ItemCount = panlist.Count;


            //更新 面板中的《对象》中的TAG；对象下标
            int s = 0;
            // Renumber so that Tag again equals list position after the gaps left by removals.
            foreach (DouPanel TempPan in panlist)
            {
                TempPan.Tag = s;
                s++;
            }
        }



        //移除滤镜
        public void ItemDelIndex(int e)
        {

            // An index outside 0..Count-1 throws ArgumentOutOfRangeException. Unlike ItemDelId,
            // this only removes the row and does not call VideoEffectClassRemove.
            DouPanel TemPan = panlist[e];//取出第INDEX个面板



            //列表中移除面板
            panlist.Remove(TemPan);

            //释放对象
            TemPan.Dispose();

            ItemCount = panlist.Count;


            //更新 面板中的《对象》中的TAG；对象下标
            int i = 0;
            foreach (DouPanel TempPan in panlist)
            {
                TempPan.Tag = i;
                i++;
            }
        }



        //面板数量
        public int ItemCount
        {
            // Plain stored count; callers keep it in step with panlist, and setting it has no
            // other effect.
            get { return M_ItemCount; }

            //属性值修改
            set
            {
                M_ItemCount = value;
            }

        }


        //获取指定TABS值的 面板---用于获取滤镜中的《动态库名称》 类型： Panel
        public DouPanel Items(int index)
        {
            // Searches the child controls rather than panlist and returns null when no Tag
            // matches; the foreach cast requires every child to be a DouPanel.
            foreach (DouPanel TempPan in this.Controls)
            {
                if (Convert.ToInt32(TempPan.Tag) == index) return TempPan;
            }
            return null;
        }


        //添加滤镜
        public void Add(VideoEffect.CVideoEffectTemplate CuEff, Image CustImag)
        {


            DouPanel c = new DouPanel();
            // Setting Parent adds the row to Controls, where Items, ContainEff and the delete
            // renumbering look for it.
            c.Parent = this;
            c.Width = this.Width;
            c.Height = 34;
            c.Dock = DockStyle.Top;

            c.MouseEnter += PanelMouseEnter;
            c.MouseLeave += PanelMouseLeave;
            c.MouseDown += PanelMouseDown;
            c.MouseUp += PanelMouseUp;
            c.MouseMove += PanelMouseMove;


            c.Caption = CuEff.m_Name;//名称
            c.EffTemp = CuEff;//详细滤镜效果！


            // Added before Tag is set, so Count - 1 below is this row's own position.
            panlist.Add(c);//面板添加到列表中



            // The new row starts selected; the previous selection is cleared below.
            c.Panelstate = 2;


            c.Paint += PanelPaint;
            c.Resize += PanelResize;

            // Copies the image into a new Bitmap, so the row holds its own thumbnail.
            c.Thumbnail = new Bitmap(CustImag);


            //为面板添加下标
            c.Tag = panlist.Count - 1;

            ItemCount = panlist.Count;

            //移除滤镜选中状态--空格AH
            if (OldPanel != null)
            {
                OldPanel.Panelstate = 0;//更改为正常状态
                OldPanel.Invalidate();
            }

            OldPanel = c;

        }

        //添加滤镜
        public void Add(int x = 0)
        {

            DouPanel c = new DouPanel();
            c.Parent = this;
            c.Width = this.Width;
            c.Height = 34;
            c.Dock = DockStyle.Top;
            panlist.Add(c);


            c.MouseEnter += PanelMouseEnter;
            c.MouseLeave += PanelMouseLeave;
            c.MouseDown += PanelMouseDown;
            c.MouseUp += PanelMouseUp;
            c.MouseMove += PanelMouseMove;


            // x picks the built-in kind: 0 Text, 1 Image, 2 Flash; any other value leaves caption
            // and thumbnail unset, and the default argument gives a Text row.
            switch (x)
            {
                case 0:
                    c.Caption = "Text";
                    c.Thumbnail = new Bitmap(Properties.Resources.Text);
                    break;

                case 1:
                    c.Caption = "Image";
                    c.Thumbnail = new Bitmap(Properties.Resources.Image);
                    break;

                case 2:
                    c.Caption = "Flash";
                    c.Thumbnail = new Bitmap(Properties.Resources.flash);
                    break;


            }
            // Makes the settings button show and respond without relying on an effect template
            // asking for a dialog box.
            c.showDialogbox = true;
            c.Panelstate = 2;


            c.Paint += PanelPaint;
            c.Resize += PanelResize;


            //为面板添加下标
            c.Tag = panlist.Count - 1;

            ItemCount = panlist.Count;

            //移除滤镜选中状态--空格AH
            if (OldPanel != null)
            {
                OldPanel.Panelstate = 0;//更改为正常状态
                OldPanel.Invalidate();
            }

            OldPanel = c;


        }



        //清空面板
        public void ClearAll()
        {
            // Disposing a row also takes it out of Controls; panlist itself is cleared afterwards
            // because it cannot change during the loop.
            foreach (DouPanel c in panlist)
            {
                //释放对象
                c.Dispose();
            }
            panlist.Clear();

            ItemCount = panlist.Count;
        }



        //画面面板变化
        void PanelResize(object sender, EventArgs e)
        {
            // Repaints on resize because the button rectangles are derived from the width.
            DouPanel c = (DouPanel)sender;

            c.Invalidate();
        }

        //面板上鼠标移动
        void PanelMouseMove(object sender, MouseEventArgs e)
        {




            DouPanel c = (DouPanel)sender;

            //判断鼠标处于删除按钮？

            //鼠标移动处于删除按钮上面
            if (DelRect.Contains(e.X, e.Y))
            {
                c.Cursor = Cursors.Hand;

                if (!MouDown)
                {

                    if (c.DelBtnState != 1)
                    {
                        c.DelBtnState = 1;
                        c.Invalidate();
                    }
                }
            }
            else
            {
                // The cursor is reset here first; the settings and save checks below may set it
                // back to Hand.
                c.Cursor = Cursors.Default;

                if (c.DelBtnState != 0)
                {
                    c.DelBtnState = 0;
                    c.Invalidate();
                }
            }


            //PropertyPage
            //查看该滤镜是否有弹出对话框
            if (SetRect.Contains(e.X, e.Y) && (c.EffTemp.m_bDialogbox || c.showDialogbox))
            {
                c.Cursor = Cursors.Hand;

                if (!MouDown)
                {
                    if (c.SetBtnState != 1)
                    {
                        c.SetBtnState = 1;
                        c.Invalidate();
                    }
                }
            }
            else
            {
                // Outside the area, or when the row shows no settings button, the state returns to
                // 0 so a press cannot trigger it.
                if (c.SetBtnState != 0)
                {
                    c.SetBtnState = 0;
                    c.Invalidate();
                }
            }




            // The save button reacts only while SaveVisible is set, which PanelMouseUp clears
            // after each save.
            if (c.SaveVisible == true)
            {
                if (SaveRect.Contains(e.X, e.Y))
                {
                    c.Cursor = Cursors.Hand;

                    if (!MouDown)
                    {
                        if (c.SaveBtnState != 1)
                        {
                            c.SaveBtnState = 1;
                            c.Invalidate();
                        }
                    }
                }
                else
                {
                    if (c.SaveBtnState != 0)
                    {
                        c.SaveBtnState = 0;
                        c.Invalidate();
                    }
                }
            }


        }




        //在面板上点击鼠标
        void PanelMouseDown(object sender, EventArgs e)
        {
            DouPanel c = (DouPanel)sender;
            //将焦点放到当前控件
            this.Focus();

            //移除滤镜选中状态--空格AH
            if (OldPanel != null)
            {
                OldPanel.Panelstate = 0;//更改为正常状态
                OldPanel.Invalidate();
            }

            //选定状态
            c.Panelstate = 2;


            // Only a button under the pointer (hover 1) becomes pressed (2); PanelMouseUp acts
            // only on buttons in state 2.
            if (c.DelBtnState == 1) c.DelBtnState = 2;
            if (c.SetBtnState == 1) c.SetBtnState = 2;
            if (c.SaveBtnState == 1) c.SaveBtnState = 2;

            c.Invalidate();

            OldPanel = c;

            // Holds back hover states in PanelMouseMove until the button is released.
            MouDown = true;

        }

        //在面板上松开鼠标
        void PanelMouseUp(object sender, EventArgs e)
        {
            DouPanel c = (DouPanel)sender;
            MouDown = false;

            //删除按钮中--按下态
            if (c.DelBtnState == 2)
            {
                //删除面板
                //获取下标值
                int tab = Convert.ToInt32(c.Tag);
                //移除面板
                panlist.Remove(c);
                //释放对象
                c.Dispose();

                // Decrements instead of recounting, so it matches panlist.Count only if the two
                // were in step. The disposed row keeps its old Tag, which is the index handed to
                // VideoEffectClassRemove after the loop.
                ItemCount--;

                DouPanel TemPan = null;
                //浏览控制，重新设定tag值
                for (int i = 0; i < this.Controls.Count; i++)
                {
                    // Tags follow the order of Controls, which no longer holds the disposed row;
                    // the checks below then select the row now at the deleted position minus one,
                    // or the new first row when the first was deleted. E.g. deleting tag 2 of four
                    // leaves tags 0 to 2 and selects tag 1.
                    this.Controls[i].Tag = i;//面板重编TAG值 



                    if (tab != 0 && Convert.ToInt32(this.Controls[i].Tag) == tab - 1)
                    {
                        TemPan = (DouPanel)this.Controls[i];

                        TemPan.Panelstate = 2;
                        OldPanel = TemPan;

                        TemPan.Invalidate();
                    }


                    if (tab == 0 && Convert.ToInt32(this.Controls[i].Tag) == tab)
                    {
                        TemPan = (DouPanel)this.Controls[i];

                        TemPan.Panelstate = 2;
                        OldPanel = TemPan;

                        TemPan.Invalidate();
                    }

                }


                //移除该滤镜实例          
                VideoEffect.VideoEffectClassRemove((uint)Convert.ToInt32(c.Tag));



            }

            // The settings action runs only when the row shows a settings button; its state is
            // reset to 0 before SetClick is raised with the row's Tag.
            if (c.SetBtnState == 2)
            {
                //查看该滤镜是否有弹出对话框
                if (c.EffTemp.m_bDialogbox || c.showDialogbox)
                {
                    c.SetBtnState = 0;
                    //弹出效果对话框，
                    if (SetClick != null) SetClick(this, Convert.ToInt32(c.Tag));
                }
            }


            // After SaveClick the save button is hidden until SaveVisible is set again.
            if (c.SaveBtnState == 2)
            {
                c.SaveBtnState = 0;
                //保存数值
                if (SaveClick != null) SaveClick(this, Convert.ToInt32(c.Tag));

                c.SaveVisible = false;
            }

            // ScrollControlIntoView works through AutoScroll, which InitializeComponent turns on.
            c.Invalidate();

            //将当前控件显示增进可视区
            this.ScrollControlIntoView(c);

        }





        //鼠标在控件范围外
        void PanelMouseLeave(object sender, EventArgs e)
        {
            // A selected row keeps state 2; only a hovered row falls back to normal.
            DouPanel c = (DouPanel)sender;

            //选中状态
            if (c.Panelstate == 2) return;

            //正常状态
            c.Panelstate = 0;
            c.Invalidate();
        }




        //鼠标在控件范围内
        void PanelMouseEnter(object sender, EventArgs e)
        {
            // Hover state 1 is skipped for the selected row so its highlight is kept.
            DouPanel c = (DouPanel)sender;

            //选中状态
            if (c.Panelstate == 2) return;

            //鼠标在上面
            c.Panelstate = 1;
            c.Invalidate();
        }


        //面板重绘
        void PanelPaint(object sender, PaintEventArgs e)
        {
            DouPanel c = (DouPanel)sender;

            // Buttons are 24 by 24, 5 pixels from the top and spaced 34 pixels apart from the
            // right edge; for a width of 227 they start at x 187, 153 and 119.
            DelRect = new Rectangle(c.Width - 40, 5, 24, 24);
            SetRect = new Rectangle(c.Width - 74, 5, 24, 24);
            SaveRect = new Rectangle(c.Width - 108, 5, 24, 24);


            // Panelstate 2 is selected, 1 hovered and 0 normal; each state fills the background
            // first and then draws the buttons over it.
            if (c.Panelstate == 2)
            {
                SolidBrush BackBrush = new SolidBrush(Color.FromArgb(144, 201, 255));
                e.Graphics.FillRectangle(BackBrush, 0, 0, c.Width, c.Height);
                BackBrush.Dispose();

                Pen pBorderPen = new Pen(Color.FromArgb(95, 139, 180), 1);
                e.Graphics.DrawRectangle(pBorderPen, 0, 0, c.Width - 1, c.Height - 1);
                pBorderPen.Dispose();

                ChangeBtnState(c, e);
            }

            else if (c.Panelstate == 1)//鼠标在控件范围内
            {

                //随便给个背景
                TextureBrush BackBrush = new TextureBrush(Properties.Resources.MouOnM);
                e.Graphics.FillRectangle(BackBrush, 0, 0, c.Width, c.Height);
                BackBrush.Dispose();

                Pen pBorderPen = new Pen(Color.FromArgb(144, 201, 255), 1);
                e.Graphics.DrawRectangle(pBorderPen, 0, 0, c.Width - 1, c.Height - 1);
                pBorderPen.Dispose();


                ChangeBtnState(c, e);
            }
            if (c.Panelstate == 0)//鼠标在控件范围外
            {

                SolidBrush BackBrush = new SolidBrush(Color.White);
                e.Graphics.FillRectangle(BackBrush, 0, 0, c.Width, c.Height);
                BackBrush.Dispose();

                ChangeBtnState(c, e);
            }


            // The caption starts at x 36, just right of the 32-pixel-wide thumbnail drawn at x 2.
            Font TextFont = new Font("Microsoft Sans Serif", 10);

            SolidBrush TextBrush = new SolidBrush(Color.Black);


            PointF TextPos = new PointF(36, 7);
            e.Graphics.DrawString(c.Caption, TextFont, TextBrush, TextPos);
            TextFont.Dispose();
            TextBrush.Dispose();

            if (c.Thumbnail != null)
            {
                e.Graphics.DrawImage(c.Thumbnail, 2, 3, 32, 27);

                Pen myPen = new Pen(Color.FromArgb(211, 119, 0), 1);
                // DrawRectangle covers width + 1 by height + 1 pixels, so 31 by 26 outlines the 32
                // by 27 image exactly.
                e.Graphics.DrawRectangle(myPen, 2, 3, 31, 26);
                myPen.Dispose();
            }




        }


        void ChangeBtnState(DouPanel TempPan, PaintEventArgs e)
        {


            // State 0 draws the normal image, 1 the hover image and 2 the pressed image; any other
            // value draws nothing.
            switch (TempPan.DelBtnState)
            {
                case 0:
                    e.Graphics.DrawImage(Properties.Resources.DelBtnNol, DelRect);
                    break;
                case 1:
                    e.Graphics.DrawImage(Properties.Resources.DelBtnOn, DelRect);
                    break;
                case 2:
                    e.Graphics.DrawImage(Properties.Resources.DelBtnDown, DelRect);
                    break;

            }
            // The settings and save buttons are drawn under the same conditions that let them
            // respond in PanelMouseMove.
            if (TempPan.EffTemp.m_bDialogbox || TempPan.showDialogbox)
            {
                switch (TempPan.SetBtnState)
                {
                    case 0:
                        e.Graphics.DrawImage(Properties.Resources.SetBtnNol, SetRect);
                        break;
                    case 1:
                        e.Graphics.DrawImage(Properties.Resources.SetBtnOn, SetRect);
                        break;
                    case 2:
                        e.Graphics.DrawImage(Properties.Resources.SetBtnDown, SetRect);
                        break;

                }
            }

            if (TempPan.SaveVisible == true)
            {
                switch (TempPan.SaveBtnState)
                {
                    case 0:
                        e.Graphics.DrawImage(Properties.Resources.SaveBtnNol, SaveRect);
                        break;
                    case 1:
                        e.Graphics.DrawImage(Properties.Resources.SaveBtnOn, SaveRect);
                        break;
                    case 2:
                        e.Graphics.DrawImage(Properties.Resources.SaveBtnDown, SaveRect);
                        break;

                }
            }

        }


        //是否已经存在该滤镜
        internal bool ContainEff(VideoEffect.CVideoEffectTemplate TempEffect)
        {
            // Checks the child controls and matches effects only by m_ClsID.
            foreach (DouPanel TempPan in this.Controls)
            {
                if (TempPan.EffTemp.m_ClsID == TempEffect.m_ClsID) return true;

            }
            return false;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// AutoScroll lets rows that exceed the control's height be scrolled.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ListPanel";
            this.Size = new System.Drawing.Size(227, 242);
            this.ResumeLayout(false);
        }

    }
}
