using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    /// <summary>
    /// The main window's jobs, run as a user would: the window is opened behind the licence check
    /// from Create() with a saved settings file, on DICOM files made with dump2dcm (two patients,
    /// the first with two series).
    /// </summary>
    public class MainWindowJobsTests : IDisposable
    {
        private const string StudyA = "1.2.826.0.1.3680043.77.1", StudyB = "1.2.826.0.1.3680043.77.2";
        private readonly string folder = Path.Combine(Path.GetTempPath(), "jobs-" + Guid.NewGuid().ToString("N"));
        private readonly string ini, current = Environment.CurrentDirectory;
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private DicomExportForm form;

        private static string S(int id) => StringResources.GetString(id);

        public MainWindowJobsTests()
        {
            Directory.CreateDirectory(folder);
            ini = Path.Combine(folder, "settings.ini");
            MainWindowSetup.SeedSettings(ini, folder);
            IniFile.WriteIniValue(ini, S(6938), S(6991), "30");
            IniFile.WriteIniValue(ini, S(6778), S(6789), "STORE1");
            IniFile.WriteIniValue(ini, S(6778), S(6804), "11112");
            IniFile.WriteIniValue(ini, S(6938), S(7037), "2");
        }

        public void Dispose()
        {
            form?.Close();
            Environment.CurrentDirectory = current;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            Directory.Delete(folder, true);
        }

        private string DataFolder => Path.Combine(folder, Environment.MachineName);

        private void Open()
        {
            form = MainWindowSetup.Open(ini);
        }

        /// <summary>
        /// A DICOM file of the given study and series made with dump2dcm.
        /// </summary>
        private string MakeDicom(string path, string study, string patient, string id, int series, int instance)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            string uid = study + "." + series + "." + instance;
            File.WriteAllText(path + ".txt", string.Join("\n",
                "(0002,0002) UI =SecondaryCaptureImageStorage", $"(0002,0003) UI [{uid}]",
                "(0008,0016) UI =SecondaryCaptureImageStorage", $"(0008,0018) UI [{uid}]",
                "(0008,0020) DA [20240131]", "(0008,0050) SH [ACC7]", "(0008,0060) CS [CT]", "(0008,0090) PN [Who^Doctor]",
                "(0008,1030) LO [Chest]", $"(0010,0010) PN [{patient}]", $"(0010,0020) LO [{id}]",
                $"(0020,000d) UI [{study}]", $"(0020,000e) UI [{study}.{series}]", $"(0020,0011) IS [{series}]",
                $"(0020,0013) IS [{instance}]", "(7fe0,0010) OB 01\\02\\03\\04"));
            using (Process process = Process.Start(new ProcessStartInfo("dump2dcm", $"\"{path}.txt\" \"{path}\"") { UseShellExecute = false }))
                Assert.True(process.WaitForExit(20000));
            File.Delete(path + ".txt");
            return path;
        }

        /// <summary>
        /// Answers the next modal dialog (a message box or the file dialog) once it shows.
        /// </summary>
        private static void Answer(Action<Form> answer)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                timer.Dispose();
                answer(dialog);
            };
            timer.Start();
        }

        private static string MessageOf(Form box) => Field<string>(box, "msgbox_text");

        private string Cell(DataGridViewRow row, int column) => Convert.ToString(row.Cells[S(column) + row.DataGridView.Name.Substring(4, 1)].Value);

        // Mono's message box gives its buttons no DialogResult; Yes is the first of Yes and No.
        private static void PressYes(Form box) => box.Controls.OfType<Button>().First().PerformClick();

        // Dispatch 41 loads the saved settings at start; leaving the AE box and picking a device
        // save them again (ValidateAndSave) with the new values.
        [Fact]
        public void SettingsLoadAtStartAndAreSavedOnChange()
        {
            Open();
            var host = Field<KryptonTextBox>(form, "hostTextBox");
            var devices = Field<KryptonComboBox>(form, "deviceComboBox");
            Assert.Equal("STORE1", host.Text);
            Assert.Equal("11112", Field<KryptonTextBox>(form, "nameTextBox").Text);
            Assert.Equal(2, devices.SelectedIndex);
            Assert.Equal(Path.Combine(folder, Environment.MachineName), DicomExportForm.GetDataFolder());

            host.Text = " STORE2 ";
            Leave(host);
            devices.SelectedIndex = 3;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(devices, new object[] { EventArgs.Empty });
            Assert.Equal("STORE2", IniFile.ReadIniValue(ini, S(6778), S(6789), ""));
            Assert.Equal("11112", IniFile.ReadIniValue(ini, S(6778), S(6804), ""));
            Assert.Equal("3", IniFile.ReadIniValue(ini, S(6938), S(7037), ""));
            Assert.Equal("STORE2", Field<DicomTagGridControl>(form, "Logger").LocalAE);
        }

        // An empty AE title and a port that is no number are refused with their messages, and
        // nothing is written.
        [Fact]
        public void SettingsRefuseEmptyAeTitleAndNonNumericPort()
        {
            Open();
            var host = Field<KryptonTextBox>(form, "hostTextBox");
            var port = Field<KryptonTextBox>(form, "nameTextBox");
            string message = null;
            Answer(box => { message = MessageOf(box); box.Close(); });
            host.Text = "  ";
            Leave(host);
            Assert.Equal(S(6712), message);
            host.Text = "STORE2";
            Answer(box => { message = MessageOf(box); box.Close(); });
            port.Text = "11x";
            Leave(port);
            Assert.Equal(S(6741), message);
            Assert.Equal("", port.Text);
            Assert.Equal("STORE1", IniFile.ReadIniValue(ini, S(6778), S(6789), ""));
            Assert.Equal("11112", IniFile.ReadIniValue(ini, S(6778), S(6804), ""));
        }

        // Browse hands each picked file to ImportFile; so does Dispatch 70, which is used here
        // because the dialog's filter is hidden string 8905, which the dialog refuses. The study is
        // copied to the path the hidden format strings 8813 and 8847 give (under the current
        // folder) and listed with its tags; the picked file is removed only once the copy is made.
        [Fact]
        public void ImportCopiesTheStudyAndListsItWithItsTags()
        {
            string file = MakeDicom(Path.Combine(folder, "in", "a1"), StudyA, "Doe^John", "PID001", 1, 1);
            Open();
            string copy = Path.Combine(Environment.CurrentDirectory, S(8813) + S(8847) + S(8847));
            File.Delete(copy);
            try
            {
                form.Dispatch(70, file);
                DataGridViewRow row = Assert.Single(Field<KryptonDataGridView>(form, "previewGrid").Rows.Cast<DataGridViewRow>());
                Assert.Equal(StudyA, row.Tag);
                Assert.Equal(new[] { "Doe^John", "PID001", "Chest", "CT", "ACC7", "Who^Doctor", "1" }, new[] { 11116, 11145, 11193, 11218, 11241, 11268, 11314 }.Select(c => Cell(row, c)));
                Assert.IsType<long>(row.Cells[S(11299) + S(11105).Substring(4, 1)].Tag);
                Assert.False(File.Exists(file));
            }
            finally
            {
                File.Delete(copy);
            }
        }

        /// <summary>
        /// Moves and clicks the mouse (xdotool) over the window, from the point on the given
        /// control, and lets the window work until it is done.
        /// </summary>
        private void Mouse(Control control, int x, int y, string actions, Func<bool> done)
        {
            form.Location = new System.Drawing.Point(0, 0);
            form.Activate();
            Application.DoEvents();
            var point = control.PointToScreen(new System.Drawing.Point(x, y));
            Process.Start("xdotool", $"mousemove {point.X} {point.Y} sleep 0.3 " + actions);
            for (DateTime end = DateTime.Now.AddSeconds(15); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>
        /// Picks the preview grid's first row and drags it onto the burn list. The drag carries the
        /// rows selected when it starts, since the grid selects the pressed row after the press's
        /// own handler (which starts the drag) returns.
        /// </summary>
        private void DragFirstRow()
        {
            var preview = Field<KryptonDataGridView>(form, "previewGrid");
            var burn = Field<KryptonDataGridView>(form, "destinationGrid");
            int rows = burn.Rows.Count;
            var to = burn.PointToScreen(new System.Drawing.Point(20, 60));
            Mouse(preview, preview.RowHeadersWidth + 20, preview.ColumnHeadersHeight + 10, $"click 1 sleep 0.5 mousedown 1 sleep 0.3 mousemove_relative 20 5 sleep 0.3 mousemove {to.X} {to.Y} sleep 0.3 mousemove_relative 5 5 sleep 0.3 mouseup 1", () => burn.Rows.Count > rows);
        }

        /// <summary>
        /// Two studies, listed by the start-up scan (which finds files named by hidden string 3957;
        /// the first one found in each study's folder is not DICOM, and the scan goes on to the next),
        /// each with a working copy of two series where the move looks for it (data folder +
        /// hidden string 8844 + study).
        /// </summary>
        private string[] TwoStudies()
        {
            foreach (var (study, patient, id) in new[] { (StudyA, "Doe^John", "PID001"), (StudyB, "Roe^Anna", "PID002") })
            {
                MakeDicom(Path.Combine(DataFolder, study, S(3957), "1", S(3957)), study, patient, id, 1, 1);
                File.WriteAllText(Path.Combine(DataFolder, study, S(3957), S(3957)), "not DICOM");
                foreach (int series in new[] { 1, 2 })
                    MakeDicom(Path.Combine(DataFolder + S(8844) + study, series.ToString(), S(3957)), study, patient, id, series, 1);
            }
            Open();
            return new[] { StudyA, StudyB };
        }

        // Both studies are listed, past the file in each that is not DICOM. A study dragged from
        // the preview grid onto the burn list, and then the rest by the >> button: the rows move,
        // each series' files move to the burn copy with numbered names, and the burn list's
        // header shows the total of the selected rows.
        [Fact]
        public void StudiesMoveToTheBurnListByDragAndDropAndByTheButton()
        {
            TwoStudies();
            var preview = Field<KryptonDataGridView>(form, "previewGrid");
            var burn = Field<KryptonDataGridView>(form, "destinationGrid");
            object[] studies = preview.Rows.Cast<DataGridViewRow>().Select(r => r.Tag).ToArray();
            Assert.Equal(new[] { StudyA, StudyB }, studies.OrderBy(t => t));
            DragFirstRow();
            Assert.Equal(studies[1], Assert.Single(preview.Rows.Cast<DataGridViewRow>()).Tag);
            Assert.Equal(studies[0], Assert.Single(burn.Rows.Cast<DataGridViewRow>()).Tag);

            var button = Field<ButtonSpecAny>(form, "actionButtonSpec");
            Field<Button>(button, "Button").PerformClick();
            Assert.Empty(preview.Rows);
            Assert.Equal(studies, burn.Rows.Cast<DataGridViewRow>().Select(r => r.Tag));
            Assert.Equal(new[] { "Doe^John", "Roe^Anna" }, burn.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).OrderBy(n => n));
            foreach (string study in new[] { StudyA, StudyB })
            {
                Assert.False(Directory.Exists(DataFolder + S(8844) + study));
                foreach (string series in new[] { "1", "2" })
                    Assert.Single(Directory.GetFiles(Path.Combine(DataFolder + S(9009) + study, series)));
            }
            long bytes = burn.Rows.Cast<DataGridViewRow>().Where(r => r.Selected).Sum(r => (long)r.Cells[S(11299) + burn.Name.Substring(4, 1)].Tag);
            Assert.True(bytes > 0);
            Assert.Equal(string.Format(S(7928), bytes / 1024f / 1024f, "MB"), Field<KryptonHeader>(form, "destinationHeader").Values.Description);
        }

        // The grids' menu (right click, Delete) deletes the selected study, after a yes, from
        // either grid with its folder.
        [Fact]
        public void StudyIsDeletedFromEitherGridByItsMenu()
        {
            TwoStudies();
            var preview = Field<KryptonDataGridView>(form, "previewGrid");
            var burn = Field<KryptonDataGridView>(form, "destinationGrid");
            object first = preview.Rows[0].Tag, second = preview.Rows[1].Tag;
            DragFirstRow();
            Assert.Equal(second, Assert.Single(preview.Rows.Cast<DataGridViewRow>()).Tag);
            foreach (var (grid, gone) in new[] { (preview, DataFolder + S(8844) + second), (burn, DataFolder + S(9009) + first) })
            {
                grid.Rows[0].Selected = true;
                Assert.True(Directory.Exists(gone));
                Answer(PressYes);
                Mouse(grid, grid.RowHeadersWidth + 20, grid.ColumnHeadersHeight + 10, "click 3 sleep 0.5 mousemove_relative 15 10 sleep 0.3 click 1", () => grid.Rows.Count == 0);
                Assert.Empty(grid.Rows);
                Assert.False(Directory.Exists(gone));
            }
        }

        // The media settings link (settings tab, robot device) and the page options link (studies
        // tab, a page mode picked) are clicked through their numbers, after a click on the tab's
        // header, and open their dialogs. The media dialog reads its own file (ApplicationData +
        // 3898), here in the test's folder, with its flags stored as booleans.
        [Fact]
        public void LinksOpenTheirDialogsByAMouseClick()
        {
            string media = MediaSettingsFile(folder);
            IniFile.WriteIniValue(media, S(447), S(482), false.ToString());
            IniFile.WriteIniValue(media, S(447), S(635), false.ToString());
            IniFile.WriteIniValue(ini, S(6938), S(7037), "1");
            IniFile.WriteIniValue(ini, S(7172), S(7189), "1");
            Open();
            var tabs = Field<TabControl>(form, "mainTabs");
            foreach (var (tab, link, dialog) in new[] { (3, "mediaSettingsLink", typeof(SearchForm)), (0, "pageOptionsLink", typeof(PageOptionsForm)) })
            {
                var header = tabs.GetTabRect(tab);
                Mouse(tabs, header.X + header.Width / 2, header.Y + header.Height / 2, "click 1", () => tabs.SelectedIndex == tab);
                Assert.Equal(tab, tabs.SelectedIndex);
                Type shown = null;
                Answer(box => { shown = box.GetType(); box.Close(); });
                var label = Field<LinkLabel>(form, link);
                Mouse(label, 3, label.Height / 2, "click 1", () => shown != null);
                Assert.Equal(dialog, shown);
            }
        }
    }
}
