/*
 * Supplies the app's display text for data binding and switches its language at run time. Each
 * string property reads its value from Strings on every get and keeps no cached copy. What a
 * binding shows therefore depends on what Strings returns at the moment of the read. UpdateCulture
 * sets the current thread's cultures and then raises PropertyChanged for every public property, so
 * each bound label fetches its text again. A new label only needs a property here, because the
 * reflection-based refresh picks it up without further changes.
 */
using LifeCertificateApp.Resources.Localization;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;

namespace LifeCertificateApp.ViewModels
{
    public class LocalizationViewModel : INotifyPropertyChanged
    {
        // Property Changed Event
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Private, so only UpdateCulture raises the event; the property getters never notify on
        /// their own.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers the null-conditional call does nothing, so raising before any
            // view binds is harmless.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Each getter runs on every read, so its result follows whatever Strings returns at that
        /// moment; there is no backing field to keep in sync.
        /// </summary>
        public string ViewRegistration => Strings.ViewRegistration;
        public string Preview => Strings.Preview;
        public string AboutApp => Strings.AboutApp;
        public string AboutAppDetail => Strings.AboutAppDetail;
        public string Help => Strings.Help;
        public string VerifyOTP => Strings.VerifyOTP;
        public string VerifyOTPHint => Strings.VerifyOTPHint;
        public string AppName => Strings.AppName;
        public string MunicipalName => Strings.MunicipalName;
        public string VerifyMobileNo => Strings.VerifyMobileNo;
        public string VerifyMobileNoHint => Strings.VerifyMobileNoHint;
        public string ChooseLanguageHint => Strings.ChooseLanguageHint;
        public string ChooseLanguage => Strings.ChooseLanguage;
        public string PunchLine => Strings.PunchLine;
        public string ChooseAadhaarCard => Strings.ChooseAadhaarCard;
        public string ChooseBankPassbook => Strings.ChooseBankPassbook;
        public string ChooseIncomeCertificate => Strings.ChooseIncomeCertificate;
        public string ChooseMedicalCertificate => Strings.ChooseMedicalCertificate;
        public string ChooseUDIDCard => Strings.ChooseUDIDCard;
        public string ChooseVoterCard => Strings.ChooseVoterCard;
        public string Relation => Strings.Relation;
        public string GuardianName => Strings.GuardianName;
        public string GuardianDetail => Strings.GuardianDetail;
        public string CheckSalutation => Strings.CheckSalutation;
        public string CheckApplicantName => Strings.CheckApplicantName;
        public string CheckGender => Strings.CheckGender;
        public string CheckAddress => Strings.CheckAddress;
        public string CheckMobileNumber => Strings.CheckMobileNumber;
        public string CheckApplicantPhoto => Strings.CheckApplicantPhoto;
        public string CheckAadhaarNo => Strings.CheckAadhaarNo;
        public string CheckAadhaarNoPDF => Strings.CheckAadhaarNoPDF;
        public string CheckUDIDNo => Strings.CheckUDIDNo;
        public string CheckDisabilityType => Strings.CheckDisabilityType;
        public string CheckDisabilityPercentage => Strings.CheckDisabilityPercentage;
        public string CheckUDIDPDF => Strings.CheckUDIDPDF;
        public string CheckBPLPDF => Strings.CheckBPLPDF;
        public string CheckNoIncomeCertificatePDF => Strings.CheckNoIncomeCertificatePDF;
        public string CheckMedicalCertificatePDF => Strings.CheckMedicalCertificatePDF;
        public string CheckOtherBenefitPDF => Strings.CheckOtherBenefitPDF;
        public string CheckValidateIFSC => Strings.CheckValidateIFSC;
        public string CheckIFSC => Strings.CheckIFSC;
        public string CheckBankAcNo => Strings.CheckBankAcNo;
        public string CheckBankPassbookPDF => Strings.CheckBankPassbookPDF;
        public string CheckDeclaration => Strings.CheckDeclaration;
        public string ViewHistory => Strings.ViewHistory;
        public string SubmitLifeCertificate => Strings.SubmitLifeCertificate;
        public string ApplicantPhoto => Strings.ApplicantPhoto;
        public string Save => Strings.Save;
        public string Next => Strings.Next;
        public string Previous => Strings.Previous;
        public string Cancel => Strings.Cancel;
        public string DocumentsRequired => Strings.DocumentsRequired;
        public string Declaration => Strings.Declaration;
        public string DeclarationText => Strings.DeclarationText;
        public string Search => Strings.Search;
        public string BankBranchName => Strings.BankBranchName;
        public string BankAccountDetails => Strings.BankAccountDetails;
        public string BasicDetails => Strings.BasicDetails;
        public string DisabilityDetails => Strings.DisabilityDetails;
        public string AppTitle => Strings.AppTitle;
        public string HomeQuestion => Strings.HomeQuestion;
        public string Login => Strings.Login;
        public string Password => Strings.Password;
        public string ReEnterPassword => Strings.ReEnterPassword;
        public string Browse => Strings.Browse;
        public string Submit => Strings.Submit;
        public string Error => Strings.Error;
        public string Success => Strings.Success;
        public string Information => Strings.Information;
        public string Authority => Strings.Authority;
        public string Home => Strings.Home;
        public string History => Strings.History;
        public string NewRegistration => Strings.NewRegistration;
        public string Renewal => Strings.Renewal;
        public string Logout => Strings.Logout;
        public string Profile => Strings.Profile;
        public string WelcomeMessage => Strings.WelcomeMessage;
        public string Year => Strings.Year;
        public string Date => Strings.Date;
        public string Month => Strings.Month;
        public string Day => Strings.Day;
        public string TokenNumber => Strings.TokenNumber;
        public string SchemeName => Strings.SchemeName;
        public string DepartmentName => Strings.DepartmentName;
        public string OldTokenNumberIfApplicable => Strings.OldTokenNumberIfApplicable;
        public string Photo => Strings.Photo;
        public string FormNumber => Strings.FormNumber;
        public string EntryNumber => Strings.EntryNumber;
        public string NameOfApplicant => Strings.NameOfApplicant;
        public string FullAddress => Strings.FullAddress;
        public string MobileNumber => Strings.MobileNumber;
        public string Gender => Strings.Gender;
        public string DateOfBirth => Strings.DateOfBirth;
        public string Age => Strings.Age;
        public string TypeOfDisability => Strings.TypeOfDisability;
        public string DisabilityPercentage => Strings.DisabilityPercentage;
        public string AadhaarCardNumber => Strings.AadhaarCardNumber;
        public string AnyBenefitAlreadyReceived => Strings.AnyBenefitAlreadyReceived;
        public string Yes => Strings.Yes;
        public string No => Strings.No;
        /// <summary>
        /// The property name and the resource name differ in casing here and in several lines
        /// below. A binding path uses the name on the left, while the lookup uses the key on the
        /// right, so renaming one side does not rename the other.
        /// </summary>
        public string UDIDCertificateNumber => Strings.UdidCertificateNumber;
        public string DisabilityType => Strings.DisabilityType;
        public string Temporary => Strings.Temporary;
        public string Permanent => Strings.Permanent;
        public string BankName => Strings.BankName;
        public string BankAccountNumber => Strings.BankAccountNumber;
        public string BankIFSCCode => Strings.BankIfscCode;
        public string ApplicantDeclaration => Strings.ApplicantDeclaration;
        public string RequiredDocuments => Strings.RequiredDocuments;
        public string AadhaarCard => Strings.AadhaarCard;
        public string UDIDCard => Strings.UdidCard;
        /// <summary>
        /// Short binding names here map onto longer resource keys; for example, BPLCertificate
        /// reads BplCertificateOrPovertyProof.
        /// </summary>
        public string BPLCertificate => Strings.BplCertificateOrPovertyProof;
        public string IncomeCertificate => Strings.IncomeCertificateFromCompetentAuthority;
        public string MedicalDisabilityCertificate => Strings.MedicalDisabilityCertificate;
        public string DeclarationNoOtherBenefit => Strings.DeclarationOfNoOtherBenefitAvailed;
        public string BankPassbookCopy => Strings.BankPassbookCopyWithVisibleNameIfsc;
        public string AnyOtherDocuments => Strings.AnyOtherRelevantDocuments;
        /// <summary>
        /// Switches the language and forces every binding on this object to re-read its text. Only
        /// the calling thread's cultures change; other threads keep their own.
        /// </summary>
        public void UpdateCulture(string cultureCode)
        {
            // Built first, so a null code or a name CultureInfo rejects throws here, before either
            // culture is changed or any event is raised.
            var culture = new CultureInfo(cultureCode);
            // CurrentCulture controls number and date formatting on this thread.
            Thread.CurrentThread.CurrentCulture = culture;
            // CurrentUICulture is the culture resource lookup uses to choose a language. It is set
            // before the loop below, so each PropertyChanged leads to reads in the new language.
            // The loop reflects over GetType(), so for this class it raises one event for each of
            // its 117 string properties, and properties added in a derived class would be included
            // too.
            Thread.CurrentThread.CurrentUICulture = culture;
            // Notify UI to refresh bindings
            foreach (var prop in GetType().GetProperties())
                OnPropertyChanged(prop.Name);
        }
    }
}
