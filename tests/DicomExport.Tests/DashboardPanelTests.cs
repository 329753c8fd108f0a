using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DiscUtils.Iso9660;
using Interop;
using Xunit;

namespace DicomExport.Tests
{
    /// <summary>The IMAPI2 burner panel in a form, burning to the stand-in disc folder.</summary>
    public class DashboardPanelTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "dash-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> messages = new List<string>();
        private readonly Form form = new Form();
        private readonly DashboardPanel panel;

        public DashboardPanelTests()
        {
            Environment.SetEnvironmentVariable("IMAPI2_DISC_FOLDER", Path.Combine(root, "disc"));
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            panel = new DashboardPanel((option, values) => messages.Add(option + ":" + values[0]));
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
            Environment.SetEnvironmentVariable("IMAPI2_DISC_FOLDER", null);
            Directory.Delete(root, true);
        }

        private string DiscImage => Path.Combine(root, "disc", "disc.iso");

        private T Find<T>(int nameId) where T : Control
        {
            return (T)panel.Controls.Find(StringResources.GetString(nameId), true).Single();
        }

        private void WaitIdle()
        {
            var clock = Stopwatch.StartNew();
            while (panel.IsBusy() && clock.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            Assert.False(panel.IsBusy());
        }

        private string MediaFolder(string name)
        {
            string folder = Path.Combine(root, name);
            Directory.CreateDirectory(Path.Combine(folder, "IMAGES"));
            // The folder scan lists the files that match the pattern string 3957.
            File.WriteAllBytes(Path.Combine(folder, "IMAGES", StringResources.GetString(3957)), new byte[5000]);
            return folder;
        }

        [Fact]
        public void LoadListsTheRecorderAndDisposeReleasesIt()
        {
            ComboBox recorders = Find<ComboBox>(32902);
            Assert.Single(recorders.Items);
            Assert.Equal(Path.Combine(root, "disc"), recorders.Text);
            Assert.True(Directory.Exists(Path.Combine(root, "disc")));
            panel.Dispose();
            Assert.True(panel.IsDisposed);
        }

        [Fact]
        public void AddFilesBurnsTheMediaFolderWithFullVerification()
        {
            Find<ComboBox>(33730).SelectedIndex = 2;
            string folder = MediaFolder("STUDY1");
            panel.AddFiles(new[] { new FieldSpec("1", folder, "", "STUDY1", true) });
            Assert.True(panel.IsRunning());
            WaitIdle();

            Assert.Empty(messages);
            Assert.Equal(StringResources.GetString(32806), Find<Control>(33771).Text);
            Assert.Empty(Find<ListBox>(33815).Items);
            using (var image = File.OpenRead(DiscImage))
            {
                var disc = new CDReader(image, true);
                string file = Path.Combine(StringResources.GetString(8844), "STUDY1", "IMAGES", StringResources.GetString(3957)).Replace('/', '\\');
                Assert.Equal(5000, disc.GetFileLength(file));
            }
        }

        [Fact]
        public void BurnToAUsedDiscFailsAndKeepsTheList()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DiscImage));
            File.WriteAllText(DiscImage, "earlier burn");
            panel.AddFiles(new[] { new FieldSpec("1", MediaFolder("STUDY2"), "", "STUDY2", true) });
            WaitIdle();

            Assert.Single(messages);
            Assert.StartsWith("10:", messages[0]);
            Assert.Equal(StringResources.GetString(32857), Find<Control>(33771).Text);
            Assert.Equal(2, Find<ListBox>(33815).Items.Count);
            Assert.Equal("earlier burn", File.ReadAllText(DiscImage));
        }

        [Fact]
        public void EraseEmptiesTheDiscAndLocksTheTabsWhileItRuns()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DiscImage));
            File.WriteAllText(DiscImage, "earlier burn");
            TabControl tabs = Find<TabControl>(1854);
            tabs.SelectedIndex = 1;
            Find<Button>(34141).PerformClick();
            tabs.SelectedIndex = 0;
            Assert.Equal(1, tabs.SelectedIndex);
            WaitIdle();

            Assert.False(File.Exists(DiscImage));
            Assert.Equal(StringResources.GetString(32806), Find<Control>(34191).Text);
            tabs.SelectedIndex = 0;
            Assert.Equal(0, tabs.SelectedIndex);
        }
    }
}
