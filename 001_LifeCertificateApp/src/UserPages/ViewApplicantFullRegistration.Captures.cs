/*
 * Lets the registration page take the applicant photo and identity and supporting documents
 * through a camera page, and builds an ApplicantFull record from the form. Each capture button
 * first copies the form into _ApplicantFullService through AssignDataToApplicantFullService. It
 * then sets CameraCallbackRegistry.CaptureCallback and pushes CaptureDocumentPage. When a result
 * comes back, the callback shows the image and stores its bytes and Base64 in this page's fields.
 * The applicant photo is also re-encoded as JPEG and checked by face detection. Age, read from the
 * dd/MM/yyyy birth-date text, decides whether a self voter ID or a guardian block goes into the
 * record.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Primitives;
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.BusinessLogic.Services;
using LifeCertificateApp.ViewModels;
using LifeCertificateApp.ViewModels.Models;
using LifeCertificateClass.Master.Plain;
using LifeCertificateDA.ClientData;
using Microsoft.Maui.ApplicationModel;
using SkiaSharp;
using Syncfusion.Maui.Inputs;
using System.Globalization;

namespace LifeCertificateApp.UserPages;

public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
    /// <summary>
    /// Holds the last face-detection result for the applicant photo. It is written only after the
    /// photo decodes and re-encodes without error.
    /// </summary>
    private bool isFace;
    /// <summary>
    /// Applicant photo as returned by the camera page. The Base64 field is first set to the
    /// returned string and then replaced by the re-encoded JPEG data URI, which
    /// AssignDataToApplicantFullService puts into FaceImage.
    /// </summary>
    private byte[] _applicantPhotoBytes;
    private string _applicantPhotoBase64;
    /// <summary>
    /// Side selectors for two-sided cards. In the capture callbacks, only the exact value "Back"
    /// routes a result to the back fields; any other value, including the initial "Front", goes to
    /// the front fields.
    /// </summary>
    private string _currentAadhaarSide = "Front";
    private string _currentUDIDSide = "Front";
    private string _currentSelfVoterIdSide = "Front";
    private string _currentGuardianVoterIdSide = "Front";
    /// <summary>
    /// Raw bytes of each card side, kept apart so that capturing one side never overwrites the
    /// other.
    /// </summary>
    private byte[] _aadhaarFrontBytes;
    private byte[] _aadhaarBackBytes;
    private byte[] _udidFrontBytes;
    private byte[] _udidBackBytes;
    private byte[] _selfVoterIdFrontBytes;
    private byte[] _selfVoterIdBackBytes;
    private byte[] _guardianVoterIdFrontBytes;
    private byte[] _guardianVoterIdBackBytes;
    /// <summary>
    /// Base64 of each card side, stored exactly as the capture result supplied it, with no
    /// re-encoding, unlike the applicant photo.
    /// </summary>
    private string _aadhaarFrontBase64;
    private string _aadhaarBackBase64;
    private string _udidFrontBase64;
    private string _udidBackBase64;
    private string _selfVoterIdFrontBase64;
    private string _selfVoterIdBackBase64;
    private string _guardianVoterIdFrontBase64;
    private string _guardianVoterIdBackBase64;
    /// <summary>
    /// Single-sided supporting documents, each with one bytes field and one Base64 field that are
    /// filled together by its capture callback.
    /// </summary>
    private byte[] _incomeCertificateBytes;
    private byte[] _medicalCertificateBytes;
    private byte[] _bankPassbookBytes;
    private byte[] _bonafiedCertificateBytes;
    private byte[] _NOCBytes;
    private string _incomeCertificateBase64;
    private string _medicalCertificateBase64;
    private string _bankPassbookBase64;
    private string _bonafiedCertificateBase64;
    private string _NOCBase64;

    #region Page Events


    /// <summary>
    /// Moves the main tab view to index 5. The change is queued through the page dispatcher instead
    /// of being applied inside the handler.
    /// </summary>
    private void ButtonNextPage5_Clicked(object sender, EventArgs e)
    {
        Dispatcher.Dispatch(() =>
        {
            tabMain.SelectedIndex = 5;
        });
    }
    /// <summary>
    /// Registers a photo callback and opens the camera page in "Photo" mode with
    /// CameraPosition.Rear. Every document button uses CameraPosition.Front instead.
    /// </summary>
    private async void btnOpenApplicantPopup_Clicked(object sender, EventArgs e)
    {
        // The form is copied into the service before navigation. FaceImage therefore holds
        // whatever _applicantPhotoBase64 contained before this capture.
        AssignDataToApplicantFullService();

        _ = _ApplicantFullService.GetData().Applicant;
        // Assigning this property replaces any callback set earlier. The button pressed last
        // therefore decides which fields the next capture fills.
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            // Image source and fields are set on the main thread first, so the preview appears
            // even if decoding or face detection then fails.
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                imgApplicantPhoto.Source = result.Image;
                _applicantPhotoBytes = result.Bytes;
                _applicantPhotoBase64 = result.Base64;
            });
            try
            {
                // SKBitmap.Decode returns null when the bytes are not a decodable image. That case
                // shows an error, hides the shimmer and stops.
                using var originalBitmap = SKBitmap.Decode(result.Bytes);
                if (originalBitmap == null)
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        await AlertHelper.ShowMessage("Invalid image format!", MessageType.Error, 5, null);
                        return;
                    });
                    ShimmerLoading.IsVisible = false;
                    return;
                }

                // Orientation is fixed from the decoded bitmap together with the original bytes,
                // and the corrected bitmap is the one that gets encoded.
                using var rotatedBitmap = ImageHelper.FixOrientation(originalBitmap, result.Bytes);

                using var image = SKImage.FromBitmap(rotatedBitmap);
                // Re-encodes as JPEG at quality 80. Whatever format the camera returned, the
                // stored photo is JPEG from here on.
                using var data = image.Encode(SKEncodedImageFormat.Jpeg, 80);
                var processedBytes = data.ToArray();

                // A data URI in the form "data:image/jpeg;base64,<payload>" replaces the earlier
                // Base64. That string is what face detection receives and what later becomes
                // FaceImage.
                _applicantPhotoBase64 = $"data:image/jpeg;base64,{Convert.ToBase64String(processedBytes)}";

                // When no face is found, an info message is shown, the shimmer is hidden and the
                // callback returns. The processed photo stays in _applicantPhotoBase64.
                isFace = await FaceDetectionDA.ValidateFaceDetectionAsync(_applicantPhotoBase64);
                if (!isFace)
                {
                    await MainThread.InvokeOnMainThreadAsync(() =>
                    {
                        return AlertHelper.ShowMessage("No Face Detected!!!", MessageType.Info, 5, null);
                    });
                    ShimmerLoading.IsVisible = false;
                    return;
                }
            }
            catch (Exception ex)
            {
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    await AlertHelper.ShowMessage(ex.Message, MessageType.Error, 5, null);
                });
            }
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Photo", CameraPosition.Rear));
    }
    /// <summary>
    /// The Aadhaar callback reads _currentAadhaarSide when the result arrives, not when the button
    /// is pressed, so the side value at that moment picks the image and fields.
    /// </summary>
    private async void btnOpenAadhaarCardPopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                if (_currentAadhaarSide == "Back")
                {
                    imgAadhaarBack.Source = result.Image;
                    _aadhaarBackBytes = result.Bytes;
                    _aadhaarBackBase64 = result.Base64;
                }
                else
                {
                    imgAadhaarFront.Source = result.Image;
                    _aadhaarFrontBytes = result.Bytes;
                    _aadhaarFrontBase64 = result.Base64;
                }
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Same flow as the Aadhaar button, with the side taken from _currentUDIDSide.
    /// </summary>
    private async void btnOpenUDIDCardPopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                if (_currentUDIDSide == "Back")
                {
                    imgUDIDBack.Source = result.Image;
                    _udidBackBytes = result.Bytes;
                    _udidBackBase64 = result.Base64;
                }
                else
                {
                    imgUDIDFront.Source = result.Image;
                    _udidFrontBytes = result.Bytes;
                    _udidFrontBase64 = result.Base64;
                }
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Same two-sided flow for the applicant's own voter ID, with the side taken from
    /// _currentSelfVoterIdSide.
    /// </summary>
    private async void btnOpenSelfVoterIdCardPopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                if (_currentSelfVoterIdSide == "Back")
                {
                    imgSelfVoterIdBack.Source = result.Image;
                    _selfVoterIdBackBytes = result.Bytes;
                    _selfVoterIdBackBase64 = result.Base64;
                }
                else
                {
                    imgSelfVoterIdFront.Source = result.Image;
                    _selfVoterIdFrontBytes = result.Bytes;
                    _selfVoterIdFrontBase64 = result.Base64;
                }
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Same two-sided flow for the guardian's voter ID, with the side taken from
    /// _currentGuardianVoterIdSide.
    /// </summary>
    private async void btnOpenGuardianVoterIdCardPopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                if (_currentGuardianVoterIdSide == "Back")
                {
                    imgGuardianVoterIdBack.Source = result.Image;
                    _guardianVoterIdBackBytes = result.Bytes;
                    _guardianVoterIdBackBase64 = result.Base64;
                }
                else
                {
                    imgGuardianVoterIdFront.Source = result.Image;
                    _guardianVoterIdFrontBytes = result.Bytes;
                    _guardianVoterIdFrontBase64 = result.Base64;
                }
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Single-sided capture: the result always goes to the income certificate image and fields,
    /// with no side check.
    /// </summary>
    private async void btnOpenIncomeCertificatePopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();

        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                imgIncomeCertificate.Source = result.Image;
                _incomeCertificateBytes = result.Bytes;
                _incomeCertificateBase64 = result.Base64;
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Single-sided capture into the medical certificate image and fields.
    /// </summary>
    private async void btnOpenMedicalCertificatePopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                imgMedicalCertificate.Source = result.Image;
                _medicalCertificateBytes = result.Bytes;
                _medicalCertificateBase64 = result.Base64;
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Single-sided capture into the bank passbook image and fields.
    /// </summary>
    private async void btnOpenBankPassbookPopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                imgBankPassbook.Source = result.Image;
                _bankPassbookBytes = result.Bytes;
                _bankPassbookBase64 = result.Base64;
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Single-sided capture into the bonafied certificate image and fields.
    /// </summary>
    private async void btnOpenBonafiedCertificatePopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();

        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                imgBonafiedCertificate.Source = result.Image;
                _bonafiedCertificateBytes = result.Bytes;
                _bonafiedCertificateBase64 = result.Base64;
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Single-sided capture into the NOC image and fields.
    /// </summary>
    private async void btnOpenNOCPopup_Clicked(object sender, EventArgs e)
    {
        AssignDataToApplicantFullService();
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                imgNOC.Source = result.Image;
                _NOCBytes = result.Bytes;
                _NOCBase64 = result.Base64;
            });
        };
        _ = Navigation.PushAsync(new UserPages.CaptureDocumentPage("Document", CameraPosition.Front));
    }
    /// <summary>
    /// Turns a masked numeric entry into a decimal. Underscores and spaces are removed first, so
    /// "45_ " becomes "45" and parses to 45. Null or text that still fails to parse gives 0, and
    /// TryParse uses the current culture.
    /// </summary>
    private decimal ParseDecimal(object? value)
    {
        if (value == null) return 0;
        if (decimal.TryParse(value.ToString()?.Replace("_", "").Replace(" ", ""), out var result))
            return result;
        return 0;
    }
    /// <summary>
    /// Requires the exact pattern dd/MM/yyyy. The age starts as the year difference and drops by
    /// one if this year's birthday is still ahead. For example, a difference of 18 with the
    /// birthday not yet reached gives 17, so the method returns false. Unparseable text also gives
    /// false.
    /// </summary>
    public static bool Is18OrOlder(string dateOfBirthString)
    {
        if (DateTime.TryParseExact(
                dateOfBirthString,
                "dd/MM/yyyy",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out DateTime dob))
        {
            DateTime today = DateTime.Today;
            int age = today.Year - dob.Year;

            // Birthday will arrive later this year
            if (dob.Date > today.AddYears(-age))
                age--;

            return age >= 18;
        }

        return false; // invalid date string
    }
    /// <summary>
    /// Uses the same parse and the same birthday adjustment as Is18OrOlder, but returns the age
    /// itself. Callers cannot tell an invalid date from an age of 0.
    /// </summary>
    public static int GetAgeInYears(string dateOfBirthString)
    {
        if (DateTime.TryParseExact(
                dateOfBirthString,
                "dd/MM/yyyy",
                CultureInfo.InvariantCulture,
                DateTimeStyles.None,
                out DateTime dob))
        {
            DateTime today = DateTime.Today;
            int age = today.Year - dob.Year;

            // Adjust if birthday hasn’t occurred yet this year
            if (dob.Date > today.AddYears(-age))
                age--;

            return age;
        }

        return 0; // invalid date → return 0 or handle error
    }
    #endregion

    #region Class Methods
    /// <summary>
    /// Rebuilds the whole ApplicantFull from the current control values and hands it to
    /// _ApplicantFullService with SetData. Every capture button calls it first, so the service
    /// holds the form as it stood at the latest capture click.
    /// </summary>
    private void AssignDataToApplicantFullService()
    {
        // The UDID number is read once and used for both the applicant's UDIDNumber and the UDID
        // attachment number, so the two always match.
        var udidNo = txtUDIDNo?.Text?.Trim() ?? "";

        // Country, state and city are fixed strings, not control values. Embeddings starts empty,
        // and both CreationDate and LastUpdateDate take the same call time.
        var applicant = new Applicant
        {
            ApplicantName = txtPersonName.Text?.Trim() ?? "",
            Address = txtPersonAddress.Text?.Trim() ?? "",
            DateOfBirth = dtDOB.Text,
            MobileNumber = txtMobileNumber?.Text?.Replace("_", "").Replace(" ", "") ?? "",
            BankIFSCCode = txtIFSCCode?.Text?.Trim() ?? "",
            BankName = lblBankName?.Text?.Trim() ?? "",
            BranchName = lblBankBranchName?.Text?.Trim() ?? "",
            BankAcNo = txtBankAcNo?.Text?.Trim() ?? "",
            AnyBenifitAlreadyReceived = chkDeclaration?.IsChecked ?? false,
            LocalResident = chkLocalResident?.IsChecked ?? false,
            FaceImage = _applicantPhotoBase64,
            Embeddings = "",
            CreationDate = DateTime.Now,
            LastUpdateDate = DateTime.Now,
            UDIDNumber = udidNo,
            DisabilityPercentage = ParseDecimal(txtDisabilityPercentage?.Value),
            ClientName = ClientName,
            ClientMobileNumber = ClientMobileNumber,
            SalutationName = cmbSalutation?.Text?.Trim() ?? "",
            GenderName = cmbGender?.Text?.Trim() ?? "",
            CountryName = "India",
            StateName = "Maharashtra",
            CityName = "Aurangabad",
            DisabilityTypeName = cmbDisabilityType?.Text?.Trim() ?? "",
            SchemeName = cmbScheme?.Text?.Trim() ?? "",
            DepartmentName = SelectedPurpose?.DepartmentName ?? "",
            PurposeName = SelectedPurpose?.PurposeName ?? "",
        };

        // Attachments carry only a number, a type name and expiry details. The captured bytes and
        // Base64 fields are not read anywhere in this method.
        var applicantAttachment1 = new ApplicantAttachment
        {
            ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
            AttachmentNumber = txtAadhaarNo.Text?.Trim() ?? "",
            AttachmentTypeName = "Aadhaar Card Front",
            ExpiryTypeName = "Permanent",
        };

        // This is the only attachment whose expiry date and expiry type come from controls. The
        // others use today's date with "Permanent".
        var applicantAttachment2 = new ApplicantAttachment
        {
            ExpiryDate = dtUDIDCardExpiry.Text?.Trim() ?? "",
            AttachmentNumber = udidNo,
            AttachmentTypeName = "UDID Card Front",
            ExpiryTypeName = cmbExpiryType?.Text?.Trim() ?? "",
        };

        var applicantAttachment4 = new ApplicantAttachment
        {
            ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
            AttachmentNumber = "",
            AttachmentTypeName = "Income Certificate",
            ExpiryTypeName = "Permanent",
        };
        var applicantAttachment5 = new ApplicantAttachment
        {
            ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
            AttachmentNumber = "",
            AttachmentTypeName = "Medical Certificate",
            ExpiryTypeName = "Permanent",
        };
        var applicantAttachment7 = new ApplicantAttachment
        {
            ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
            AttachmentNumber = "",
            AttachmentTypeName = "Bank Passbook",
            ExpiryTypeName = "Permanent",
        };

        var applicantFull = new ApplicantFull();
        // Base list order is Aadhaar, UDID, income, medical and bank passbook. The voter ID, then
        // the bonafied certificate or NOC, are appended after it in that order.
        var applicantAttachments = new List<ApplicantAttachment>
        {
            applicantAttachment1,
            applicantAttachment2,
            applicantAttachment4,
            applicantAttachment5,
            applicantAttachment7,
        };

        // Eighteen is the cut-off for the voter ID and the guardian block alike. An unparseable
        // date of birth makes GetAgeInYears return 0, so it counts as a minor: no self voter ID,
        // and the guardian's details are taken.
        if (GetAgeInYears(dtDOB.Text) >= 18)
        {
            // The voter ID number is upper-cased. Unlike the other text fields it is not trimmed.
            var applicantAttachment3 = new ApplicantAttachment
            {
                ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
                AttachmentNumber = txtSelfVoterIdCardNo.Text?.ToUpper() ?? "",
                AttachmentTypeName = "Voter Id Card Front",
                ExpiryTypeName = "Permanent",
            };
            applicantAttachments.Add(applicantAttachment3);
        }

        // Exactly one of the bonafied certificate and the NOC is added. A checked local-resident
        // box picks the bonafied certificate, and an unchecked or missing box picks the NOC.
        if (chkLocalResident?.IsChecked == true)
        {
            var applicantAttachment6 = new ApplicantAttachment
            {
                ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
                AttachmentNumber = "",
                AttachmentTypeName = "Bonafied Certificate",
                ExpiryTypeName = "Permanent",
            };
            applicantAttachments.Add(applicantAttachment6);
        }
        else
        {
            var applicantAttachment6 = new ApplicantAttachment
            {
                ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
                AttachmentNumber = "",
                AttachmentTypeName = "NOC",
                ExpiryTypeName = "Permanent",
            };

            applicantAttachments.Add(applicantAttachment6);
        }

        // The age test is repeated here with the same text and the same cut-off: a minor, who gave
        // no self voter ID above, gives the guardian's details instead.
        if (GetAgeInYears(dtDOB.Text) < 18)
        {
            // The guardian mobile number has mask underscores and spaces removed, the same way as
            // the applicant's number.
            var guardian = new Guardian
            {
                GuardianName = txtGuardianName.Text?.Trim() ?? "",
                MobileNumber = txtGuardianMobileNumber?.Text?.Replace("_", "").Replace(" ", "") ?? "",
                RelationName = cmbRelation?.Text?.Trim() ?? ""
            };
            // The guardian's only attachment is a voter ID, with the number upper-cased the same
            // way as the applicant's own.
            var guardianApplicantAttachment = new GuardianAttachment
            {
                ExpiryDate = DateTime.Now.ToString("dd/MM/yyyy"),
                AttachmentNumber = txtGuardianVoterIdCardNo.Text?.ToUpper() ?? "",
                AttachmentTypeName = "Voter Id Card Front",
                ExpiryTypeName = "Permanent",
            };

            var guardianApplicantAttachments = new List<GuardianAttachment>
            {
                guardianApplicantAttachment,
            };

            applicantFull.Guardian = guardian;
            applicantFull.GuardianAttachments = guardianApplicantAttachments;
        }
        else
        {
            // For an applicant of 18 or older an empty Guardian is still set, with empty strings and an
            // empty attachment list, so applicantFull.Guardian and GuardianAttachments are never
            // null when handed on.
            var guardian = new Guardian
            {
                GuardianName = "",
                MobileNumber = "",
                RelationName = ""
            };

            var guardianApplicantAttachments = new List<GuardianAttachment>{};

            applicantFull.Guardian = guardian;
            applicantFull.GuardianAttachments = guardianApplicantAttachments;
        }

        applicantFull.Applicant = applicant;
        // The birth-date text is also copied into the view model's applicant, separately from the
        // record passed to the service.
        ViewModel.ApplicantVM.Applicant.DateOfBirth = dtDOB.Text;
        applicantFull.ApplicantAttachments = applicantAttachments;
        // SetData receives the newly built object, so each call replaces the full record,
        // including attachments and guardian.
        _ApplicantFullService.SetData(applicantFull);
    }

    #endregion
}
