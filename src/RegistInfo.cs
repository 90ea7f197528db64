/*
 * Declares the managed side of a native license-registration check: status codes, a struct of
 * user, product, version, company and license strings, and P/Invoke entry points in two native
 * DLLs that fill or test it.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvaRix
{
    public static class RegistInfo
    {
        public class NativeConstants
        {
            public const int TTS_CONVERTER_TTSREGLIB_H = 1;
            public const int REGISTER_STATUS_REGISTERED = 0;
            public const int REGISTER_STATUS_USERNAMEEMPTY = 10001;
            public const int REGISTER_STATUS_LICENSEEMPTY = 10002;
            public const int REGISTER_STATUS_LICENSEERROR = 10003;
            public const int REGISTER_STATUS_CANNOTREGISTER = 10004;
        }

        public enum RegistStatus
        {
            /// <summary>
            /// Only success has an enum member, so casting any other native result gives an unnamed
            /// value.
            /// </summary>
            AuthorSuccess = NativeConstants.REGISTER_STATUS_REGISTERED
        }


        public class NativeMethods
        {
            [DllImport("ttsMessageDll.dll", EntryPoint = "_getErrorInfo@12")]
            public static extern string getErrorInfo(int isRegister, string regMessage, int reg);

            [DllImport("reglib.dll", EntryPoint = "_checkRegCode@4")]
            public static extern int checkRegCode(ref RegistrationInfo registrationInfo);

            [DllImport("reglib.dll", EntryPoint = "checkSystemBroken")]
            public static extern int checkSystemBroken();
        }

        /// <summary>
        /// Sequential layout passes each field as an ANSI string pointer in declared order, so
        /// reordering fields changes what native code reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct RegistrationInfo
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public String userName;
            [MarshalAs(UnmanagedType.LPStr)]
            public string productName;
            [MarshalAs(UnmanagedType.LPStr)]
            public String version;
            [MarshalAs(UnmanagedType.LPStr)]
            public String companyName;
            [MarshalAs(UnmanagedType.LPStr)]
            public String md5LicenseCode;
        }
    }
}
