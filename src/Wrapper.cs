/*
 * Declares COM interop types: an operation-code enum, a dispatch-only device-status interface
 * whose Details property returns a disc recorder, two small internal enums and a stdcall callback
 * delegate.
 */
using System.Runtime.InteropServices;

namespace Interop
{
    /// <summary>
    /// Values are explicit and skip numbers, so a new member needs its own explicit value.
    /// </summary>
    public enum OperationCode
    {
        None = 0,
        Read = 1,
        Write = 2,
        Append = 3,
        Execute = 4,
        Delete = 5,
        Create = 8,
        Rename = 9,
        Lock = 10,
        Unlock = 16,
        Query = 17,
        Update = 18,
        Sync = 19,
        Reset = 20,
        Commit = 21,
        Rollback = 22,
        Refresh = 26,
        Publish = 27,
        Subscribe = 32,
        Connect = 33,
        Disconnect = 34,
        Pause = 42,
        Resume = 43,
        Cancel = 64,
        Finish = 65,
        Retry = 66,
        Validate = 67,
        Import = 80,
        Export = 81,
        Compress = 82,
        MaxValue = 65535
    }

    /// <summary>
    /// Calls go through IDispatch late binding, where each DispId names its member on the COM
    /// object.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("27354150-7F64-5B0F-8F00-5D77AFBE261E")]
    public interface IDeviceStatus
    {
        [DispId(256)]
        bool IsReady
        {
            get;
        }

        [DispId(257)]
        bool IsEnabled
        {
            get;
            // IsEnabled is the only writable member.
            set;
        }

        [DispId(258)]
        IMAPI2.Interop.IDiscRecorder2 Details
        {
            get;
        }
    }

    internal enum ToggleState2
    {
        Disabled = 0,
        Enabled = 1
    }

    internal enum ChoiceMode
    {
        Default = 0,
        Alternate = 1,
        Fallback = 2
    }

    /// <summary>
    /// Both arguments arrive as IDispatch objects, so handlers must cast them to the interfaces
    /// they expect.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void ProgressHandler([In][MarshalAs(UnmanagedType.IDispatch)] object sender, [In][MarshalAs(UnmanagedType.IDispatch)] object progress);
}
