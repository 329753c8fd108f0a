using System;
using System.IO;
using Interop;
using Xunit;

namespace DicomExport.Tests
{
    public class IniTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ini-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public IniTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ThreeArgumentWriteRemovesKey()
        {
            string path = folder + "settings.ini";
            IniFile.WriteIniValue(path, "Main", "view1", "300");
            IniFile.WriteIniValue(path, "Main", "Port", "104");
            IniFile.WriteIniValue(path, "Main", "view1");
            Assert.Equal("none", IniFile.ReadIniValue(path, "Main", "view1", "none"));
            Assert.Equal("104", IniFile.ReadIniValue(path, "Main", "Port", "none"));
        }

        [Fact]
        public void PageSettingsLoaderListsNumberedEntries()
        {
            File.WriteAllText(folder + "25956", "[25937]\r\n259260=First\r\n259261=Second\r\n259263=AfterGap\r\n[First]\r\n25670=640\r\n");
            PageSettingsLoader loader = new PageSettingsLoader(folder);
            loader.LoadSections();
            Assert.Equal(2, loader.Sections.Count);
            PageSettings first = (PageSettings)loader.Sections[0];
            Assert.Equal("First", first.Name);
            Assert.Equal(640u, first.Width);
            Assert.Equal("Second", ((PageSettings)loader.Sections[1]).Name);
        }
    }
}
