using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    /// <summary>
    /// The report pages of the main window: a template filled with a study's tags, turned into a
    /// PDF and printed to the cups-pdf printer (stubs/printer/start.sh). Each test opens the window
    /// with a settings file whose page slot 1 shows the template and prints to the queue PDF.
    /// </summary>
    public sealed class PageTests : IDisposable
    {
        private static string S(int id) => StringResources.GetString(id);

        private readonly string folder = Path.Combine(Path.GetTempPath(), "pages-" + Guid.NewGuid().ToString("N"));
        private readonly string template;
        private readonly string dicom;
        private readonly DicomExportForm form;
        private readonly string current = Environment.CurrentDirectory;

        public PageTests()
        {
            Directory.CreateDirectory(folder);
            template = Path.Combine(folder, "report.html");
            File.WriteAllText(template, "<html><head><title>" + S(7809) + "</title></head><body><h1>Report</h1><p style=\"page-break-after: always\">" + S(7836) + "</p><p>Page two</p></body></html>");
            File.WriteAllText(Path.Combine(folder, "study.txt"), "(0008,0016) UI =SecondaryCaptureImageStorage\n(0008,0018) UI [1.2.3.4]\n(0010,0010) PN [Doe^Jane]\n(0010,0020) LO [PID001]\n(0020,000d) UI [1.2.826.99.2]");
            Run("dump2dcm", "study.txt study.dcm");
            dicom = Path.Combine(folder, "study.dcm");
            string ini = Path.Combine(folder, "settings.ini");
            foreach (int slot in new[] { 1, 2, 3 })
                foreach (int key in new[] { 7282, 7482, 7564, 7601 })
                    IniFile.WriteIniValue(ini, S(7172), slot + S(key), (slot == 1 && key == 7282).ToString());
            string[][] slot1 = { new[] { "7714", template }, new[] { "7330", "PDF" }, new[] { "7398", "-1" }, new[] { "7523", "-1" }, new[] { "7530", "0" }, new[] { "7553", "1" }, new[] { "7422", "827" }, new[] { "7450", "1169" } };
            foreach (string[] pair in slot1)
                IniFile.WriteIniValue(ini, S(7172), "1" + S(int.Parse(pair[0])), pair[1]);
            IniFile.WriteIniValue(ini, S(7172), S(7189), "1");
            IniFile.WriteIniValue(ini, S(7172), S(7208), "0");
            IniFile.WriteIniValue(ini, S(6938), S(11333), folder);
            form = MainWindowSetup.Open(ini);
        }

        public void Dispose()
        {
            form.Close();
            Environment.CurrentDirectory = current;
            Directory.Delete(folder, true);
        }

        private object Call(string name, params object[] args) => typeof(DicomExportForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        private string Run(string tool, string arguments)
        {
            var info = new ProcessStartInfo(tool, arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(30000), tool + " timed out");
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        private void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 150 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }

        // Selecting a study on the burn list loads it into the page view (its slot gets the
        // study's patient ID and UID); the page is the template with its title put in and its
        // placeholders looked up as tags. The placeholder pattern is hidden string 7836 (no group
        // here), so it is looked up as an empty tag and comes out empty.
        [Fact]
        public void SelectedStudyIsBuiltIntoItsPage()
        {
            string study = DicomExportForm.GetDataFolder() + S(7775) + "study1";
            Directory.CreateDirectory(study);
            File.Copy(dicom, Path.Combine(study, "IM1"));
            var grid = Field<KryptonDataGridView>(form, "destinationGrid");
            int row = grid.Rows.Add();
            grid.Rows[row].Tag = "study1";
            grid.ClearSelection();
            grid.Rows[row].Selected = true;
            Application.DoEvents();

            var view = Field<WebBrowser>(form, "activeBrowser");
            Assert.Equal("view1", view.Name);
            Assert.Equal("PID0011.2.826.99.2", ((DicomExportForm.DisplayOptions)view.Tag).StudyKey);
            var file = new DicomFile();
            file.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, dicom);
            string html = (string)Call("BuildPageHtml", template, File.ReadAllText(template), file);
            Assert.Contains("<title>" + template + "</title>", html);
            Assert.Contains("<p style=\"page-break-after: always\"></p>", html);
            Assert.Equal("PID001", Call("ReadTagValue", "00100020", file));
        }

        // Applying the page (as the Apply button does once it has the page's HTML, which mono's
        // browser cannot give) writes the PDF beside PathText under the template's name and prints
        // it to the slot's printer: the printed file holds the PDF's two pages.
        [Fact]
        public void AppliedPageIsPrintedPageByPage()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "printer", "start.sh")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            string printed = Run("bash", "\"" + Path.Combine(root, "stubs", "printer", "start.sh") + "\"").Trim();
            string[] before = Directory.GetFiles(printed);
            var options = Field<DicomExportForm.DisplayOptions[]>(form, "pageSlots")[0];
            options.PageHtml = File.ReadAllText(template);
            options.OutputFolder = folder;
            options.Enabled = options.Checked = true;
            Call("ApplyDisplayOptions", options);

            Assert.Contains("Pages:           2", Run("pdfinfo", "report.pdf"));
            string job = null;
            WaitFor(() => (job = Directory.GetFiles(printed).Except(before).FirstOrDefault()) != null);
            Assert.NotNull(job);
            Thread.Sleep(500);
            Assert.Contains("Pages:           2", Run("pdfinfo", "\"" + job + "\""));
            Assert.Contains(S(38330) + "PDF", Field<KryptonTextBox>(form, "logTextBox").Text);
            File.Delete(job);
        }

        // The export with pages (selector 1) goes through every checked study on the burn queue
        // and builds each visible page with the study's tags; an item already done is passed over.
        // Mono's browser raises no DocumentCompleted, so the step from the built page to the PDF
        // does not come here.
        [Fact]
        public void ExportBuildsThePagesOfEachCheckedStudy()
        {
            var files = Field<BindingList<FieldSpec>>(form, "files");
            foreach (string media in new[] { "m1", "m2", "m3" })
            {
                Directory.CreateDirectory(Path.Combine(DicomExportForm.GetDataFolder(), S(8996), media, "series"));
                File.Copy(dicom, Path.Combine(DicomExportForm.GetDataFolder(), S(8996), media, "series", S(3957)));
                files.Add(new FieldSpec("", "", "", media, true, media == "m3"));
            }
            Field<KryptonCheckBox>(form, "toggleCheckBox").Checked = true;
            var log = Field<KryptonTextBox>(form, "logTextBox");
            log.Clear();
            Call("RunBackgroundTask");
            string built = S(38064) + template;
            WaitFor(() => log.Text.Split('\n').Count(line => line.Contains(built)) >= 2);
            Thread.Sleep(500);
            Application.DoEvents();
            Assert.Equal(2, log.Text.Split('\n').Count(line => line.Contains(built)));
        }

        // The page options dialog shows what the three slots read and saves the edits on OK; the
        // window then reads them back into its slots.
        [Fact]
        public void PageOptionsAreReadBackIntoTheSlots()
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            int ticks = 0;
            object shown = null;
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.OfType<PageOptionsForm>().FirstOrDefault();
                if (dialog == null && ++ticks < 50)
                    return;
                timer.Stop();
                if (dialog == null)
                    return;
                var grid = dialog.Controls.OfType<DataGridView>().Single();
                shown = grid.Rows[16].Cells[0].Value;
                grid.Rows[16].Cells[1].Value = "second.html";
                grid.Rows[17].Cells[2].Value = "250";
                dialog.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<KryptonButton>().Single().PerformClick();
                dialog.Close();
            };
            timer.Start();
            Call("OnPageOptionsClicked", this, EventArgs.Empty);

            Assert.Equal(template, shown);
            var slots = Field<DicomExportForm.DisplayOptions[]>(form, "pageSlots");
            Assert.Equal(template, slots[0].TemplatePath);
            Assert.Equal("second.html", slots[1].TemplatePath);
            Assert.Equal(250, slots[2].Padding);
            Assert.Contains(form.folderPath, Field<KryptonTextBox>(form, "logTextBox").Text);
        }
    }
}
