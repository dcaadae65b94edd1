/*
 * Declares an empty COM-visible dispatch interface with a fixed GUID, exposing no members.
 */
using System.Runtime.InteropServices;

namespace LicenseServiceWrapper
{

    [Guid("6F1D3A52-8C47-4B0E-9E21-5A7C3D9B2F64")]
    [ComVisible(true)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface LicenseServerEventWrapper_Interface
    {
    }
}
