// Stand-in for the CSharpWin.Win32 library (ImageDc): a bitmap of the given size behind a
// device-context handle that NativeMethods.BitBlt draws into.
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CSharpWin.Win32
{
    public class ImageDc
    {
        private GCHandle _handle;

        public ImageDc(int width, int height)
        {
            Bitmap = new Bitmap(width, height);
            _handle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        public Bitmap Bitmap { get; private set; }

        public IntPtr Hdc
        {
            get { return GCHandle.ToIntPtr(_handle); }
        }

        internal static ImageDc FromHdc(IntPtr hdc)
        {
            return (ImageDc)GCHandle.FromIntPtr(hdc).Target;
        }
    }
}
