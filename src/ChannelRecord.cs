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
            Count = IniFile.ReadIniValueOrKeep(iniPath, Location, "Count", Count);
            Reading1 = IniFile.ReadIniValueOrKeep(iniPath, Location, "Reading1", Reading1);
            Reading2 = IniFile.ReadIniValueOrKeep(iniPath, Location, "Reading2", Reading2);
            Tag = IniFile.ReadIniValueOrKeep(iniPath, Location, "Tag", Tag);
            Author = IniFile.ReadIniValueOrKeep(iniPath, Location, "Author", Author);
            Description = IniFile.ReadIniValueOrKeep(iniPath, Location, "Description", Description);
        }
    }
}
