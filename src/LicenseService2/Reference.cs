namespace LicenseServiceWrapper.LicenseService2 {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LicenseService2.ILicenseService")]
    internal interface ILicenseService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/CreateNewLicense", ReplyAction="http://tempuri.org/ILicenseService/CreateNewLicenseResponse")]
        string CreateNewLicense(string User, int ResellerID, int Product, string Customer, string OEMPurchaseOrderNo, string BABOrderNo, string Country, string Info, string RegisteredEmail, bool IsDemo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/CreateDemoLicense", ReplyAction="http://tempuri.org/ILicenseService/CreateDemoLicenseResponse")]
        string CreateDemoLicense(int ResellerID, int Product, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/ActivateLicense", ReplyAction="http://tempuri.org/ILicenseService/ActivateLicenseResponse")]
        int ActivateLicense(string License, string SiteID, string User, ref string ActivationKey, ref string Error);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/DeactivateLicense", ReplyAction="http://tempuri.org/ILicenseService/DeactivateLicenseResponse")]
        string DeactivateLicense(string License, string DeactivationCode, string User, string ReassonForDeactivation, string HowValidationWasDone);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/RegisterLicense", ReplyAction="http://tempuri.org/ILicenseService/RegisterLicenseResponse")]
        string RegisterLicense(string License, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country, string User);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/UpgradeLicense", ReplyAction="http://tempuri.org/ILicenseService/UpgradeLicenseResponse")]
        string UpgradeLicense(string License, System.DateTime UpgradeDate, string PurchaseOrder, string OurOrderOrInvoiceNo, string ServiceAgreement, string Comment, bool Retroactive, string User);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetVersion", ReplyAction="http://tempuri.org/ILicenseService/GetVersionResponse")]
        string GetVersion();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseService/GetEnvironment", ReplyAction="http://tempuri.org/ILicenseService/GetEnvironmentResponse")]
        string GetEnvironment();
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class LicenseServiceClient : System.ServiceModel.ClientBase<ILicenseService>, ILicenseService {
        
        public LicenseServiceClient() {
        }
        
        public LicenseServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LicenseServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LicenseServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string CreateNewLicense(string User, int ResellerID, int Product, string Customer, string OEMPurchaseOrderNo, string BABOrderNo, string Country, string Info, string RegisteredEmail, bool IsDemo) {
            return base.Channel.CreateNewLicense(User, ResellerID, Product, Customer, OEMPurchaseOrderNo, BABOrderNo, Country, Info, RegisteredEmail, IsDemo);
        }
        
        public string CreateDemoLicense(int ResellerID, int Product, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country) {
            return base.Channel.CreateDemoLicense(ResellerID, Product, RegisteredCompany, ContactPerson, ContactPersonEmail, Country);
        }
        
        public int ActivateLicense(string License, string SiteID, string User, ref string ActivationKey, ref string Error) {
            return base.Channel.ActivateLicense(License, SiteID, User, ref ActivationKey, ref Error);
        }
        
        public string DeactivateLicense(string License, string DeactivationCode, string User, string ReassonForDeactivation, string HowValidationWasDone) {
            return base.Channel.DeactivateLicense(License, DeactivationCode, User, ReassonForDeactivation, HowValidationWasDone);
        }
        
        public string RegisterLicense(string License, string RegisteredCompany, string ContactPerson, string ContactPersonEmail, string Country, string User) {
            return base.Channel.RegisterLicense(License, RegisteredCompany, ContactPerson, ContactPersonEmail, Country, User);
        }
        
        public string UpgradeLicense(string License, System.DateTime UpgradeDate, string PurchaseOrder, string OurOrderOrInvoiceNo, string ServiceAgreement, string Comment, bool Retroactive, string User) {
            return base.Channel.UpgradeLicense(License, UpgradeDate, PurchaseOrder, OurOrderOrInvoiceNo, ServiceAgreement, Comment, Retroactive, User);
        }
        
        public string GetVersion() {
            return base.Channel.GetVersion();
        }
        
        public string GetEnvironment() {
            return base.Channel.GetEnvironment();
        }
    }
}
