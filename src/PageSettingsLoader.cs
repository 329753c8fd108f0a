/*
 * Builds a list of PageSettings from an INI file inside a folder. Numbered keys in one section
 * each name another section, and each of those sections is loaded into its own PageSettings.
 */
using System.Collections;
using System.IO;

namespace Interop {
    internal sealed class PageSettingsLoader {
        public ArrayList Sections;
        private string folder;
        private string iniPath;

        public PageSettingsLoader(string folderPath) {
            Sections = new ArrayList();
            folder = folderPath;
            // No separator is added between folderPath and the resource string, so any separator
            // must already be in one of them.
            iniPath = string.Concat(folder, StringResources.GetString(25956));
        }

        /// <summary>
        /// Keys are suffixed 0, 1, 2… and the loop stops at the first missing or empty one, so
        /// entries after a gap are never read. Sections is not cleared first, so calling this twice
        /// appends the same sections again.
        /// </summary>
        public void LoadSections() {
            int index = 0;
            if (File.Exists(iniPath)) {
                while (true) {
                    string key = string.Concat(StringResources.GetString(25926), index.ToString());
                    string value = IniFile2.ReadValue(StringResources.GetString(25937), key, iniPath);
                    if (string.IsNullOrEmpty(value)) break;
                    Sections.Add(new PageSettings(value, folder, iniPath));
                    index++;
                }
            }
        }
    }
}
