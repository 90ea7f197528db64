// Stand-in for the CSharpWin.Win32 library (NativeMethods): the window and screen calls that
// PlayList.TipCapture makes, done with Windows Forms and System.Drawing.
using System;
using System.Drawing;
using System.Windows.Forms;
using CSharpWin.Win32.Struct;

namespace CSharpWin.Win32
{
    public static class NativeMethods
    {
        /// <summary>
        /// The desktop window and its DC are both IntPtr.Zero: the screen.
        /// </summary>
        public static IntPtr GetDesktopWindow()
        {
            return IntPtr.Zero;
        }

        public static IntPtr GetDC(IntPtr hWnd)
        {
            return IntPtr.Zero;
        }

        public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
        {
            return 1;
        }

        /// <summary>
        /// The screen rectangle of the control that owns hWnd.
        /// </summary>
        public static bool GetWindowRect(IntPtr hWnd, ref RECT rect)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            Rectangle bounds = control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
            rect.Left = bounds.Left;
            rect.Top = bounds.Top;
            rect.Right = bounds.Right;
            rect.Bottom = bounds.Bottom;
            return true;
        }

        /// <summary>
        /// Copies a screen area (the desktop DC) into an ImageDc.
        /// </summary>
        public static bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, CopyPixelOperation dwRop)
        {
            Graphics g = Graphics.FromImage(ImageDc.FromHdc(hdcDest).Bitmap);
            g.CopyFromScreen(nXSrc, nYSrc, nXDest, nYDest, new Size(nWidth, nHeight), dwRop);
            g.Dispose();
            return true;
        }
    }
}
