/*
 * A double-buffered panel that turns raw left-button window messages into press, drag and release
 * events, all reported in screen coordinates. A press captures the mouse, records the client point
 * in B, raises MouDown and then renders the panel into BackImg. While the button stays down, each
 * mouse move raises MouDrag with the screen position, that snapshot and the press offset. Release
 * drops the capture and raises MouUp. The flag b_MouseDown links the three message cases, and the
 * three events share one lock-free subscription scheme.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;


namespace FenvaRix
{
    class PlayPanel: Panel
    {
        /// <summary>
        /// These are the Win32 message numbers that DefWndProc matches. The NC pair are the button
        /// messages for the non-client area (border and caption).
        /// </summary>
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_LBUTTONUP = 514;
        public const int WM_MOUSEMOVE = 512;
        public const int WM_NCLBUTTONDOWN = 161;
        public const int WM_NCLBUTTONUP = 162;

        /// <summary>
        /// Mouse capture sends every mouse message to this panel's window until ReleaseCapture is
        /// called. Because of this, a drag keeps reporting moves, and the button-up still arrives
        /// here even when the cursor leaves the panel.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Security.SuppressUnmanagedCodeSecurity()]//取消對非托管代碼的安全檢查
        public static extern IntPtr SetCapture(IntPtr handle);
        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Security.SuppressUnmanagedCodeSecurity()]
        public static extern bool ReleaseCapture(); //釋放鼠標捕獲

        public int Panelstate;
        public int DragState;
        public bool IsPlayFini
        {
            get
            { 
                return _IsPlayFini;
            }
            set
            {
                _IsPlayFini = value;
            }
        }
        private bool _IsPlayFini=true;
        public string Caption;
        public Bitmap Thumbnail;
        public int BtnState;
        public int BtnType;
        private bool M_BtnVisible;
        public Bitmap BackImg;
        /// <summary>
        /// These hold the last move coordinates. They are static, so one pair is shared by every
        /// PlayPanel instance, and each move overwrites them.
        /// </summary>
        static int cxClient;
        static int cyClient;
        /// <summary>
        /// This is true between a button-down and the matching button-up. Mouse moves raise MouDrag
        /// only while it is set.
        /// </summary>
        private bool b_MouseDown;

        public PlayPanel()
        {
            // Painting goes to an off-screen buffer and background erasing is skipped, which
            // avoids flicker on repaint. UpdateStyles applies the new styles to the window that
            // already exists.
            this.SetStyle(ControlStyles.DoubleBuffer
                        | ControlStyles.OptimizedDoubleBuffer
                        | ControlStyles.AllPaintingInWmPaint, true);
            UpdateStyles();
        }

        public bool BtnVisible
        {
            get
            {
                return M_BtnVisible;
            }
            set
            {
                M_BtnVisible = value;
                // Repaints so that a change in button visibility shows at once.
                Invalidate();


            }
        }
        private MouDragDel mouDragHandler; 
        /// <summary>
        /// Subscribing swaps the delegate inside a compare-and-exchange loop. The combined list is
        /// stored only if the field still holds the value that was read; otherwise the loop retries
        /// with the newer value, so concurrent adds or removes are not lost. MouDown and MouUp use
        /// the same scheme.
        /// </summary>
        public event MouDragDel MouDrag
        {
            add
            {
                MouDragDel tmp = mouDragHandler;
                MouDragDel comparand;
                do
                {
                    comparand = tmp;
                    MouDragDel value2 = (MouDragDel)Delegate.Combine(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<MouDragDel>(ref mouDragHandler, value2, comparand);
                }

                while (tmp != comparand);
            }
            remove
            {
                MouDragDel tmp = mouDragHandler;
                MouDragDel comparand;
                do
                {
                    comparand = tmp;
                    MouDragDel value2 = (MouDragDel)Delegate.Remove(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<MouDragDel>(ref mouDragHandler, value2, comparand);
                }

                while (tmp != comparand);
            }
        }
        private MouDownDel mouDownHandler;
        public event MouDownDel MouDown
        {
            add
            {
                MouDownDel tmp = mouDownHandler;
                MouDownDel comparand;
                do
                {
                    comparand = tmp;
                    MouDownDel value2 = (MouDownDel)Delegate.Combine(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<MouDownDel>(ref mouDownHandler, value2, comparand);
                }

                while (tmp != comparand);
            }
            remove
            {
                MouDownDel tmp = mouDownHandler;
                MouDownDel comparand;
                do
                {
                    comparand = tmp;
                    MouDownDel value2 = (MouDownDel)Delegate.Remove(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<MouDownDel>(ref mouDownHandler, value2, comparand);
                }

                while (tmp != comparand);
            }
        }
        private MouUpDel mouUpHandler;
        public event MouUpDel MouUp
        {
            add
            {
                MouUpDel tmp = mouUpHandler;
                MouUpDel comparand;
                do
                {
                    comparand = tmp;
                    MouUpDel value2 = (MouUpDel)Delegate.Combine(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<MouUpDel>(ref mouUpHandler, value2, comparand);
                }
                while (tmp != comparand);
            }
            remove
            {
                MouUpDel tmp = mouUpHandler;
                MouUpDel comparand;
                do
                {
                    comparand = tmp;
                    MouUpDel value2 = (MouUpDel)Delegate.Remove(comparand, value);
                    tmp = System.Threading.Interlocked.CompareExchange<MouUpDel>(ref mouUpHandler, value2, comparand);
                }
                while (tmp != comparand);
            }
        }

        /// <summary>
        /// When bit 31 is set, the arithmetic right shift keeps the sign, so a high word of 0xFFFB
        /// gives -5. That is a y coordinate above the client area, which can occur during capture.
        /// Otherwise the result lies between 0 and 32767.
        /// </summary>
        private static int HiWord(int number)
        {
            if ((number & 0x80000000) == 0x80000000)
                return (number >> 16);
            else
                return (number >> 16) & 0xffff;
        }

        /// <summary>
        /// Low word with its sign bit set is taken as a wrapped negative coordinate and shifted
        /// down by 0x10000, e.g. 0xFFFB (65531) gives -5. Values up to 0x7fff pass through
        /// unchanged.
        /// </summary>
        private static int LoWord(int number)
        {
            if (((number & 0xffff) <= 0xffff) && ((number & 0xffff) > 0x7fff))
                return (number & 0xffff) - 0x10000;
            else
                return (number & 0xffff);
        }
        /// <summary>
        /// B is the press point and P the release point, both in client coordinates. M is the
        /// latest drag position, already converted to screen coordinates.
        /// </summary>
        public Point B;
        public Point P;
        public Point M;
        public delegate void MouDownDel(object sender, Point P);
        public delegate void MouUpDel(object sender, Point P);
        /// <summary>
        /// xL and yL carry B, the offset inside the panel where the press happened. For example, a
        /// press at (20,10) followed by a move to screen (500,300) passes M=(500,300), xL=20 and
        /// yL=10, so the panel origin under the cursor works out to (480,290).
        /// </summary>
        public delegate void MouDragDel(object sender, Point P, Image PanBmp, int xL, int yL);

        /// <summary>
        /// The handled mouse cases break out without calling base.DefWndProc, so default processing
        /// is skipped for them. Every other message falls through to the base.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case WM_MOUSEMOVE:
                    // Moves made without a press produce no event.
                    if (b_MouseDown)
                    {
                        // lParam packs the client-relative x into its low 16 bits and y into its
                        // high 16 bits. Under capture these can be negative, which is why the
                        // signed word helpers are used.
                        cxClient = LoWord((int)m.LParam);
                        cyClient = HiWord((int)m.LParam);
                        M = new Point(cxClient, cyClient);
                        M = PointToScreen(M);
                        if (mouDragHandler != null)
                        {
                            mouDragHandler(this,M, BackImg, B.X, B.Y);
                        }
                    }
                    break;
                case WM_LBUTTONDOWN:
                    b_MouseDown = true;
                    // Capture is taken first, so the moves and the button-up belonging to this
                    // drag come to this panel.
                    SetCapture(this.Handle);//鼠標捕獲                  
                    B = new Point(LoWord((int)m.LParam), HiWord((int)m.LParam));
                    Point p = PointToScreen(B);

                    // MouDown runs before the snapshot below, so anything a handler changes on the
                    // panel can show up in BackImg.
                    if (mouDownHandler != null)
                    {
                        mouDownHandler(this,p);
                    }
                    // Snapshot of the panel as it looks at press time. Its size is fixed here, so
                    // a resize during the drag does not change it. The previous press's snapshot is
                    // released first.
                    if (BackImg != null)
                    {
                        BackImg.Dispose();
                    }
                    BackImg = new Bitmap(Width, Height);
                    base.DrawToBitmap(BackImg, new Rectangle(0, 0, Width, Height));
                    break;
                case WM_LBUTTONUP:
                    b_MouseDown = false;
                    ReleaseCapture();//鼠標釋放
                    
                    // The release point is kept in client coordinates, while MouUp receives its
                    // screen conversion.
                    P = new Point(LoWord((int)m.LParam), HiWord((int)m.LParam));
                    Point p2 = PointToScreen(P);

                    if (mouUpHandler != null)
                    {
                        mouUpHandler(this,p2);
                    }
                    break;
                // A non-client press only sets the drag flag and takes capture. B and BackImg keep
                // their values from the last client press, and those are what later MouDrag calls
                // receive.
                case WM_NCLBUTTONDOWN:
                    b_MouseDown = true;
                    SetCapture(this.Handle);
                    break;
                case WM_NCLBUTTONUP:
                    b_MouseDown = false;
                    ReleaseCapture();//鼠標釋放
                    break;
                case 1129:
                    MessageBox.Show("");
                    break;
                default:
                    base.DefWndProc(ref m);
                    break;
            }
        }
    }
}
