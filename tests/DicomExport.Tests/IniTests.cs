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
        public void WrittenValueIsReadBack()
        {
            string path = folder + "settings.ini";
            IniFile.WriteIniValue(path, "Main", "Host", "pacs one");
            IniFile.WriteIniValue(path, "Other", "Host", "elsewhere");
            IniFile.WriteIniValue(path, "Main", "Host", "pacs two");
            Assert.Equal("pacs two", IniFile.ReadIniValue(path, "Main", "Host", "none"));
            Assert.Equal("elsewhere", IniFile.ReadIniValueLarge(path, "Other", "Host"));
        }

        [Fact]
        public void MissingKeyGivesDefault()
        {
            string path = folder + "settings.ini";
            Assert.Equal("none", IniFile.ReadIniValue(path, "Main", "Host", "none"));
            IniFile.WriteIniValue(path, "Main", "Port", "104");
            Assert.Equal("none", IniFile.ReadIniValue(path, "Main", "Host", "none"));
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

        [Fact]
        public void ProfileReadsItsStagesAndEntries()
        {
            string path = folder + "job.ini";
            File.WriteAllText(path, "[24748]\n247800=x\n[247800]\nMode=2\nTitle=Burn\n[25628]\n244030=/series/1\n[/series/1]\nCount=3\n");
            Profile profile = new Profile(path);
            SensorRecord stage = (SensorRecord)profile.Pages[0];
            stage.Load();
            Assert.Equal(StatusCode3.Running, stage.Mode);
            Assert.Equal("Burn", stage.Title);
            ChannelRecord entry = null;
            Assert.True(profile.FindEntry("/series/1", ref entry));
            entry.Load();
            Assert.True(entry.IsRequired);
            Assert.Equal(3u, entry.Count);
        }
    }
}
