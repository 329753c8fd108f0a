using System;
using System.Runtime.InteropServices;

namespace Interop
{
    /// <summary>
    /// SHFILEINFO, as ShellNativeMethods.SHGetFileInfo fills it (ANSI strings).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHFILEINFO
    {
        public IntPtr IconHandle;
        public int IconIndex;
        public uint Attributes;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string DisplayName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string TypeName;
    }
}
