/*
 * Declares an IDispatch-only event interface that the native side calls to report import progress.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IMAPI2.Interop;

[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
[Guid("D25C30F9-4087-4366-9E24-E55BE286424B")]
[ComImport]
public interface DFileSystemImageImportEvents
{
     /// <summary>
     /// All arguments arrive by value. The sender comes as IDispatch, the current item as a BSTR
     /// string, and the imported and total counters as separate directory and file pairs.
     /// </summary>
     [DispId(257)]
     [MethodImpl(MethodImplOptions.InternalCall)]
     void UpdateImport([MarshalAs(UnmanagedType.IDispatch)][In] object sender, FsiFileSystems fileSystem, [MarshalAs(UnmanagedType.BStr)] string currentItem, int importedDirectoryItems, int totalDirectoryItems, int importedFileItems, int totalFileItems);
}
