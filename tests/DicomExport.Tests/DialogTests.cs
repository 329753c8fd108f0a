using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    public class DialogTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "dlg-" + Guid.NewGuid().ToString("N"));
        private readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public DialogTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            Directory.Delete(folder, true);
        }

        private static string S(int id)
        {
            return StringResources.GetString(id);
        }

        // The dialog parses the fixed-media flag (482) and the mode (635) as booleans; the mode is
        // saved as one, the flag as a hidden string, so each opening here starts from a stored boolean.
        private static SearchForm OpenMediaSettings(string path, int tab)
        {
            IniFile.WriteIniValue(path, S(447), S(482), bool.FalseString);
            IniFile.WriteIniValue(path, S(447), S(635), bool.TrueString);
            SearchForm form = new SearchForm(tab);
            form.Show();
            return form;
        }

        [Fact]
        public void MediaSettingsAreSavedAndShownAgain()
        {
            string path = MediaSettingsFile(folder);
            SearchForm form = OpenMediaSettings(path, 1);
            Assert.Equal(1, Field<TabControl>(form, "tabControl").SelectedIndex);
            Field<NumericUpDown>(form, "numericValue1").Value = 42.5m;
            Field<ComboBox>(form, "comboBoxUnit1").SelectedIndex = 1;
            Field<ComboBox>(form, "comboBoxModeRight1").SelectedIndex = 1;
            Field<ComboBox>(form, "comboBoxModeLeft2").SelectedIndex = 2;
            Field<NumericUpDown>(form, "numericValue2").Value = 99m;
            Field<ComboBox>(form, "comboBoxUnit2").SelectedIndex = 1;
            Field<Button>(form, "buttonSearch").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(S(624), IniFile.ReadIniValue(path, S(447), S(482), ""));
            Assert.Equal(42.5m.ToString(), IniFile.ReadIniValue(path, S(447), S(721), ""));
            // The burn job reads the dialog's choices through the main window's settings path.
            Assert.Equal(42.5m.ToString(), IniFile.ReadIniValue(DicomExportForm.Create().folderPath, S(447), S(721), ""));

            form = OpenMediaSettings(path, 0);
            Assert.Equal(42.5m, Field<NumericUpDown>(form, "numericValue1").Value);
            Assert.Equal(1, Field<ComboBox>(form, "comboBoxUnit1").SelectedIndex);
            Assert.Equal(1, Field<ComboBox>(form, "comboBoxModeRight1").SelectedIndex);
            Assert.Equal(0, Field<ComboBox>(form, "comboBoxModeLeft1").SelectedIndex);
            Assert.Equal(2, Field<ComboBox>(form, "comboBoxModeLeft2").SelectedIndex);
            Assert.Equal(99m, Field<NumericUpDown>(form, "numericValue2").Value);
            Assert.Equal(1, Field<ComboBox>(form, "comboBoxUnit2").SelectedIndex);
            Field<Button>(form, "buttonClose").PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void FixedMediaLocksTheTabsAndSavesOnlyItsChoice()
        {
            string path = MediaSettingsFile(folder);
            SearchForm form = OpenMediaSettings(path, 0);
            Assert.True(Field<TabControl>(form, "tabControl").Enabled);
            Field<CheckBox>(form, "checkBoxAdvanced").Checked = true;
            Assert.False(Field<TabControl>(form, "tabControl").Enabled);
            Assert.True(Field<GroupBox>(form, "groupBoxOptions").Enabled);
            Field<ComboBox>(form, "comboBoxLeft").SelectedIndex = 1;
            Field<Button>(form, "buttonSearch").PerformClick();
            Assert.Equal(S(497), IniFile.ReadIniValue(path, S(447), S(482), ""));
            Assert.Equal(S(681), IniFile.ReadIniValue(path, S(447), S(506), ""));
            Assert.Equal("none", IniFile.ReadIniValue(path, S(447), S(721), "none"));
        }

        // With no list stored yet, the four lists open empty.
        [Fact]
        public void MediaSettingsWithNoStoredListsOpenWithEmptyLists()
        {
            SearchForm form = OpenMediaSettings(MediaSettingsFile(folder), 0);
            foreach (string list in new[] { "listBoxLeft1", "listBoxRight1", "listBoxLeft2", "listBoxRight2" })
                Assert.Empty(Field<ListBox>(form, list).Items);
            form.Close();
        }

        private static bool Answer(bool ok)
        {
            using (MessageDialog dialog = new MessageDialog())
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    (ok ? dialog.AcceptButton : dialog.CancelButton).PerformClick();
                };
                timer.Start();
                return dialog.ShowConfirm(null);
            }
        }

        [Fact]
        public void MessageDialogConfirmsOnlyOnOk()
        {
            Assert.True(Answer(true));
            Assert.False(Answer(false));
        }

        // Before a job is bound, the list is empty and there is no profile: both buttons do nothing.
        [Fact]
        public void JobProgressPanelButtonsDoNothingBeforeAJob()
        {
            using (Form form = new Form())
            {
                JobProgressPanel panel = new JobProgressPanel();
                form.Controls.Add(panel);
                form.Show();
                Field<Button>(panel, "nextStep").PerformClick();
                Field<Button>(panel, "cancelButton").PerformClick();
            }
        }

        [Fact]
        public void JobProgressPanelShowsEntriesAndStageBars()
        {
            string job = Path.Combine(folder, "job.ini");
            string caption = "-" + Guid.NewGuid().ToString("N") + ".ini";
            string profile = S(12991) + caption;
            IniFile.WriteIniValue(job, "Job1", S(25714), caption);
            IniFile.WriteIniValue(profile, S(24748), S(25448), "Study export");
            IniFile.WriteIniValue(profile, S(24748), S(24780) + "0", "1");
            IniFile.WriteIniValue(profile, S(24748), S(24780) + "1", "1");
            IniFile.WriteIniValue(profile, S(24780) + "0", "Mode", "2");
            IniFile.WriteIniValue(profile, S(24780) + "0", "Flags", "40");
            IniFile.WriteIniValue(profile, S(24780) + "1", "Mode", "4");
            IniFile.WriteIniValue(profile, S(24780) + "1", "Flags", "70");
            IniFile.WriteIniValue(profile, S(25628), S(24403) + "0", "series-a");
            IniFile.WriteIniValue(profile, S(25655), S(24403) + "0", "series-b");
            try
            {
                using (Form form = new Form())
                {
                    JobProgressPanel panel = new JobProgressPanel();
                    form.Controls.Add(panel);
                    form.Show();
                    panel.Bind(new PageSettings("Job1", folder + "/", job), folder + "/");
                    ListView list = Field<ListView>(panel, "listWaiting");
                    Assert.Equal(new[] { "series-a", "series-b" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                    Assert.Equal(System.Drawing.Color.Red, list.Items[0].ForeColor);
                    Assert.Equal(40, Field<ProgressBar>(panel, "progressBar1").Value);
                    Assert.Equal(0, Field<ProgressBar>(panel, "progressBar2").Value);
                    Assert.Equal(S(22878), Field<ProgressBar>(panel, "progressBar1").Text);
                    Assert.Equal("Job1", Field<Control>(panel, "panel1").Text);

                    // Unbound, the timer's next tick shows no job again.
                    panel.Bind(null, folder + "/");
                    DateTime end = DateTime.Now.AddSeconds(2);
                    while (DateTime.Now < end)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(10);
                    }
                    Assert.Equal(S(22604), Field<Control>(panel, "panel1").Text);
                    Assert.Equal("", Field<Control>(panel, "information").Text);
                }
            }
            finally
            {
                File.Delete(profile);
            }
        }
    }
}
