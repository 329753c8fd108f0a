// Stand-in for ClearCanvas.Dicom (not served here): writes a real DICOMDIR (PS3.10 media directory) for the files added.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ClearCanvas.Dicom
{
    /// <summary>
    /// Writes the PATIENT, STUDY, SERIES and IMAGE records itself: dcmtk's dcmmkdir only takes
    /// ISO 9660 file names (eight upper-case characters), which the program's folders are not.
    /// </summary>
    public class DicomDirectory
    {
        private const string ExplicitVrLittleEndian = "1.2.840.10008.1.2.1";
        private readonly List<DicomFile> files = new List<DicomFile>();
        private readonly List<string> fileIds = new List<string>();

        public DicomDirectory(string aeTitle)
        {
            SourceApplicationEntityTitle = aeTitle;
        }

        public string SourceApplicationEntityTitle { get; set; }
        public string FileSetId { get; set; }

        /// <summary>Loads the file (a file that is not DICOM throws) and lists it under its path relative to the DICOMDIR.</summary>
        public void AddFile(string dicomFile, string relativePath)
        {
            var file = new DicomFile();
            file.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, dicomFile);
            files.Add(file);
            fileIds.Add(string.Join("\\", relativePath.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries)));
        }

        public void Save(string file)
        {
            var records = new List<Record>();
            Record lastPatient = null;
            foreach (var patient in Enumerable.Range(0, files.Count).GroupBy(i => Key(i, DicomTags.PatientId)))
            {
                var patientRecord = Add(records, ref lastPatient, "PATIENT", patient.First(), 0x00100010, 0x00100020);
                Record lastStudy = null;
                foreach (var study in patient.GroupBy(i => Key(i, DicomTags.StudyInstanceUid)))
                {
                    var studyRecord = Add(records, ref lastStudy, "STUDY", study.First(), 0x00080020, 0x00080030, 0x00080050, 0x00081030, 0x0020000D, 0x00200010);
                    patientRecord.Lower = patientRecord.Lower ?? studyRecord;
                    Record lastSeries = null;
                    foreach (var series in study.GroupBy(i => Key(i, DicomTags.SeriesInstanceUid)))
                    {
                        var seriesRecord = Add(records, ref lastSeries, "SERIES", series.First(), 0x00080060, 0x0020000E, 0x00200011);
                        studyRecord.Lower = studyRecord.Lower ?? seriesRecord;
                        Record lastImage = null;
                        foreach (var i in series)
                        {
                            var image = Add(records, ref lastImage, "IMAGE", i, 0x00200013);
                            var info = files[i].MetaInfo;
                            image.Keys.InsertRange(0, new[]
                            {
                                Element(0x00041500, "CS", fileIds[i]),
                                Element(0x00041510, "UI", info[0x00020002].GetString(0, Key(i, DicomTags.SopClassUid))),
                                Element(0x00041511, "UI", info[0x00020003].GetString(0, Key(i, DicomTags.SopInstanceUid))),
                                Element(0x00041512, "UI", info[0x00020010].GetString(0, ExplicitVrLittleEndian)),
                            });
                            seriesRecord.Lower = seriesRecord.Lower ?? image;
                        }
                    }
                }
            }

            var meta = Concat(
                Element(0x00020001, "OB", new byte[] { 0, 1 }),
                Element(0x00020002, "UI", "1.2.840.10008.1.3.10"),
                Element(0x00020003, "UI", DicomUid.Generate()),
                Element(0x00020010, "UI", ExplicitVrLittleEndian),
                Element(0x00020012, "UI", "2.25.1"),
                string.IsNullOrEmpty(SourceApplicationEntityTitle) ? new byte[0] : Element(0x00020016, "AE", SourceApplicationEntityTitle));
            var header = Concat(new byte[128], Encoding.ASCII.GetBytes("DICM"), Element(0x00020000, "UL", BitConverter.GetBytes(meta.Length)), meta);
            // The sequence starts after the file-set ID, two offsets, the consistency flag and its own header.
            long position = header.Length + Element(0x00041130, "CS", FileSetId ?? "").Length + 12 + 12 + 10 + 12;
            foreach (var record in records)
            {
                record.Offset = position;
                position += record.Bytes().Length;
            }
            var roots = records.Where(r => r.Type == "PATIENT").ToList();
            var items = Concat(records.Select(r => r.Bytes()).ToArray());
            File.WriteAllBytes(file, Concat(
                header,
                Element(0x00041130, "CS", FileSetId ?? ""),
                Element(0x00041200, "UL", BitConverter.GetBytes((uint)(roots.Count > 0 ? roots[0].Offset : 0))),
                Element(0x00041202, "UL", BitConverter.GetBytes((uint)(roots.Count > 0 ? roots[roots.Count - 1].Offset : 0))),
                Element(0x00041212, "US", BitConverter.GetBytes((ushort)0)),
                Element(0x00041220, "SQ", items)));
        }

        private string Key(int index, uint tag) => files[index].DataSet[tag].ToString();

        private Record Add(List<Record> records, ref Record previous, string type, int index, params uint[] keys)
        {
            var record = new Record { Type = type };
            if (type != "IMAGE") record.Keys.Add(Element(0x00080005, "CS", "ISO_IR 192"));
            record.Keys.AddRange(keys.Select(tag => Element(tag, new DicomTag(tag).VR, Key(index, tag))));
            if (previous != null) previous.Next = record;
            records.Add(previous = record);
            return record;
        }

        private static byte[] Element(uint tag, string vr, string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value ?? "");
            return Element(tag, vr, bytes.Length % 2 == 0 ? bytes : Concat(bytes, new[] { (byte)(vr == "UI" ? 0 : ' ') }));
        }

        /// <summary>One element in explicit VR little endian.</summary>
        private static byte[] Element(uint tag, string vr, byte[] value)
        {
            var longForm = vr == "OB" || vr == "SQ" || vr == "UN";
            return Concat(
                BitConverter.GetBytes((ushort)(tag >> 16)), BitConverter.GetBytes((ushort)tag), Encoding.ASCII.GetBytes(vr),
                longForm ? Concat(new byte[2], BitConverter.GetBytes(value.Length)) : BitConverter.GetBytes((ushort)value.Length),
                value);
        }

        private static byte[] Concat(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

        private sealed class Record
        {
            public readonly List<byte[]> Keys = new List<byte[]>();
            public string Type;
            public Record Next;
            public Record Lower;
            public long Offset;

            /// <summary>The item: next-record offset, in-use flag, lower-level offset, record type, then the keys.</summary>
            public byte[] Bytes()
            {
                var content = Concat(
                    Element(0x00041400, "UL", BitConverter.GetBytes((uint)(Next != null ? Next.Offset : 0))),
                    Element(0x00041410, "US", BitConverter.GetBytes((ushort)0xFFFF)),
                    Element(0x00041420, "UL", BitConverter.GetBytes((uint)(Lower != null ? Lower.Offset : 0))),
                    Element(0x00041430, "CS", Type),
                    Concat(Keys.ToArray()));
                return Concat(BitConverter.GetBytes((ushort)0xFFFE), BitConverter.GetBytes((ushort)0xE000), BitConverter.GetBytes(content.Length), content);
            }
        }
    }
}
