using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    public class MainWindowTests
    {
        private static string S(int id) => StringResources.GetString(id);

        // The program's start runs the licence check, and with no licence stored here it opens the
        // activation dialog (title: hidden string 6375), not the main window. The program is run
        // under its own file name, so its "close the other instance" step finds no other process.
        [Fact]
        public void StartShowsTheActivationDialog()
        {
            string bin = Path.GetDirectoryName(typeof(DicomExportForm).Assembly.Location);
            string name = "DicomExport_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.Copy(Path.Combine(bin, "DicomExport.exe"), Path.Combine(bin, name + ".exe"));
            File.Copy(Path.Combine(bin, "DicomExport.exe.config"), Path.Combine(bin, name + ".exe.config"));
            string[] earlier = Shown(Windows());
            Process program = Process.Start(new ProcessStartInfo("mono", name + ".exe") { WorkingDirectory = bin, UseShellExecute = false });
            try
            {
                string windows = "";
                for (int i = 0; i < 60 && !windows.Contains("\"" + S(6375) + "\":"); i++)
                {
                    Thread.Sleep(500);
                    windows = Windows();
                }
                Assert.Contains("\"" + S(6375) + "\":", windows);
                // The main window is not shown: the dialog is the one new top-level window of any size.
                Assert.Single(Shown(windows).Except(earlier));
            }
            finally
            {
                program.Kill();
                program.WaitForExit();
                File.Delete(Path.Combine(bin, name + ".exe"));
                File.Delete(Path.Combine(bin, name + ".exe.config"));
            }
        }

        private static string Windows()
        {
            using (Process list = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true }))
                return list.StandardOutput.ReadToEnd();
        }

        /// <summary>The ids of the top-level windows of 100 by 100 pixels or more.</summary>
        private static string[] Shown(string windows) => Regex.Matches(windows, @"^     (0x\S+) .*  \d{3,}x\d{3,}\+", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

        // Behind the check, Create() opens the one main window; its start-up (OnFormLoad) joins the
        // grids, the burner panel in its tab, the PACS browser and the watcher on the watch folder.
        // The settings file holds what a saved start needs, since the hidden defaults do not parse.
        [Fact]
        public void CreateOpensTheMainWindowWithItsPartsJoined()
        {
            string watch = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(watch);
            string ini = Path.Combine(watch, "settings.ini");
            MainWindowSetup.SeedSettings(ini, watch);
            string current = Environment.CurrentDirectory;
            DicomExportForm form = MainWindowSetup.Open(ini);
            Assert.Same(form, DicomExportForm.GetInstance());
            try
            {
                Assert.Same(form, Field<KryptonDataGridView>(form, "previewGrid").FindForm());
                Assert.NotNull(Field<KryptonDataGridView>(form, "destinationGrid").Columns[S(11299) + S(13277).Substring(4, 1)]);
                Assert.Equal(4, Field<KryptonComboBox>(form, "deviceComboBox").Items.Count);
                Assert.IsType<DiscBurnerPanel>(Assert.Single(Field<TabPage>(form, "ReportTab").Controls));
                DicomTagGridControl browser = Field<DicomTagGridControl>(form, "Logger");
                Assert.Same(form, browser.FindForm());
                Assert.NotNull(browser.statusReporter);
                Assert.Equal(watch, Field<FileWatcher>(form, "Watcher").Path);
            }
            finally
            {
                form.Close();
                Environment.CurrentDirectory = current;
            }
        }
    }
}
