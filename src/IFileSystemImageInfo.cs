/*
 * Declares a COM interface whose read-only properties report counts, sizes and settings of a
 * file-system image. Because the interface is marked ComImport and its getters InternalCall, the
 * runtime supplies every call and forwards it to the native object. Callers only read values;
 * nothing is set through this interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop;

/// <summary>
/// The GUID is used when the runtime casts a COM object to this interface, so it must match the
/// native interface. Member order must also follow the native vtable.
/// </summary>
[Guid("27354140-7F64-5B0F-8F00-5D77AFBE261E")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[ComImport]
public interface IFileSystemImageInfo
{
     /// <summary>
     /// Each DispId sits on both the property and its getter, so late-bound IDispatch calls reach
     /// the same member as vtable calls.
     /// </summary>
     [DispId(256)]
     int ItemCount { [DispId(256)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(257)]
     int FileCount { [DispId(257)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(258)]
     int DirectoryCount { [DispId(258)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(259)]
     int TotalSize { [DispId(259)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(262)]
     int FreeBlocks { [DispId(262)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(263)]
     int BlockSize { [DispId(263)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(264)]
     int VolumeLabelLength { [DispId(264)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(768)]
     int Capacity { [DispId(768)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     /// <summary>
     /// The native object returns an IDispatch pointer, which the runtime wraps as the declared
     /// ViewMode type.
     /// </summary>
     [DispId(769)]
     ViewMode RootItem { [DispId(769)] [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)] get; }

     [DispId(770)]
     int Flags { [DispId(770)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(771)]
     int Options { [DispId(771)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
