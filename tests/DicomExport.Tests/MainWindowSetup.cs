using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Interop;
using Xunit;

namespace DicomExport.Tests
{
    /// <summary>The main window tests' shared set-up: the settings a saved start needs, and the window opened on them.</summary>
    internal static class MainWindowSetup
    {
        private static string S(int id) => StringResources.GetString(id);

        /// <summary>A private (or public) field of a window, panel, dialog or control, read by reflection.</summary>
        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Raises Leave, as when the user moves on from the box.</summary>
        public static void Leave(Control control) => typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>
        /// Writes what a saved start needs, since the hidden defaults do not parse: no page of the three
        /// slots ticked, the page counts at 0, and the watch folder; and makes the data folder's two work
        /// subfolders that the start-up scan needs.
        /// </summary>
        public static void SeedSettings(string ini, string watch)
        {
            foreach (int sub in new[] { 7864, 7884 })
                Directory.CreateDirectory(Path.Combine(watch, Environment.MachineName, S(sub)));
            foreach (int slot in new[] { 1, 2, 3 })
                foreach (int key in new[] { 7282, 7482, 7564, 7601 })
                    IniFile.WriteIniValue(ini, S(7172), slot + S(key), false.ToString());
            IniFile.WriteIniValue(ini, S(7172), S(7189), "0");
            IniFile.WriteIniValue(ini, S(7172), S(7208), "0");
            IniFile.WriteIniValue(ini, S(6938), S(11333), watch);
        }

        /// <summary>
        /// Points ApplicationData at the folder (the caller puts XDG_CONFIG_HOME back) and gives the
        /// file that the media settings dialog reads and writes there, ApplicationData + 3898.
        /// </summary>
        public static string MediaSettingsFile(string folder)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), S(3898));
            Assert.StartsWith(folder, path);
            return path;
        }

        /// <summary>Opens the one main window on the settings file, with the templates folder that the build makes beside the exe.</summary>
        public static DicomExportForm Open(string ini)
        {
            Directory.CreateDirectory(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), S(9134)));
            DicomExportForm form = DicomExportForm.Create();
            form.folderPath = ini;
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
