// Stand-in for ClearCanvas.Dicom (not served here): the tags, UIDs, messages and statuses that the program uses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;

namespace ClearCanvas.Dicom
{
    public static class DicomTags
    {
        public const uint SopClassUid = 0x00080016;
        public const uint SopInstanceUid = 0x00080018;
        public const uint StudyDate = 0x00080020;
        public const uint SeriesDate = 0x00080021;
        public const uint AccessionNumber = 0x00080050;
        public const uint QueryRetrieveLevel = 0x00080052;
        public const uint Modality = 0x00080060;
        public const uint ReferringPhysiciansName = 0x00080090;
        public const uint StudyDescription = 0x00081030;
        public const uint SeriesDescription = 0x0008103E;
        public const uint PatientsName = 0x00100010;
        public const uint PatientId = 0x00100020;
        public const uint PatientsBirthDate = 0x00100030;
        public const uint PatientsSex = 0x00100040;
        public const uint OtherPatientIds = 0x00101000;
        public const uint PatientsAge = 0x00101010;
        public const uint StudyInstanceUid = 0x0020000D;
        public const uint SeriesInstanceUid = 0x0020000E;
        public const uint StudyId = 0x00200010;
        public const uint SeriesNumber = 0x00200011;
        public const uint InstanceNumber = 0x00200013;
        public const uint NumberOfSeriesRelatedInstances = 0x00201209;
    }

    /// <summary>A tag with its VR and name from dcmtk's data dictionary (dicom.dic) when that is installed.</summary>
    public sealed class DicomTag
    {
        private static Dictionary<uint, string[]> dictionary;

        public DicomTag(uint tag)
        {
            TagValue = tag;
            string[] entry;
            Dictionary.TryGetValue(tag, out entry);
            VR = entry != null ? entry[0] : "UN";
            Name = entry != null ? entry[1] : HexadecimalString;
        }

        public uint TagValue { get; private set; }
        public string VR { get; private set; }
        public string Name { get; private set; }
        public string HexadecimalString => TagValue.ToString("X8");

        private static Dictionary<uint, string[]> Dictionary
        {
            get
            {
                if (dictionary != null) return dictionary;
                var map = new Dictionary<uint, string[]>();
                var path = Environment.GetEnvironmentVariable("DCMDICTPATH");
                if (string.IsNullOrEmpty(path) && Directory.Exists("/usr/share"))
                    path = Directory.GetDirectories("/usr/share", "libdcmtk*").Select(d => Path.Combine(d, "dicom.dic")).FirstOrDefault(File.Exists);
                if (path != null && File.Exists(path))
                    foreach (var line in File.ReadLines(path))
                    {
                        // (gggg,eeee)<TAB>VR<TAB>Keyword<TAB>VM<TAB>version; ranges and repeating groups are skipped.
                        var f = line.Split('\t');
                        uint tag;
                        if (f.Length > 2 && f[0].Length == 11 && uint.TryParse(f[0].Substring(1, 4) + f[0].Substring(6, 4), System.Globalization.NumberStyles.HexNumber, null, out tag))
                            map[tag] = new[] { f[1].ToUpperInvariant() == "PX" ? "OB" : f[1].ToUpperInvariant(), f[2] };
                    }
                return dictionary = map;
            }
        }
    }

    public sealed class DicomUid
    {
        public DicomUid(string uid) { UID = uid; }

        public string UID { get; private set; }

        public override string ToString() => UID;

        /// <summary>A new UID under the 2.25 root, from a random UUID.</summary>
        internal static string Generate() => "2.25." + new BigInteger(Guid.NewGuid().ToByteArray().Concat(new byte[] { 0 }).ToArray());
    }

    [Flags]
    public enum DicomReadOptions
    {
        Default = 0,
        DoNotStorePixelDataInDataSet = 1,
    }

    public enum DicomState
    {
        Success,
        Cancel,
        Pending,
        Warning,
        Failure,
    }

    public sealed class DicomStatus
    {
        public DicomStatus(DicomState status)
        {
            Status = status;
        }

        public DicomState Status { get; private set; }
    }

    public sealed class DicomMessage
    {
        public DicomMessage()
        {
            DataSet = new DicomAttributeCollection();
            Status = new DicomStatus(DicomState.Success);
        }

        public DicomAttributeCollection DataSet { get; internal set; }
        public DicomStatus Status { get; internal set; }
    }

    public sealed class SopClass
    {
        public static readonly SopClass PatientRootQueryRetrieveInformationModelFind = new SopClass("-P");
        public static readonly SopClass StudyRootQueryRetrieveInformationModelFind = new SopClass("-S");

        private SopClass(string model)
        {
            Model = model;
        }

        /// <summary>The dcmtk option that chooses this query model.</summary>
        internal string Model { get; private set; }
    }

    public sealed class TransferSyntax
    {
        public static readonly TransferSyntax ImplicitVrLittleEndian = new TransferSyntax();
        public static readonly TransferSyntax ExplicitVrLittleEndian = new TransferSyntax();

        private TransferSyntax() { }
    }
}
