/*
 * Tests the license wrapper against the LicenseServer service host, opened once for the class on a
 * free loopback port, and against a port where nothing listens. WrapperAt points a wrapper at a
 * URL by writing the LicenseServiceURL setting and then constructing LicenseServerWrapperClass.
 * Dispose reloads the settings after each test. The expected texts come from the server's refusals
 * and from how the wrapper maps the server's codes and connection failures.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using LicenseServiceWrapper.Properties;
using Xunit;

namespace LicenseServiceWrapper.Tests
{
    // The tests share the process-wide setting LicenseServiceURL, so they stay in this one class,
    // whose tests xunit runs one at a time; each puts the setting back to its default when done.
    public class LicenseServerWrapperTests : IClassFixture<LicenseServerWrapperTests.StandIn>, IDisposable
    {
        /// <summary>
        /// Class fixture that xunit creates once for this class and disposes after its last test,
        /// so one service host serves every test.
        /// </summary>
        public class StandIn : IDisposable
        {
            /// <summary>
            /// The field initializer runs before the constructor body, so URL is fixed before the
            /// host opens on it.
            /// </summary>
            public readonly string URL = URLOnFreePort();
            private readonly ServiceHost host;

            public StandIn()
            {
                // Opens the LicenseServer host at URL, so every test that uses standIn.URL gets
                // its refusals.
                host = LicenseServer.Program.Open(URL);
            }

            public void Dispose()
            {
                // Closing the host frees the port once the class's tests are done.
                host.Close();
            }
        }

        private readonly StandIn standIn;

        public LicenseServerWrapperTests(StandIn standIn)
        {
            this.standIn = standIn;
        }

        public void Dispose()
        {
            // Reload rereads the settings and drops the LicenseServiceURL that WrapperAt wrote in
            // memory, so the next test starts from the default.
            Settings.Default.Reload();
        }

        private static string URLOnFreePort()
        {
            // Port 0 lets the system pick a free loopback port, and stopping the listener releases
            // it for the URL to use.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return string.Format("http://localhost:{0}/LicenseService2/ManageLicense.svc", port);
        }

        private static LicenseServerWrapper_Interface WrapperAt(string url)
        {
            // The setting is written first and the wrapper constructed after, so the new wrapper
            // sees this URL.
            Settings.Default["LicenseServiceURL"] = url;
            return new LicenseServerWrapperClass();
        }

        [Fact]
        public void GetURLBaseReturnsTheEndpointsURL()
        {
            // Built without WrapperAt, so the setting holds its default, which Dispose restores
            // after any earlier test.
            LicenseServerWrapper_Interface wrapper = new LicenseServerWrapperClass();

            Assert.Equal("http://licenseserver.example/LicenseService2/ManageLicense.svc", wrapper.GetURLBase());
        }

        [Fact]
        public void ActivateLicenseOfAnUnknownLicenseSaysItDoesNotExist()
        {
            // Preset so the test can tell that the ref argument is left untouched when activation
            // fails.
            string activationCode = "unchanged";

            string result = WrapperAt(standIn.URL).ActivateLicense("LIC-1", "SITE-1", "alice", ref activationCode);

            // With a non-empty license, site and user, the server returns code 4, and the wrapper
            // maps it to this text.
            Assert.Equal("This license number does not exist", result);
            Assert.Equal("unchanged", activationCode);
        }

        [Fact]
        public void ActivateLicenseMapsOtherCodesToTheUnknownErrorText()
        {
            string activationCode = "";

            // An empty license makes the server return 1, which the wrapper maps to its generic
            // error text.
            string result = WrapperAt(standIn.URL).ActivateLicense("", "SITE-1", "alice", ref activationCode);

            Assert.Equal("An unknown error coccured!", result);
        }

        [Fact]
        public void RegisterLicenseReturnsTheServersText()
        {
            string result = WrapperAt(standIn.URL).RegisterLicense("LIC-1", "Acme", "Alice", "alice@acme.test", "SE", "alice");

            Assert.Equal("License LIC-1 can't be registered: this server holds no licenses", result);
        }

        [Fact]
        public void CreateDemoLicenseReturnsTheRefusal()
        {
            string licenseCode = "unchanged";

            // The server throws here, and IncludeExceptionDetailInFaults lets its message reach
            // the wrapper, which returns text containing it.
            string result = WrapperAt(standIn.URL).CreateDemoLicense(3, 7, "Acme", "Alice", "alice@acme.test", "SE", ref licenseCode);

            Assert.Contains("No demo license of product 7 for Acme", result);
            Assert.Equal("unchanged", licenseCode);
        }

        [Fact]
        public void GetVersionReturnsTheServersVersion()
        {
            Assert.Equal(typeof(LicenseServer.LicenseService).Assembly.GetName().Version.ToString(), WrapperAt(standIn.URL).GetVersion());
        }

        [Fact]
        public void EachCallReturnsItsOwnTextWhereNothingListens()
        {
            // A port that URLOnFreePort has just released and where nothing listens, so every call
            // fails to connect.
            string url = URLOnFreePort();
            LicenseServerWrapper_Interface wrapper = WrapperAt(url);
            string code = "";

            // Each operation reports the connection failure with its own prefix, while GetVersion
            // returns a fixed word.
            Assert.StartsWith("A communication exception occured when calling", wrapper.ActivateLicense("LIC-1", "SITE-1", "alice", ref code));
            Assert.StartsWith("A communication error occured when calling", wrapper.RegisterLicense("LIC-1", "Acme", "Alice", "alice@acme.test", "SE", "alice"));
            Assert.StartsWith("An exception occured when calling", wrapper.CreateDemoLicense(3, 7, "Acme", "Alice", "alice@acme.test", "SE", ref code));
            Assert.Equal("CommunicationError", wrapper.GetVersion());
        }
    }
}
