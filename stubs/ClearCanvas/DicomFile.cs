// Stand-in for ClearCanvas.Dicom (not served here): attributes and DICOM Part 10 reading (explicit and implicit VR little endian).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ClearCanvas.Dicom
{
    public sealed class DicomAttribute
    {
        private static readonly string[] DateFormats = { "yyyyMMdd", "yyyy.MM.dd", "yyyyMMddHHmmss", "yyyyMMddHHmmss.FFFFFF", "yyyyMMddHHmm", "HHmmss", "HHmmss.FFFFFF", "HHmm" };

        internal string[] Values = new string[0];

        internal DicomAttribute(uint tag) { Tag = new DicomTag(tag); }

        public DicomTag Tag { get; private set; }

        public string GetString(int index, string defaultValue) => index < Values.Length ? Values[index] : defaultValue;

        public bool TryGetString(int index, out string value)
        {
            value = GetString(index, null);
            return value != null;
        }

        public bool TryGetUid(int index, out DicomUid uid)
        {
            string value;
            uid = TryGetString(index, out value) && value.Trim() != "" ? new DicomUid(value.Trim()) : null;
            return uid != null;
        }

        public bool TryGetInt16(int index, out short value)
        {
            string text;
            value = 0;
            return TryGetString(index, out text) && short.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        public DateTime? GetDateTime(int index)
        {
            DateTime value;
            string text;
            if (TryGetString(index, out text) && DateTime.TryParseExact(text.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
                return value;
            return null;
        }

        public void SetStringValue(string value) { Values = string.IsNullOrEmpty(value) ? new string[0] : value.Split('\\'); }

        public override string ToString() => string.Join("\\", Values);
    }

    /// <summary>A data set; reading a tag that it lacks adds an empty attribute, as writing does.</summary>
    public sealed class DicomAttributeCollection : IEnumerable<DicomAttribute>
    {
        private readonly SortedDictionary<uint, DicomAttribute> attributes = new SortedDictionary<uint, DicomAttribute>();

        public DicomAttribute this[uint tag]
        {
            get
            {
                DicomAttribute attribute;
                if (!attributes.TryGetValue(tag, out attribute)) attributes[tag] = attribute = new DicomAttribute(tag);
                return attribute;
            }
        }

        public IEnumerator<DicomAttribute> GetEnumerator() => attributes.Values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DicomFile
    {
        private const string ImplicitVrLittleEndian = "1.2.840.10008.1.2";

        public DicomFile()
        {
            DataSet = new DicomAttributeCollection();
            MetaInfo = new DicomAttributeCollection();
        }

        public DicomAttributeCollection DataSet { get; private set; }
        public DicomAttributeCollection MetaInfo { get; private set; }

        public void Load(string file) => Load(DicomReadOptions.Default, file);

        public void Load(DicomReadOptions options, string file)
        {
            DataSet = new DicomAttributeCollection();
            MetaInfo = new DicomAttributeCollection();
            using (var reader = new BinaryReader(File.OpenRead(file)))
            {
                reader.BaseStream.Seek(128, SeekOrigin.Begin);
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "DICM")
                    throw new DicomException("Not a DICOM Part 10 file: " + file);
                var parser = new Parser(reader, options);
                // The meta information (group 0002) is always explicit VR little endian.
                while (parser.PeekGroup() == 0x0002 && parser.ReadElement(true, MetaInfo)) { }
                var syntax = MetaInfo[0x00020010].GetString(0, "").Trim('\0', ' ');
                if (syntax == "1.2.840.10008.1.2.2" || syntax == "1.2.840.10008.1.2.1.99")
                    throw new DicomException("Transfer syntax not supported: " + syntax);
                parser.ReadAll(syntax != ImplicitVrLittleEndian, DataSet);
            }
        }

        private sealed class Parser
        {
            private static readonly string[] LongVrs = { "OB", "OD", "OF", "OL", "OV", "OW", "SQ", "SV", "UC", "UN", "UR", "UT", "UV" };
            private static readonly string[] TextVrs = { "LT", "ST", "UT" };
            private readonly BinaryReader reader;
            private readonly DicomReadOptions options;
            private Encoding encoding = Encoding.GetEncoding(28591);

            public Parser(BinaryReader reader, DicomReadOptions options)
            {
                this.reader = reader;
                this.options = options;
            }

            private bool AtEnd => reader.BaseStream.Position >= reader.BaseStream.Length;

            public int PeekGroup()
            {
                if (AtEnd) return -1;
                int group = reader.ReadUInt16();
                reader.BaseStream.Seek(-2, SeekOrigin.Current);
                return group;
            }

            /// <summary>Reads elements up to the end of the stream or an item delimiter.</summary>
            public void ReadAll(bool explicitVr, DicomAttributeCollection target)
            {
                while (!AtEnd && ReadElement(explicitVr, target)) { }
            }

            public bool ReadElement(bool explicitVr, DicomAttributeCollection target)
            {
                uint tag = (uint)reader.ReadUInt16() << 16 | reader.ReadUInt16();
                if (tag == 0xFFFEE00D || tag == 0xFFFEE0DD)
                {
                    reader.ReadUInt32();
                    return false;
                }
                string vr;
                uint length;
                if (explicitVr)
                {
                    vr = Encoding.ASCII.GetString(reader.ReadBytes(2));
                    if (LongVrs.Contains(vr))
                    {
                        reader.ReadUInt16();
                        length = reader.ReadUInt32();
                    }
                    else length = reader.ReadUInt16();
                }
                else
                {
                    vr = new DicomTag(tag).VR;
                    length = reader.ReadUInt32();
                }
                // Sequences and encapsulated pixel data are stepped over, not kept.
                if (vr == "SQ" || length == 0xFFFFFFFF)
                {
                    SkipItems(explicitVr && vr != "UN", length);
                    return true;
                }
                if (tag == 0x7FE00010 && (options & DicomReadOptions.DoNotStorePixelDataInDataSet) != 0)
                {
                    reader.BaseStream.Seek(length, SeekOrigin.Current);
                    return true;
                }
                var attribute = target[tag];
                attribute.Values = Decode(vr, reader.ReadBytes((int)length));
                if (tag == 0x00080005) encoding = CharacterSet(attribute.GetString(0, ""));
                return true;
            }

            private void SkipItems(bool explicitVr, uint length)
            {
                if (length != 0xFFFFFFFF)
                {
                    reader.BaseStream.Seek(length, SeekOrigin.Current);
                    return;
                }
                while (!AtEnd)
                {
                    uint tag = (uint)reader.ReadUInt16() << 16 | reader.ReadUInt16();
                    uint itemLength = reader.ReadUInt32();
                    if (tag == 0xFFFEE0DD) return;
                    if (itemLength == 0xFFFFFFFF) ReadAll(explicitVr, new DicomAttributeCollection());
                    else reader.BaseStream.Seek(itemLength, SeekOrigin.Current);
                }
            }

            private string[] Decode(string vr, byte[] bytes)
            {
                switch (vr)
                {
                    case "US": return Numbers(bytes, 2, i => BitConverter.ToUInt16(bytes, i).ToString());
                    case "SS": return Numbers(bytes, 2, i => BitConverter.ToInt16(bytes, i).ToString());
                    case "UL": return Numbers(bytes, 4, i => BitConverter.ToUInt32(bytes, i).ToString());
                    case "SL": return Numbers(bytes, 4, i => BitConverter.ToInt32(bytes, i).ToString());
                    case "FL": return Numbers(bytes, 4, i => BitConverter.ToSingle(bytes, i).ToString(CultureInfo.InvariantCulture));
                    case "FD": return Numbers(bytes, 8, i => BitConverter.ToDouble(bytes, i).ToString(CultureInfo.InvariantCulture));
                    case "AT": return Numbers(bytes, 4, i => (BitConverter.ToUInt16(bytes, i) << 16 | BitConverter.ToUInt16(bytes, i + 2)).ToString("X8"));
                    case "OB": case "OW": case "OF": case "OD": case "OL": case "OV": return new string[0];
                }
                var text = (vr == "UI" ? Encoding.ASCII : encoding).GetString(bytes).TrimEnd(' ', '\0');
                return text.Length == 0 ? new string[0] : TextVrs.Contains(vr) ? new[] { text } : text.Split('\\');
            }

            private static string[] Numbers(byte[] bytes, int size, Func<int, string> read) =>
                Enumerable.Range(0, bytes.Length / size).Select(i => read(i * size)).ToArray();

            private static Encoding CharacterSet(string name)
            {
                if (name.Contains("ISO_IR 192")) return Encoding.UTF8;
                if (name.Contains("GB18030")) return Encoding.GetEncoding(54936);
                return Encoding.GetEncoding(28591);
            }
        }
    }

    public class DicomException : Exception
    {
        public DicomException(string message) : base(message) { }
    }
}
