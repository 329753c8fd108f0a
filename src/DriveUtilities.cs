using System;
using System.IO;
using System.Text;

namespace Interop
{
    internal static class DriveUtilities
    {
        internal static class Paths
        {
            /// <summary>
            /// Returns the root of the drive on which the volume at the device path is mounted,
            /// or null when it has none.
            /// </summary>
            internal static String GetRoot(String devicePath)
            {
                StringBuilder volumeName = new StringBuilder(1024);
                if (!NativeMethods.GetVolumeNameForVolumeMountPoint(devicePath + StringResources.GetString(8844), volumeName, volumeName.Capacity))
                { return null; }
                foreach (String drive in Environment.GetLogicalDrives())
                {
                    StringBuilder driveVolume = new StringBuilder(1024);
                    if (NativeMethods.GetVolumeNameForVolumeMountPoint(drive, driveVolume, driveVolume.Capacity) && driveVolume.ToString() == volumeName.ToString())
                    { return Path.GetPathRoot(drive); }
                }
                return null;
            }
        }
    }
}
