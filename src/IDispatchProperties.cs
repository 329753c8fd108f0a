/*
 * Declares an imported COM interface, identified by its GUID and marked dispatchable, whose
 * boolean, integer and recorder properties are reached through IDispatch by the DispId on each
 * member; only WritableFlag can be set.
 */
using System.Runtime.InteropServices;

namespace Interop
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("27354151-7F64-5B0F-8F00-5D77AFBE261E")]
    [ComImport]
    public interface IDispatchProperties
    {
        [DispId(256)]
        bool ReadableFlag { get; }

        [DispId(257)]
        bool WritableFlag { get; set; }

        [DispId(258)]
        IMAPI2.Interop.IDiscRecorder2 Recorder { get; }

        [DispId(512)]
        bool AvailableFlag { get; }

        [DispId(513)]
        int FirstNumber { get; }

        [DispId(514)]
        int SecondNumber { get; }

        [DispId(515)]
        int ThirdNumber { get; }

        [DispId(516)]
        int FourthNumber { get; }
    }
}
