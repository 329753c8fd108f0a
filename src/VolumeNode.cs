/*
 * Represents a storage volume as a tree node, working out its volume name, drive letter, physical
 * disks and descendants on first access. The properties form a chain: VolumeName feeds DriveName,
 * which is looked up in the owning VolumeTree's volumeDrives map. DriveName feeds DiskNumbers,
 * which asks the volume for its disk extents. DiskNumbers feeds Children, which picks nodes from a
 * PhysicalDiskTree, and both HasMatchingDescendant and GetDescendants work from those children.
 * Each result is kept in a field once computed, so later reads reuse it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Timers;
using ComponentFactory.Krypton.Toolkit;
using ClearCanvas.Dicom;

namespace Interop
{
    public enum SearchScope : int
    {
        Default = 0,
        Primary = 1,
        Secondary = 2
    }

    public sealed class VolumeNode : NodeBase, IComparable
    {
        private const int IOCTL_VOLUME_GET_VOLUME_DISK_EXTENTS = 0x00560000;

        private String m_DriveName = null;
        private String m_VolumeName = null;
        private int[] m_DiskNumbers = null;
        private List<NodeBase> m_Disks = null;
        private List<NodeBase> m_AllFiles = null;

        internal VolumeNode(ProbeBase probe, NativeMethods.SP_DEVINFO_DATA data, String devicePath, Int32 index)
            : base(probe, data, devicePath, index)
        {
        }
        /// <summary>
        /// Returns the volume name assigned to this device.
        /// </summary>
        public String VolumeName
        {
            get
            {
                if (null == this.m_VolumeName)
                {
                    StringBuilder volumeName = new StringBuilder(1024);
                    // A resource suffix is added to the device path before the lookup. If the call
                    // fails or yields nothing, the builder stays empty and m_VolumeName stays
                    // null, so the next read tries again.
                    NativeMethods.GetVolumeNameForVolumeMountPoint(this.DevicePath + StringResources.GetString(8844), volumeName, volumeName.Capacity);
                    if (volumeName.Length > 0)
                    {
                        this.m_VolumeName = volumeName.ToString();
                    }
                }
                return this.m_VolumeName;
            }
        }

        /// <summary>
        /// Returns the drive associated with the volume.
        /// </summary>
        public String DriveName
        {
            get
            {
                // The lookup is retried on every read until it succeeds. m_Probe must be a
                // VolumeTree, or the cast throws.
                if (null == this.m_DriveName && null != this.VolumeName)
                {
                    ((VolumeTree)this.m_Probe).volumeDrives.TryGetValue(this.VolumeName, out this.m_DriveName);
                }
                return this.m_DriveName;
            }
        }

        /// <summary>
        /// Returns the numbers of the physical disks the volume spans.
        /// </summary>
        private int[] DiskNumbers
        {
            get
            {
                if (null == this.m_DiskNumbers)
                {
                    List<Int32> diskNumbers = new List<Int32>();
                    if (null != this.DriveName)
                    {
                        // Opens the volume through a resource prefix plus the drive name. An
                        // invalid handle (-1) throws a Win32Exception carrying the last error, and
                        // that exception reaches callers of Children, HasMatchingDescendant and
                        // GetDescendants.
                        IntPtr hVolume = NativeMethods.CreateFile(StringResources.GetString(37773) + this.DriveName, 0, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                        if (hVolume.ToInt64() == -1)
                        { throw new Win32Exception(Marshal.GetLastWin32Error()); }
                        int size = 1024;
                        IntPtr buffer = Marshal.AllocHGlobal(size);
                        int returned = 0;
                        try
                        {
                            // The return value is not checked. If the call fails, returned stays
                            // 0, the extent loop is skipped and the volume reports no disks.
                            NativeMethods.DeviceIoControl(hVolume, IOCTL_VOLUME_GET_VOLUME_DISK_EXTENTS, IntPtr.Zero, 0, buffer, size, out returned, IntPtr.Zero);
                        }
                        finally
                        {
                            NativeMethods.CloseHandle(hVolume);
                        }
                        if (returned > 0)
                        {
                            // The first int of the buffer is the number of extents that follow.
                            int count = (int)Marshal.PtrToStructure(buffer, typeof(int));
                            for (int x = 0; x < count; x++)
                            {
                                // Extents start 8 bytes in, past the count and its padding. Each
                                // later extent sits one DISK_EXTENT size further on. For example,
                                // if DISK_EXTENT marshals to 24 bytes, extent 1 starts at offset
                                // 32.
                                IntPtr ptr = new IntPtr(buffer.ToInt64() + Marshal.SizeOf(typeof(long)) + x * Marshal.SizeOf(typeof(NativeMethods.DISK_EXTENT)));
                                NativeMethods.DISK_EXTENT extent = (NativeMethods.DISK_EXTENT)Marshal.PtrToStructure(ptr, typeof(NativeMethods.DISK_EXTENT));
                                diskNumbers.Add(extent.DiskNumber);
                            }
                        }
                        Marshal.FreeHGlobal(buffer);
                    }
                    // The array is stored even when empty, so the field is non-null after the
                    // first read and the device query is not repeated.
                    this.m_DiskNumbers = new int[diskNumbers.Count];
                    diskNumbers.CopyTo(this.m_DiskNumbers);
                }
                return this.m_DiskNumbers;
            }
        }

        /// <summary>
        /// Returns a list of the physical disks that comprise this volume.
        /// </summary>
        public List<NodeBase> Children
        {
            get
            {
                if (null == this.m_Disks)
                {
                    this.m_Disks = new List<NodeBase>();
                    if (null != this.DiskNumbers)
                    {
                        // Each volume enumerates its own PhysicalDiskTree. A disk number is used
                        // directly as an index into its Nodes. Numbers at or above Nodes.Count are
                        // dropped: disks {0, 2} against two nodes yield only node 0.
                        PhysicalDiskTree disks = new PhysicalDiskTree();
                        foreach (int disk in this.DiskNumbers)
                        {
                            if (disk < disks.Nodes.Count)
                            {
                                this.m_Disks.Add(disks.Nodes[disk]);
                            }
                        }
                    }
                }
                return this.m_Disks;
            }
        }

        /// <summary>
        /// Returns true if any of the disks of this volume has a match;
        /// otherwise returns false.
        /// </summary>
        public override Boolean HasMatchingDescendant
        {
            get
            {
                if (null != this.Children)
                {
                    // Stops at the first disk whose own check is true. A volume with no disks
                    // returns false.
                    IEnumerator<NodeBase> i = this.Children.GetEnumerator();
                    while (i.MoveNext())
                    {
                        NodeBase di = i.Current;
                        if (di.HasMatchingDescendant)
                        { return true; }
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Returns a list containing all descendants.
        /// </summary>
        public override List<NodeBase> GetDescendants
        {
            get
            {
                if (null == this.m_AllFiles)
                {
                    this.m_AllFiles = new List<NodeBase>();
                    if (this.Children == null)
                    {
                        // Falls back to the base class's descendants, replacing the empty list
                        // just created.
                        this.m_AllFiles = base.GetDescendants;
                    }
                    else
                    {
                        // Concatenates each disk's descendants in Children order into one list,
                        // which is then cached.
                        IEnumerator<NodeBase> serIt = this.Children.GetEnumerator();
                        while (serIt.MoveNext())
                        {
                            NodeBase serDi = serIt.Current;
                            IEnumerator<NodeBase> i = serDi.GetDescendants.GetEnumerator();
                            while (i.MoveNext())
                            {
                                NodeBase di = i.Current;
                                this.m_AllFiles.Add(di);
                            }
                        }
                    }
                }
                return this.m_AllFiles;
            }
        }

        /// <summary>
        /// Implements the IComparable interface so list.Sort() will sort this item based on
        /// its DriveName.
        /// </summary>
        /// <param name="obj">the object to be compared</param>
        /// <returns>result of the comparison</returns>
        public override int CompareTo(Object obj)
        {
            // A null argument or any object that is not a VolumeNode throws ArgumentNullException.
            VolumeNode di = obj as VolumeNode;
            if (null == di)
            { throw new ArgumentNullException(); }
            // Volumes without a drive name sort after those with one, and two unnamed volumes
            // compare equal. For example, a volume on "C:" compared with one without a drive gives
            // -1. Named volumes use String.Compare on the drive names.
            if (null == this.DriveName)
            { return null == di.DriveName ? 0 : 1; }
            else if (null == di.DriveName)
            { return -1; }
            else
            {
                return String.Compare(this.DriveName, di.DriveName);
            }
        }
    }
}
