/*
 * Exposes a license web service to COM clients by wrapping the WCF-generated LicenseServiceClient.
 * Each public method builds a new client from the shared binding and endpoint fields and makes one
 * service call. It turns results and any exception into a plain string, so COM callers never
 * receive an exception. The endpoint URL is read from the LicenseServiceURL setting when the
 * instance is created, and no call order is required.
 */
using System;
using System.Runtime.InteropServices;
using System.ServiceModel;

namespace LicenseServiceWrapper
{
    /// <summary>
    /// Integer results returned by the service's ActivateLicense. Only ERROR_OK,
    /// ERROR_LICENSE_DOES_NOT_EXIST and ERROR_LICENSE_ALREADY_REGISTERED_ON_ANOTHER_COMPUTER get
    /// their own message in ActivateLicense.
    /// </summary>
    internal enum ErrorCodes
    {
        ERROR_OK = 0,                       // La licencia existe y es correcta
        ERROR_NO_LICENSE = 1,               // El número de licencia es nulo o vacío
        ERROR_NO_SITEID = 2,                // El siteid es nulo o vacío.
        ERROR_NO_USER_NAME = 3,             // El nombre de usuario es nulo o vacío
        ERROR_LICENSE_DOES_NOT_EXIST = 4,
        ERROR_CALCULATING_CHECKSUM = 5,     // Checksum dosen't match.
        ERROR_EXCEPTION = 6,                // Exception happened
        ERROR_LICENSE_ALREADY_REGISTERED_ON_ANOTHER_COMPUTER = 7 // License alread registered on another compuer
    }

   
    /// <summary>
    /// The fixed GUID keeps the COM class identity stable across builds. ClassInterfaceType.None
    /// means COM clients see only the interfaces named here: the default interface for calls and
    /// the source interface for events.
    /// </summary>
    [Guid("115E5FB2-219D-4ee7-AB27-E4DBED8E1243")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof(LicenseServiceWrapper.LicenseServerEventWrapper_Interface))]
    [ComDefaultInterface(typeof(LicenseServiceWrapper.LicenseServerWrapper_Interface))]
    public class LicenseServerWrapperClass : LicenseServiceWrapper.LicenseServerWrapper_Interface
    {
        /// <summary>
        /// Every method reuses this default binding for each new client it creates.
        /// </summary>
        private BasicHttpBinding binding = new BasicHttpBinding();
        /// <summary>
        /// Resolved once per instance from settings, so a changed URL only takes effect for
        /// instances created afterwards.
        /// </summary>
        private EndpointAddress endpoint = new EndpointAddress(Properties.Settings.Default.LicenseServiceURL);

        
        /// <summary>
        /// COM activation needs a public parameterless constructor, and the fields above are set
        /// before this body runs.
        /// </summary>
        public LicenseServerWrapperClass()
        {
        }

#region LicenseServerWrapper_Interface

        /// <summary>
        /// Activates the license
        /// </summary>
        /// <param name="LicenseNumber"></param>
        /// <param name="SiteId"></param>
        /// <param name="User"></param>
        /// <param name="ActivationCode"></param>
        /// <returns></returns>
        public string ActivateLicense(string LicenseNumber, string SiteId, string User, ref string ActivationCode)
        {

            try
            {
                LicenseService2.LicenseServiceClient ws = new LicenseService2.LicenseServiceClient(binding, endpoint);
                string error = "";

                // ActivationCode is passed by ref, so any value the service writes to it reaches
                // the COM caller's variable.
                int iRetVal = ws.ActivateLicense(LicenseNumber, SiteId, User, ref ActivationCode, ref error);

                // Maps the service's integer to text. For example, 7 returns the "already
                // registered" message, while 1, 2, 3, 5, 6 and any other value fall through to the
                // generic unknown-error text.
                switch (iRetVal)
                {
                    case (int)ErrorCodes.ERROR_OK: return "OK";
                    case (int)ErrorCodes.ERROR_LICENSE_DOES_NOT_EXIST: return "This license number does not exist";
                    case (int)ErrorCodes.ERROR_LICENSE_ALREADY_REGISTERED_ON_ANOTHER_COMPUTER: return "This license number is already registered on another computer!";
                    default: return "An unknown error coccured!";
                }
            }
            catch (TimeoutException e)
            {
                // Each catch puts the endpoint address and the exception message into the returned
                // text. The general Exception catch has to come last, or the compiler rejects the
                // more specific catches that follow it.
                return string.Format("A timeout exception occured when calling Dalsalin AB's LicenseService2 at {0})\n" +
                    "Error:'{1}'", endpoint, e.Message);
            }
            catch (CommunicationException e)
            {
                return string.Format("A communication exception occured when calling Dalsalin AB's LicenseService2 at {0})\n" +
                    "Error:'{1}'", endpoint, e.Message);
            }
            catch (Exception e)
            {
                return string.Format("An exception occured when calling Dalsalin AB's LicenseService2! at {0}\n" +
                    "The service is not responding.\nException throwned:'{1}'", endpoint, e.Message);
            }
        }

        public string CreateDemoLicense(int ResellerID, int Product, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country, ref string LicenseCode)
        {
            try
            {
                LicenseService2.LicenseServiceClient ws = new LicenseService2.LicenseServiceClient(binding, endpoint);

                // LicenseCode is written only when the call succeeds. If an exception is thrown,
                // the caller's variable keeps its previous value and "OK" is not returned.
                LicenseCode = ws.CreateDemoLicense(ResellerID, Product, RegisteredCompany, ContactPerson, ContactPersonEmail, Country);

                return "OK";
            }
            catch (Exception e)
            {
                return string.Format("An exception occured when calling Dalsalin AB's LicenseService2! at {0}\n\n" +
                    "Are you sure you have internet access to this service?\n\nException throwned:'{1}'", endpoint, e.Message);
            }
        }

        public string RegisterLicense(string LicenseNumber, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country, string User)
        {
            try
            {
                LicenseService2.LicenseServiceClient ws = new LicenseService2.LicenseServiceClient(binding, endpoint);

                // The service's own string is passed through unchanged, so success is whatever
                // text the service sends rather than a fixed "OK".
                return ws.RegisterLicense(LicenseNumber, RegisteredCompany, ContactPerson, ContactPersonEmail, Country, User);
            }
            catch (TimeoutException)
            {
                return string.Format("A timeout exception occured when calling Dalsalin AB's LicenseService at {0}\n\n" +
                    "Are you sure you have internet access?\nIf not, ask you IT-department to allow to access to the above server " +
                    "for added functinality", endpoint);
            }
            catch (CommunicationException e)
            {
                return string.Format("A communication error occured when calling Dalsalin AB's LicenseService at {0}\n\n" +
                    "Cause:{1}\n\n" +
                    "Are you sure you have internet access?\nIf not, ask you IT-department to allow to access to the above server " +
                    "for added functinality.\n", endpoint, e.Message);
            }
            catch (Exception e)
            {
                return string.Format("A unknown excetion occured when calling Dalsalin AB's LicenseService at {0}\n\n" +
                    "Are you sure you have internet access?\nIf not, ask you IT-department to allow to access to the above server " +
                    "for added functinality.\n\nException throwned:'{1}'", endpoint, e.Message);
            }
        }
        /// <summary>
        /// Returns the different components of the version string, seperated by dots. This
        /// can then be retrieved with the VB classes String.indexOf() and such.
        /// </summary>

        /// <returns></returns>
        public string GetVersion()
        {
            try
            {
                LicenseService2.LicenseServiceClient ws = new LicenseService2.LicenseServiceClient(binding, endpoint);
                // Only GetVersion gets a ten-second operation timeout, which lets a caller probe
                // reachability quickly. The other methods use the binding's default timeout.
                ws.InnerChannel.OperationTimeout = TimeSpan.FromSeconds(10);

                return ws.GetVersion();
            }
            catch (TimeoutException)
            {
                // The fixed tokens "Timeout" and "CommunicationError" let a caller test the
                // failure kind without parsing a message. Other failures start with "Exception:".
                return "Timeout";
            }
            catch (CommunicationException)
            {
                return "CommunicationError";
            }
            catch (Exception e)
            {
                return string.Format("Exception: {0}'", e.Message);
            }
        }
        /// <summary>
        /// Returns the URL base 
        /// </summary>

        /// <returns></returns>
        public string GetURLBase()
        {
            // Returns the configured service address as text, with no service call and no
            // exception handling.
            return endpoint.ToString();
        }
#endregion

    }
}
