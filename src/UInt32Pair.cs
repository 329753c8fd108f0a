/*
 * Lays out two uints in sequence with 4-byte packing, giving an 8-byte native struct.
 */
using System.Runtime.InteropServices;

namespace Interop
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct UInt32Pair
    {
        public uint FirstValue;

        public uint SecondValue;
    }
}
