/*
 * Declares the native effect engine's stdcall entry points in VideoEffect.dll and the struct that
 * describes one template. Templates are read by index, and a template's Guid is passed to
 * VideoEffectClassAdd to add an instance to the effect chain. After that, instances are addressed
 * by a uint position in the chain, to remove one, open its settings dialog or save it as a user
 * template, which is later deleted by its Guid.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvaRix
{
    /// <summary>
    /// The effect engine's binding.
    /// </summary>
    public class VideoEffect
    {
        /// <summary>
        /// Sequential Ansi layout with fixed inline string buffers of 64, 64 and 260 characters
        /// makes the managed struct match the native record field for field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct CVideoEffectTemplate
        {
            public Guid m_ClsID;                //模板 ID
            public uint m_ClassID;              //效果类别
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string m_Name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string m_ClassName;
            /// <summary>
            /// UnmanagedType.Bool marshals this field as a 4-byte Win32 BOOL, while m_bUser is a
            /// plain int and has to be tested against zero.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool m_bDialogbox;           //是否有设置对话框
            public int m_bUser;                 //用户保存的模板
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string m_Thumbnail;          //模板图片文件
        }

        //模板总数
        [DllImport("VideoEffect.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoEffectTemplateCount();
        //获取模板
        [DllImport("VideoEffect.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoEffectTemplateGet(int index, ref CVideoEffectTemplate template);
        //应用模板，在效果链末尾添加实例
        [DllImport("VideoEffect.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoEffectClassAdd(ref Guid template);
        //移除实例
        [DllImport("VideoEffect.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoEffectClassRemove(uint index);
        //实例设置对话框，设置改变时返回 0
        [DllImport("VideoEffect.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoEffectClassDialog(uint index, IntPtr parent);
        //把实例的设置保存为用户模板
        [DllImport("VideoEffect.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoEffectTemplateSave(uint index, ref Guid id, string thumbnail);
        //删除用户模板
        [DllImport("VideoEffect.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int VideoEffectTemplateDelete(ref Guid id);
    }
}
