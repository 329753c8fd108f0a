using System;

namespace Interop {
    /// <summary>
    /// One entry of a job profile, read from the INI section named by its Location. A key that is
    /// absent or empty leaves the field as it was.
    /// </summary>
    internal sealed class ChannelRecord {
        public string Location;
        public bool IsRequired;
        public uint Count;
        public uint Reading1;
        public uint Reading2;
        public string Tag;
        public string Author;
        public string Description;
        private string iniPath;

        public ChannelRecord(string location, string path, bool isRequired) {
            Location = location;
            iniPath = path;
            IsRequired = isRequired;
        }

        public void Load() {
            Count = ReadNumber("Count", Count);
            Reading1 = ReadNumber("Reading1", Reading1);
            Reading2 = ReadNumber("Reading2", Reading2);
            Tag = ReadText("Tag", Tag);
            Author = ReadText("Author", Author);
            Description = ReadText("Description", Description);
        }

        private string ReadText(string key, string current) {
            string value = IniFile2.ReadValue(Location, key, iniPath);
            return string.IsNullOrEmpty(value) ? current : value;
        }

        private uint ReadNumber(string key, uint current) {
            return Convert.ToUInt32(ReadText(key, current.ToString()));
        }
    }
}
