// Stands for a COM client of LicenseServiceWrapper, as there is no COM here: it creates
// LicenseServerWrapperClass, holds it by its default interface, calls the method that its first
// argument names with the values that follow, and prints what comes back.
using System;
using LicenseServiceWrapper;

namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            LicenseServerWrapper_Interface license = new LicenseServerWrapperClass();
            string code = "";

            switch (args[0])
            {
                case "activate":
                    Console.WriteLine(license.ActivateLicense(args[1], args[2], args[3], ref code));
                    Console.WriteLine(code);
                    break;
                case "register":
                    Console.WriteLine(license.RegisterLicense(args[1], args[2], args[3], args[4], args[5], args[6]));
                    break;
                case "demo":
                    Console.WriteLine(license.CreateDemoLicense(int.Parse(args[1]), int.Parse(args[2]), args[3], args[4], args[5], args[6], ref code));
                    Console.WriteLine(code);
                    break;
                case "version":
                    Console.WriteLine(license.GetVersion());
                    break;
                case "url":
                    Console.WriteLine(license.GetURLBase());
                    break;
            }
        }
    }
}
