namespace LifeCertificateApp.Resources.Localization {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LifeCertificateApp.Resources.Localization.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AadhaarCard {
            get {
                return ResourceManager.GetString("AadhaarCard", resourceCulture);
            }
        }
        
        internal static string AadhaarCardNumber {
            get {
                return ResourceManager.GetString("AadhaarCardNumber", resourceCulture);
            }
        }
        
        internal static string AboutApp {
            get {
                return ResourceManager.GetString("AboutApp", resourceCulture);
            }
        }
        
        internal static string AboutAppDetail {
            get {
                return ResourceManager.GetString("AboutAppDetail", resourceCulture);
            }
        }
        
        internal static string Age {
            get {
                return ResourceManager.GetString("Age", resourceCulture);
            }
        }
        
        internal static string AnyBenefitAlreadyReceived {
            get {
                return ResourceManager.GetString("AnyBenefitAlreadyReceived", resourceCulture);
            }
        }
        
        internal static string AnyOtherRelevantDocuments {
            get {
                return ResourceManager.GetString("AnyOtherRelevantDocuments", resourceCulture);
            }
        }
        
        internal static string ApplicantDeclaration {
            get {
                return ResourceManager.GetString("ApplicantDeclaration", resourceCulture);
            }
        }
        
        internal static string ApplicantPhoto {
            get {
                return ResourceManager.GetString("ApplicantPhoto", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string AppTitle {
            get {
                return ResourceManager.GetString("AppTitle", resourceCulture);
            }
        }
        
        internal static string Authority {
            get {
                return ResourceManager.GetString("Authority", resourceCulture);
            }
        }
        
        internal static string BankAccountDetails {
            get {
                return ResourceManager.GetString("BankAccountDetails", resourceCulture);
            }
        }
        
        internal static string BankAccountNumber {
            get {
                return ResourceManager.GetString("BankAccountNumber", resourceCulture);
            }
        }
        
        internal static string BankBranchName {
            get {
                return ResourceManager.GetString("BankBranchName", resourceCulture);
            }
        }
        
        internal static string BankIfscCode {
            get {
                return ResourceManager.GetString("BankIfscCode", resourceCulture);
            }
        }
        
        internal static string BankName {
            get {
                return ResourceManager.GetString("BankName", resourceCulture);
            }
        }
        
        internal static string BankPassbookCopyWithVisibleNameIfsc {
            get {
                return ResourceManager.GetString("BankPassbookCopyWithVisibleNameIfsc", resourceCulture);
            }
        }
        
        internal static string BasicDetails {
            get {
                return ResourceManager.GetString("BasicDetails", resourceCulture);
            }
        }
        
        internal static string BplCertificateOrPovertyProof {
            get {
                return ResourceManager.GetString("BplCertificateOrPovertyProof", resourceCulture);
            }
        }
        
        internal static string Browse {
            get {
                return ResourceManager.GetString("Browse", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CheckAadhaarNo {
            get {
                return ResourceManager.GetString("CheckAadhaarNo", resourceCulture);
            }
        }
        
        internal static string CheckAadhaarNoPDF {
            get {
                return ResourceManager.GetString("CheckAadhaarNoPDF", resourceCulture);
            }
        }
        
        internal static string CheckAddress {
            get {
                return ResourceManager.GetString("CheckAddress", resourceCulture);
            }
        }
        
        internal static string CheckApplicantName {
            get {
                return ResourceManager.GetString("CheckApplicantName", resourceCulture);
            }
        }
        
        internal static string CheckApplicantPhoto {
            get {
                return ResourceManager.GetString("CheckApplicantPhoto", resourceCulture);
            }
        }
        
        internal static string CheckBankAcNo {
            get {
                return ResourceManager.GetString("CheckBankAcNo", resourceCulture);
            }
        }
        
        internal static string CheckBankPassbookPDF {
            get {
                return ResourceManager.GetString("CheckBankPassbookPDF", resourceCulture);
            }
        }
        
        internal static string CheckBPLPDF {
            get {
                return ResourceManager.GetString("CheckBPLPDF", resourceCulture);
            }
        }
        
        internal static string CheckDeclaration {
            get {
                return ResourceManager.GetString("CheckDeclaration", resourceCulture);
            }
        }
        
        internal static string CheckDisabilityPercentage {
            get {
                return ResourceManager.GetString("CheckDisabilityPercentage", resourceCulture);
            }
        }
        
        internal static string CheckDisabilityType {
            get {
                return ResourceManager.GetString("CheckDisabilityType", resourceCulture);
            }
        }
        
        internal static string CheckGender {
            get {
                return ResourceManager.GetString("CheckGender", resourceCulture);
            }
        }
        
        internal static string CheckIFSC {
            get {
                return ResourceManager.GetString("CheckIFSC", resourceCulture);
            }
        }
        
        internal static string CheckMedicalCertificatePDF {
            get {
                return ResourceManager.GetString("CheckMedicalCertificatePDF", resourceCulture);
            }
        }
        
        internal static string CheckMobileNumber {
            get {
                return ResourceManager.GetString("CheckMobileNumber", resourceCulture);
            }
        }
        
        internal static string CheckNoIncomeCertificatePDF {
            get {
                return ResourceManager.GetString("CheckNoIncomeCertificatePDF", resourceCulture);
            }
        }
        
        internal static string CheckOtherBenefitPDF {
            get {
                return ResourceManager.GetString("CheckOtherBenefitPDF", resourceCulture);
            }
        }
        
        internal static string CheckSalutation {
            get {
                return ResourceManager.GetString("CheckSalutation", resourceCulture);
            }
        }
        
        internal static string CheckUDIDNo {
            get {
                return ResourceManager.GetString("CheckUDIDNo", resourceCulture);
            }
        }
        
        internal static string CheckUDIDPDF {
            get {
                return ResourceManager.GetString("CheckUDIDPDF", resourceCulture);
            }
        }
        
        internal static string CheckValidateIFSC {
            get {
                return ResourceManager.GetString("CheckValidateIFSC", resourceCulture);
            }
        }
        
        internal static string ChooseAadhaarCard {
            get {
                return ResourceManager.GetString("ChooseAadhaarCard", resourceCulture);
            }
        }
        
        internal static string ChooseBankPassbook {
            get {
                return ResourceManager.GetString("ChooseBankPassbook", resourceCulture);
            }
        }
        
        internal static string ChooseIncomeCertificate {
            get {
                return ResourceManager.GetString("ChooseIncomeCertificate", resourceCulture);
            }
        }
        
        internal static string ChooseLanguage {
            get {
                return ResourceManager.GetString("ChooseLanguage", resourceCulture);
            }
        }
        
        internal static string ChooseLanguageHint {
            get {
                return ResourceManager.GetString("ChooseLanguageHint", resourceCulture);
            }
        }
        
        internal static string ChooseMedicalCertificate {
            get {
                return ResourceManager.GetString("ChooseMedicalCertificate", resourceCulture);
            }
        }
        
        internal static string ChooseUDIDCard {
            get {
                return ResourceManager.GetString("ChooseUDIDCard", resourceCulture);
            }
        }
        
        internal static string ChooseVoterCard {
            get {
                return ResourceManager.GetString("ChooseVoterCard", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DateOfBirth {
            get {
                return ResourceManager.GetString("DateOfBirth", resourceCulture);
            }
        }
        
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        internal static string Declaration {
            get {
                return ResourceManager.GetString("Declaration", resourceCulture);
            }
        }
        
        internal static string DeclarationOfNoOtherBenefitAvailed {
            get {
                return ResourceManager.GetString("DeclarationOfNoOtherBenefitAvailed", resourceCulture);
            }
        }
        
        internal static string DeclarationText {
            get {
                return ResourceManager.GetString("DeclarationText", resourceCulture);
            }
        }
        
        internal static string DepartmentName {
            get {
                return ResourceManager.GetString("DepartmentName", resourceCulture);
            }
        }
        
        internal static string DisabilityDetails {
            get {
                return ResourceManager.GetString("DisabilityDetails", resourceCulture);
            }
        }
        
        internal static string DisabilityPercentage {
            get {
                return ResourceManager.GetString("DisabilityPercentage", resourceCulture);
            }
        }
        
        internal static string DisabilityType {
            get {
                return ResourceManager.GetString("DisabilityType", resourceCulture);
            }
        }
        
        internal static string DocumentsRequired {
            get {
                return ResourceManager.GetString("DocumentsRequired", resourceCulture);
            }
        }
        
        internal static string EntryNumber {
            get {
                return ResourceManager.GetString("EntryNumber", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string FormNumber {
            get {
                return ResourceManager.GetString("FormNumber", resourceCulture);
            }
        }
        
        internal static string FullAddress {
            get {
                return ResourceManager.GetString("FullAddress", resourceCulture);
            }
        }
        
        internal static string Gender {
            get {
                return ResourceManager.GetString("Gender", resourceCulture);
            }
        }
        
        internal static string GuardianDetail {
            get {
                return ResourceManager.GetString("GuardianDetail", resourceCulture);
            }
        }
        
        internal static string GuardianName {
            get {
                return ResourceManager.GetString("GuardianName", resourceCulture);
            }
        }
        
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        internal static string History {
            get {
                return ResourceManager.GetString("History", resourceCulture);
            }
        }
        
        internal static string Home {
            get {
                return ResourceManager.GetString("Home", resourceCulture);
            }
        }
        
        internal static string HomeQuestion {
            get {
                return ResourceManager.GetString("HomeQuestion", resourceCulture);
            }
        }
        
        internal static string IncomeCertificateFromCompetentAuthority {
            get {
                return ResourceManager.GetString("IncomeCertificateFromCompetentAuthority", resourceCulture);
            }
        }
        
        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }
        
        internal static string LocalResident {
            get {
                return ResourceManager.GetString("LocalResident", resourceCulture);
            }
        }
        
        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }
        
        internal static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        internal static string MedicalDisabilityCertificate {
            get {
                return ResourceManager.GetString("MedicalDisabilityCertificate", resourceCulture);
            }
        }
        
        internal static string MobileNumber {
            get {
                return ResourceManager.GetString("MobileNumber", resourceCulture);
            }
        }
        
        internal static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        internal static string MunicipalName {
            get {
                return ResourceManager.GetString("MunicipalName", resourceCulture);
            }
        }
        
        internal static string NameOfApplicant {
            get {
                return ResourceManager.GetString("NameOfApplicant", resourceCulture);
            }
        }
        
        internal static string NewRegistration {
            get {
                return ResourceManager.GetString("NewRegistration", resourceCulture);
            }
        }
        
        internal static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string OldTokenNumberIfApplicable {
            get {
                return ResourceManager.GetString("OldTokenNumberIfApplicable", resourceCulture);
            }
        }
        
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        internal static string Permanent {
            get {
                return ResourceManager.GetString("Permanent", resourceCulture);
            }
        }
        
        internal static string Photo {
            get {
                return ResourceManager.GetString("Photo", resourceCulture);
            }
        }
        
        internal static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        internal static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        internal static string Profile {
            get {
                return ResourceManager.GetString("Profile", resourceCulture);
            }
        }
        
        internal static string PunchLine {
            get {
                return ResourceManager.GetString("PunchLine", resourceCulture);
            }
        }
        
        internal static string ReEnterPassword {
            get {
                return ResourceManager.GetString("ReEnterPassword", resourceCulture);
            }
        }
        
        internal static string Relation {
            get {
                return ResourceManager.GetString("Relation", resourceCulture);
            }
        }
        
        internal static string Renewal {
            get {
                return ResourceManager.GetString("Renewal", resourceCulture);
            }
        }
        
        internal static string RequiredDocuments {
            get {
                return ResourceManager.GetString("RequiredDocuments", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string SchemeName {
            get {
                return ResourceManager.GetString("SchemeName", resourceCulture);
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        internal static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        internal static string SubmitLifeCertificate {
            get {
                return ResourceManager.GetString("SubmitLifeCertificate", resourceCulture);
            }
        }
        
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        internal static string Temporary {
            get {
                return ResourceManager.GetString("Temporary", resourceCulture);
            }
        }
        
        internal static string TheyAuthorizeTheOfficeToVerifyAllInformation {
            get {
                return ResourceManager.GetString("TheyAuthorizeTheOfficeToVerifyAllInformation", resourceCulture);
            }
        }
        
        internal static string TokenNumber {
            get {
                return ResourceManager.GetString("TokenNumber", resourceCulture);
            }
        }
        
        internal static string TypeOfDisability {
            get {
                return ResourceManager.GetString("TypeOfDisability", resourceCulture);
            }
        }
        
        internal static string UdidCard {
            get {
                return ResourceManager.GetString("UdidCard", resourceCulture);
            }
        }
        
        internal static string UdidCertificateNumber {
            get {
                return ResourceManager.GetString("UdidCertificateNumber", resourceCulture);
            }
        }
        
        internal static string VerifyMobileNo {
            get {
                return ResourceManager.GetString("VerifyMobileNo", resourceCulture);
            }
        }
        
        internal static string VerifyMobileNoHint {
            get {
                return ResourceManager.GetString("VerifyMobileNoHint", resourceCulture);
            }
        }
        
        internal static string VerifyOTP {
            get {
                return ResourceManager.GetString("VerifyOTP", resourceCulture);
            }
        }
        
        internal static string VerifyOTPHint {
            get {
                return ResourceManager.GetString("VerifyOTPHint", resourceCulture);
            }
        }
        
        internal static string ViewHistory {
            get {
                return ResourceManager.GetString("ViewHistory", resourceCulture);
            }
        }
        
        internal static string ViewRegistration {
            get {
                return ResourceManager.GetString("ViewRegistration", resourceCulture);
            }
        }
        
        internal static string WelcomeMessage {
            get {
                return ResourceManager.GetString("WelcomeMessage", resourceCulture);
            }
        }
        
        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}
