using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Interop;
using Ionic.Zip;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    /// <summary>
    /// Export from the main window, opened behind the licence check from Create(). The paths that the
    /// export reads are made of hidden strings (GetString gives the id's digits, so the separator
    /// 8844 is no separator), so the studies are laid out where the code looks for them under those
    /// names (folders and files named 3957): in the data folder for the start-up scan, which lists
    /// them in the preview grid; under data + 8844 + UID, which the move to the burn list copies;
    /// and under data + 9009 + UID + 8844 + 3957, which the export copies.
    /// </summary>
    public sealed class ExportWindow : IDisposable
    {
        public readonly string Watch = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N"));
        public readonly DicomExportForm Form;
        public string Data => Path.Combine(Watch, Environment.MachineName);
        private readonly string current = Environment.CurrentDirectory;

        private static string S(int id) => StringResources.GetString(id);

        public ExportWindow(int device, bool perRow, bool perPatient, bool zip = false, string patient = "DoeJane")
        {
            string ini = Path.Combine(Watch, "settings.ini");
            MainWindowSetup.SeedSettings(ini, Watch);
            IniFile.WriteIniValue(ini, S(6938), S(7037), device.ToString());
            IniFile.WriteIniValue(ini, S(6938), S(7016), perRow.ToString());
            // The robot's media settings (SearchForm writes them): no fixed or automatic media.
            IniFile.WriteIniValue(ini, S(447), S(482), false.ToString());
            IniFile.WriteIniValue(ini, S(447), S(635), false.ToString());
            // The label files that the robot jobs name, as installed beside the data.
            File.WriteAllText(Path.Combine(Data, S(9670)), "label");
            File.WriteAllText(Path.Combine(Data, S(10478)), "label");
            Study(patient, "PID0001", "1.2.826.0.1.3680043.99.10", 2);
            Study(patient, "PID0001", "1.2.826.0.1.3680043.99.11", 1);
            Study("RoeRick", "PID0002", "1.2.826.0.1.3680043.99.12", 3);
            Form = MainWindowSetup.Open(ini);
            Control<CheckBox>("overwriteCheckBox").Checked = zip;
            // The >> button moves every listed study to the burn list.
            Field<Button>(Control<ButtonSpecAny>("actionButtonSpec"), "Button").PerformClick();
            try
            {
                Assert.True(Grid.Rows.Count == 3, Log);
            }
            catch
            {
                Form.Close();
                throw;
            }
            // One folder per patient is the automatic mode's grouping; its box is ticked after the
            // move, since it hides the >> button.
            Control<CheckBox>("toggleCheckBox").Checked = perPatient;
        }

        public T Control<T>(string name) => Field<T>(Form, name);

        public KryptonDataGridView Grid => Control<KryptonDataGridView>("destinationGrid");

        public string Log => Control<KryptonTextBox>("logTextBox").Text;

        /// <summary>The media folders that Start queued, by the burn list's first cell.</summary>
        public string[] Groups => Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value as string).Where(g => g != null).Distinct().ToArray();

        public void Start()
        {
            Control<Button>("burnButton").PerformClick();
            Application.DoEvents();
        }

        public void WaitFor(Func<bool> done, int seconds = 20)
        {
            for (int i = 0; i < seconds * 20 && !done(); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            Assert.True(done(), Log);
        }

        private void Study(string name, string patientId, string uid, int series)
        {
            string scanned = Path.Combine(Data, patientId + uid.Substring(uid.Length - 2), S(3957));
            for (int n = 1; n <= series; n++)
            {
                foreach (string folder in new[] { Path.Combine(scanned, "s" + n), Path.Combine(Data + S(8844) + uid, S(3957), "s" + n), Path.Combine(Data + S(9009) + uid + S(8844) + S(3957), "s" + n) })
                {
                    Directory.CreateDirectory(folder);
                    File.WriteAllText(Path.Combine(folder, "dump.txt"), string.Join("\n",
                        "(0002,0002) UI =SecondaryCaptureImageStorage", $"(0002,0003) UI [{uid}.{n}.1]",
                        "(0008,0016) UI =SecondaryCaptureImageStorage", $"(0008,0018) UI [{uid}.{n}.1]",
                        "(0008,0020) DA [20240131]", "(0008,0060) CS [OT]", "(0008,1030) LO [Chest]", $"(0010,0010) PN [{name}]",
                        $"(0010,0020) LO [{patientId}]", "(0010,0030) DA [19700215]", $"(0020,000d) UI [{uid}]", $"(0020,000e) UI [{uid}.{n}]",
                        $"(0020,0011) IS [{n}]", "(0020,0013) IS [1]"));
                    var dump = Process.Start(new ProcessStartInfo("dump2dcm", "dump.txt " + S(3957)) { WorkingDirectory = folder, UseShellExecute = false });
                    Assert.True(dump.WaitForExit(10000));
                    File.Delete(Path.Combine(folder, "dump.txt"));
                }
            }
        }

        public void Dispose()
        {
            Form.Close();
            Environment.CurrentDirectory = current;
            Directory.Delete(Watch, true);
        }
    }

    public class ExportTests
    {
        private static string S(int id) => StringResources.GetString(id);

        // Device 0, one media folder per row: each row gets its own folder with a DICOMDIR, the robot's
        // job file is written beside the watch folder (its separator 8844 is hidden), and the row shows
        // the job's status (Dispatch 60).
        [Fact]
        public void RobotJobPerRow()
        {
            using (var window = new ExportWindow(0, perRow: true, perPatient: false))
            {
                window.Start();
                string[] groups = window.Groups;
                Assert.True(groups.Length == 3, window.Log);
                foreach (string group in groups)
                {
                    Assert.True(Directory.Exists(Media(window, group)), window.Log);
                    Assert.True(File.Exists(Media(window, group) + S(9035)), window.Log);
                    string job = File.ReadAllText(window.Watch + S(8844) + group + S(9465));
                    Assert.Contains(S(9651) + "1", job);
                    Assert.Contains(S(9693) + window.Data + Path.DirectorySeparatorChar + S(9670), job);
                }
                Assert.All(window.Grid.Rows.Cast<DataGridViewRow>(), row => Assert.Equal(S(10129), row.Cells[S(11500)].Value));
                // The copied folders are numbered on across the rows, not from 1 in each (the folder
                // pattern 3957 finds one folder per study here).
                Assert.Equal(3, groups.SelectMany(group => Directory.GetDirectories(window.Watch, Path.GetFileName(Media(window, group)) + S(8844) + "*"))
                    .Select(folder => folder.Substring(folder.LastIndexOf(S(8844)))).Distinct().Count());
            }
        }

        // A patient name with a regex character (the ^ between a DICOM name's parts) names the media
        // folders, and the files in them get their IDs, in each grouping: per row, one DICOMDIR for
        // the selection, and per patient.
        [Theory]
        [InlineData(true, false, 3)]
        [InlineData(false, false, 1)]
        [InlineData(false, true, 2)]
        public void PatientNameWithRegexCharacterNamesTheMediaFolders(bool perRow, bool perPatient, int folders)
        {
            using (var window = new ExportWindow(0, perRow, perPatient, patient: "Doe^Jane"))
            {
                window.Grid.SelectAll();
                window.Start();
                string[] groups = window.Groups;
                Assert.True(groups.Length == folders, window.Log);
                Assert.All(groups, group => Assert.True(File.Exists(Media(window, group) + S(9035)), window.Log));
            }
        }

        // Device 1, one media folder per patient: the two studies of one patient share a folder, and
        // the robot gets a job file and a merge file per folder.
        [Fact]
        public void RobotJobPerPatient()
        {
            using (var window = new ExportWindow(1, perRow: false, perPatient: true))
            {
                window.Start();
                string[] groups = window.Groups;
                Assert.True(groups.Length == 2, window.Log);
                foreach (string group in groups)
                {
                    Assert.Contains(S(10501) + window.Data + Path.DirectorySeparatorChar + S(10478), File.ReadAllText(window.Watch + S(8844) + group + S(10267)));
                    Assert.Contains(S(10733) + "1" + S(10750), File.ReadAllText(window.Watch + S(8844) + group + S(10276)));
                }
            }
        }

        // Device 1 with the zip option: the media folder is packed into a zip with the typed password
        // (naming choice 2) before the robot's job names the zip.
        [Fact]
        public void RobotJobWithPasswordZip()
        {
            using (var window = new ExportWindow(1, perRow: false, perPatient: true, zip: true))
            {
                window.Control<ComboBox>("namingComboBox").SelectedIndex = 2;
                window.Control<TextBox>("archiveNameTextBox").Text = " secret ";
                window.Start();
                foreach (string group in window.Groups)
                {
                    string zip = Media(window, group) + S(9891);
                    Assert.True(ZipFile.IsZipFile(zip), window.Log);
                    Assert.Contains(S(10285) + zip, File.ReadAllText(window.Watch + S(8844) + group + S(10267)));
                }
                Assert.Contains(S(9951) + "secret", window.Log);
            }
        }

        // Device 2, one DICOMDIR for the selection: both patients' studies go into one media folder
        // whose DICOMDIR lists both, and that folder goes to the burner panel, which burns it to the
        // stand-in disc. Under the hidden separator the studies are copied beside the media folder,
        // not into it, so the burn ends with the panel's empty-image error (36236).
        [Fact]
        public void BurnerPanelBurnsTheQueuedFolder()
        {
            using (var window = new ExportWindow(2, perRow: false, perPatient: false))
            {
                DiscBurnerPanel panel = StartBurn(window, 0);
                window.WaitFor(() => !panel.IsBusy() && window.Log.Contains(S(36236)));
                string group = Assert.Single(window.Groups);
                Assert.Single(Directory.GetFiles(window.Watch, "*" + S(9035)));
                var dump = Process.Start(new ProcessStartInfo("dcmdump", "\"" + Media(window, group) + S(9035) + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                string records = dump.StandardOutput.ReadToEnd();
                Assert.Contains("[PID0001]", records);
                Assert.Contains("[PID0002]", records);
                Assert.Single(window.Log.Split(new[] { S(36236) }, StringSplitOptions.None).Skip(1));
                Assert.Empty(window.Control<System.ComponentModel.BindingList<FieldSpec>>("files"));
            }
        }

        // Pages with export (mode 2) build the pages as pages after export (mode 1) do, then run the
        // device step: with device 2 the media folder goes to the burner panel, as with no pages;
        // mode 1 leaves it queued. No page slot is ticked here.
        [Theory]
        [InlineData(1, false)]
        [InlineData(2, true)]
        public void PagesWithExportRunTheDeviceStep(int mode, bool burns)
        {
            using (var window = new ExportWindow(2, perRow: false, perPatient: false))
            {
                DiscBurnerPanel panel = StartBurn(window, mode);
                window.WaitFor(() => window.Grid.Rows.Cast<DataGridViewRow>().Any(row => S(38029).Equals(row.Cells[S(11500)].Value)));
                Thread.Sleep(1000);
                Application.DoEvents();
                if (burns)
                    window.WaitFor(() => !panel.IsBusy() && window.Log.Contains(S(36236)));
                Assert.Equal(burns, window.Log.Contains(S(36236)));
                Assert.Equal(burns ? 0 : 1, window.Control<System.ComponentModel.BindingList<FieldSpec>>("files").Count);
            }
        }

        /// <summary>
        /// Opens the burner tab as the user does first, which loads the panel's drive, picks the page
        /// mode and starts the export of the whole burn list.
        /// </summary>
        private static DiscBurnerPanel StartBurn(ExportWindow window, int mode)
        {
            TabControl tabs = window.Control<TabControl>("mainTabs");
            tabs.SelectedTab = window.Control<TabPage>("ReportTab");
            Application.DoEvents();
            tabs.SelectedIndex = 0;
            window.Control<ComboBox>("selectorCombo").SelectedIndex = mode;
            window.Grid.SelectAll();
            window.Start();
            return window.Control<DiscBurnerPanel>("pendingQueue");
        }

        // Device 3: Start queues the folder for the drive and the poll timer looks for the chosen
        // drive; the drive list is never filled here (its device class GUID is a hidden string), so
        // each tick logs that no drive is chosen.
        [Fact]
        public void DriveExportWaitsForTheChosenDrive()
        {
            using (var window = new ExportWindow(3, perRow: true, perPatient: false))
            {
                window.Start();
                Assert.True(window.Control<System.Windows.Forms.Timer>("pollTimer").Enabled, window.Log);
                window.WaitFor(() => window.Log.Contains(S(38099)), 5);
                Assert.Equal(3, window.Control<System.ComponentModel.BindingList<FieldSpec>>("files").Count);
            }
        }

        // The robot's answers. A rename in the watch folder reaches the watcher, but its routing
        // compares the extension with hidden strings, so nothing is sent here; the answers are then
        // given as the watcher gives them, through its client: a status; done, which removes the
        // rows, the media folder and the studies' folders; and an error.
        [Fact]
        public void RobotAnswersUpdateAndRemoveTheRows()
        {
            using (var window = new ExportWindow(0, perRow: true, perPatient: false))
            {
                window.Start();
                string group = window.Groups[0];
                DataGridViewRow row = window.Grid.Rows.Cast<DataGridViewRow>().First(r => group.Equals(r.Cells[0].Value));
                string job = Path.Combine(window.Watch, group + S(4009));
                File.WriteAllText(job, "");
                File.Move(job, Path.Combine(window.Watch, group + S(4103)));
                Thread.Sleep(500);
                Application.DoEvents();
                Assert.Equal(S(10129), row.Cells[S(11500)].Value);
                OptionsCallback robot = window.Control<FileWatcher>("Watcher").Client;
                robot(60, group, S(3982));
                Assert.Equal(S(3982), row.Cells[S(11500)].Value);
                string studies = window.Data + S(9009) + row.Tag;
                Assert.True(Directory.Exists(studies));
                robot(62, group, S(4112));
                Assert.Equal(2, window.Grid.Rows.Count);
                Assert.False(Directory.Exists(Media(window, group)));
                Assert.False(Directory.Exists(studies));
                // An error answer clears the row's folder key and deletes the media folder.
                string failed = window.Groups[0];
                row = window.Grid.Rows.Cast<DataGridViewRow>().First(r => failed.Equals(r.Cells[0].Value));
                robot(61, failed, S(4068) + window.Watch);
                Assert.Null(row.Cells[0].Value);
                Assert.Equal(S(4068) + window.Watch, row.Cells[5].Value);
                Assert.False(Directory.Exists(Media(window, failed)));
            }
        }

        // A done answer whose answer file cannot be deleted (a folder stands in its place) still
        // removes that job's rows and media folder.
        [Fact]
        public void RobotDoneAnswerRemovesTheJobWhenItsFileStays()
        {
            using (var window = new ExportWindow(0, perRow: true, perPatient: false))
            {
                window.Start();
                string group = window.Groups[0];
                Directory.CreateDirectory(window.Watch + S(8844) + group + S(4103));
                window.Control<FileWatcher>("Watcher").Client(62, group, S(4112));
                Assert.DoesNotContain(window.Grid.Rows.Cast<DataGridViewRow>(), r => group.Equals(r.Cells[0].Value));
                Assert.False(Directory.Exists(Media(window, group)));
            }
        }

        private static string Media(ExportWindow window, string group) => window.Data + S(8996) + group;
    }
}
