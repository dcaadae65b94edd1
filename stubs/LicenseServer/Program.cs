// Stand-in for the remote license service that LicenseServiceWrapper calls, which can't be had here.
// It is a licence server that holds no licences: it refuses every request, computing each answer
// from the request. It serves the four operations that the wrapper calls, under the contract of
// src/LicenseService2/Reference.cs, over BasicHttpBinding at the URL given as its first argument.
using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;

namespace LicenseServer
{
    [ServiceContract(Name = "ILicenseService", Namespace = "http://tempuri.org/")]
    public interface ILicenseService
    {
        [OperationContract]
        string CreateDemoLicense(int ResellerID, int Product, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country);

        [OperationContract]
        int ActivateLicense(string License, string SiteID, string User, ref string ActivationKey, ref string Error);

        [OperationContract]
        string RegisterLicense(string License, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country, string User);

        [OperationContract]
        string GetVersion();
    }

    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    public class LicenseService : ILicenseService
    {
        public string CreateDemoLicense(int ResellerID, int Product, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country)
        {
            throw new InvalidOperationException(string.Format("No demo license of product {0} for {1}: this server holds no licenses", Product, RegisteredCompany));
        }

        // The codes are those of ErrorCodes in src/LicenseServerWrapper.cs.
        public int ActivateLicense(string License, string SiteID, string User, ref string ActivationKey, ref string Error)
        {
            if (string.IsNullOrEmpty(License)) return 1;
            if (string.IsNullOrEmpty(SiteID)) return 2;
            if (string.IsNullOrEmpty(User)) return 3;

            Error = string.Format("License {0} does not exist", License);
            return 4;
        }

        public string RegisterLicense(string License, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country, string User)
        {
            return string.Format("License {0} can't be registered: this server holds no licenses", License);
        }

        public string GetVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }

    public static class Program
    {
        public static ServiceHost Open(string url)
        {
            ServiceHost host = new ServiceHost(typeof(LicenseService), new Uri(url));
            host.AddServiceEndpoint(typeof(ILicenseService), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:8733/LicenseService2/ManageLicense.svc";
            Open(url);
            Console.WriteLine("License server stand-in at {0}; it refuses every request.", url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
