namespace Interop {
    /// <summary>
    /// One stage of a job profile, read from the INI section named by the profile's numbered page
    /// key. A key that is absent or empty leaves the field as it was.
    /// </summary>
    internal sealed class SensorRecord {
        public JobStageStatus Mode;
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
            Mode = (JobStageStatus)IniFile.ReadIniValueOrKeep(iniPath, section, "Mode", (uint)Mode);
            Caption = IniFile.ReadIniValueOrKeep(iniPath, section, "Caption", Caption);
            Options = IniFile.ReadIniValueOrKeep(iniPath, section, "Options", Options);
            Flags = IniFile.ReadIniValueOrKeep(iniPath, section, "Flags", Flags);
            Title = IniFile.ReadIniValueOrKeep(iniPath, section, "Title", Title);
            GroupName = IniFile.ReadIniValueOrKeep(iniPath, section, "GroupName", GroupName);
            Reading1 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading1", Reading1);
            Reading2 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading2", Reading2);
            Reading3 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading3", Reading3);
            Reading4 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading4", Reading4);
            Reading5 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading5", Reading5);
            Reading6 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading6", Reading6);
            Reading7 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading7", Reading7);
            Reading8 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading8", Reading8);
            Reading9 = IniFile.ReadIniValueOrKeep(iniPath, section, "Reading9", Reading9);
        }
    }
}
