using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    // The panel in a form, as the main window shows it; the stand-in drive burns into a temp folder.
    public class DiscBurnerPanelTests : IDisposable
    {
        private readonly string discFolder = Path.Combine(Path.GetTempPath(), "disc-" + Guid.NewGuid().ToString("N"));
        private readonly string sourceFolder = Path.Combine(Path.GetTempPath(), "media-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private readonly Form form = new Form();
        private readonly DiscBurnerPanel panel;

        public DiscBurnerPanelTests()
        {
            Environment.SetEnvironmentVariable("NMSDVDNET_DISC_FOLDER", discFolder);
            Directory.CreateDirectory(Path.Combine(sourceFolder, "study", "series"));
            File.WriteAllText(Path.Combine(sourceFolder, "a.txt"), "first");
            File.WriteAllText(Path.Combine(sourceFolder, "b.txt"), "second file");
            // The folder's files are found by the hidden pattern 3957, which the stand-in string table
            // gives as "3957": files of that name match it.
            File.WriteAllText(Path.Combine(sourceFolder, "study", StringResources.GetString(3957)), "index");
            File.WriteAllText(Path.Combine(sourceFolder, "study", "series", StringResources.GetString(3957)), "image");
            panel = new DiscBurnerPanel((option, values) => messages.Add(option + ":" + string.Join(",", values)));
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(sourceFolder, true);
            if (Directory.Exists(discFolder)) Directory.Delete(discFolder, true);
        }

        // Runs what a handler runs once its dialog has answered (the dialogs themselves are modal).
        private void Call(string name, params object[] args)
        {
            typeof(DiscBurnerPanel).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, args);
        }

        private void WaitUntilIdle()
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while ((panel.IsBusy() || panel.IsRunning()) && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.False(panel.IsBusy());
        }

        private string[] DiscFiles()
        {
            string root = Path.Combine(discFolder, StringResources.GetString(33473));
            return Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories) : new string[0];
        }

        [Fact]
        public void LoadListsTheDriveAndItsSpeeds()
        {
            Assert.Empty(messages);
            Assert.Single(panel.DriveComboBox.Items);
            Assert.Equal(0, panel.DriveComboBox.SelectedIndex);
            Assert.Equal(3, panel.SpeedComboBox.Items.Count);
            Assert.Equal(0, panel.SpeedComboBox.SelectedIndex);
        }

        [Fact]
        public void FilesAndFolderAreListedWithTheCapacityAndBurnt()
        {
            Call("AddFile", Path.Combine(sourceFolder, "a.txt"));
            Call("AddFile", Path.Combine(sourceFolder, "b.txt"));
            Call("AddFolder", Path.Combine(sourceFolder, "study"));
            Call("UpdateCapacity");
            Assert.Equal(4, panel.FileListView.Items.Count);
            Assert.Equal(string.Format("{0:0.0} / {1:0.0} MB", 0.0, 4482.6), Field<Control>(panel, "statusWrapLabel").Text);

            Field<Button>(panel, "validateButton").PerformClick();
            Assert.Empty(messages);

            Call("OnBurnClick", this, EventArgs.Empty);
            Assert.True(panel.IsBusy());
            WaitUntilIdle();
            Assert.Empty(messages);
            Assert.Equal(4, DiscFiles().Length);
            Assert.Equal(100, Field<ProgressBar>(panel, "burnProgressBar").Value);
            Assert.Empty(panel.FileListView.Items);
        }

        [Fact]
        public void ClearEmptiesTheList()
        {
            Call("AddFile", Path.Combine(sourceFolder, "a.txt"));
            Field<Button>(panel, "clearButton").PerformClick();
            Assert.Empty(panel.FileListView.Items);
            Assert.Equal(0, Field<System.Collections.Hashtable>(panel, "fileMap").Count);
        }

        [Fact]
        public void BurnWithNothingAddedReportsTheWriteError()
        {
            Call("OnBurnClick", this, EventArgs.Empty);
            WaitUntilIdle();
            Assert.Equal(new[] { "10:" + StringResources.GetString(36236) }, messages);
            Assert.Empty(DiscFiles());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference OpenAndClose()
        {
            Form other = new Form();
            DiscBurnerPanel closing = new DiscBurnerPanel((option, values) => { });
            other.Controls.Add(closing);
            other.Show();
            Application.DoEvents();
            WeakReference closed = new WeakReference(Field<PaletteTabControl>(closing, "tabControl"));
            other.Dispose();
            return closed;
        }

        // A closed panel's tabs leave the palette event, so they can be collected.
        [Fact]
        public void ClosedPanelTabsAreNotKeptAlive()
        {
            WeakReference closed = OpenAndClose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.False(closed.IsAlive);
        }

        [Fact]
        public void MediaFoldersFromTheMainWindowAreBurnt()
        {
            panel.AddFiles(new[] { new FieldSpec("", Path.Combine(sourceFolder, "study"), "", "study", true) });
            Assert.True(panel.IsBusy());
            Assert.True(panel.IsRunning());
            WaitUntilIdle();
            Assert.False(panel.IsRunning());
            Assert.Empty(messages);
            Assert.Equal(2, DiscFiles().Length);
        }
    }
}
