using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace Interop
{
    /// <summary>
    /// The volume browser - is an extension of the ProbeBase() class
    /// </summary>
    public sealed class VolumeTree : ProbeBase
    {
        internal SortedDictionary<String, String> volumeDrives = new SortedDictionary<String, String>();

        /// <summary>
        /// Builds the volume-name to drive map once, when the tree is created, so later lookups
        /// reflect only the drives present at that moment.
        /// </summary>
        public VolumeTree()
            : base(new Guid(StringResources.GetString(37873)))
        {
            // Map each volume name to its drive.
            foreach (String tag in Environment.GetLogicalDrives())
            {
                StringBuilder sbRead = new StringBuilder(1024);
                // Only drives whose mount point resolves to a volume name get an entry. The buffer
                // holds up to 1024 characters.
                if (NativeMethods.GetVolumeNameForVolumeMountPoint(tag, sbRead, sbRead.Capacity))
                {
                    // Add throws if two drives report the same volume name, because the volume
                    // name is the key.
                    this.volumeDrives.Add(sbRead.ToString(), tag.Replace(StringResources.GetString(8844), ""));
                }
            }
        }

        // Override the virtual method so it creates a VolumeNode instead of NodeBase.
        internal override NodeBase CreateNode(ProbeBase probe, NativeMethods.SP_DEVINFO_DATA data, String devicePath, Int32 index)
        {
            // Each device node of this tree is a VolumeNode, so DriveName can cast m_Probe to
            // VolumeTree.
            return new VolumeNode(probe, data, devicePath, index);
        }
    }
}
