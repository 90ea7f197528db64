using System;
using System.Runtime.InteropServices;

namespace FenvaRix
{
    /// <summary>
    /// Sends a control's report to another window as WM_COPYDATA.
    /// </summary>
    public class WindowsSendMessage
    {
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// The strings are inline, so UtilityHelper.StructToBytes copies the whole report.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct TAGWINDOWSMESSAGE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string ControlName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string ControlType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string FormName;
            public IntPtr FormHandle;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Sends Data under Id to hWnd and returns the receiver's answer.
        /// </summary>
        public static IntPtr SendCopyData(IntPtr hWnd, int Id, byte[] Data)
        {
            COPYDATASTRUCT Cds = new COPYDATASTRUCT();
            Cds.dwData = new IntPtr(Id);
            Cds.cbData = Data.Length;
            Cds.lpData = Marshal.AllocHGlobal(Data.Length);
            Marshal.Copy(Data, 0, Cds.lpData, Data.Length);
            IntPtr Result = SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref Cds);
            Marshal.FreeHGlobal(Cds.lpData);
            return Result;
        }
    }
}
