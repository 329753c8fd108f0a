/*
 * Declares a stdcall callback that receives both the sender and a progress object as IDispatch COM
 * references.
 */
namespace Interop
{
    using System.Runtime.InteropServices;

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ProgressHandler2([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress);
}
