using System.Runtime.InteropServices;

namespace LicenseServiceWrapper
{

    /// <summary>
    /// The GUID and dual layout fix the COM contract. Early-bound clients call through the vtable
    /// in declaration order, and late-bound ones call through the DispId values. Reordering or
    /// inserting members, reusing a DispId or changing the GUID breaks callers that are already
    /// compiled, so new methods go at the end with a new DispId.
    /// </summary>
    [Guid("114C1820-04B6-4988-928F-FD858B95C873")]
    [ComVisible(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface LicenseServerWrapper_Interface
    {
#region Methods

        /// <summary>
        /// Activates the license
        /// </summary>
        /// <param name="LicenseNumber"></param>
        /// <param name="SiteId"></param>
        /// <param name="User"></param>
        /// <param name="ActivationCode"></param>
        /// <returns></returns>
        [DispId(1)]
        string ActivateLicense(string LicenseNumber, string SiteId, string User, ref string ActivationCode);

        /// <summary>
        /// Register the license
        /// </summary>
        /// <param name="LicenseNumber"></param>
        /// <param name="RegisteredCompany"></param>
        /// <param name="ContactPerson"></param>
        /// <param name="ContactPersonEmail"></param>
        /// <param name="Country"></param>
        /// <param name="User"></param>
        /// <returns></returns>
        [DispId(2)]
        string RegisterLicense(string LicenseNumber, string RegisteredCompany,
            string ContactPerson, string ContactPersonEmail,
            string Country, string User);

        /// <summary>
        /// Makes a request for a demo license to the license server.
        /// </summary>
        /// <param name="ResellerID"></param>
        /// <param name="Product"></param>
        /// <param name="RegisteredCompany"></param>
        /// <param name="ContactPerson"></param>
        /// <param name="ContactPersonEmail"></param>
        /// <param name="Country"></param>
        /// <param name="LicenseCode"></param>
        /// <returns></returns>
        [DispId(3)]
        string CreateDemoLicense(int ResellerID, int Product, string RegisteredCompany,
            string ContactPerson, string ContactPersonEmail,
            string Country, ref string LicenseCode);

        /// <summary>
        /// Returns the different components of the version string, seperated by dots. This
        /// can then be retrieved with the VB classes String.indexOf() and such.
        /// </summary>
        /// <returns></returns>
        [DispId(4)]
        string GetVersion();

        /// <summary>
        /// Returns the URL base 
        /// </summary>
        /// <returns></returns>
        [DispId(5)]
        string GetURLBase();

#endregion

    }
}
