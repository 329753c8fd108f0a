/*
 * Declares a COM interface that returns IProgressItem objects, counts and a second instance of
 * itself through out parameters.
 */
namespace Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The declared order sets the vtable slots after IUnknown's three, so reordering these members
    /// breaks native calls.
    /// </summary>
    [Guid("2C941FD6-975B-59BE-A960-9A2A262853A5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IObjectTable
    {
        void GetEntry([In] uint pcElt, [Out] out IMAPI2.Interop.IProgressItem prgElt, [Out] out uint pcEltFetched);
        void GetOwner([In] uint celt, [Out] out IMAPI2.Interop.IProgressItem rgelt, [Out] out uint pceltFetched);
        void Release([In] uint celt);
        void Reset();
        void Duplicate([Out] out IObjectTable ppEnum);
    }
}
