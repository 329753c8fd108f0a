/*
 * Loads a profile from an INI file. The constructor reads scalar settings from one section, then
 * fills Entries with ChannelRecord objects from two numbered lists and Pages with SensorRecord
 * objects. PageSettings loads one named section's layout numbers, with fallback values for some
 * missing or unparsable ones. A key that is absent or empty in the file leaves its field
 * unchanged.
 */
using System;
using System.Collections;

namespace Interop {
    internal sealed class Profile {
        public ArrayList Entries;
        public ArrayList Pages;
        private string iniPath;
        public string Title;
        public string Description;
        public string Owner;
        public string Theme;
        public string Language;
        public string Footer;
        public LevelCode Layout;
        public string DefaultPage;
        public uint Revision;

        public Profile(string path) {
            Entries = new ArrayList();
            Pages = new ArrayList();
            iniPath = path;
            LoadSettings();
        }

        /// <summary>
        /// Scans Entries in order and returns the first record whose Location matches with
        /// case-sensitive string equality. entry is set to null up front, so a caller gets null
        /// back whenever the result is false.
        /// </summary>
        public bool FindEntry(string location, ref ChannelRecord entry) {
            bool found = false;
            entry = null;
            foreach (ChannelRecord record in Entries) {
                if (record.Location == location) {
                    found = true;
                    entry = record;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Each field is assigned only when its key yields a non-empty value, so a reload keeps
        /// earlier values for keys removed from the file. Layout is parsed with no catch, so a
        /// non-numeric value makes Convert.ToUInt32 throw out of this method and out of the
        /// constructor.
        /// </summary>
        public void LoadSettings() {
            string section = StringResources.GetString(24748);
            string value = IniFile2.ReadValue(section, StringResources.GetString(25448), iniPath);
            if (!string.IsNullOrEmpty(value)) Title = value;
            value = IniFile2.ReadValue(section, StringResources.GetString(25467), iniPath);
            if (!string.IsNullOrEmpty(value)) Description = value;
            value = IniFile2.ReadValue(section, StringResources.GetString(25486), iniPath);
            if (!string.IsNullOrEmpty(value)) Owner = value;
            value = IniFile2.ReadValue(section, StringResources.GetString(25503), iniPath);
            if (!string.IsNullOrEmpty(value)) Theme = value;
            value = IniFile2.ReadValue(section, StringResources.GetString(25524), iniPath);
            if (!string.IsNullOrEmpty(value)) Language = value;
            value = IniFile2.ReadValue(section, StringResources.GetString(25549), iniPath);
            if (!string.IsNullOrEmpty(value)) Footer = value;
            value = IniFile2.ReadValue(section, StringResources.GetString(25570), iniPath);
            if (!string.IsNullOrEmpty(value)) Layout = (LevelCode)Convert.ToUInt32(value);
            value = IniFile2.ReadValue(section, StringResources.GetString(25599), iniPath);
            if (!string.IsNullOrEmpty(value)) DefaultPage = value;
            LoadEntries();
            LoadPages();
        }

        /// <summary>
        /// Scans numbered keys in the same section the scalar settings come from. Only the index
        /// and path go to SensorRecord; the value only marks that the slot exists. Clearing first
        /// keeps a reload from duplicating pages.
        /// </summary>
        public void LoadPages() {
            int index = 0;
            Pages.Clear();
            while (true) {
                string key = string.Concat(StringResources.GetString(24780), index.ToString());
                string value = IniFile2.ReadValue(StringResources.GetString(24748), key, iniPath);
                if (string.IsNullOrEmpty(value)) return;
                Pages.Add(new SensorRecord(index, iniPath));
                index++;
            }
        }

        /// <summary>
        /// Reads two numbered lists that use the same key prefix but sit in different sections.
        /// Records from the first are built with true and those from the second with false. Because
        /// the first list is added first, FindEntry returns its record when both lists hold the
        /// same Location.
        /// </summary>
        public void LoadEntries() {
            int index = 0;
            Entries.Clear();
            while (true) {
                string key = string.Concat(StringResources.GetString(24403), index.ToString());
                string value = IniFile2.ReadValue(StringResources.GetString(25628), key, iniPath);
                if (string.IsNullOrEmpty(value)) break;
                Entries.Add(new ChannelRecord(value, iniPath, true));
                index++;
            }
            // The second list is numbered from 0 on its own, so the counter must restart here.
            index = 0;
            while (true) {
                string key = string.Concat(StringResources.GetString(24403), index.ToString());
                string value = IniFile2.ReadValue(StringResources.GetString(25655), key, iniPath);
                if (string.IsNullOrEmpty(value)) return;
                Entries.Add(new ChannelRecord(value, iniPath, false));
                index++;
            }
        }
    }

    public sealed class PageSettings {
        private string section;
        private string iniPath;
        private string folder;
        public uint Width;
        public ConnectionState Alignment;
        public string Caption;
        public uint Height;
        public string Summary;
        public LevelCode Style;
        public uint Priority;
        public uint Weight;
        public ItemStatus Visibility;
        public ItemStatus Permission;
        public uint Margin;
        public uint Padding;
        public string Name;

        /// <summary>
        /// The page's name also serves as the INI section all its values are read from.
        /// </summary>
        public PageSettings(string name, string folderPath, string path) {
            section = Name = name;
            folder = folderPath;
            iniPath = path;
            LoadSettings();
        }

        public void LoadSettings() {
            string value = IniFile2.ReadValue(section, StringResources.GetString(25670), iniPath);
            if (!string.IsNullOrEmpty(value)) Width = Convert.ToUInt32(value);
            value = IniFile2.ReadValue(section, StringResources.GetString(25695), iniPath);
            if (!string.IsNullOrEmpty(value)) Alignment = (ConnectionState)Convert.ToUInt32(value);
            value = IniFile2.ReadValue(section, StringResources.GetString(25714), iniPath);
            if (!string.IsNullOrEmpty(value)) Caption = value;
            value = IniFile2.ReadValue(section, StringResources.GetString(25735), iniPath);
            if (!string.IsNullOrEmpty(value)) Height = Convert.ToUInt32(value);
            value = IniFile2.ReadValue(section, StringResources.GetString(25570), iniPath);
            if (!string.IsNullOrEmpty(value)) Style = (LevelCode)Convert.ToUInt32(value);
            value = IniFile2.ReadValue(section, StringResources.GetString(25750), iniPath);
            // An unparsable value such as "abc", or one outside the uint range such as "-1", falls
            // back to ItemStatus.Default. Width, Height, Style, Alignment, Margin and Padding have
            // no such catch.
            if (!string.IsNullOrEmpty(value)) {
                try {
                    Visibility = (ItemStatus)Convert.ToUInt32(value);
                } catch {
                    Visibility = ItemStatus.Default;
                }
            }
            value = IniFile2.ReadValue(section, StringResources.GetString(25779), iniPath);
            if (!string.IsNullOrEmpty(value)) Margin = Convert.ToUInt32(value);
            value = IniFile2.ReadValue(section, StringResources.GetString(25808), iniPath);
            if (!string.IsNullOrEmpty(value)) {
                try {
                    Permission = (ItemStatus)Convert.ToUInt32(value);
                } catch {
                    Permission = ItemStatus.Default;
                }
            }
            value = IniFile2.ReadValue(section, StringResources.GetString(25837), iniPath);
            if (!string.IsNullOrEmpty(value)) Padding = Convert.ToUInt32(value);
            value = IniFile2.ReadValue(section, StringResources.GetString(25866), iniPath);
            // Priority tells two cases apart: a missing key gives 9999, and a present but
            // unparsable value gives 255. For example, "3" gives 3, "x" gives 255 and no key gives
            // 9999.
            if (!string.IsNullOrEmpty(value)) {
                try {
                    Priority = Convert.ToUInt32(value);
                } catch {
                    Priority = 255u;
                }
            } else Priority = 9999u;
            value = IniFile2.ReadValue(section, StringResources.GetString(25895), iniPath);
            // Weight uses the same rule as Priority: 9999 when the key is missing, 255 when the
            // value will not parse.
            if (!string.IsNullOrEmpty(value)) {
                try {
                    Weight = Convert.ToUInt32(value);
                } catch {
                    Weight = 255u;
                }
            } else Weight = 9999u;
            // Summary comes from a different file, whose path is folder joined with Caption. It is
            // read with the same section and key ids that Profile uses for Language. This line
            // must run after Caption is read; if Caption is still null, Concat treats it as empty
            // and the path is the folder itself.
            value = IniFile2.ReadValue(StringResources.GetString(24748), StringResources.GetString(25524), string.Concat(folder, Caption));
            if (!string.IsNullOrEmpty(value)) Summary = value;
        }
    }
}
