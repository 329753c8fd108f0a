/*
 * Declares an IUnknown-based COM interface for fetching, removing, clearing and copying IFsiItem
 * entries by uint index.
 */
using System.Runtime.InteropServices;

namespace Interop
{
    [Guid("2C941FDA-975B-59BE-A960-9A2A262853A5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IItemList
    {
        /// <summary>
        /// Declaration order fixes the vtable slots, so reordering these methods changes which
        /// native method each call reaches.
        /// </summary>
        void GetItemAt(uint p0, out IMAPI2.Interop.IFsiItem p1, out uint p2);

        void GetItemInfo(uint p0, out IMAPI2.Interop.IFsiItem p1, out uint p2);

        void RemoveItem(uint p0);

        void ClearItems();

        void CreateCopy(out IItemList p0);
    }
}
