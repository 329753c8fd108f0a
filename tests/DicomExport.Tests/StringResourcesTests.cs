using Interop;
using Xunit;

namespace DicomExport.Tests
{
    public class StringResourcesTests
    {
        [Fact]
        public void HiddenStringIsItsId()
        {
            Assert.Equal("6453", StringResources.GetString(6453));
        }
    }
}
