/*
 * Declares shell and user32 entry points and bit flags for reading file information and icons,
 * freeing the icon handles, and opening a file as a COM stream.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop
{
    internal sealed class ShellNativeMethods
    {
        /// <summary>
        /// Bit values to OR together; FlagNone and FlagDefault are both zero, so passing either
        /// adds no bits.
        /// </summary>
        public const uint FlagIcon = 256;
        public const uint FlagNone = 0;
        public const uint FlagSmallIcon = 1;
        public const uint FlagNormalAttribute = 0x000080;
        public const uint FlagAddOverlays = 0x04000000;
        public const uint FlagOpenIcon = 0x000020;
        public const uint FlagPidl = 0x000040;
        public const uint FlagDefault = 0;

        /// <summary>
        /// The fileInfoSize argument must be the marshalled size of SHFILEINFO, or the shell
        /// writes past the structure.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(
            string path,
            uint fileAttributes,
            ref SHFILEINFO fileInfo,
            uint fileInfoSize,
            uint flags);

        /// <summary>
        /// Icon handles returned through SHFILEINFO belong to the caller and are released here,
        /// once each.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DestroyIcon")]
        public static extern bool DestroyIcon(IntPtr iconHandle);

        /// <summary>
        /// With PreserveSig off, a failing HRESULT is thrown as an exception rather than returned.
        /// </summary>
        [DllImport("shlwapi.dll", EntryPoint = "SHCreateStreamOnFileW", ExactSpelling = true, CharSet = CharSet.Unicode, PreserveSig = false)]
        public static extern void SHCreateStreamOnFileW(
            string path,
            uint mode,
            ref System.Runtime.InteropServices.ComTypes.IStream stream);
    }
}
