// Stand-in for the IMAPI2 interop assembly (Windows' disc-recording service, which is not rebuilt
// here). It is a plain stand-in recorder: the disc master lists one recorder, whose "disc" is a
// folder named by the environment variable IMAPI2_DISC_FOLDER (a folder in the temp folder when
// unset). The data writer writes the file-system image into that folder as disc.iso (the image is
// built by DiscUtils.Iso9660) and verifies it; the erase deletes it. Only the members that the
// program calls are here. Where the real interfaces pass a COM IStream, these pass a Stream.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using DiscUtils.Iso9660;

namespace IMAPI2.Interop
{
    public enum IMAPI_MEDIA_PHYSICAL_TYPE
    {
        IMAPI_MEDIA_TYPE_UNKNOWN = 0,
        IMAPI_MEDIA_TYPE_DISK = 12
    }

    public enum IMAPI_BURN_VERIFICATION_LEVEL
    {
        IMAPI_BURN_VERIFICATION_NONE = 0,
        IMAPI_BURN_VERIFICATION_QUICK = 1,
        IMAPI_BURN_VERIFICATION_FULL = 2
    }

    public enum IMAPI_FORMAT2_DATA_WRITE_ACTION
    {
        IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA = 0,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_FORMATTING_MEDIA = 1,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_INITIALIZING_HARDWARE = 2,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_CALIBRATING_POWER = 3,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA = 4,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION = 5,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED = 6,
        IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING = 7
    }

    [Flags]
    public enum FsiFileSystems
    {
        FsiFileSystemNone = 0,
        FsiFileSystemISO9660 = 1,
        FsiFileSystemJoliet = 2,
        FsiFileSystemUDF = 4,
        FsiFileSystemUnknown = 0x40000000
    }

    public delegate void DiscFormat2Data_EventHandler(object sender, object progress);

    public delegate void DiscFormat2Erase_EventHandler(object sender, int elapsedSeconds, int estimatedTotalSeconds);

    public interface IDiscRecorder2
    {
        string ActiveDiscRecorder { get; }
        object[] VolumePathNames { get; }
        void InitializeDiscRecorder(string recorderUniqueId);
    }

    public interface IBurnVerification
    {
        IMAPI_BURN_VERIFICATION_LEVEL BurnVerificationLevel { get; set; }
    }

    public interface IDiscFormat2DataEventArgs
    {
        int StartLba { get; }
        int SectorCount { get; }
        int LastReadLba { get; }
        int LastWrittenLba { get; }
        int TotalSystemBuffer { get; }
        int UsedSystemBuffer { get; }
        int FreeSystemBuffer { get; }
        int ElapsedTime { get; }
        int RemainingTime { get; }
        int TotalTime { get; }
        IMAPI_FORMAT2_DATA_WRITE_ACTION CurrentAction { get; }
    }

    public interface IFsiItem
    {
    }

    public interface IFsiDirectoryItem : IFsiItem
    {
        void AddDirectory(string path);
        void AddFile(string path, Stream fileData);
    }

    /// <summary>Enumerates progress items of a result image; nothing in the program reads one.</summary>
    public interface IProgressItem
    {
    }

    public interface IFileSystemImageResult
    {
        Stream ImageStream { get; }
    }

    /// <summary>The stand-in disc: the folder that holds the image written by the recorder.</summary>
    internal static class StandInDisc
    {
        internal const int SectorSize = 2048;

