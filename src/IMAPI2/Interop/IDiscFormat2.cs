/*
 * Declares a dual COM interface that is queried about whether a recorder and its current media are
 * supported, and about media state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IMAPI2.Interop;

[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("27354152-8F64-5B0F-8F00-5D77AFBE261E")]
[ComImport]
public interface IDiscFormat2
{
     /// <summary>
     /// The recorder is passed to the native object, which returns a bool answer.
     /// </summary>
     [DispId(2048)]
     [MethodImpl(MethodImplOptions.InternalCall)]
     bool IsRecorderSupported(IDiscRecorder2 Recorder);

     [DispId(2049)]
     [MethodImpl(MethodImplOptions.InternalCall)]
     bool IsCurrentMediaSupported(IDiscRecorder2 Recorder);

     [DispId(1792)]
     bool IsWriteProtected { [DispId(1792)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     [DispId(1793)]
     bool IsBlankable { [DispId(1793)] [MethodImpl(MethodImplOptions.InternalCall)] get; }

     /// <summary>
     /// The native SAFEARRAY of VARIANTs is converted into a managed object[] with one boxed value
     /// per element.
     /// </summary>
     [DispId(1794)]
     object[] SupportedMediaTypes { [DispId(1794)][MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] get; }
}
