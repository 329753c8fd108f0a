using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    /// <summary>
    /// The main window's unattended jobs, opened behind the licence check from Create() with a seeded
    /// settings file: auto mode (a study dropped into the import folder, the idle time, the countdown,
    /// the burn), the tray, the 30-day cleanup and the drive list. Paths are laid out under the hidden
    /// strings' digits, as in ExportTests.
    /// </summary>
    public sealed class AutoModeTests : IDisposable
    {
        private const string Uid = "1.2.826.0.1.3680043.99.20";
        private readonly string watch = Path.Combine(Path.GetTempPath(), "auto-" + Guid.NewGuid().ToString("N"));
        private readonly string current = Environment.CurrentDirectory;
        private DicomExportForm form;
        private string copy;

        private static string S(int id) => StringResources.GetString(id);

        private string Data => Path.Combine(watch, Environment.MachineName);

        private string Log => Field<KryptonTextBox>(form, "logTextBox").Text;

        private DataGridView Grid(string name) => Field<KryptonDataGridView>(form, name);

        /// <summary>Opens the window on a settings file for the robot (device 1), auto mode on, idle time 1 s.</summary>
        private void Open()
        {
            string ini = Path.Combine(watch, "settings.ini");
            MainWindowSetup.SeedSettings(ini, watch);
            IniFile.WriteIniValue(ini, S(6938), S(7037), "1");
            IniFile.WriteIniValue(ini, S(6938), S(6974), true.ToString());
            IniFile.WriteIniValue(ini, S(6938), S(6991), "1");
            IniFile.WriteIniValue(ini, S(447), S(482), false.ToString());
            IniFile.WriteIniValue(ini, S(447), S(635), false.ToString());
            File.WriteAllText(Path.Combine(Data, S(10478)), "label");
            form = MainWindowSetup.Open(ini);
        }

        private void WaitFor(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 20 && !done(); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            Assert.True(done(), Log);
        }

        private static void MakeDicom(string folder)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "dump.txt"), string.Join("\n",
                "(0002,0002) UI =SecondaryCaptureImageStorage", $"(0002,0003) UI [{Uid}.1.1]",
                "(0008,0016) UI =SecondaryCaptureImageStorage", $"(0008,0018) UI [{Uid}.1.1]",
                "(0008,0020) DA [20240131]", "(0008,0060) CS [OT]", "(0010,0010) PN [MoeMia]", "(0010,0020) LO [PID0003]",
                $"(0020,000d) UI [{Uid}]", $"(0020,000e) UI [{Uid}.1]", "(0020,0011) IS [1]", "(0020,0013) IS [1]"));
            var dump = Process.Start(new ProcessStartInfo("dump2dcm", "dump.txt " + S(3957)) { WorkingDirectory = folder, UseShellExecute = false });
            Assert.True(dump.WaitForExit(10000));
            File.Delete(Path.Combine(folder, "dump.txt"));
        }

        /// <summary>
        /// A study is dropped into the import folder that the window watches. Its working copy and
        /// media copy are laid out where the move and the export look (the import's own path is
        /// made of hidden format strings); the import's copy under the current folder is removed.
        /// </summary>
        private void DropStudy()
        {
            MakeDicom(Path.Combine(Data + S(8844) + Uid, S(3957), "s1"));
            MakeDicom(Path.Combine(Data + S(9009) + Uid + S(8844) + S(3957), "s1"));
            MakeDicom(Path.Combine(watch, "in"));
            copy = Path.Combine(Environment.CurrentDirectory, S(8813) + S(8847) + S(8847));
            File.Delete(copy);
            string dropped = Path.Combine(Data, S(7864), S(3957));
            File.Copy(Path.Combine(watch, "in", S(3957)), dropped);
            WaitFor(() => !File.Exists(dropped), 10);
            Assert.Equal(Uid, Assert.Single(Grid("previewGrid").Rows.Cast<DataGridViewRow>()).Tag);
        }

        // Auto mode: once the idle time has passed after the dropped study's import, the study moves
        // to the burn list, the countdown runs on the Stop button, and the burn starts by itself,
        // here one folder per patient for the robot.
        [Fact]
        public void AutoModeImportsTheDropCountsDownAndBurns()
        {
            Open();
            DropStudy();
            Button stop = Field<Button>(form, "stopButton");
            WaitFor(() => stop.Enabled, 10);
            Assert.Empty(Grid("previewGrid").Rows);
            Assert.Single(Grid("destinationGrid").Rows);
            WaitFor(() => Grid("destinationGrid").Rows[0].Cells[0].Value != null, 10);
            Assert.False(stop.Enabled);
            Assert.EndsWith(S(11477), stop.Text);
            string group = (string)Grid("destinationGrid").Rows[0].Cells[0].Value;
            Assert.True(File.Exists(watch + S(8844) + group + S(10267)), Log);
        }

        // Stop during the countdown: auto mode goes off, the stop is logged, and no burn starts. Reset
        // stays disabled: the Dispatch 30 that would enable it parses hidden string 624 or 497 as a bool.
        [Fact]
        public void StopDuringTheCountdownKeepsTheBurnFromStarting()
        {
            Open();
            DropStudy();
            Button stop = Field<Button>(form, "stopButton");
            WaitFor(() => stop.Enabled, 10);
            stop.PerformClick();
            Assert.False(Field<CheckBox>(form, "toggleCheckBox").Checked);
            Assert.Contains(S(12022), Log);
            Thread.Sleep(6000);
            Application.DoEvents();
            Assert.Null(Assert.Single(Grid("destinationGrid").Rows.Cast<DataGridViewRow>()).Cells[0].Value);
            Assert.Empty(Field<System.ComponentModel.BindingList<FieldSpec>>(form, "files"));
            Assert.False(Field<Button>(form, "resetButton").Enabled);
        }

        // Tray: with "hide to tray" ticked, resizing the window hides it; the tray menu's item shows
        // it again (and unticks the box) and hides it on the next click.
        [Fact]
        public void TrayHidesAndShowsTheWindow()
        {
            Open();
            ToolStripMenuItem item = Field<ToolStripMenuItem>(form, "showMenuItem");
            Field<CheckBox>(form, "startupCheckBox").Checked = true;
            form.Width -= 20;
            Application.DoEvents();
            Assert.False(form.Visible);
            Assert.Equal(S(12077), item.Text);
            item.PerformClick();
            Application.DoEvents();
            Assert.True(form.Visible);
            Assert.Equal(S(12281), item.Text);
            Assert.False(Field<CheckBox>(form, "startupCheckBox").Checked);
            item.PerformClick();
            Assert.False(form.Visible);
        }

        // The 30-day cleanup: the start-up scan deletes the received folders older than 30 days (by
        // creation time) and keeps the newer ones. Its folder pattern is hidden string 7881, so only
        // folders of that name are seen here.
        [Fact]
        public void StartUpDeletesFoldersOlderThan30Days()
        {
            string old = Path.Combine(Data, S(7864), S(7881)), recent = Path.Combine(Data, S(7884), S(7881));
            Directory.CreateDirectory(old);
            Directory.CreateDirectory(recent);
            Directory.SetCreationTime(old, DateTime.Now.AddDays(-40));
            Directory.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
            Assert.True(new DirectoryInfo(old).CreationTime < DateTime.Now.AddDays(-30));
            Open();
            Assert.False(Directory.Exists(old), Log);
            Assert.True(Directory.Exists(recent));
        }

        // The drive list is scanned when the USB tab is entered. Its volume tree's class GUID is hidden
        // string 37873, so the scan stops there with the list emptied and no drive to pick or remember.
        [Fact]
        public void DriveListStopsAtTheHiddenClassGuid()
        {
            Open();
            TabControl tabs = Field<TabControl>(form, "mainTabs");
            Assert.Throws<FormatException>(() => tabs.SelectedIndex = 4);
            Assert.Empty(Field<TreeView>(form, "deviceTree").Nodes);
        }

        public void Dispose()
        {
            form?.Close();
            Environment.CurrentDirectory = current;
            if (copy != null)
                File.Delete(copy);
            Directory.Delete(watch, true);
        }
    }
}