        internal static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("IMAPI2_DISC_FOLDER");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "imapi2-disc") : folder;
            }
        }

        internal static string ImagePath(IDiscRecorder2 recorder)
        {
            if (recorder == null || recorder.ActiveDiscRecorder == null)
            {
                throw new InvalidOperationException("No recorder is set.");
            }
            return Path.Combine(recorder.ActiveDiscRecorder, "disc.iso");
        }
    }

    public class MsftDiscMaster2 : IEnumerable
    {
        public bool IsSupportedEnvironment => true;

        /// <summary>Lists the one recorder; its unique id is the stand-in disc folder.</summary>
        public IEnumerator GetEnumerator()
        {
            yield return Path.GetFullPath(StandInDisc.Folder);
        }
    }

    public class MsftDiscRecorder2 : IDiscRecorder2
    {
        public string ActiveDiscRecorder { get; private set; }

        public object[] VolumePathNames => new object[] { this.ActiveDiscRecorder };

        public void InitializeDiscRecorder(string recorderUniqueId)
        {
            Directory.CreateDirectory(recorderUniqueId);
            this.ActiveDiscRecorder = recorderUniqueId;
        }
    }

    internal sealed class FsiDirectoryItem : IFsiDirectoryItem
    {
        private readonly MsftFileSystemImage image;

        internal FsiDirectoryItem(MsftFileSystemImage image)
        {
            this.image = image;
        }

        public void AddDirectory(string path)
        {
            this.image.Builder.AddDirectory(ImagePath(path));
        }

        public void AddFile(string path, Stream fileData)
        {
            this.image.Sources.Add(fileData);
            this.image.Builder.AddFile(ImagePath(path), fileData);
        }

        private static string ImagePath(string path)
        {
            return path.Replace('/', '\\').TrimStart('\\');
        }
    }

    public class MsftFileSystemImage
    {
        internal readonly CDBuilder Builder = new CDBuilder();
        internal readonly List<Stream> Sources = new List<Stream>();

        public MsftFileSystemImage()
        {
            this.Root = new FsiDirectoryItem(this);
        }

        public IFsiDirectoryItem Root { get; }

        public string VolumeName
        {
            get => this.Builder.VolumeIdentifier;
            set => this.Builder.VolumeIdentifier = value;
        }

        public FsiFileSystems FileSystemsToCreate
        {
            get => this.Builder.UseJoliet ? FsiFileSystems.FsiFileSystemISO9660 | FsiFileSystems.FsiFileSystemJoliet : FsiFileSystems.FsiFileSystemISO9660;
            set => this.Builder.UseJoliet = (value & FsiFileSystems.FsiFileSystemJoliet) != 0;
        }

        /// <summary>Builds the image into a temporary file, which is deleted when its stream is closed.</summary>
        public IFileSystemImageResult CreateResultImage()
        {
            string file = Path.GetTempFileName();
            try
            {
                this.Builder.Build(file);
            }
            finally
            {
                this.Sources.ForEach(s => s.Dispose());
            }
            return new FileSystemImageResult(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read, 65536, FileOptions.DeleteOnClose));
        }

        private sealed class FileSystemImageResult : IFileSystemImageResult
        {
            internal FileSystemImageResult(Stream stream)
            {
                this.ImageStream = stream;
            }

            public Stream ImageStream { get; }
        }
    }

    public class MsftDiscFormat2Data : IBurnVerification
    {
        private const int SectorsPerWrite = 32;

        public IDiscRecorder2 Recorder { get; set; }

        public IMAPI_BURN_VERIFICATION_LEVEL BurnVerificationLevel { get; set; }

        public event DiscFormat2Data_EventHandler Update;

        /// <summary>The stand-in disc is blank while it holds no image.</summary>
        private bool IsBlank => !File.Exists(StandInDisc.ImagePath(this.Recorder));

        public IMAPI_MEDIA_PHYSICAL_TYPE CurrentPhysicalMediaType => this.Recorder == null ? IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_UNKNOWN : IMAPI_MEDIA_PHYSICAL_TYPE.IMAPI_MEDIA_TYPE_DISK;

        /// <summary>Writes the image to the stand-in disc, reporting progress, then verifies it at the set level.</summary>
        public void Write(Stream data)
        {
            string target = StandInDisc.ImagePath(this.Recorder);
            var clock = Stopwatch.StartNew();
            int sectors = (int)((data.Length + StandInDisc.SectorSize - 1) / StandInDisc.SectorSize);
            this.Report(clock, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VALIDATING_MEDIA, sectors, 0);
            if (!this.IsBlank)
            {
                throw new IOException("The media in the recorder is not blank.");
            }
            byte[] buffer = new byte[SectorsPerWrite * StandInDisc.SectorSize];
            using (var output = new FileStream(target, FileMode.CreateNew, FileAccess.Write))
            {
                int read;
                while ((read = data.Read(buffer, 0, buffer.Length)) > 0)
                {
                    output.Write(buffer, 0, read);
                    this.Report(clock, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_WRITING_DATA, sectors, (int)(output.Position / StandInDisc.SectorSize));
                }
            }
            this.Report(clock, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_FINALIZATION, sectors, sectors);
            if (this.BurnVerificationLevel != IMAPI_BURN_VERIFICATION_LEVEL.IMAPI_BURN_VERIFICATION_NONE)
            {
                this.Report(clock, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_VERIFYING, sectors, sectors);
                this.Verify(data, target);
            }
            this.Report(clock, IMAPI_FORMAT2_DATA_WRITE_ACTION.IMAPI_FORMAT2_DATA_WRITE_ACTION_COMPLETED, sectors, sectors);
        }

        /// <summary>Quick compares the length, full compares every byte with the source.</summary>
        private void Verify(Stream data, string target)
        {
            using (var written = File.OpenRead(target))
            {
                bool same = written.Length == data.Length;
                if (same && this.BurnVerificationLevel == IMAPI_BURN_VERIFICATION_LEVEL.IMAPI_BURN_VERIFICATION_FULL)
                {
                    data.Position = 0;
                    int a, b;
                    do
                    {
                        a = data.ReadByte();
                        b = written.ReadByte();
                        same = a == b;
                    }
                    while (same && a >= 0);
                }
                if (!same)
                {
                    throw new IOException("Verification of the written data failed.");
                }
            }
        }

        private void Report(Stopwatch clock, IMAPI_FORMAT2_DATA_WRITE_ACTION action, int sectors, int written)
        {
            int elapsed = (int)clock.Elapsed.TotalSeconds;
            int total = written == 0 ? elapsed : (int)((long)elapsed * sectors / written);
            this.Update?.Invoke(this, new DataEventArgs
            {
                SectorCount = sectors,
                LastReadLba = written,
                LastWrittenLba = written,
                TotalSystemBuffer = SectorsPerWrite * StandInDisc.SectorSize,
                FreeSystemBuffer = SectorsPerWrite * StandInDisc.SectorSize,
                ElapsedTime = elapsed,
                RemainingTime = total - elapsed,
                TotalTime = total,
                CurrentAction = action
            });
        }

        private sealed class DataEventArgs : IDiscFormat2DataEventArgs
        {
            public int StartLba { get; set; }
            public int SectorCount { get; set; }
            public int LastReadLba { get; set; }
            public int LastWrittenLba { get; set; }
            public int TotalSystemBuffer { get; set; }
            public int UsedSystemBuffer { get; set; }
            public int FreeSystemBuffer { get; set; }
            public int ElapsedTime { get; set; }
            public int RemainingTime { get; set; }
            public int TotalTime { get; set; }
            public IMAPI_FORMAT2_DATA_WRITE_ACTION CurrentAction { get; set; }
        }
    }

    public class MsftDiscFormat2Erase
    {
        public IDiscRecorder2 Recorder { get; set; }

        /// <summary>A full erase overwrites the image with zeros before removing it; a quick one removes it.</summary>
        public bool FullErase { get; set; }

        public event DiscFormat2Erase_EventHandler Update;

        public void EraseMedia()
        {
            string image = StandInDisc.ImagePath(this.Recorder);
            var clock = Stopwatch.StartNew();
            this.Update?.Invoke(this, 0, 1);
            if (this.FullErase && File.Exists(image))
            {
                using (var output = new FileStream(image, FileMode.Open, FileAccess.Write))
                {
                    byte[] zeros = new byte[StandInDisc.SectorSize];
                    while (output.Position < output.Length)
                    {
                        output.Write(zeros, 0, zeros.Length);
                    }
                }
            }
            File.Delete(image);
            int elapsed = (int)clock.Elapsed.TotalSeconds;
            this.Update?.Invoke(this, elapsed, elapsed);
        }
    }
}
