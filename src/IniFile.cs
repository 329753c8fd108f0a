using System;
using System.Text;

namespace Interop {
    /// <summary>
    /// The program's INI access in (file, section, key) order, over IniFile2's kernel32 calls. A
    /// missing key gives the default; an empty value stays empty.
    /// </summary>
    internal static class IniFile {
        public static string ReadIniValue(string path, string section, string key, string defaultValue) {
            return Read(path, section, key, defaultValue, 2048);
        }

        /// <summary>
        /// For values longer than ReadIniValue's 2048 characters, such as a stored XML list.
        /// </summary>
        public static string ReadIniValueLarge(string path, string section, string key) {
            return Read(path, section, key, "", 65536);
        }

        /// <summary>
        /// Without a value (the 3-argument form) the key is deleted, as in Win32.
        /// </summary>
        public static void WriteIniValue(string path, string section, string key, string value = null) {
            IniFile2.WriteValue(section, key, value, path);
        }

        /// <summary>
        /// For the profile records: a key that is absent or empty keeps the current value.
        /// </summary>
        public static string ReadIniValueOrKeep(string path, string section, string key, string current) {
            string value = IniFile2.ReadValue(section, key, path);
            return string.IsNullOrEmpty(value) ? current : value;
        }

        public static uint ReadIniValueOrKeep(string path, string section, string key, uint current) {
            return Convert.ToUInt32(ReadIniValueOrKeep(path, section, key, current.ToString()));
        }

        private static string Read(string path, string section, string key, string defaultValue, int size) {
            StringBuilder buffer = new StringBuilder(size);
            IniFile2.GetPrivateProfileString(section, key, defaultValue, buffer, size, path);
            return buffer.ToString();
        }
    }
}
