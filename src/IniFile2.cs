/*
 * Wraps the Win32 profile API so callers can read or write one key's value in an INI-format file,
 * addressed by section and key name.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Interop {
    internal sealed class IniFile2 {
        [DllImport("kernel32.DLL", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder result, int size, string fileName);
        [DllImport("kernel32.DLL", EntryPoint = "WritePrivateProfileStringA", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int WritePrivateProfileStringA(string section, string key, string value, string fileName);

        /// <summary>
        /// The buffer holds 2048 characters, so longer values come back cut to fit it. A return of
        /// 0 covers both a missing key and an empty value, because the default passed in is empty;
        /// either way callers get "" and test it with IsNullOrEmpty.
        /// </summary>
        public static string ReadValue(string section, string key, string fileName) {
            int size = 2048;
            StringBuilder buffer = new StringBuilder(size);
            int length = GetPrivateProfileString(section, key, "", buffer, size, fileName);
            if (length == 0) return "";
            return buffer.ToString();
        }

        /// <summary>
        /// The API returns nonzero on success. SetLastError lets callers read the error code after
        /// a false result.
        /// </summary>
        public static bool WriteValue(string section, string key, string value, string fileName) {
            int result = WritePrivateProfileStringA(section, key, value, fileName);
            return result != 0;
        }
    }
}
