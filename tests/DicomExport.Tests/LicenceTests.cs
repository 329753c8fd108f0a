using System;
using Interop;
using Microsoft.Win32;
using Xunit;

namespace DicomExport.Tests
{
    /// <summary>
    /// The licence manager as Program.Main and the activation dialog call it. No valid licence
    /// exists here (the key material is hidden), so every check must refuse.
    /// </summary>
    public class LicenceTests
    {
        private static readonly string Payload = StringResources.GetString(6453);

        // With the stand-in strings the hive prefix 41846 (current user) is the id's text; a
        // machine id of this shape is a storage path that resolves, and the default one is not.
        private const string TestKey = @"Software\DicomExportLicenceTests";
        private static readonly string StoragePath = StringResources.GetString(41846) + TestKey + "@licence";

        private static BinaryEncoder AsProgramStarts()
        {
            var encoder = new BinaryEncoder();
            encoder.SetPayload(Payload);
            encoder.SetStorageMode(StatusCode.Running);
            return encoder;
        }

        [Theory]
        [InlineData("not a licence")]
        [InlineData("AAECAwQFBgcICQoLDA0ODxAREhMUFRYXGBkaGxwdHh8gISIjJCUmJygpKissLS4vMDEyMzQ1Njc4OTo7PD0+P0BBQkNERUZHSElKS0xNTk9Q")]
        public void InvalidLicenceTextIsRefused(string text)
        {
            var encoder = new BinaryEncoder(text, Payload);
            encoder.SetStorageMode(StatusCode.Running);
            Assert.NotEqual(Features.None, encoder.GetLastResult());
            Assert.False(encoder.IsValid());
        }

        [Fact]
        public void SerialShapedTextIsNoLicence()
        {
            Assert.Throws<ArgumentException>(() => new BinaryEncoder("AAAAAAAAAAAAAAAAAAAA AAAAAAAAAAAAAAAA", Payload));
        }

        [Fact]
        public void OnlineActivationIsRefusedWithoutServer()
        {
            var encoder = AsProgramStarts();
            Assert.Equal(ChoiceMode.Fallback, encoder.RequestActivation("too short"));
            encoder.LicensedTo = StringResources.GetString(5073);
            Assert.Equal(ChoiceMode.Alternate, encoder.RequestActivation("AAAAAAAAAAAAAAAAAAAA AAAAAAAAAAAAAAAA"));
            Assert.NotEqual(Features.None, encoder.GetLastResult());
            encoder.LicensedTo = string.Empty;
            Assert.Throws<InvalidOperationException>(() => encoder.PostRequest("x", new string[0], new string[0]));
        }

        [Fact]
        public void MarkerKeyIsCreatedFoundAndDeleted()
        {
            var encoder = AsProgramStarts();
            string name = "LicenceTests" + Guid.NewGuid().ToString("N");
            Assert.False(encoder.RegistryKeyExists(name));
            Assert.True(encoder.HasRegistryKeyViaStore(name));
            Assert.True(encoder.RegistryKeyExists(name));
            Assert.True(encoder.CanOpenRegistryKey(name));
            Assert.False(encoder.RegistryKeyExists(name));
        }

        [Fact]
        public void StoredTextRoundTripsThroughRegistry()
        {
            try
            {
                var unresolved = new BinaryEncoder("some licence text", Payload);
                unresolved.SetStorageMode(StatusCode.Running);
                Assert.False(unresolved.Save());
                var encoder = new BinaryEncoder(StatusCode.Running, StoragePath, Payload);
                encoder.set_LicenseKey("some licence text");
                Assert.True(encoder.Save());
                var loaded = new BinaryEncoder(StatusCode.Running, StoragePath, Payload);
                Assert.True(loaded.Load());
                Assert.Equal("somelicencetext", loaded.get_LicenseKey());
                Assert.NotEqual(Features.None, loaded.GetStatus());
            }
            finally
            {
                Registry.CurrentUser.DeleteSubKeyTree(TestKey, false);
            }
        }
    }
}
