using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    /// <summary>
    /// DICOM files made with dcmtk's dump2dcm, and the stand-in PACS (stubs/pacs/start.sh) on a free loopback port.
    /// </summary>
    public sealed class PacsFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "dicom-" + Guid.NewGuid().ToString("N"));
        public readonly int Port = FreePort();
        private readonly string script = FindScript();

        public PacsFixture()
        {
            Directory.CreateDirectory(Folder);
            MakeFile("explicit.dcm", "+te", 1);
            MakeFile("implicit.dcm", "+ti", 2);
            Run("bash", $"\"{script}\" explicit.dcm implicit.dcm");
        }

        public void Dispose()
        {
            Run("bash", $"\"{script}\" stop");
            Directory.Delete(Folder, true);
        }

        public string Path2(string name) => Path.Combine(Folder, name);

        private void MakeFile(string name, string syntax, int instance)
        {
            File.WriteAllText(Path2(name + ".txt"), string.Join("\n",
                "(0002,0002) UI =SecondaryCaptureImageStorage", $"(0002,0003) UI [1.2.826.0.1.3680043.99.1.{instance}]",
                "(0008,0016) UI =SecondaryCaptureImageStorage", $"(0008,0018) UI [1.2.826.0.1.3680043.99.1.{instance}]",
                "(0008,0020) DA [20240131]", "(0008,0060) CS [OT]", "(0008,1030) LO [Chest]", "(0010,0010) PN [Doe^Jane]",
                "(0010,0020) LO [PID001]", "(0020,000d) UI [1.2.826.0.1.3680043.99.2]", "(0020,000e) UI [1.2.826.0.1.3680043.99.3]",
                "(0020,0011) IS [7]", $"(0020,0013) IS [{instance}]", "(0028,0010) US 2", "(0029,0010) LO [TEST]", "(0029,1010) SQ (Sequence with undefined length)",
                "(fffe,e000) na (Item with undefined length)", "(0008,0100) SH [X]", "(fffe,e00d) na", "(fffe,e0dd) na",
                "(7fe0,0010) OB 01\\02\\03\\04"));
            Run("dump2dcm", $"-e {syntax} {name}.txt {name}");
        }

        public string Run(string tool, string arguments)
        {
            var info = new ProcessStartInfo(tool, arguments) { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true };
            info.EnvironmentVariables["PACS_DIR"] = Folder;
            info.EnvironmentVariables["PACS_PORT"] = Port.ToString();
            info.EnvironmentVariables["RECEIVER_PORT"] = FreePort().ToString();
            using (var process = Process.Start(info))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                Assert.True(process.WaitForExit(30000), tool + " timed out");
                Assert.Equal(0, process.ExitCode);
                return output.Result;
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindScript()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "pacs", "start.sh"))) folder = Path.GetDirectoryName(folder.TrimEnd('/', '\\'));
            return Path.Combine(folder, "stubs", "pacs", "start.sh");
        }
    }

    public class DicomTests : IClassFixture<PacsFixture>
    {
        private readonly PacsFixture pacs;

        public DicomTests(PacsFixture pacs)
        {
            this.pacs = pacs;
        }

        [Fact]
        public void ArchiveListIsSavedAndLoaded()
        {
            var control = NewControl();
            Pages(control).Items.Add(new DicomTagGridControl.LevelItem("PACS", "127.0.0.1", 104));
            control.SaveArchives();

            var again = NewControl();
            again.Initialize("EXPORT");
            var item = (DicomTagGridControl.LevelItem)Assert.Single(Pages(again).Items.Cast<object>());
            Assert.Equal(new object[] { "PACS", "127.0.0.1", 104 }, new object[] { item.AeTitle, item.IpAddress, item.Port });
            Assert.Equal(0, Pages(again).SelectedIndex);
        }

        [Theory]
        [InlineData("PACS", "27153")]
        [InlineData("WRONG", "27031CalledAETitleNotRecognized")]
        public void QueryReachesPacs(string calledAe, string lastLog)
        {
            var control = NewControl();
            var log = new List<string>();
            control.statusReporter = (option, values) => { lock (log) log.Add(string.Concat(values)); };
            control.LocalAE = "DICOMEXPORT";
            Pages(control).Items.Add(new DicomTagGridControl.LevelItem(calledAe, "127.0.0.1", pacs.Port));
            Pages(control).SelectedIndex = 0;
            Field<Button>(control, "queryButton").PerformClick();

            var watch = Stopwatch.StartNew();
            while (!Logged(log, lastLog) && watch.ElapsedMilliseconds < 30000) Application.DoEvents();
            Assert.True(Logged(log, lastLog), string.Join(" | ", log));
            if (calledAe == "PACS")
            {
                Assert.Equal(new[] { "26965DICOMEXPORT6709PACS27026127.0.0.1:" + pacs.Port, "26932", "27153" }, log);
                Assert.Contains("C-FIND RQ", File.ReadAllText(pacs.Path2("dcmqrscp.log")));
            }
        }

        // The main window hands its saved AE title to the PACS browser at the start, so the first
        // query calls with it; leaving the AE box hands it on again and keeps the archive list as it is.
        [Fact]
        public void MainWindowQueriesWithTheSavedAeTitle()
        {
            string folder = pacs.Path2("window");
            string ini = Path.Combine(folder, "settings.ini");
            SeedSettings(ini, folder);
            IniFile.WriteIniValue(ini, StringResources.GetString(6778), StringResources.GetString(6789), "DICOMEXPORT");
            var stored = NewControl();
            Pages(stored).Items.Add(new DicomTagGridControl.LevelItem("PACS", "127.0.0.1", pacs.Port));
            Pages(stored).Items.Add(new DicomTagGridControl.LevelItem("OTHER", "127.0.0.1", 104));
            stored.SaveArchives();
            var browser = KeepListHere(Field<DicomTagGridControl>(DicomExportForm.Create(), "Logger"));
            DicomExportForm form = Open(ini);
            try
            {
                Field<TabControl>(form, "mainTabs").SelectedTab = (TabPage)browser.Parent;
                int seen = File.ReadAllText(pacs.Path2("dcmqrscp.log")).Length;
                Func<string> log = () => File.ReadAllText(pacs.Path2("dcmqrscp.log")).Substring(seen);
                Field<Button>(browser, "queryButton").PerformClick();
                var watch = Stopwatch.StartNew();
                while (!log().Contains("C-FIND RQ") && watch.ElapsedMilliseconds < 30000) Application.DoEvents();
                Assert.Contains("C-FIND RQ", log());
                Assert.Contains("(localhost:DICOMEXPORT -> PACS)", log());

                Leave(Field<Control>(form, "hostTextBox"));
                Assert.Equal(2, Pages(browser).Items.Count);
            }
            finally
            {
                form.Close();
            }
        }

        private static bool Logged(List<string> log, string text)
        {
            lock (log) return log.Contains(text);
        }

        private DicomTagGridControl NewControl() => KeepListHere(new DicomTagGridControl());

        /// <summary>Keeps the control's archive list in this test's own INI file.</summary>
        private DicomTagGridControl KeepListHere(DicomTagGridControl control)
        {
            typeof(DicomTagGridControl).GetField("StoragePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, pacs.Path2("settings.ini"));
            return control;
        }

        private static ComboBox Pages(DicomTagGridControl control) => Field<ComboBox>(control, "PageSelector");

    }
}
