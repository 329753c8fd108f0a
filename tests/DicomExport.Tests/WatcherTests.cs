using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    public class WatcherTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // The watch filter is hidden string 3957, so only a file of that name is seen here. Its
        // extension is empty and equals none of the hidden job extensions, so the rename (which
        // Mono reports as Created) is routed and sends nothing.
        [Fact]
        public void RenameWithoutJobExtensionSendsNothing()
        {
            string folder = NewFolder();
            var sent = new BlockingCollection<int>();
            var watcher = new FileWatcher(folder, (option, values) => sent.Add(option));
            File.WriteAllText(Path.Combine(folder, "job.tmp"), "x");
            File.Move(Path.Combine(folder, "job.tmp"), Path.Combine(folder, StringResources.GetString(3957)));
            Assert.False(sent.TryTake(out int code, 1500));
        }

        // A file dropped into the import folder is handed on to the main window's import (Dispatch
        // 70) once it can be opened, and not while another handle still holds it; this file is no
        // DICOM file, so the import logs its error and keeps it.
        [Fact]
        public void DroppedFileIsImportedOnceUnlocked()
        {
            string folder = NewFolder();
            var form = DicomExportForm.Create();
            var log = Field<TextBox>(form, "logTextBox");
            try
            {
                var session = new FileWatchSession(folder, form);
                string file = Path.Combine(folder, StringResources.GetString(3957));
                using (var stream = new FileStream(file, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                {
                    stream.WriteByte(1);
                    Thread.Sleep(2000);
                    Assert.Equal("", log.Text);
                }
                for (int i = 0; i < 30 && log.Text == ""; i++)
                    Thread.Sleep(100);
                Assert.NotEqual("", log.Text);
                Assert.True(File.Exists(file));
            }
            finally
            {
                form.Dispose();
            }
        }
    }
}
