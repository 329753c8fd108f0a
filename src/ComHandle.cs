/*
 * Pairs a COM object reference with flag bits in a sequential native layout packed to 4 bytes.
 */
namespace Interop
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ComHandle
    {
        [MarshalAs(UnmanagedType.IUnknown)]
        public object Owner;

        public uint Flags;
    }
}
