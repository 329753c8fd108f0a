// Stand-in for the NuMediaSoft NMSDVDNet disc-recording engine (a disc device, not rebuilt).
// It offers one plain drive holding a blank disc. Its "burn" copies the image's files into the
// stand-in disc folder: the folder named by the environment variable NMSDVDNET_DISC_FOLDER, or
// <temp>/nmsdvdnet-disc when it is unset, in a sub-folder named by the volume label. Progress and
// completion are raised from the burn thread. Only the members that DicomExport calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using NuMediaSoft.NMSDVDNet.Layout;

namespace NuMediaSoft.NMSDVDNet
{
    public delegate void WriteProgressHandler(long sectorsWritten, long sectorsTotal);
    public delegate void WriteCompletedHandler(IWriteError error);

    public class DVDEngine
    {
        private IDevice[] devices = new IDevice[0];

        public string LicenseKey { get; set; }

        public bool Initialize(bool silent)
        {
            devices = new IDevice[] { new StandInDevice() };
            return true;
        }

        public short DeviceCount { get { return (short)devices.Length; } }

        public IDevice GetDevice(short index) { return devices[index]; }

        public IDynamicDataImage CreateDynamicDataImage() { return new DynamicDataImage(); }
    }

    public interface IDevice
    {
        // Values used by DicomExport: 17, 19, 22, 23, 27, 57.
        enum eFeatures { }

        string Name { get; }
        bool IsFeatureSupported(eFeatures feature);
        bool LockTray(bool wait);
        bool UnlockTray(bool wait);
        bool IsReady(bool wait);
        IDiscInfo DiscInfo { get; }
        uint[] WriteSpeeds { get; }
        int WriteMode { get; }
        bool IsWritable(bool wait, int writeMode);
    }

    public interface IDiscInfo
    {
        // Values used by DicomExport: 0 (no disc), 2, 4, 5, 9, 15.
        enum eMediaType { }

        eMediaType MediaType { get; }
        bool IsBlank { get; }
        long FreeBytes { get; }
    }

    public interface IVolumeDescriptor
    {
        string VolumeLabel { get; set; }
    }

    public interface IDataImage
    {
        // Values used by DicomExport: eVolumeType 7, eISOLevel 1.
        enum eVolumeType { }
        enum eISOLevel { }

        IFileLayout Layout { get; }
        IVolumeDescriptor Volume { get; }
        eVolumeType VolumeType { get; set; }
        eISOLevel ISOLevel { get; set; }
        bool LongFileNames { get; set; }
        uint ImageId { get; set; }
        uint WriteSpeed { get; set; }
        bool UseFeatureWrite { get; set; }
    }

    public interface IDynamicDataImage : IDataImage
    {
        // Value used by DicomExport: 4.
        enum eDynamicWriteMode { }

        eDynamicWriteMode WriteMode { get; set; }
        bool IsWriting { get; }
        event WriteProgressHandler Progress;
        event WriteCompletedHandler Completed;
        void WriteToDevice(IDevice device);
    }

    public interface IWriteError
    {
        // Values handled by DicomExport: 1 device, 2 and 3 file, 5 track.
        enum eWriteErrorCode { }

        eWriteErrorCode Code { get; }
        string Description { get; }
        uint Value { get; }
        IDeviceError DeviceError { get; }
        IFileError FileError { get; }
    }

    public interface IDeviceError
    {
        enum eDeviceErrorCode { }

        eDeviceErrorCode Code { get; }
        byte SenseKey { get; }
        byte Asc { get; }
        byte Ascq { get; }
    }

    public interface IFileError
    {
        enum eFileErrorCode { }

        eFileErrorCode Code { get; }
        string Path { get; }
        string Description { get; }
    }

    internal sealed class StandInDevice : IDevice
    {
        private sealed class BlankDisc : IDiscInfo
        {
            public IDiscInfo.eMediaType MediaType { get { return (IDiscInfo.eMediaType)4; } }
            public bool IsBlank { get { return true; } }
            public long FreeBytes { get { return 2295104L * 2048; } }
        }

        private readonly IDiscInfo disc = new BlankDisc();

        public string Name { get { return "Stand-in drive"; } }

