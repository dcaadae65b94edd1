using Xunit;

namespace LicenseServiceWrapper.Tests
{
    public class LicenseServerWrapperTests
    {
        [Fact]
        public void GetURLBaseReturnsTheEndpointsURL()
        {
            LicenseServerWrapper_Interface wrapper = new LicenseServerWrapperClass();

            Assert.Equal("http://licenseserver.example/LicenseService2/ManageLicense.svc", wrapper.GetURLBase());
        }
    }
}
