/*
 * Creates one instance of each page view model when it is constructed and exposes them as
 * properties, so bindings rooted at a MainViewModel reach each one by property path. It holds no
 * logic of its own and raises no change notifications.
 */
using LifeCertificateApp.ViewModels.Models;

namespace LifeCertificateApp.ViewModels
{
    public class MainViewModel
    {

        /// <summary>
        /// The first six have setters, but MainViewModel has no PropertyChanged event. Assigning a
        /// new instance is therefore not announced, and views already bound keep reading the old
        /// one.
        /// </summary>
        public LocalizationViewModel Localization { get; set; } = new LocalizationViewModel();

        public BusyIndicatorViewModel BusyIndicator { get; set; } = new BusyIndicatorViewModel();

        public CameraViewModel CameraVM { get; set; } = new CameraViewModel();

        public GuardianViewModel GuardianVM { get; set; } = new GuardianViewModel();

        public BottomSheetViewModel BottomSheetVM { get; set; } = new BottomSheetViewModel();

        public PdfViewModel PdfVM { get; set; } = new PdfViewModel();




        /// <summary>
        /// The rest are get-only, so each lives as long as this MainViewModel and every reader sees
        /// the same instance.
        /// </summary>
        public ApplicantViewModel ApplicantVM { get; } = new ApplicantViewModel();
        public GuardianDisplayViewModel GuardianDisplayVM { get; set; } = new GuardianDisplayViewModel();
        public AadhaarCardViewModel AadhaarCardVM { get; } = new AadhaarCardViewModel();
        public UDIDCardViewModel UDIDCardVM { get; } = new UDIDCardViewModel();
        public SelfVoterIdCardViewModel SelfVoterIdCardVM { get; } = new SelfVoterIdCardViewModel();
        public GuardianVoterIdCardViewModel GuardianVoterIdCardVM { get; } = new GuardianVoterIdCardViewModel();
        public BonafiedCertificateViewModel BonafiedCertificateVM { get; } = new BonafiedCertificateViewModel();
        public NOCViewModel NOCVM { get; } = new NOCViewModel();
        public IncomeCertificateViewModel IncomeCertificateVM { get; } = new IncomeCertificateViewModel();
        public MedicalCertificateViewModel MedicalCertificateVM { get; } = new MedicalCertificateViewModel();
        public BankPassbookViewModel BankPassbookVM { get; } = new BankPassbookViewModel();
    }
}
