/*
 * Declares a stdcall callback for item progress: the sender is marshaled as IDispatch, followed by
 * the file system, the current item, and separate directory and file counts.
 */
namespace Interop
{
    using System.Runtime.InteropServices;
    using IMAPI2.Interop;

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ItemProgressHandler([In, MarshalAs(UnmanagedType.IDispatch)] object sender, FsiFileSystems fileSystem, string currentItem, int importedDirectoryItems, int totalDirectoryItems, int importedFileItems, int totalFileItems);
}