        public string DiscFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("NMSDVDNET_DISC_FOLDER");
                return string.IsNullOrEmpty(folder) ? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "nmsdvdnet-disc") : folder;
            }
        }

        public bool IsFeatureSupported(IDevice.eFeatures feature) { return true; }
        public bool LockTray(bool wait) { return true; }
        public bool UnlockTray(bool wait) { return true; }
        public bool IsReady(bool wait) { return true; }
        public IDiscInfo DiscInfo { get { return disc; } }
        public uint[] WriteSpeeds { get { return new uint[] { 22160, 11080, 5540 }; } }
        public int WriteMode { get { return 0; } }
        public bool IsWritable(bool wait, int writeMode) { return true; }
    }

    internal sealed class VolumeDescriptor : IVolumeDescriptor
    {
        public string VolumeLabel { get; set; }
    }

    internal sealed class WriteError : IWriteError, IFileError
    {
        public IWriteError.eWriteErrorCode Code { get; set; }
        public string Description { get; set; }
        public uint Value { get { return 0; } }
        public IDeviceError DeviceError { get { return null; } }
        public IFileError FileError { get { return Code == (IWriteError.eWriteErrorCode)2 ? this : null; } }
        IFileError.eFileErrorCode IFileError.Code { get { return (IFileError.eFileErrorCode)1; } }
        public string Path { get; set; }
    }

    internal sealed class DynamicDataImage : IDynamicDataImage
    {
        private const int SectorSize = 2048;
        private readonly FileLayout layout = new FileLayout();
        private readonly VolumeDescriptor volume = new VolumeDescriptor();
        private volatile bool writing;

        public IFileLayout Layout { get { return layout; } }
        public IVolumeDescriptor Volume { get { return volume; } }
        public IDataImage.eVolumeType VolumeType { get; set; }
        public IDataImage.eISOLevel ISOLevel { get; set; }
        public bool LongFileNames { get; set; }
        public uint ImageId { get; set; }
        public uint WriteSpeed { get; set; }
        public bool UseFeatureWrite { get; set; }
        public IDynamicDataImage.eDynamicWriteMode WriteMode { get; set; }
        public bool IsWriting { get { return writing; } }
        public event WriteProgressHandler Progress;
        public event WriteCompletedHandler Completed;

        public void WriteToDevice(IDevice device)
        {
            if (writing) throw new InvalidOperationException("A write is already running.");
            writing = true;
            KeyValuePair<string, string>[] files = layout.Files.ToArray();
            string target = System.IO.Path.Combine(((StandInDevice)device).DiscFolder, volume.VolumeLabel ?? "");
            new Thread(() => Write(files, target)) { IsBackground = true }.Start();
        }

        private void Write(KeyValuePair<string, string>[] files, string target)
        {
            WriteError error = null;
            try
            {
                if (files.Length == 0)
                    error = new WriteError { Code = (IWriteError.eWriteErrorCode)4, Description = "The image holds no files." };
                long total = 0, written = 0;
                long[] sectors = new long[files.Length];
                for (int i = 0; i < files.Length; i++)
                    total += sectors[i] = (new FileInfo(files[i].Key).Length + SectorSize - 1) / SectorSize;
                for (int i = 0; i < files.Length; i++)
                {
                    if (error != null) break;
                    KeyValuePair<string, string> file = files[i];
                    string destination = System.IO.Path.Combine(target, file.Value.TrimStart('/', '\\').Replace('\\', '/'));
                    try
                    {
                        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(destination));
                        File.Copy(file.Key, destination, true);
                    }
                    catch (Exception ex)
                    {
                        error = new WriteError { Code = (IWriteError.eWriteErrorCode)2, Description = ex.Message, Path = file.Key };
                        break;
                    }
                    written += sectors[i];
                    Progress?.Invoke(written, total);
                }
            }
            catch (Exception ex)
            {
                error = new WriteError { Code = (IWriteError.eWriteErrorCode)2, Description = ex.Message };
            }
            writing = false;
            Completed?.Invoke(error);
        }
    }
}

namespace NuMediaSoft.NMSDVDNet.Layout
{
    public interface IFileLayout
    {
        void AddFile(string source, string target);
        void Reset();
        long TotalBytes { get; }
    }

    internal sealed class FileLayout : IFileLayout
    {
        internal readonly List<KeyValuePair<string, string>> Files = new List<KeyValuePair<string, string>>();

        public void AddFile(string source, string target) { Files.Add(new KeyValuePair<string, string>(source, target)); }

        public void Reset() { Files.Clear(); }

        public long TotalBytes
        {
            get
            {
                long total = 0;
                foreach (KeyValuePair<string, string> file in Files) total += new FileInfo(file.Key).Length;
                return total;
            }
        }
    }
}
