using System;

namespace Interop {
    /// <summary>
    /// One stage of a job profile, read from the INI section named by the profile's numbered page
    /// key. A key that is absent or empty leaves the field as it was.
    /// </summary>
    internal sealed class SensorRecord {
        public StatusCode3 Mode;
        public string Caption;
        public string Options;
        public uint Flags;
        public string Title;
        public string GroupName;
        public uint Reading1;
        public uint Reading2;
        public uint Reading3;
        public uint Reading4;
        public uint Reading5;
        public uint Reading6;
        public uint Reading7;
        public uint Reading8;
        public uint Reading9;
        private string section;
        private string iniPath;

        public SensorRecord(int index, string path) {
            section = string.Concat(StringResources.GetString(24780), index.ToString());
            iniPath = path;
        }

        public void Load() {
            Mode = (StatusCode3)ReadNumber("Mode", (uint)Mode);
            Caption = ReadText("Caption", Caption);
            Options = ReadText("Options", Options);
            Flags = ReadNumber("Flags", Flags);
            Title = ReadText("Title", Title);
            GroupName = ReadText("GroupName", GroupName);
            Reading1 = ReadNumber("Reading1", Reading1);
            Reading2 = ReadNumber("Reading2", Reading2);
            Reading3 = ReadNumber("Reading3", Reading3);
            Reading4 = ReadNumber("Reading4", Reading4);
            Reading5 = ReadNumber("Reading5", Reading5);
            Reading6 = ReadNumber("Reading6", Reading6);
            Reading7 = ReadNumber("Reading7", Reading7);
            Reading8 = ReadNumber("Reading8", Reading8);
            Reading9 = ReadNumber("Reading9", Reading9);
        }

        private string ReadText(string key, string current) {
            string value = IniFile2.ReadValue(section, key, iniPath);
            return string.IsNullOrEmpty(value) ? current : value;
        }

        private uint ReadNumber(string key, uint current) {
            return Convert.ToUInt32(ReadText(key, current.ToString()));
        }
    }
}
