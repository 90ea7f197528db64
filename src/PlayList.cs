/*
 * Scrollable list of media files drawn as 50-pixel PlayPanel rows, keeping PanArrs in display
 * order with each row's Tag set to its index and its Top to 50 times that index by Add and
 * ChangSequence. The selected row (OldPanel) and the open row (PlayPan) are tracked apart;
 * starting an item from the beginning goes through playview, which hands the file to
 * VideoCaptureDLL by extension and starts timer1, whose ticks report progress through
 * PlayVideoSample and, for images and Flash, call VideoEnd to stop, repeat or advance by
 * PlaySetId. PlayStop tells the host when playback starts (path, true) or stops ("", false), and
 * PlayVideoDuration carries the length. Rows are reordered by a drag that needs the panel's
 * MouDown, MouDrag and MouUp events in that order: a half-transparent copy follows the pointer,
 * the row beneath gets a red marker, and release shifts PanArrs. Hovering an image thumbnail shows
 * a preview built into HintPan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenvaRix.Properties;
using CSharpWin.Win32;
using CSharpWin.Win32.Struct;
using System.Drawing.Imaging;
using System.IO;
using System.Collections.Generic;
using System.Linq;

namespace FenvaRix
{
    public partial class PlayList : UserControl
    {
        /// <summary>
        /// Has Panelstate 2; it is the row DelItem removes and the row Play restarts after a
        /// finish, and VideoEnd moves it along with playback.
        /// </summary>
        private PlayPanel OldPanel;//记录上次为激活点击的面板；
        /// <summary>
        /// First set by the Add that makes the list one row long; its button shows the stop image
        /// (BtnType 1) while it plays. Play, VideoEnd and PanelMouseUp use it without a null check,
        /// after testing ItemCount or PanArrs.
        /// </summary>
        private PlayPanel PlayPan = null;//记录正在打开的面板；
        /// <summary>
        /// ChangeLocation, DelItem and PanelMouDrag read each row's Tag back with Convert.ToInt32
        /// as its index here, so Tag and position must agree. Grown and shrunk by copying into a
        /// new array.
        /// </summary>
        private PlayPanel[] PanArrs = new PlayPanel[0];//记录子控件的数组；
        /// <summary>
        /// Reused as the loop variable of PanelMouDrag's hit test, so it holds whichever row was
        /// checked last.
        /// </summary>
        private PlayPanel DownPan;//记录鼠标下的正在按下的面板；
        /// <summary>
        /// The last row the pointer was over during a drag; ChangeLocation compares the dragged
        /// row's index with its Tag to pick the shift direction, then clears it.
        /// </summary>
        private PlayPanel dragDownPan;//记录鼠标下的正在拖拽的面板；
        /// <summary>
        /// Set by PanelPaint from the painted row's width and compared with panel-local mouse
        /// coordinates; one rectangle is shared by every row, so it reflects the row painted last.
        /// </summary>
        private Rectangle BtnRect;//记录播放按钮的区域；
        /// <summary>
        /// Set by PanelPaint to (12,12,38,26), the panel-local slot where the thumbnail is drawn.
        /// </summary>
        private Rectangle ThumRect;//记录缩略图区域
        /// <summary>
        /// Index in PanArrs where the dragged row will land, set by PanelMouDrag from the marked
        /// row's Tag and half.
        /// </summary>
        private int PanLocation;//记录拖拽后的位置；
        /// <summary>
        /// Add uses it for the new row's Top and Tag, so it has to equal PanArrs.Length.
        /// </summary>
        private int M_ItemCount;//记录列表框中子控件的数量
        /// <summary>
        /// Desktop pixels lying under the control, copied by TipCapture.
        /// </summary>
        private ImageDc _backDc;
        /// <summary>
        /// bmp is the preview shown in pictureBox1; kept as a field so CopyDestBack can dispose it
        /// when it builds the next one.
        /// </summary>
        private Bitmap bmp, Backbmp;
        /// <summary>
        /// True between a row's MouseDown and MouseUp; while set, hovering the button does not swap
        /// in the hover image.
        /// </summary>
        private bool MouDown;//记录鼠标是否按下
        /// <summary>
        /// Screen coordinates. FLastPosition is the pointer at the previous drag event, compared
        /// with the current one to tell upward from downward motion; FDragStart seeds the drag
        /// window's first location.
        /// </summary>
        private Point FLastPosition, FDragStart;//记录鼠标按下的位置
        private Rectangle OldRect;//记录位移前一刻的麦客街区域
        /// <summary>
        /// Borderless window showing a picture of the dragged row, created on the first MouDrag
        /// after MouDown and closed on MouUp.
        /// </summary>
        private Form DragForm;//拖拽过程中生成的窗口
        /// <summary>
        /// Read by VideoEnd when an item finishes: 0 stops and marks it finished, 1 replays the
        /// same item, 2 moves to the next row and wraps to the first after the last; other values
        /// do nothing.
        /// </summary>
        [System.ComponentModel.Description("列表播放设置"), System.ComponentModel.Browsable(true), System.ComponentModel.Category("自定义设置")]
        public int PlaySetId
        {
            get { return _PlaySet; }
            set { _PlaySet = value; }
        }
        int _PlaySet;
        int _VideoLength;//标记视频长度
        /// <summary>
        /// Counted in timer1 ticks, which come every 1000 ms, so this is seconds; timer1_Tick ends
        /// the image once ImageSample reaches it.
        /// </summary>
        int _PicTime = 10;
        /// <summary>
        /// 图片播放时间，默认10
        /// </summary>
        [System.ComponentModel.Description("图片播放时间"), System.ComponentModel.Browsable(true), System.ComponentModel.Category("自定义设置")]
        public int PicTime
        {
            get { return _PicTime; }
            set
            {
                _PicTime = value;
                // Changing it while an image is open re-raises PlayVideoDuration so the host's
                // length follows. ImageSample is not reset: 4 ticks into an image, setting 6 ends
                // it after 2 more ticks.
                string[] sArray = { ".jpg", ".png", ".bmp" };
                if (PlayPan != null)
                {
                    // Caption is the full path; .gif is absent from this list, matching playview,
                    // which sends .gif to the video source.
                    string PanExt = Path.GetExtension(PlayPan.Caption);
                    if (sArray.Contains(PanExt.ToLower()) && PlayVideoDuration != null)
                    {
                        PlayVideoDuration(_PicTime);
                    }
                }
            }
        }
        /// <summary>
        /// Set by VideoEnd case 0 and by Play with a nonzero finished, cleared by playview; Play
        /// reads it to choose between restarting OldPanel and resuming.
        /// </summary>
        bool PlayFinish = false;//判断视频是否播放完成；
        /// <summary>
        /// Raised with the path and true when an item starts or resumes, and with "" and false when
        /// it pauses, finishes under PlaySetId 0, or the list is cleared.
        /// </summary>
        public delegate void PlayStopDel(string FilePath, bool Type = true);//文件播放开始，停止委托；
        /// <summary>
        /// Carries PicTime for images, the total frame count for Flash and
        /// VideoCaptureGetVideoDuration for other files.
        /// </summary>
        public delegate void PlayVideoDurationDel(int e);//视频长度委托；
        /// <summary>
        /// Raised on each timer1 tick, in the same units as the duration.
        /// </summary>
        public delegate void PlayVideoSampleDel(int e);//视频时间委托
        /// <summary>
        /// Of these states, the drag code adds and tests only hsDragPending and hsDragging.
        /// </summary>
        private enum THeaderState
        {
            hsAutoSizing,
            hsDragging,
            hsDragPending,
            hsLoading,
            hsTracking,
            hsTrackPending
        }
        /// <summary>
        /// PanelMouDown sets it to hsDragPending alone, the first MouDrag swaps that for
        /// hsDragging, and PanelMouUp empties it.
        /// </summary>
        private List<THeaderState> FStates = new List<THeaderState>();
        private int ImageSample = 0;//记录图片已播放时间；
        private bool playimage = false;//标记是否图片在播放;
        private bool playflash = false;//标记是否是flash在播放
        string playfilename = string.Empty;//记录视频文件名。

        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern IntPtr GetDC(IntPtr Hwnd);
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern int GdiFlush(IntPtr hWnd);
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        public static extern bool InvalidateRect(IntPtr hwnd, IntPtr lpRect, bool bErase);
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public PlayList()
        {
            InitializeComponent();
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 1000;
            toolTip1.ReshowDelay = 500;
            // Keeps the preview panel a direct child of this control, so its Left and Top use the
            // same coordinates as the rows.
            HintPan.Parent = this;
        }
        /// <summary>
        /// Play returns early when it is zero or less; setting it by hand changes where the next
        /// added row lands.
        /// </summary>
        public int ItemCount
        {
            get { return M_ItemCount; }
            set { M_ItemCount = value; }
        }
        public event PlayStopDel PlayStop;//当文件开始播放时触发此事件
        public event PlayVideoDurationDel PlayVideoDuration;//当文件打开时，触发此事件，返回视频长度；
        public event PlayVideoSampleDel PlayVideoSample;//当视频播放时，返回时间；
        /// <summary>
        /// 向列表中新增项
        /// </summary>
        /// <param name="FilePath">文件全称，包含路径</param>
        /// <param name="CustImag">定制方法的图片（暂时功能）</param>
        public void Add(string FilePath, Image CustImag)
        {
            // Scrolling to the top first makes Top = ItemCount * 50 an unscrolled position; while
            // scrolled, a child's Top counts from the visible area.
            this.AutoScrollPosition = new Point(0, 0);
            // A missing file adds no row and raises no event.
            if (!File.Exists(FilePath))//判断文件是否存在
            {
                return;
            }
            PlayPanel PlayTem = new PlayPanel();
            PlayTem.ContextMenuStrip = this.DeleteMenu;
            // The source Bitmap is disposed right after scaling, since ScaleImg draws into a new
            // bitmap of its own.
            string[] sArray = { ".jpg", ".gif", ".png", ".bmp" };
            string FileExt = Path.GetExtension(FilePath);//获取文件扩展名
            if (sArray.Contains(FileExt.ToLower()))
            {
                Bitmap Objbmp = new Bitmap(FilePath);
                PlayTem.Thumbnail = ScaleImg(Objbmp, 38, 26);
                Objbmp.Dispose();
            }
            else if (FileExt == ".swf")
            {
                // Compared without ToLower, so only an exact ".swf" gets this thumbnail;
                // "clip.SWF" gets the Video image here even though playview lowers the extension
                // and opens it as Flash.
                PlayTem.Thumbnail = new Bitmap(Resources.VideoF);
            }
            else
            {
                PlayTem.Thumbnail = new Bitmap(Resources.Video);
            }
            PlayTem.Parent = this;
            PlayTem.Width = this.Width;
            PlayTem.Height = 50;
            PlayTem.Left = 0;
            // The fourth row added (ItemCount 3) gets Top 150 and Tag 3.
            PlayTem.Top = ItemCount * 50;
            PlayTem.Caption = FilePath;
            PlayTem.Tag = ItemCount;
            PlayPanel[] TemArrs = new PlayPanel[PanArrs.Length + 1];
            PanArrs.CopyTo(TemArrs, 0);
            TemArrs[PanArrs.Length] = PlayTem;
            PanArrs = TemArrs;
            ItemCount++;
            ChangWidth();
            // Every row shares these handlers, which tell rows apart by sender.
            PlayTem.MouseEnter += new EventHandler(PanelMouseEnter);
            PlayTem.MouseLeave += new EventHandler(PanelMouseLeave);
            PlayTem.MouseDown += new MouseEventHandler(PanelMouseDown);
            PlayTem.MouseUp += new MouseEventHandler(PanelMouseUp);
            PlayTem.MouseMove += new MouseEventHandler(PanelMouseMove);
            PlayTem.Paint += new PaintEventHandler(PanelPaint);
            PlayTem.Resize += new EventHandler(PanelResize);
            PlayTem.MouDrag += new PlayPanel.MouDragDel(PanelMouDrag);
            PlayTem.MouDown += new PlayPanel.MouDownDel(PanelMouDown);
            PlayTem.MouUp += new PlayPanel.MouUpDel(PanelMouUp);
            // The first row of an empty list is selected and opened at once; here playview runs
            // before PlayStop, the reverse order of the other start paths.
            if (ItemCount == 1)
            {
                PlayTem.Panelstate = 2;
                PlayTem.BtnType = 1;
                OldPanel = PlayTem;
                PlayPan = PlayTem;
                playview(PlayPan);
                if (PlayStop != null)
                {
                    PlayStop(PlayPan.Caption, true);
                }
            }
        }
        /// <summary>
        /// 根据索引获取文件名（全名）
        /// </summary>
        /// <param name="index">索引值</param>
        /// <returns></returns>
        public string GetItemCaption(int index)
        {
            // Searches Controls and matches on the Tag number; HintPan's Tag "5000" also converts
            // to 5000, and the PlayPanel test keeps it from being returned. No match gives null.
            for (int i = 0; i < Controls.Count; i++)
            {
                if (index == Convert.ToInt32(Controls[i].Tag))
                {
                    if (Controls[i] is PlayPanel)
                    {
                        PlayPanel Item = (PlayPanel)(Controls[i]);
                        return Item.Caption;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 改变列表框内所有孩子的宽度
        /// </summary>
        private void ChangWidth()
        {
            // Rows are narrowed to the control width less 17 only while HorizontalScroll reports
            // visible; otherwise widths are left as they are.
            if (HorizontalScroll.Visible)
            {
                for (int i = 0; i < PanArrs.Length; i++)
                {
                    if (PanArrs[i] != null)
                    {
                        PanArrs[i].Width = Width - 17;
                    }
                }
            }
        }

        private void ChangSequence()
        {
            // Scroll reset first so Top = 50 * i is laid out unscrolled; rewriting Tag restores
            // index agreement after a delete or move.
            AutoScrollPosition = new Point(0, 0);
            for (int i = 0; i < PanArrs.Length; i++)
            {
                PanArrs[i].Top = 50 * i;
                PanArrs[i].Tag = i;
            }
        }

        /// <summary>
        /// Bound to the panel's MouDown event. P arrives in screen coordinates and is stored as
        /// they are, as every move stores its own.
        /// </summary>
        private void PanelMouDown(object sender, Point P)
        {
            // Clearing first drops any hsDragging left from a drag that got no MouUp.
            FStates.Clear();
            FStates.Add(THeaderState.hsDragPending);
            FLastPosition = P;
        }

        /// <summary>
        /// Ends a drag. Reordering only happens if the hovered target panel shows a marker;
        /// otherwise the window just closes and the order is unchanged.
        /// </summary>
        private void PanelMouUp(object sender, Point P)
        {
            // The sender is the dragged row, not the drop target.
            PlayPanel panel = (PlayPanel)sender;
            FStates.Clear();
            if (DragForm != null)
            {
                if (dragDownPan != null)
                {
                    // The marker is read and cleared before any move, so the target repaints
                    // without its red bar whatever the outcome.
                    int DropState = dragDownPan.DragState;
                    dragDownPan.DragState = 0;
                    dragDownPan.Invalidate();
                    if (DropState != 0)
                    {
                        ChangeLocation(panel, PanLocation);
                    }
                }
                DragForm.Close();
            }
        }

        /// <summary>
        /// Moves TempPan to index PanLocation by shifting the rows between its old index and the
        /// target one place toward the gap. With rows 0..4, dragging row 1 below row 3 gives
        /// PanLocation 3: rows 2 and 3 move up and the order becomes 0,2,3,1,4. Dragging row 3
        /// above row 1 gives PanLocation 1 and order 0,3,1,2,4. Equal indices move nothing. Ends by
        /// disposing DragForm and resetting the field PanLocation, which the parameter of the same
        /// name hides.
        /// </summary>
        private void ChangeLocation(PlayPanel TempPan, int PanLocation)
        {
            int TemPanIndex = Convert.ToInt32(TempPan.Tag);
            int DownPanIndex = Convert.ToInt32(dragDownPan.Tag);
            if (TemPanIndex < DownPanIndex)
            {
                for (int i = TemPanIndex; i < PanLocation; i++)
                {
                    PanArrs[i] = PanArrs[i + 1];
                }
                PanArrs[PanLocation] = TempPan;
                ChangSequence();
            }
            if (TemPanIndex > DownPanIndex)
            {
                for (int i = TemPanIndex; i > PanLocation; i--)
                {
                    PanArrs[i] = PanArrs[i - 1];
                }
                PanArrs[PanLocation] = TempPan;
                ChangSequence();
            }
            DragForm.Dispose();
            this.PanLocation = 0;
            dragDownPan = null;
        }
        /// <summary>
        /// Bound to the panel's MouDrag event, raised on moves. xL and yL are subtracted from the
        /// pointer so the window's top-left stays that far from it.
        /// </summary>
        private void PanelMouDrag(object sender, Point P, Image PanBmp, int xL, int yL)
        {
            PlayPanel panel = (PlayPanel)sender;
            // The first drag event after MouDown builds the window from PanBmp at the row's size;
            // the dragging block below moves it to the pointer within this same call.
            if (FStates.Contains(THeaderState.hsDragPending))
            {
                DragForm = new Form();
                DragForm.FormBorderStyle = FormBorderStyle.None;
                DragForm.Size = new Size(panel.Width, panel.Height);
                DragForm.StartPosition = FormStartPosition.Manual;
                DragForm.Location = new System.Drawing.Point(FDragStart.X - xL, FDragStart.Y - yL);
                PictureBox PictureDag = new PictureBox();
                PictureDag.Location = new Point(0, 0);
                PictureDag.Size = DragForm.Size;
                PictureDag.Image = PanBmp;
                DragForm.Name = "dragform";
                DragForm.Controls.Add(PictureDag);
                DragForm.Load += new EventHandler(DragLoad);
                DragForm.ShowInTaskbar = false;
                DragForm.Show();
                DragForm.Opacity = 0.5;
                TipCapture();
                // Swapping the state makes later MouDrag events skip creation and only move the
                // window.
                FStates.Remove(THeaderState.hsDragPending);
                FStates.Add(THeaderState.hsDragging);
            }
            if (FStates.Contains(THeaderState.hsDragging))
            {
                Point mousepoint = new System.Drawing.Point(P.X - xL, P.Y - yL);
                DragForm.Location = mousepoint;
                // Screen point converted to this control's client coordinates, the space the rows'
                // Left and Top use.
                Point pp = panel.Parent.PointToClient(P);
                for (int i = 0; i < PanArrs.Length; i++)
                {
                    DownPan = PanArrs[i];
                    if (DownPan != panel)
                    {
                        Rectangle DownRect = new System.Drawing.Rectangle(DownPan.Left, DownPan.Top, DownPan.Width, DownPan.Height);
                        // Each row is split into halves, 25 pixels each for a 50-pixel row.
                        Rectangle DownUpRect = new System.Drawing.Rectangle(DownPan.Left, DownPan.Top, DownPan.Width, DownPan.Height / 2);
                        Rectangle DownDownRect = new System.Drawing.Rectangle(DownPan.Left, DownPan.Top + DownPan.Height / 2, DownPan.Width, DownPan.Height / 2);
                        if (DownRect.Contains(pp.X, pp.Y))
                        {
                            // A marker needs both the half and the last motion: lower half while
                            // moving down marks below (2), upper half while moving up marks above
                            // (1). When the dragged row sits below the hovered one, below means
                            // Tag + 1 and above means Tag; when it sits above, below means Tag and
                            // above means Tag - 1, the index it holds after ChangeLocation's
                            // shift. Dragging row 4 down into row 1's lower half gives 2.
                            if (Convert.ToInt32(panel.Tag) > Convert.ToInt32(DownPan.Tag))
                            {
                                if (DownDownRect.Contains(pp.X, pp.Y) && FLastPosition.Y < P.Y)
                                {
                                    DownPan.DragState = 2;
                                    DownPan.Invalidate();
                                    PanLocation = Convert.ToInt32(DownPan.Tag) + 1;
                                }
                                if (DownUpRect.Contains(pp.X, pp.Y) && FLastPosition.Y > P.Y)
                                {
                                    DownPan.DragState = 1;
                                    DownPan.Invalidate();
                                    PanLocation = Convert.ToInt32(DownPan.Tag);
                                }
                            }
                            if (Convert.ToInt32(panel.Tag) < Convert.ToInt32(DownPan.Tag))
                            {
                                if (DownDownRect.Contains(pp.X, pp.Y) && FLastPosition.Y < P.Y)
                                {
                                    DownPan.DragState = 2;
                                    DownPan.Invalidate();
                                    PanLocation = Convert.ToInt32(DownPan.Tag);
                                }
                                if (DownUpRect.Contains(pp.X, pp.Y) && FLastPosition.Y > P.Y)
                                {
                                    DownPan.DragState = 1;
                                    DownPan.Invalidate();
                                    PanLocation = Convert.ToInt32(DownPan.Tag) - 1;
                                }
                            }
                            // Kept as the drop target even when neither half condition fired on
                            // this move; a drop on it reorders only while it shows a marker.
                            dragDownPan = DownPan;
                        }
                        else
                        {
                            // Rows away from the pointer lose their marker, so only the hovered
                            // row can show one.
                            DownPan.DragState = 0;
                            DownPan.Invalidate();
                        }
                    }
                }
                // Saved after the scan so the next event compares against this one.
                FLastPosition = P;
            }
        }

        private void DragLoad(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Splits a DragWidth × DragHeight area for a shift of (DeltaX, DeltaY): RClip is the whole
        /// area, and the other rectangles are strips or parts sized by the deltas. Each branch sets
        /// only some ref rectangles; the rest keep the caller's values. For 100 × 50 with DeltaX 0
        /// and DeltaY 10: RScroll (0,0,100,40), RSamp2 (0,0,100,10), RDraw2 (0,40,100,10); with
        /// DeltaY -10: RScroll (0,10,100,50), RSamp2 (0,40,100,10), RDraw2 (0,0,100,10).
        /// </summary>
        private void FillDragRectangles(int DragWidth, int DragHeight, int DeltaX, int DeltaY, ref Rectangle RClip, ref Rectangle RScroll, ref Rectangle RSamp1, ref Rectangle RSamp2, ref Rectangle RDraw1, ref Rectangle RDraw2)
        {
            RClip = new Rectangle(0, 0, DragWidth, DragHeight);
            if (DeltaX > 0)
            {
                if (DeltaY == 0)
                {
                    RScroll = new Rectangle(0, 0, DragWidth - DeltaX, DragHeight);
                    RSamp1 = new Rectangle(0, 0, DeltaX, DragHeight);
                    RDraw1 = new Rectangle(DragWidth - DeltaX, 0, DeltaX, DragHeight);
                }
                else
                {
                    if (DeltaY < 0)
                    {
                        RScroll = new Rectangle(0, -DeltaY, DragWidth - DeltaX, DragHeight);
                        RSamp1 = new Rectangle(0, 0, DeltaX, DragHeight);
                        RSamp2 = new Rectangle(DeltaX, DragHeight + DeltaY, DragWidth - DeltaX, -DeltaY);
                        RDraw1 = new Rectangle(0, 0, DragWidth - DeltaX, -DeltaY);
                        RDraw2 = new Rectangle(DragWidth - DeltaX, 0, DeltaX, DragHeight);
                    }
                    else
                    {
                        RScroll = new Rectangle(0, 0, DragWidth - DeltaX, DragHeight - DeltaY);
                        RSamp1 = new Rectangle(0, 0, DeltaX, DragHeight);
                        RSamp2 = new Rectangle(DeltaX, 0, DragWidth - DeltaX, DeltaY);
                        RDraw1 = new Rectangle(0, DragHeight - DeltaY, DragWidth - DeltaX, DeltaY);
                        RDraw2 = new Rectangle(DragWidth - DeltaX, 0, DeltaX, DragHeight);
                    }
                }
            }
            else
            {
                if (DeltaX == 0)
                {
                    // Both deltas zero land in the second branch, giving RScroll the full area and
                    // zero-height RSamp2 and RDraw2.
                    if (DeltaY < 0)
                    {
                        RScroll = new Rectangle(0, -DeltaY, DragWidth, DragHeight);
                        RSamp2 = new Rectangle(0, DragHeight + DeltaY, DragWidth, -DeltaY);
                        RDraw2 = new Rectangle(0, 0, DragWidth, -DeltaY);
                    }
                    else
                    {
                        RScroll = new Rectangle(0, 0, DragWidth, DragHeight - DeltaY);
                        RSamp2 = new Rectangle(0, 0, DragWidth, DeltaY);
                        RDraw2 = new Rectangle(0, DragHeight - DeltaY, DragWidth, DeltaY);
                    }
                }
                else
                {
                    if (DeltaY > 0)
                    {
                        RScroll = new Rectangle(-DeltaX, 0, DragWidth, DragHeight);
                        RSamp1 = new Rectangle(0, 0, DragWidth + DeltaX, DeltaY);
                        RSamp2 = new Rectangle(DragWidth + DeltaX, 0, -DeltaX, DragHeight);
                        RDraw1 = new Rectangle(0, 0, -DeltaX, DragHeight);
                        RDraw2 = new Rectangle(-DeltaX, DragHeight - DeltaY, DragWidth + DeltaX, DeltaY);
                    }
                    else
                    {
                        if (DeltaY == 0)
                        {
                            RScroll = new Rectangle(-DeltaX, 0, DragWidth, DragHeight);
                            RSamp1 = new Rectangle(DragWidth + DeltaX, 0, -DeltaX, DragHeight);
                            RDraw1 = new Rectangle(0, 0, -DeltaX, DragHeight);
                        }
                        else
                        {
                            RScroll = new Rectangle(-DeltaX, -DeltaY, DragWidth, DragHeight);
                            RSamp1 = new Rectangle(0, DragHeight + DeltaY, DragWidth + DeltaX, -DeltaY);
                            RSamp2 = new Rectangle(DragWidth + DeltaX, 0, -DeltaX, DragHeight);
                            RDraw1 = new Rectangle(0, 0, -DeltaX, DragHeight);
                            RDraw2 = new Rectangle(-DeltaX, 0, DragWidth + DeltaX, -DeltaY);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 删除项目
        /// </summary>
        public void DelItem()
        {
            if (PanArrs.Length == 0)
            {
                return;
            }
            // Nothing happens without a selected row. PanelMouseDown runs for any button, so a
            // right-click selects its row before the Delete menu acts.
            if (OldPanel != null)
            {
                int Index = Convert.ToInt32(OldPanel.Tag);//记录鼠标右键点击的面板
                // Tested before the array is rebuilt, while Index still points at the row.
                bool IsPlaying = (PlayPan == PanArrs[Index]);//判断正在播放的文件是否是此文件
                // Disposing a control also removes it from its parent's Controls.
                PanArrs[Index].Dispose();//销毁控件；
                PlayPanel[] TemArrs = new PlayPanel[PanArrs.Length - 1];
                int k = 0;
                for (int i = 0; i < PanArrs.Length; i++)
                {
                    if (i != Index)
                    {
                        TemArrs[k] = PanArrs[i];
                        k++;
                    }
                }
                PanArrs = TemArrs;
                ChangSequence();//改变排序
                ChangWidth();
                ItemCount--;
                PlayPanel TemPan = null;
                // Selects a neighbour: the row now at Index - 1, or for a deleted first row the
                // new first row. Deleting index 3 of 5 selects index 2; deleting index 0 selects
                // the former row 1. With the list emptied the loop body does not run.
                for (int j = 0; j < PanArrs.Length; j++)
                {
                    if (Index != 0 && Convert.ToInt32(PanArrs[j].Tag) == Index - 1)
                    {
                        TemPan = PanArrs[j];
                        TemPan.Panelstate = 2;
                        TemPan.Invalidate();
                        OldPanel = TemPan;
                        this.ScrollControlIntoView(OldPanel);
                        if (IsPlaying)//如果被删除的项目是正在播放的文件，则自动撤换文件
                        {
                            // PlayPan is still the disposed row here; playback moves to the
                            // neighbour, which playview opens from its start.
                            PlayPan.BtnType = 0;
                            PlayPan.Invalidate();
                            PlayPan = TemPan;
                            PlayPan.BtnType = 1;
                            if (PlayStop != null)
                            {
                                PlayStop(PlayPan.Caption, true);
                            }
                            playview(PlayPan);
                        }
                    }
                    if (Index == 0 && Convert.ToInt32(PanArrs[j].Tag) == Index)
                    {
                        TemPan = PanArrs[j];
                        TemPan.Panelstate = 2;
                        TemPan.Invalidate();
                        OldPanel = TemPan;
                        this.ScrollControlIntoView(OldPanel);
                        if (IsPlaying)//如果被删除的项目是正在播放的文件，则自动撤换文件
                        {
                            PlayPan = TemPan;
                            PlayPan.BtnType = 1;
                            if (PlayStop != null)
                            {
                                PlayStop(PlayPan.Caption, true);
                            }
                            playview(PlayPan);
                        }
                    }
                    ChangSequence();//改变排序
                    ChangWidth();
                }
            }
        }
        /// <summary>
        /// 删除列表框内所有项
        /// </summary>
        public void ClearAll()
        {
            // Each disposed row leaves Controls, so the list empties on screen before PlayStop
            // reports the stop.
            for (int i = 0; i < PanArrs.Length; i++)
            {
                PanArrs[i].Dispose();
            }
            PanArrs = new PlayPanel[0];
            ItemCount = 0;
            OldPanel = null;
            PlayPan = null;
            if (PlayStop != null)
            {
                PlayStop("", false);
            }
        }
        private void PanelResize(object sender, EventArgs e)
        {
            PlayPanel TemPan = (PlayPanel)sender;
            // Paint positions depend on the row width (BtnRect and the name's truncation), so a
            // resize repaints.
            TemPan.Invalidate();
        }
        private void PanelMouseMove(object sender, MouseEventArgs e)
        {
            PlayPanel TempPan = (PlayPanel)sender;
            // e is panel-local, the same space as ThumRect and BtnRect.
            if (ThumRect.Contains(e.X, e.Y))//如果鼠标在缩略图上
            {
                toolTip1.Active = false;
                // Building only while hidden keeps the preview from being rebuilt on every move
                // over the thumbnail.
                if (!HintPan.Visible)//弹出提示框
                {
                    string[] sArray = { ".jpg", ".gif", ".png", ".bmp" };
                    string FileExt = Path.GetExtension(TempPan.Caption);//获取文件扩展名
                    // Preview only for image files that still exist; unlike playview's list, .gif
                    // counts here.
                    if (File.Exists(TempPan.Caption) && sArray.Contains(FileExt.ToLower()))
                    {
                        TipCapture();
                        HintPan.BringToFront();
                        // With fewer than 100 pixels of the control below the row, the preview
                        // goes above: a row at Top 200 in a 266-pixel list leaves 16, so the
                        // preview takes Top 125. Otherwise it sits right under the row.
                        if (this.Height - TempPan.Top - TempPan.Height < 100)
                        {
                            HintPan.Left = ThumRect.Left;
                            HintPan.Top = TempPan.Top - 75;
                        }
                        else
                        {
                            HintPan.Left = ThumRect.Left;
                            HintPan.Top = TempPan.Height + TempPan.Top;
                        }
                        HintPan.Width = 120;
                        HintPan.Height = 80;
                        // HintPan must already be placed, since the background is cropped from its
                        // position, and still hidden, so the crop shows rows rather than the old
                        // preview.
                        CopyDestBack(TempPan.Caption);
                        HintPan.Visible = true;
                    }
                }
            }
            else
            {
                HintPan.Visible = false;
            }
            if (BtnRect.Contains(e.X, e.Y))
            {
                toolTip1.Active = false;
                // While a button is held, the hover image is not applied, keeping the pressed
                // image set by PanelMouseDown.
                if (!MouDown)
                {
                    TempPan.Cursor = Cursors.Hand;
                    // Repaints only when the state changes, not on every move over the button.
                    if (TempPan.BtnState != 1)
                    {
                        TempPan.BtnState = 1;
                        TempPan.Invalidate();
                    }
                }
            }
            else
            {
                TempPan.Cursor = Cursors.Default;
                if (TempPan.BtnState != 0)
                {
                    TempPan.BtnState = 0;
                    TempPan.Invalidate();
                }
            }
        }
        private void PanelMouseDown(object sender, EventArgs e)
        {
            PlayPanel TempPan = (PlayPanel)sender;
            this.Focus();//激活控件本身，鼠标滚轮有用
            // Only one row is selected at a time; the previous one returns to normal.
            if (OldPanel != null)//判断列表框中是否有被选择的面板；
            {
                OldPanel.Panelstate = 0;
                OldPanel.Invalidate();
            }
            TempPan.Panelstate = 2;//被选中的状态
            // A press counts as a button press only from the hover state PanelMouseMove set;
            // PanelMouseUp acts on BtnState 2.
            if (TempPan.BtnState == 1)//判断按钮状态
            {
                TempPan.BtnState = 2;
            }
            TempPan.Invalidate();
            OldPanel = TempPan;//储存被选择的面板，以便下次判断使用。
            MouDown = true;
        }
        private void PanelMouseUp(object sender, EventArgs e)
        {
            PlayPanel TempPan = (PlayPanel)sender;
            MouDown = false;
            // Only a release after a button press acts; leaving the button while held resets
            // BtnState to 0 in PanelMouseMove and cancels the click.
            if (TempPan.BtnState == 2)
            {
                TempPan.BtnState = 0;
                // BtnType 0 means the button shows play.
                if (TempPan.BtnType == 0)
                {
                    PlayPan.BtnType = 0;
                    PlayPan.Invalidate();
                    TempPan.BtnType = 1;
                    if (PlayStop != null)
                    {
                        PlayStop(TempPan.Caption, true);
                    }
                    // A fresh start when the row is another one or its IsPlayFini is true; a row
                    // paused by its button has IsPlayFini false and resumes where it stopped.
                    if (TempPan.IsPlayFini || TempPan != PlayPan)
                    {
                        playview(TempPan);
                    }
                    else
                    {
                        VideoCaptureDLL.VideoCaptureVideoResume();
                        TempPan.IsPlayFini = true;
                        timer1.Enabled = true;
                    }
                }
                else
                {
                    // Pausing keeps the source open and records its path in playfilename.
                    TempPan.BtnType = 0;
                    VideoCaptureDLL.VideoCaptureVideoPause();
                    TempPan.IsPlayFini = false;
                    playfilename = TempPan.Caption;
                    if (PlayStop != null)
                    {
                        PlayStop("", false);
                    }
                    timer1.Enabled = false;
                }
                // Either way the clicked row becomes PlayPan.
                PlayPan = TempPan;
            }
            TempPan.Invalidate();
            this.ScrollControlIntoView(TempPan);
        }
        private void PanelMouseLeave(object sender, EventArgs e)
        {
            PlayPanel TempPan = (PlayPanel)sender;
            // A selected row keeps its look on enter and leave; others switch between normal (0)
            // and hover (1).
            if (TempPan.Panelstate == 2)
            {
                return;
            }
            TempPan.Panelstate = 0;
            TempPan.Invalidate();
        }
        private void PanelMouseEnter(object sender, EventArgs e)
        {
            PlayPanel TempPan = (PlayPanel)sender;
            if (TempPan.Panelstate == 2)
            {
                return;
            }
            TempPan.Panelstate = 1;
            TempPan.Invalidate();
        }
        private void PanelPaint(object sender, PaintEventArgs e)
        {
            PlayPanel TempPan = (PlayPanel)sender;
            // A 24×24 button 40 pixels from the right edge: for a 254-pixel row it starts at x
            // 214.
            BtnRect = new Rectangle(TempPan.Width - 40, 12, 24, 24);
            // Panelstate 2 is selected, 1 hover, 0 normal; each draws its background and then the
            // button.
            if (TempPan.Panelstate == 2)
            {
                SolidBrush FilBrush = new SolidBrush(Color.FromArgb(144, 201, 255));
                e.Graphics.FillRectangle(FilBrush, 0, 0, TempPan.Width, TempPan.Height);
                FilBrush.Dispose();
                Pen PanPen = new Pen(Color.FromArgb(95, 139, 180), 1);
                e.Graphics.DrawRectangle(PanPen, 0, 0, TempPan.Width - 1, TempPan.Height - 1);
                PanPen.Dispose();
                ChangeBtnState(TempPan, e);
            }
            if (TempPan.Panelstate == 1)
            {
                TextureBrush FilBrush = new TextureBrush(Resources.MouOn);
                e.Graphics.FillRectangle(FilBrush, 0, 0, TempPan.Width, TempPan.Height);
                FilBrush.Dispose();
                Pen PanPen = new Pen(Color.FromArgb(144, 201, 255), 1);
                e.Graphics.DrawRectangle(PanPen, 0, 0, TempPan.Width - 1, TempPan.Height - 1);
                PanPen.Dispose();
                ChangeBtnState(TempPan, e);
            }
            if (TempPan.Panelstate == 0)
            {
                SolidBrush FilBrush = new SolidBrush(Color.White);
                e.Graphics.FillRectangle(FilBrush, 0, 0, TempPan.Width, TempPan.Height);
                FilBrush.Dispose();
                ChangeBtnState(TempPan, e);
            }
            Font F = new Font("Microsoft Sans Serif", 10);
            SolidBrush B = new SolidBrush(Color.DimGray);
            Graphics Gp = this.CreateGraphics();
            string filename = Path.GetFileName(TempPan.Caption);
            SizeF Sf = Gp.MeasureString(filename, F);
            string FileName = filename;
            // The two this.Width terms cancel, leaving BtnRect.Left - 62: 152 pixels for a
            // 254-pixel row. A longer name loses one character at a time until it fits with "...",
            // or until it is empty.
            if (Sf.Width > this.Width - 62 - (this.Width - BtnRect.Left))
            {
                for (; Gp.MeasureString(FileName + "...", F).Width > this.Width - 62 - (this.Width - BtnRect.Left) && FileName != ""; FileName = FileName.Remove(FileName.Length - 1))
                { }
                FileName += "...";
            }
            Gp.Dispose();
            // Text starts at x 62, right of the thumbnail at 12 to 50.
            PointF PPF = new PointF(62, 17);
            e.Graphics.DrawString(FileName, F, B, PPF);
            F.Dispose();
            B.Dispose();
            ThumRect = new Rectangle(12, 12, 38, 26);
            if (TempPan.Thumbnail != null)
            {
                e.Graphics.DrawImage(TempPan.Thumbnail, 12, 12, 38, 26);
                Pen ThumPen = new Pen(Color.FromArgb(211, 119, 0), 1);
                e.Graphics.DrawRectangle(ThumPen, new Rectangle(12, 12, 37, 25));
                ThumPen.Dispose();
            }
            // Drag marker: 1 fills the top 3 pixels red, 2 the bottom 3.
            switch (TempPan.DragState)
            {
                case 0:
                    break;
                case 1:
                    SolidBrush AbovePenS = new SolidBrush(Color.Red);
                    e.Graphics.FillRectangle(AbovePenS, 0, 0, TempPan.Width, 3);
                    AbovePenS.Dispose();
                    break;
                case 2:
                    SolidBrush BelowPenS = new SolidBrush(Color.Red);
                    e.Graphics.FillRectangle(BelowPenS, 0, TempPan.Height - 3, TempPan.Width, 3);
                    BelowPenS.Dispose();
                    break;
            }
        }
        /// <summary>
        /// Picks one of six images: BtnType chooses the play (0) or stop (1) set, BtnState the
        /// normal (0), hover (1) or pressed (2) look. It draws into BtnRect, so PanelPaint sets
        /// BtnRect first.
        /// </summary>
        private void ChangeBtnState(PlayPanel TempPan, PaintEventArgs e)
        {
            switch (TempPan.BtnState)
            {
                case 0:
                    if (TempPan.BtnType == 0)
                    {
                        e.Graphics.DrawImage(Resources.PlayBtnNol, BtnRect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(Resources.StopBtnNol, BtnRect);
                    }
                    break;
                case 1:
                    if (TempPan.BtnType == 0)
                    {
                        e.Graphics.DrawImage(Resources.PlayBtnOn, BtnRect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(Resources.StopBtnOn, BtnRect);
                    }
                    break;
                case 2:
                    if (TempPan.BtnType == 0)
                    {
                        e.Graphics.DrawImage(Resources.PlayBtnDown, BtnRect);
                    }
                    else
                    {
                        e.Graphics.DrawImage(Resources.StopBtnDown, BtnRect);
                    }
                    break;
            }
        }
        private Bitmap ScaleImg(Bitmap TempBmp, int width, int height)
        {
            // Returns a new width × height bitmap owned by the caller and only reads the source.
            // The aspect ratio is kept and uncovered parts stay transparent, as a new Bitmap
            // starts that way; a 20×10 image lands at (9,8) in 38×26.
            Rectangle RecSrc = new Rectangle(0, 0, TempBmp.Width, TempBmp.Height);
            Bitmap OutBmp = new Bitmap(width, height);
            Graphics Gp = Graphics.FromImage(OutBmp);
            Gp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // No larger in either dimension: drawn at natural size and centered.
            if (TempBmp.Width <= width && TempBmp.Height <= height)
            {
                Rectangle Rec = new Rectangle((width - TempBmp.Width) / 2, (height - TempBmp.Height) / 2, TempBmp.Width, TempBmp.Height);
                Gp.DrawImage(TempBmp, Rec, RecSrc, GraphicsUnit.Pixel);
                Gp.Dispose();
                return OutBmp;
            }
            if (TempBmp.Width > width || TempBmp.Height > height)
            {
                // Wider than the target's shape: full width, with the height scaled. 640×240 into
                // 38×26 gives h = 240 * 38 / 640 = 14, drawn at y = 6.
                if (TempBmp.Width * height > TempBmp.Height * width)//如果图片的宽度大于高度
                {
                    int w = width;
                    int h = (TempBmp.Height * width) / TempBmp.Width;
                    Rectangle Rec = new Rectangle(0, (height - h) / 2, w, h);
                    Gp.DrawImage(TempBmp, Rec, RecSrc, GraphicsUnit.Pixel);
                    Gp.Dispose();
                    return OutBmp;
                }
                // Otherwise full height, with the width scaled. 240×640 into 38×26 gives w = 9
                // after integer division, drawn at x = 14; 400×300 gives w = 34, drawn at x = 2;
                // a square gives 26×26 at x = 6.
                if (TempBmp.Width * height <= TempBmp.Height * width)//如果图片的宽度小于高度
                {
                    int w = (TempBmp.Width * height) / TempBmp.Height;
                    int h = height;
                    Rectangle Rec = new Rectangle((width - w) / 2, 0, w, h);
                    Gp.DrawImage(TempBmp, Rec, RecSrc, GraphicsUnit.Pixel);
                    Gp.Dispose();
                    return OutBmp;
                }
            }
            Gp.Dispose();
            return OutBmp;
        }
        //获取用户桌面图片
        private void TipCapture()
        {
            // Reading Handle creates the window handle if needed; GetWindowRect gives screen
            // coordinates, so the copy is the desktop under the control. Each call makes a new
            // ImageDc.
            IntPtr hWnd = this.Handle;
            if (hWnd == IntPtr.Zero)
                return;
            RECT rect = new RECT();
            NativeMethods.GetWindowRect(hWnd, ref rect);

            Size size = new Size(rect.Right - rect.Left, rect.Bottom - rect.Top);
            _backDc = new ImageDc(size.Width, size.Height);
            IntPtr desktopHwnd = NativeMethods.GetDesktopWindow();
            IntPtr desktopDc = NativeMethods.GetDC(desktopHwnd);
            NativeMethods.BitBlt(_backDc.Hdc, 0, 0, size.Width, size.Height,
                desktopDc, rect.Left, rect.Top, CopyPixelOperation.SourceCopy);
            NativeMethods.ReleaseDC(desktopHwnd, desktopDc);

        }
        /// <summary>
        /// 复制屏幕
        /// </summary>
        private void CopyDestBack(string caption)
        {
            // The whole control, rows included, is rendered and then cropped at HintPan's
            // rectangle into the 120×80 preview.
            Bitmap Bmp = new Bitmap(this.Width, this.Height);
            this.DrawToBitmap(Bmp, new Rectangle(0, 0, this.Width, this.Height));
            // The previous preview is released before a new one takes its place.
            if (bmp != null)
            {
                bmp.Dispose();
            }
            bmp = new Bitmap(HintPan.Width, HintPan.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.DrawImage(Bmp, new Rectangle(0, 0, HintPan.Width, HintPan.Height), new Rectangle(HintPan.Left, HintPan.Top, HintPan.Width, HintPan.Height), GraphicsUnit.Pixel);
            Bmp.Dispose();
            //绘制Pen
            Graphics TemG = Graphics.FromImage(bmp);
            Pen HintPen = new Pen(Color.FromArgb(251, 140, 60), 1);
            // The border covers 0 to 114 by 0 to 74, and the white fill (1,1,113,73) matches the
            // 113×73 picture scaled below, so it fills the frame; the 6-pixel strips right and
            // below keep the cropped background under the shadow images.
            g.DrawRectangle(HintPen, 0, 0, HintPan.Width - 6, HintPan.Height - 6);
            HintPen.Dispose();
            SolidBrush Br = new SolidBrush(Color.White);
            g.FillRectangle(Br, 1, 1, HintPan.Width - 7, HintPan.Height - 7);
            Br.Dispose();
            g.Dispose();
            //绘制shadow
            Bitmap ShadowBmp = new Bitmap(Resources.tshadowdownleft);
            TemG.DrawImage(ShadowBmp, 0, HintPan.Height - ShadowBmp.Height);
            ShadowBmp.Dispose();
            ShadowBmp = new Bitmap(Resources.tshadowtopright);
            TemG.DrawImage(ShadowBmp, HintPan.Width - ShadowBmp.Width, 0);
            ShadowBmp.Dispose();
            ShadowBmp = new Bitmap(Resources.tshadowdownright);
            TemG.DrawImage(ShadowBmp, HintPan.Width - ShadowBmp.Width, HintPan.Height - ShadowBmp.Height);
            ShadowBmp.Dispose();
            ShadowBmp = new Bitmap(Resources.tshadowdown);
            TextureBrush Btxd = new TextureBrush(ShadowBmp);
            TemG.FillRectangle(Btxd, 5, HintPan.Height - ShadowBmp.Height, HintPan.Width - ShadowBmp.Width - 9, 5);
            Btxd.Dispose();
            ShadowBmp.Dispose();
            ShadowBmp = new Bitmap(Resources.tshadowright);
            Btxd = new TextureBrush(ShadowBmp);
            TemG.FillRectangle(Btxd, HintPan.Width - ShadowBmp.Width, 5, 5, HintPan.Height - ShadowBmp.Height - 5);
            Btxd.Dispose();
            ShadowBmp.Dispose();
            //绘制图片
            ShadowBmp = new Bitmap(caption);
            Bitmap TemBmp = ScaleImg(ShadowBmp, 113, 73);
            ShadowBmp.Dispose();
            TemG.DrawImage(TemBmp, 1, 1);
            TemBmp.Dispose();
            TemG.Dispose();
            pictureBox1.Image = bmp;
        }
        /// <summary>
        /// Toggles playback, and stop = true always pauses. A nonzero finished pauses the item as
        /// finished, so the next Play reopens the selected panel from the start instead of resuming.
        /// </summary>
        public void Play(bool stop = false, int finished = 0)
        {
            if (ItemCount <= 0)
            {
                return;
            }
            // The play path needs the button to show play and stop to be false; anything else
            // pauses.
            if (PlayPan.BtnType == 0 && !stop)
            {
                // Resumes the paused source; with PlayFinish set it instead restarts OldPanel, the
                // selected row, through playview.
                if (!PlayFinish)
                {
                    PlayPan.BtnType = 1;
                    PlayPan.Invalidate();
                    if (PlayStop != null)
                    {
                        PlayStop(PlayPan.Caption, true);
                    }
                    VideoCaptureDLL.VideoCaptureVideoResume();
                    PlayPan.IsPlayFini = true;
                    timer1.Enabled = true;
                }
                else
                {
                    OldPanel.BtnType = 1;
                    OldPanel.Invalidate();
                    PlayPan = OldPanel;
                    if (PlayStop != null)
                    {
                        PlayStop(PlayPan.Caption, true);
                    }
                    playview(OldPanel);
                }
            }
            else
            {
                PlayPan.BtnType = 0;
                PlayPan.Invalidate();
                VideoCaptureDLL.VideoCaptureVideoPause();
                // finished 0 marks the item paused, so a later button click resumes it.
                if (finished == 0)
                {
                    PlayPan.IsPlayFini = false;
                }
                else
                {
                    PlayPan.IsPlayFini = true;
                    PlayFinish = true;
                }
                playfilename = PlayPan.Caption;
                if (PlayStop != null)
                {
                    PlayStop("", false);
                }
                timer1.Enabled = false;
            }
        }
        private void HintPan_Paint(object sender, PaintEventArgs e)
        {

        }
        public void VideoEnd()
        {
            if (PanArrs.Length == 0)
            {
                return;
            }
            // For PlaySetId 2 with three rows and row 2 playing, the next is row 0; if PlayPan is
            // not in PanArrs, Index stays 0.
            switch (PlaySetId)
            {
                // PlayFinish makes the next Play restart the selected row instead of resuming.
                case 0:
                    PlayPan.BtnType = 0;
                    PlayPan.Invalidate();
                    PlayFinish = true;
                    if (PlayStop != null)
                    {
                        PlayStop("", false);
                    }
                    break;
                case 1:
                    playview(PlayPan);
                    break;
                case 2:
                    int Index = 0;
                    for (int i = 0; i < PanArrs.Length; i++)
                    {
                        if (PanArrs[i] == PlayPan)
                        {
                            if (i + 1 == PanArrs.Length)
                            {
                                Index = 0;
                            }
                            else
                            {
                                Index = i + 1;
                            }
                        }
                    }
                    PlayPan.BtnType = 0;
                    PlayPan.Invalidate();
                    PlayPan = PanArrs[Index];
                    PlayPan.BtnType = 1;
                    // Selection follows playback, so the new row is highlighted and scrolled into
                    // view.
                    if (OldPanel != null)
                    {
                        OldPanel.Panelstate = 0;
                        OldPanel.Invalidate();
                    }
                    PlayPan.Panelstate = 2;
                    PlayPan.Invalidate();
                    OldPanel = PlayPan;
                    this.ScrollControlIntoView(PlayPan);
                    if (PlayStop != null)
                    {
                        PlayStop(PlayPan.Caption, true);
                    }
                    playview(PlayPan);
                    break;
            }
        }

        public void playview(object TempObj)
        {
            // Opening any item clears PlayFinish and playfilename.
            PlayFinish = false;
            PlayPanel TempPan = (PlayPanel)TempObj;
            playfilename = string.Empty;
            //此段代码用于获取文件路径的物理地址
            IntPtr FileNamePtr = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(TempPan.Caption);

            string FileExt = Path.GetExtension(TempPan.Caption);//此段代码用于判断文件扩展名；会大至定制方法传递依据
            string[] sArray = { ".jpg", ".png", ".bmp" };
            string[] SA = { ".swf" };
            // The extension is lowered before matching: images go to IMAGE_SOURCE with PicTime as
            // length, .swf to FLASH_SOURCE, all else, .gif included, to VIDEO_SOURCE. timer1 is
            // enabled only inside the subscriber checks, so with no PlayVideoDuration handler this
            // call starts no timer.
            if (sArray.Contains(FileExt.ToLower()))
            {
                playimage = true;
                // The image count restarts each time an image is opened.
                ImageSample = 0;
                VideoCaptureDLL.VideoCaptureSelectSource(VideoCaptureDLL.IMAGE_SOURCE, FileNamePtr);
                if (PlayVideoDuration != null)
                {
                    PlayVideoDuration(PicTime);
                    timer1.Enabled = true;
                }
            }
            else if (SA.Contains(FileExt.ToLower()))
            {
                playflash = true;
                playimage = false;
                VideoCaptureDLL.VideoCaptureSelectSource(VideoCaptureDLL.FLASH_SOURCE, FileNamePtr);
                int FlashFrames = VideoCaptureDLL.VideoCaptureFlashGetTotalFrames();//获取SWF帧数
                // _VideoLength holds frames for Flash and time units for video; timer1_Tick compares
                // the current position against it. Images use PicTime instead.
                _VideoLength = FlashFrames;
                if (PlayVideoDuration != null)
                {
                    PlayVideoDuration(FlashFrames);
                    timer1.Enabled = true;
                }
            }
            else
            {
                playimage = false;
                playflash = false;
                VideoCaptureDLL.VideoCaptureSelectSource(VideoCaptureDLL.VIDEO_SOURCE, FileNamePtr);
                int VideoSample = (int)VideoCaptureDLL.VideoCaptureGetVideoDuration();//获取视频时间长度；
                _VideoLength = VideoSample;
                if (PlayVideoDuration != null)
                {
                    PlayVideoDuration(VideoSample);
                    timer1.Enabled = true;
                }
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // playimage is tested first, so a playflash left true by an earlier Flash item has no
            // effect while an image plays.
            if (!playimage)
            {
                if (!playflash)
                {
                    int videoSample = (int)VideoCaptureDLL.VideoCaptureGetVideoSampleTime();
                    if (PlayVideoSample != null)
                    {
                        PlayVideoSample(videoSample);
                    }
                    // Stops when the position is one below the length: length 120 stops at 119.
                    // For video only the timer stops; VideoEnd is not called from here.
                    if (videoSample + 1 == _VideoLength)
                    {
                        timer1.Enabled = false;
                    }
                }
                else
                {
                    int flashFrames = VideoCaptureDLL.VideoCaptureFlashGetCurrentFrames();
                    if (PlayVideoSample != null)
                    {
                        PlayVideoSample(flashFrames);
                    }
                    // The same test on frames: a 300-frame item ends at frame 299, and VideoEnd
                    // picks what follows.
                    if (flashFrames + 1 == _VideoLength)
                    {
                        timer1.Enabled = false;
                        VideoEnd();
                    }
                }
            }
            else
            {
                // One tick per second, so with PicTime 10 the tenth tick ends the image.
                ImageSample += 1;
                if (PlayVideoSample != null)
                {
                    PlayVideoSample(ImageSample);
                }
                if (ImageSample >= PicTime)
                {
                    playimage = false;
                    timer1.Enabled = false;
                    VideoEnd();
                }
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Removes the selected row, which a right-click has just made the one under the menu.
            DelItem();
        }
    }
}
