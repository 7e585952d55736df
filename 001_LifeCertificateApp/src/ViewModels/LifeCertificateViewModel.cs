using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using LifeCertificateApp.BusinessLogic;
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using LifeCertificateDA.ClientData.ApplicantData;
using System.Collections.ObjectModel;

namespace LifeCertificateApp.ViewModels
{
    /// <summary>
    /// One row of the life-certificate page's details grid.
    /// </summary>
    public class PropertyRow
    {
        public string PropertyName { get; set; }
        public string PropertyData { get; set; }
    }

    /// <summary>
    /// State of the life-certificate page. Applicant is the found applicant's Id, 0 when the UDID
    /// is not registered and -1 when no UDID was given.
    /// </summary>
    public class LifeCertificate
    {
        public string FileNameID { get; set; } = "";
        public bool IsReadPDFFile { get; set; }
        public int Applicant { get; set; } = -1;
        public bool IsPageVisible { get; set; }
    }

    /// <summary>
    /// Binding context of the life-certificate page: finds the applicant by UDID for the client,
    /// makes the registration form PDF from the stored record, and submits this month's life
    /// certificate once the captured photo matches the applicant.
    /// </summary>
    public class LifeCertificateViewModel : MainViewModel
    {
        private readonly string ClientMobileNumber = "9999999999";
        private string ClientName = "";
        private ApplicantFull _ApplicantFull = new ApplicantFull();

        public ObservableCollection<PropertyRow> ObsViewLC { get; } = new ObservableCollection<PropertyRow>();
        public LifeCertificate LifeCert { get; } = new LifeCertificate();
        public Stream MemoryFileStream { get; private set; }

        /// <summary>
        /// The UDID digits after "MH", as typed (the mask's prompt characters are stripped).
        /// </summary>
        public string UDIDNumber { get; set; }

        /// <summary>
        /// Raised with the text the page's message popup shows.
        /// </summary>
        public event Action<string> MessageRaised;

        public async void OnClickViewLC()
        {
            ObsViewLC.Clear();
            CameraVM.IsCapturingPhoto = false;
            CameraVM.Person.IsShowPhoto = false;
            string udid = (UDIDNumber ?? "").Replace("_", "").Replace(" ", "");
            if (udid.Length == 0)
            {
                LifeCert.Applicant = -1;
                await Toast.Make("Please load udid number", ToastDuration.Long).Show();
                return;
            }
            try
            {
                BusyIndicator.IsBusy = true;
                _ApplicantFull = await ApplicantFullDA.GetByValueWithImage(ClientMobileNumber, "MH" + udid);
                var applicant = _ApplicantFull.Applicant;
                LifeCert.Applicant = (int)(applicant?.Id ?? 0);
                if (LifeCert.Applicant <= 0)
                {
                    await Toast.Make("No record found", ToastDuration.Long).Show();
                    return;
                }
                void Add(string name, string data) => ObsViewLC.Add(new PropertyRow { PropertyName = name, PropertyData = data });
                Add(Localization.UDIDCertificateNumber, applicant.UDIDNumber);
                Add(Localization.NameOfApplicant, $"{applicant.SalutationName} {applicant.ApplicantName}".Trim());
                Add(Localization.DateOfBirth, applicant.DateOfBirth.ToString("dd/MM/yyyy"));
                Add(Localization.Gender, applicant.GenderName);
                Add(Localization.FullAddress, applicant.Address);
                Add(Localization.MobileNumber, applicant.MobileNumber);
                Add(Localization.DisabilityType, applicant.DisabilityTypeName);
                Add(Localization.DisabilityPercentage, applicant.DisabilityPercentage.ToString("0.##"));
                Add(Localization.SchemeName, applicant.SchemeName);
                Add(Localization.BankName, applicant.BankName);
                Add(Localization.BankAccountNumber, applicant.BankAcNo);
                CameraVM.IsCapturingPhoto = true;
            }
            catch (Exception ex)
            {
                await Toast.Make(ex.Message, ToastDuration.Long).Show();
            }
            finally
            {
                BusyIndicator.IsBusy = false;
            }
        }

        /// <summary>
        /// Makes the registration form of the found applicant into MemoryFileStream; false when no
        /// applicant is loaded.
        /// </summary>
        public async Task<bool> ShowPdfFileAsync()
        {
            if (_ApplicantFull.Applicant == null || _ApplicantFull.Applicant.Id <= 0)
                return false;
            MemoryFileStream = await PdfGenerator.GenerateApplicantPreviewPdf(_ApplicantFull);
            return true;
        }

        /// <summary>
        /// Matches the captured photo to the applicant, then saves this month's life certificate.
        /// </summary>
        public async void OnClickSubmit()
        {
            var applicant = _ApplicantFull.Applicant;
            try
            {
                BusyIndicator.IsBusy = true;
                if (applicant == null || applicant.Id <= 0 || string.IsNullOrEmpty(CameraVM.Person.PhotoBase64))
                {
                    MessageRaised?.Invoke("Please load udid number and capture the applicant photo.");
                }
                else if (!await ApplicantDA.RecognizeByUDID(ClientMobileNumber, applicant.UDIDNumber, CameraVM.Person.PhotoBase64))
                {
                    MessageRaised?.Invoke("The photo does not match the registered applicant.");
                }
                else
                {
                    var saved = await ApplicationDA.Insert(new LifeCertificateClass.ClientData.ApplicantData.Plain.Application
                    {
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        PhotoURL = CameraVM.Person.PhotoBase64,
                        MonthName = DateTime.Now.ToString("MMMM yyyy", System.Globalization.CultureInfo.InvariantCulture),
                        ClientName = ClientName,
                        ClientMobileNumber = ClientMobileNumber,
                        ApplicantName = applicant.ApplicantName,
                        UDIDNumber = applicant.UDIDNumber,
                        ApplicantAddress = applicant.Address,
                        ApplicationStatusName = "Submitted"
                    });
                    MessageRaised?.Invoke(saved.Id > 0
                        ? $"Life certificate submitted. Token Number: {saved.TokenNumber}"
                        : "Error Occurred While Saving Record!!!");
                }
            }
            catch (Exception ex)
            {
                MessageRaised?.Invoke(ex.Message);
            }
            finally
            {
                BusyIndicator.IsBusy = false;
            }
        }
    }
}
