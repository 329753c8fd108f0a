/*
 * Stdcall callback type for native code, passing an IDispatch sender plus elapsed and estimated
 * total seconds.
 */
using System.Runtime.InteropServices;

namespace Interop
{
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ProgressCallback([In] [MarshalAs(UnmanagedType.IDispatch)] object sender, [In] int elapsedSeconds, [In] int estimatedTotalSeconds);
}
