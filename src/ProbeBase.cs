using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Interop
{
    /// <summary>
    /// Lists the present devices whose interface belongs to a device interface class, through
    /// SetupAPI; each one becomes a node made by CreateNode.
    /// </summary>
    public class ProbeBase
    {
        private Guid m_ClassGuid;

        public ProbeBase(Guid classGuid)
        {
            this.m_ClassGuid = classGuid;
        }

        internal virtual NodeBase CreateNode(ProbeBase probe, NativeMethods.SP_DEVINFO_DATA data, String devicePath, Int32 index)
        {
            return new NodeBase(probe, data, devicePath, index);
        }

        public IEnumerable<NodeBase> GetNodes()
        {
            List<NodeBase> nodes = new List<NodeBase>();
            IntPtr devices = NativeMethods.SetupDiGetClassDevs(ref this.m_ClassGuid, IntPtr.Zero, IntPtr.Zero, NativeMethods.DIGCF_PRESENT | NativeMethods.DIGCF_DEVICEINTERFACE);
            if (devices.ToInt64() == -1)
            { throw new Win32Exception(Marshal.GetLastWin32Error()); }
            try
            {
                NativeMethods.SP_DEVICE_INTERFACE_DATA iface = new NativeMethods.SP_DEVICE_INTERFACE_DATA();
                iface.cbSize = Marshal.SizeOf(iface);
                for (int index = 0; NativeMethods.SetupDiEnumDeviceInterfaces(devices, IntPtr.Zero, ref this.m_ClassGuid, index, ref iface); index++)
                {
                    NativeMethods.SP_DEVINFO_DATA data = new NativeMethods.SP_DEVINFO_DATA();
                    data.cbSize = Marshal.SizeOf(data);
                    int size;
                    // The first call only asks for the size of the detail record.
                    NativeMethods.SetupDiGetDeviceInterfaceDetail(devices, ref iface, IntPtr.Zero, 0, out size, ref data);
                    IntPtr detail = Marshal.AllocHGlobal(size);
                    try
                    {
                        // The record's cbSize is that of its fixed part: a DWORD and one character,
                        // padded to 8 bytes in a 64-bit process.
                        Marshal.WriteInt32(detail, IntPtr.Size == 8 ? 8 : 4 + Marshal.SystemDefaultCharSize);
                        if (NativeMethods.SetupDiGetDeviceInterfaceDetail(devices, ref iface, detail, size, out size, ref data))
                        {
                            nodes.Add(this.CreateNode(this, data, Marshal.PtrToStringAuto(new IntPtr(detail.ToInt64() + 4)), index));
                        }
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(detail);
                    }
                }
            }
            finally
            {
                NativeMethods.SetupDiDestroyDeviceInfoList(devices);
            }
            return nodes;
        }
    }
}
