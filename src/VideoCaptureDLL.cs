/*
 * Declares P/Invoke entry points into two native capture libraries and several user32, gdi32 and
 * shell32 functions, together with source-type and window-message codes and two helpers that
 * allocate zero-terminated buffers in unmanaged memory. The VirtualVideoCapture functions take no
 * handle, so each call acts on whatever state the library keeps internally.
 * VideoCaptureSelectSource picks a source kind from the *_SOURCE codes with a raw parameter
 * pointer. mallocIntptr buffers come from AllocHGlobal and must be released with
 * Marshal.FreeHGlobal.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
namespace FenvaRix
{
    internal class VideoCaptureDLL
    {
        //VC 源设备类型
        public const int NONE_SOURCE = 0;
        /// <summary>
        /// The source codes run from 0 through 6 and are passed as the wSource argument of
        /// VideoCaptureSelectSource.
        /// </summary>
        public const int CAPTURE_SOURCE = 1;
        public const int VIDEO_SOURCE = 2;
        public const int FLASH_SOURCE = 3;
        public const int IMAGE_SOURCE = 4;
        public const int DESKTOP_SOURCE = 5;
        public const int TEXT_SOURCE = 6;

        //GetAncestor
        public const int GA_ROOT = 2;

        //处理成功
        public const int S_OK = 0;

        // Virtual Video Capture 发送出来的自定义消息
        public const int CM_SELECT_EFFECT = 0x0464;
        /// <summary>
        /// The message codes start at 0x0464, which is WM_USER (0x0400) plus 0x64, so they lie
        /// above the range Windows reserves for its own messages. No constant here uses 0x046A.
        /// </summary>
        public const int CM_DELETE_EFFECT = 0x0465;
        public const int CM_CAPTURE_EFFECT = 0x0466;

        public const int CM_RELASE_EFFECT = 0x0467;
        public const int CM_CUSTOM_EFFECT = 0x0468;
        /* The video has just reached the end. */
        public const int CM_VIDEO_END = 0x0469;

        /* Abort the playback,because of some error. */
        public const int CM_VIDEO_ABORT = 0x046B;
        public const int CM_SAVE_CUPTURE = 0x046C;  // WPARAM : x, LPARAM : y

        //桌面源类型
        public const int DESKTOP_FOLLOW_CURSOR = 0;    /* 跟随鼠标 */
        /// <summary>
        /// The four desktop modes are consecutive ints from 0 through 3.
        /// </summary>
        public const int DESKTOP_SPECIFIC_WINDOW = 1;  /* 指定窗体车布 */
        public const int DESKTOP_SPECIFIC_AREA = 2;    /* 指定屏幕区域 */
        public const int DESKTOP_FULL_SCREEN = 3;      /* 全屏 */
        //初始化VideoCaptrue
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void VideoCaptureInit(IntPtr hwndParent);
        //注销
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoCaptureUninit();
        //选择设备
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoCaptureSelectSource(uint wSource, IntPtr lpParameter);
        //暂停
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void VideoCaptureVideoPause();
        //继续播放
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void VideoCaptureVideoResume();
        // 设置消息接收窗口
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void VideoCaptureSetMessageWindow(IntPtr hwndParent);
        //获取视频流当台显示时间
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double VideoCaptureGetVideoSampleTime();
        //获取视频流总长度
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern double VideoCaptureGetVideoDuration();
        //获取FLLASH源总帧数
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoCaptureFlashGetTotalFrames();
        //跳到指定帧数
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoCaptureFlashGotoFrames(int frames);
        //获取当前帧数
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoCaptureFlashGetCurrentFrames();

      

        //枚举摄像设备总数
        [DllImport("VideoCaptureEx.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int vcapGetCount();
        //获取设备名称
        [DllImport("VideoCaptureEx.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int vcapGetName(int index, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszName, int cName);

        /// <summary>
        /// wParam and lParam are int here, so only values that fit in 32 bits can be sent, such as
        /// the x, y pair noted for CM_SAVE_CUPTURE.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// SetLastError allows Marshal.GetLastWin32Error to be read after a zero return. nMaxCount
        /// should not exceed the StringBuilder capacity, and the title is cut to nMaxCount - 1
        /// characters plus a null.
        /// </summary>
        [DllImport("user32", SetLastError = true)]

        //通过窗体Hanle 返回标题内容，相当于 Form.Text
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Like GetWindowText, this fills the StringBuilder up to nMaxCount - 1 characters and
        /// returns the number copied.
        /// </summary>
        [DllImport("user32.dll")]

        //GetWindowClassName，取得类名
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        //指定点窗体句柄
        [DllImport("user32")]
        public static extern IntPtr WindowFromPoint(Point Point);//API函数的声明 

 
        //父窗体句柄
        [DllImport("user32")]
        public static extern IntPtr GetParent(IntPtr Point);
        //父窗体句柄
        [DllImport("user32")]
        public static extern IntPtr GetAncestor(IntPtr hwnd, uint gaFlags);

 
        /// <summary>
        /// Fills screen coordinates where Right and Bottom are exclusive. For example, Left 100 and
        /// Right 740 give a width of 640.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetWindowRect(IntPtr hwnd, out Rect lpRect);
        /// <summary>
        /// Four sequential ints in the same order as the Win32 RECT, which is what lets
        /// GetWindowRect write into it through the out parameter.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            public int Left;                             //最左坐标  
            public int Top;                              //最上坐标  
            public int Right;                            //最右坐标  
            public int Bottom;                           //最下坐标  
        }


        /// <summary>
        /// Returns an HRGN. Once SetWindowRgn succeeds with it, the system owns that region and the
        /// caller must not delete it.
        /// </summary>
        [DllImport("gdi32.dll ")]
        public static extern IntPtr CreateRoundRectRgn(int nLeftRect,     // x-coordinate of upper-left corner  
            int nTopRect,      // y-coordinate of upper-left corner  
            int nRightRect,    // x-coordinate of lower-right corner  
            int nBottomRect,   // y-coordinate of lower-right corner  
            int nWidthEllipse, // width of ellipse  
            int nHeightEllipse // height of ellipse 
        );
        /// <summary>
        /// bRedraw true asks the window to repaint with the new region immediately.
        /// </summary>
        [DllImport("user32")]
        public static extern IntPtr SetWindowRgn(IntPtr hwnd, IntPtr hRgn, bool bRedraw);

        /// <summary>
        /// Strings marshal as ANSI by default, so the name binds to ShellExecuteA. A returned value
        /// greater than 32 means success.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
        //添加水印
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void SetHaveWarterMark([MarshalAs(UnmanagedType.Bool)]bool flags, IntPtr mBitmap, double x, double y, double width, double height);

        //检测文件是否合法
        [DllImport("VirtualVideoCapture.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CheckVideoFile(IntPtr szFileName);

        /// <summary>
        /// Encoding.Default is the system ANSI code page on .NET Framework but UTF-8 on .NET Core,
        /// so the byte count can differ from the character count. A null strData throws from
        /// GetBytes.
        /// </summary>
        public static IntPtr mallocIntptr(string strData)
        {
            byte[] byteData = Encoding.Default.GetBytes(strData);
            IntPtr tmpPtr = Marshal.AllocHGlobal(byteData.Length + 1);

            byte[] tmpByte = new byte[byteData.Length + 1];

            // Zeroing all length + 1 bytes first leaves the final byte as the terminator after the
            // data copy. For example, "abc" becomes the four bytes 'a', 'b', 'c', 0.
            Marshal.Copy(tmpByte, 0, tmpPtr, tmpByte.Length);
            Marshal.Copy(byteData, 0, tmpPtr, byteData.Length);
            return tmpPtr;
        }

        /// <summary>
        /// Returns length + 1 bytes that are all zero, so a length of 0 yields a single zero byte,
        /// which is an empty terminated string.
        /// </summary>
        public static IntPtr mallocIntptr(int length)
        {
            IntPtr tmpPtr = Marshal.AllocHGlobal(length + 1);
            byte[] tmpByte = new byte[length + 1];
            Marshal.Copy(tmpByte, 0, tmpPtr, tmpByte.Length);
            Marshal.Copy(tmpByte, 0, tmpPtr, length);
            return tmpPtr;
        }

        /// <summary>
        /// Rectangle stores X, Y, Width and Height rather than edges like Rect. For example, Rect
        /// 100, 50, 740, 530 corresponds to Rectangle 100, 50, 640, 480.
        /// </summary>
        public struct DESKTOP
        {
            public int type;
            public IntPtr hwnd;
            public Rectangle rect;
            public int have_cusor;
        }
    }

}
