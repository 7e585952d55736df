/*
 * Validates every field of the applicant registration form when Preview is tapped, then builds the
 * full registration record and opens it as a PDF preview. The checks run in a fixed order and sort
 * their messages into five lists, one per form page. These lists are shown together, each message
 * tagged with its page. When every check passes, the Applicant, the applicant attachments and the
 * guardian data are assembled into _applicantFull from the page's controls and from the byte and
 * Base64 image fields. A PDF is then generated from that record, and the same stream and record go
 * to the view model and to PdfViewerSavePage. The date-of-birth and expiry fields are written
 * during validation and read later during assembly, so assembly must follow validation within the
 * same click.
 */
using LifeCertificateDA.ClientData.ApplicantData;
using LifeCertificateApp.BusinessLogic;
using LifeCertificateApp.Resources.Localization;
using LifeCertificateDA.ClientData;
using LifeCertificateClass.ClientData.ApplicantData;
using LifeCertificateClass;
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using ApplicantAttachment = LifeCertificateClass.ClientData.ApplicantData.Plain.ApplicantAttachment;
using Guardian = LifeCertificateClass.ClientData.ApplicantData.Plain.Guardian;
using GuardianAttachment = LifeCertificateClass.ClientData.ApplicantData.Plain.GuardianAttachment;
using System.Globalization;
using Syncfusion.Maui.PdfViewer;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System;
using Microsoft.Maui.Controls.Shapes;
using Syncfusion.Maui.Inputs;

namespace LifeCertificateApp.UserPages;

public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
    /// <summary>
    /// Copied unchanged into ClientName on the Applicant, on every attachment and on the guardian
    /// record built by the preview.
    /// </summary>
    private string ClientName = "";
    /// <summary>
    /// Passed as the first argument of the UDID duplicate lookup and stamped as ClientMobileNumber
    /// on every record the preview builds, so both use the same value.
    /// </summary>
    private string ClientMobileNumber = "9999999999";
    /// <summary>
    /// Written only by the strict dd/MM/yyyy parse in the date-of-birth check. It is read when the
    /// Applicant is assembled, which happens only after that parse has succeeded in the same click.
    /// </summary>
    private DateTime DateOfBirth;
    /// <summary>
    /// Set during the UDID expiry check: from the entered date when the card expires, otherwise to
    /// 01/01/1900. Only the two UDID card attachments read it.
    /// </summary>
    private DateTime ExpiryDate;
    /// <summary>
    /// Assigned only when every check passes, so a failed preview leaves the record from an earlier
    /// successful preview in place.
    /// </summary>
    private LifeCertificateClass.ClientData.ApplicantData.Plain.ApplicantFull _applicantFull;
    #region Preview
    /// <summary>
    /// Event handlers are async void, so every exception, including those from the database lookup
    /// and the PDF generator, has to be handled by the try/catch here. Nothing upstream could
    /// observe it.
    /// </summary>
    private async void ButtonPreview_Clicked(object sender, EventArgs e)
    {
        try
        {
            // The loading overlay is cleared in the finally block as well. This covers the early
            // returns on a bad date of birth and the catch path.
            ShimmerLoading.IsVisible = true;
            // Every check that clears this flag also adds a message, and every added message
            // clears it. So AllOk is false exactly when the combined error list below is
            // non-empty.
            bool AllOk = true;
            // Messages are kept per form page so the combined list can tag each one with the page
            // where the user must go to correct it.
            var Page1Errors = new List<string>();   // Basic Details
            var Page2Errors = new List<string>();   // Applicant Photo
            var Page3Errors = new List<string>();   // Guardian / Parents Details
            var Page4Errors = new List<string>();   // Required Documents
            var Page5Errors = new List<string>();   // Declaration and Account Details for DBT
            // Reused as the out parameter of every ValidationHelper call. Its value only matters
            // right after it is assigned.
            string Message = "";

            // Worked out from the raw date text before the date checks below run. The voter-ID
            // branch, the voter attachments and the guardian branch all read this flag.
            ViewModel.GuardianVM.IsAdult = Is18OrOlder(dtDOB.Text);

            #region Validations - Basic Details

            // Salutation validation
            if (cmbSalutation.SelectedIndex == -1)
            {
                // SelectedIndex -1 means no item is chosen. The same test is used for gender,
                // scheme, purpose and disability type.
                Message = Strings.CheckSalutation;
                Page1Errors.Add(Message);
                AllOk = false;
            }

            // Applicant Name validation
            if (string.IsNullOrEmpty(txtPersonName.Text))
            {
                Message = Strings.CheckApplicantName;
                Page1Errors.Add(Message);
                AllOk = false;
            }

            // Gender validation
            if (cmbGender.SelectedIndex == -1)
            {
                Message = Strings.CheckGender;
                Page1Errors.Add(Message);
                AllOk = false;
            }

            // Address validation
            if (string.IsNullOrEmpty(txtPersonAddress.Text))
            {
                Message = Strings.CheckAddress;
                Page1Errors.Add(Message);
                AllOk = false;
            }

            // Mobile Number validation
            if ((txtMobileNumber.Text.Replace("_", "").Replace(" ", "")).Length < 10)
            {
                // Underscores and spaces are removed before counting, so "98765 4321" counts 10
                // digits and passes, while "98765_____" counts 5 and fails. Only a lower bound of
                // 10 is checked.
                Message = Strings.CheckMobileNumber;
                Page1Errors.Add(Message);
                AllOk = false;
            }

            // Scheme validation
            if (cmbScheme.SelectedIndex == -1)
            {
                Message = "Please Select Scheme Name!!!";
                Page1Errors.Add(Message);
                AllOk = false;
            }

            // Purpose validation
            if (cmbPurpose.SelectedIndex == -1)
            {
                Message = "Please Select Purpose!!!";
                Page1Errors.Add(Message);
                AllOk = false;
            }

            // Date of Birth validation
            if (!ValidationHelper.ValidateDate("Date Of Birth", dtDOB.Text, out Message))
            {
                // The date of birth is checked in three stages. A format failure from
                // ValidationHelper is collected like any other error, and only if it passes are
                // the strict parse and the age limit tried.
                Page1Errors.Add(Message);
                AllOk = false;
            }
            else if (!DateTime.TryParseExact(dtDOB.Text, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateOfBirth))
            {
                // Reached when ValidationHelper accepts the text but the strict parse fails. The
                // handler returns at once, so the errors collected so far are never shown and only
                // this alert appears.
                await AlertHelper.ShowMessage("Invalid Date of Birth. Please enter a valid date in dd/MM/yyyy format.", MessageType.Error);
                return;
            }
            else if (GetAgeInYears(dtDOB.Text) > 100)
            {
                // An age above 100 also aborts the preview with only an alert. An age of exactly
                // 100 passes.
                await AlertHelper.ShowMessage("Invalid Date of Birth. Please Check!!!", MessageType.Error);
                return;
            }

            #endregion Validations - Basic Details

            #region Validations - Applicant Photo 

            // Face Valid
            if (!isFace)
            {
                // isFace and the photo bytes are tested separately, so a missing photo can add
                // both this message and the one below.
                Message = "No Face Detected!!!";
                Page2Errors.Add(Message);
                AllOk = false;
            }

            // Applicant Photo validation
            if (_applicantPhotoBytes == null || _applicantPhotoBytes.Length == 0)
            {
                // A null array and a zero-length array are treated alike. The same test guards
                // every captured image below.
                Message = Strings.CheckApplicantPhoto;
                Page2Errors.Add(Message);
                AllOk = false;
            }

            #endregion  Validations - Applicant Photo 

            #region Validations - Required Documents

            // Aadhaar Number Validation
            string TempAadhaarNumber = txtAadhaarNo.Text.Replace("_", "").Replace(" ", "").Replace("-", "");

            // Underscores, spaces and hyphens are removed before validating, so "1234-5678-9012"
            // is checked as "123456789012". The attachments later store the unstripped
            // txtAadhaarNo.Text.
            if (!ValidationHelper.ValidateAadhaarNumber("Aadhaar Number", TempAadhaarNumber, out Message))
            {
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Aadhar front image selected validation
            if (_aadhaarFrontBytes == null || _aadhaarFrontBytes.Length == 0)
            {
                Message = "No Aadhaar Card Front Image Clicked!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Aadhar back image selected validation
            if (_aadhaarBackBytes == null || _aadhaarBackBytes.Length == 0)
            {
                Message = "No Aadhaar Card Back Image Clicked!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // The "MH" prefix is added to the stripped input, so "12 345" becomes "MH12345". This
            // prefixed value is what gets validated and looked up, and it is stored as UDIDNumber
            // on every record.
            string tempUDIDNo = "MH" + txtUDIDNo.Text.Replace("_", "").Replace(" ", "");

            // UDID Number
            if (!ValidationHelper.ValidateUdidNumber("UDID Number", tempUDIDNo, out Message))
            {
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // The duplicate lookup runs even when the format check above failed. It is keyed by
            // the client mobile number together with the prefixed UDID.
            var udidValidator = await ApplicantDA.GetByValue(ClientMobileNumber, tempUDIDNo);

            // A returned record with a positive Id is treated as an existing registration for this
            // UDID.
            if (udidValidator.Id > 0)
            {
                Message = "UDID Number already registered!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }


            // UDID Expiry Date
            if (ViewModel.GuardianVM.IsCardExpire)
            {
                // Only a card marked as expiring needs an expiry date. Otherwise ExpiryDate is set
                // to 01/01/1900, and both UDID attachments carry that date.
                string tempUDIDCardExpiry = dtUDIDCardExpiry.Text.Replace("_", "").Replace(" ", "");

                // The raw control text is validated, but the stripped copy is what gets parsed. If
                // that parse fails, ExpiryDate ends up as DateTime.MinValue, the default
                // TryParseExact writes on failure.
                if (!ValidationHelper.ValidateDate("UDID Expiry Date", dtUDIDCardExpiry.Text, out Message))
                {
                    Page4Errors.Add(Message);
                    AllOk = false;
                }
                else
                    DateTime.TryParseExact(tempUDIDCardExpiry, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out ExpiryDate);
            }
            else
                DateTime.TryParseExact("01/01/1900", "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out ExpiryDate);

            // Disability type validation
            if (cmbDisabilityType.SelectedIndex == -1)
            {
                // This covers only the selection. The type's text is stored later as
                // DisabilityTypeName.
                Message = "Invalid Disability Type!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Disability percentage validation
            string percentageText = txtDisabilityPercentage.Text.Replace("_", "").Replace(" ", "");

            // The parse result is ignored on purpose. Unparseable or empty text leaves Percentage
            // at 0, which the range check then reports as invalid.
            double.TryParse(percentageText, out double Percentage);

            // Examples: "45.5" passes, "" gives 0 and fails, "120" fails. The value saved later is
            // converted again from the control's Value, not taken from this Percentage.
            if (Percentage == 0 || Percentage > 100)
            {
                Message = "Invalid Disability Percentage!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // UDID card front image selected validation
            if (_udidFrontBytes == null || _udidFrontBytes.Length == 0)
            {
                Message = "No UDID Card Front Image Clicked!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // UDID card back image selected validation
            if (_udidBackBytes == null || _udidBackBytes.Length == 0)
            {
                Message = "No UDID Card Back Image Clicked!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Bonafied photo validations
            if (ViewModel.GuardianVM.BonafiedRequired)
            {
                // The bonafide certificate is required only when the view model flag is set. The
                // same flag decides whether its attachment is added during assembly, so the two
                // must stay in step.
                if (_bonafiedCertificateBytes == null || _bonafiedCertificateBytes.Length == 0)
                {
                    Message = "No Bonafied Certificate Image Clicked!!!";
                    Page4Errors.Add(Message);
                    AllOk = false;
                }
            }

            // NOC photo validations
            if (ViewModel.GuardianVM.NOCRequired)
            {
                // The same rule holds for the NOC: its flag gates both this check and the
                // attachment added later.
                if (_NOCBytes == null || _NOCBytes.Length == 0)
                {
                    Message = "No NOC Image Clicked!!!";
                    Page4Errors.Add(Message);
                    AllOk = false;
                }
            }

            // Adults must supply their own voter ID, and its errors go under Required Documents.
            // Minors must instead supply a guardian's voter ID and mobile number, reported under
            // Guardian Details.
            if (ViewModel.GuardianVM.IsAdult)
            {
                string TempVoterNoSelf = "";

                // Voter ID Number Validation
                if (string.IsNullOrEmpty(txtSelfVoterIdCardNo.Text))
                {
                    Message = "Invalid  Voter Id";
                    Page4Errors.Add(Message);
                    AllOk = false;
                }
                else
                {
                    // Normalised by stripping underscores, spaces and hyphens and converting to
                    // upper case. For example, "abc-123 4567" becomes "ABC1234567" before
                    // validation.
                    TempVoterNoSelf = txtSelfVoterIdCardNo.Text.Replace("_", "").Replace(" ", "").Replace("-", "").ToUpper();

                    if (!ValidationHelper.ValidateVoterIdNumber("Voter Id Number", TempVoterNoSelf, out Message))
                    {
                        Page4Errors.Add(Message);
                        AllOk = false;
                    }
                }

                // Voter Id card front image selected validation
                if (_selfVoterIdFrontBytes == null || _selfVoterIdFrontBytes.Length == 0)
                {
                    Message = "No Voter Id Card Front Image Clicked!!!";
                    Page4Errors.Add(Message);
                    AllOk = false;
                }

                // Voter Id card back image selected validation
                if (_selfVoterIdBackBytes == null || _selfVoterIdBackBytes.Length == 0)
                {
                    Message = "No Voter Id Card Back Image Clicked!!!";
                    Page4Errors.Add(Message);
                    AllOk = false;
                }
            }
            else
            {
                // Minor branch: none of the applicant's own voter-ID fields are checked here.
                string TempVoterNoGuardian = "";

                // Voter ID Number Validation
                if (string.IsNullOrEmpty(txtGuardianVoterIdCardNo.Text))
                {
                    Message = "Invalid Guardian Voter Id";
                    Page3Errors.Add(Message);
                    AllOk = false;
                }
                else
                {
                    // Same normalisation as the applicant's voter ID. The attachments later store
                    // the upper-cased but unstripped text.
                    TempVoterNoGuardian = txtGuardianVoterIdCardNo.Text.Replace("_", "").Replace(" ", "").Replace("-", "").ToUpper();

                    if (!ValidationHelper.ValidateVoterIdNumber("Guardian Voter Id Number", TempVoterNoGuardian, out Message))
                    {
                        Page3Errors.Add(Message);
                        AllOk = false;
                    }
                }

                // Voter Id card front image selected validation
                if (_guardianVoterIdFrontBytes == null || _guardianVoterIdFrontBytes.Length == 0)
                {
                    Message = "No Guardian Voter Id Card Front Image Clicked!!!";
                    Page3Errors.Add(Message);
                    AllOk = false;
                }

                // Voter Id card back image selected validation
                if (_guardianVoterIdBackBytes == null || _guardianVoterIdBackBytes.Length == 0)
                {
                    Message = "No Guardian Voter Id Card Back Image Clicked!!!";
                    Page3Errors.Add(Message);
                    AllOk = false;
                }

                // Guardian Mobile Number validation
                if ((txtGuardianMobileNumber.Text.Replace("_", "").Replace(" ", "")).Length < 10)
                {
                    // Same 10-character minimum as the applicant's mobile number, after removing
                    // underscores and spaces.
                    Message = "Invalid Guardian Mobile Number!!!";
                    Page3Errors.Add(Message);
                    AllOk = false;
                }
            }

            // Income Certificate validations
            if (_incomeCertificateBytes == null || _incomeCertificateBytes.Length == 0)
            {
                // The income and medical certificates are required whatever the age or flags.
                Message = "No Income Certificate Image Clicked!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Medical Certificate validations
            if (_medicalCertificateBytes == null || _medicalCertificateBytes.Length == 0)
            {
                Message = "No Medical Certificate Image Clicked!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Bank Name Validation
            if (String.IsNullOrEmpty(lblBankName.Text))
            {
                // An empty bank-name label is reported as an IFSC code that has not been
                // validated. When filled, the label text is stored as BankName with the branch
                // label beside it.
                Message = "Please Validate IFSC Code!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Bank A/c No validation
            if (String.IsNullOrEmpty(txtBankAcNo.Text))
            {
                // Only emptiness is checked. The text is stored as-is, both as BankAcNo and as the
                // passbook attachment number.
                Message = "Invalid Bank A/c No!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            // Bank Passbook validations
            if (_bankPassbookBytes == null || _bankPassbookBytes.Length == 0)
            {
                Message = "No Bank Passbook Image Clicked!!!";
                Page4Errors.Add(Message);
                AllOk = false;
            }

            #endregion Validations - Required Documents            

            #region Validations - Declaration and Account Details for DBT

            // Is Declaration selected
            if (chkDeclaration.IsChecked == false)
            {
                // The declaration checkbox value is also what later fills
                // AnyBenifitAlreadyReceived on the Applicant.
                Message = "Please Select The Self Declaration!!!";
                Page5Errors.Add(Message);
                AllOk = false;
            }

            #endregion Validations - Declaration and Account Details for DBT


            #region Display and Success Flow

            // Combine all error lists
            var allErrors = new List<string>();

            // Lists are merged in page order with a tag, so a missing gender appears as "[Basic
            // Info] " followed by the CheckGender text, ahead of any document errors.
            foreach (var error in Page1Errors)
                allErrors.Add("[Basic Info] " + error);
            foreach (var error in Page2Errors)
                allErrors.Add("[Applicant Photo] " + error);
            foreach (var error in Page3Errors)
                allErrors.Add("[Guardian Details] " + error);
            foreach (var error in Page4Errors)
                allErrors.Add("[Required Documents] " + error);
            foreach (var error in Page5Errors)
                allErrors.Add("[Declaration] " + error);

            // The list is replaced on every tap, so corrected fields drop out of it on the next
            // preview.
            listViewErrors.ItemsSource = allErrors;
            // Hidden when empty, which happens exactly when AllOk is still true.
            listViewErrors.IsVisible = allErrors.Any();

            // The error state is set first and reversed below only on success, so a failed run
            // always ends with the error view showing.
            ViewModel.GuardianVM.IsNoErrorVisible = false;
            ViewModel.GuardianVM.IsErrorVisible = true;

            // Everything below reads control values directly, not values captured during
            // validation, apart from DateOfBirth, ExpiryDate, tempUDIDNo and the image fields.
            if (AllOk)
            {
                ViewModel.GuardianVM.IsNoErrorVisible = true;
                ViewModel.GuardianVM.IsErrorVisible = false;

                #region Required Data

                // The country, state and city are fixed literals and Embeddings starts empty.
                // DisabilityPercentage is converted with Convert.ToDecimal from the control's
                // Value, and a conversion exception lands in the catch below.
                var ApplicantData = new LifeCertificateClass.ClientData.ApplicantData.Plain.Applicant
                {
                    Address = txtPersonAddress.Text,
                    ApplicantName = txtPersonName.Text,
                    AnyBenifitAlreadyReceived = Convert.ToBoolean(chkDeclaration.IsChecked),
                    DateOfBirth = DateOfBirth,
                    MobileNumber = txtMobileNumber.Text.Replace("_", "").Replace(" ", ""), // Without country code (91),
                    BankIFSCCode = txtIFSCCode.Text,
                    BankName = lblBankName.Text,
                    BranchName = lblBankBranchName.Text,
                    BankAcNo = txtBankAcNo.Text,
                    LocalResident = Convert.ToBoolean(chkLocalResident.IsChecked),
                    FaceImage = _applicantPhotoBase64,
                    Embeddings = "",
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    UDIDNumber = tempUDIDNo,
                    DisabilityPercentage = Convert.ToDecimal(txtDisabilityPercentage.Value.ToString().Replace("_", "").Replace(" ", "")),
                    ClientName = ClientName,
                    ClientMobileNumber = ClientMobileNumber,
                    SalutationName = cmbSalutation.Text,
                    GenderName = cmbGender.Text,
                    CountryName = "India",
                    StateName = "Maharashtra",
                    CityName = "Aurangabad",
                    DisabilityTypeName = cmbDisabilityType.Text,
                    SchemeName = cmbScheme.Text,
                    DepartmentName = SelectedPurpose.DepartmentName,
                    PurposeName = SelectedPurpose.PurposeName,
                };

                // Each attachment is linked to the applicant by ApplicantName, UDIDNumber and the
                // client fields, and starts with Reviewed set to false. Permanent attachments get
                // the current time as ExpiryDate.
                var ApplicantAttachmentAadhaarFront = new ApplicantAttachment
                {
                    ExpiryDate = DateTime.Now,
                    AttachmentNumber = txtAadhaarNo.Text,
                    AttachmentURL = _aadhaarFrontBase64,
                    Reviewed = false,
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    ApplicantName = txtPersonName.Text,
                    UDIDNumber = tempUDIDNo,
                    ClientMobileNumber = ClientMobileNumber,
                    ClientName = ClientName,
                    AttachmentTypeName = "Aadhaar Card Front",
                    ExpiryTypeName = "Permanent"
                };

                var ApplicantAttachmentAadhaarBack = new ApplicantAttachment
                {
                    ExpiryDate = DateTime.Now,
                    AttachmentNumber = txtAadhaarNo.Text,
                    AttachmentURL = _aadhaarBackBase64,
                    Reviewed = false,
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    ApplicantName = txtPersonName.Text,
                    UDIDNumber = tempUDIDNo,
                    ClientMobileNumber = ClientMobileNumber,
                    ClientName = ClientName,
                    AttachmentTypeName = "Aadhaar Card Back",
                    ExpiryTypeName = "Permanent"
                };

                // Only the two UDID attachments take ExpiryDate from the expiry check and the
                // expiry type from cmbExpiryType. All the others are marked "Permanent".
                var ApplicantAttachmentUDIDFront = new ApplicantAttachment
                {
                    ExpiryDate = ExpiryDate,
                    AttachmentNumber = tempUDIDNo,
                    AttachmentURL = _udidFrontBase64,
                    Reviewed = false,
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    ApplicantName = txtPersonName.Text,
                    UDIDNumber = tempUDIDNo,
                    ClientMobileNumber = ClientMobileNumber,
                    ClientName = ClientName,
                    AttachmentTypeName = "UDID Card Front",
                    ExpiryTypeName = cmbExpiryType.Text,
                };

                var ApplicantAttachmentUDIDBack = new ApplicantAttachment
                {
                    ExpiryDate = ExpiryDate,
                    AttachmentNumber = tempUDIDNo,
                    AttachmentURL = _udidBackBase64,
                    Reviewed = false,
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    ApplicantName = txtPersonName.Text,
                    UDIDNumber = tempUDIDNo,
                    ClientMobileNumber = ClientMobileNumber,
                    ClientName = ClientName,
                    AttachmentTypeName = "UDID Card Back",
                    ExpiryTypeName = cmbExpiryType.Text,
                };

                // The income and medical certificates have no document number, so AttachmentNumber
                // is an empty string.
                var ApplicantAttachmentIncome = new ApplicantAttachment
                {
                    ExpiryDate = DateTime.Now,
                    AttachmentNumber = "",
                    AttachmentURL = _incomeCertificateBase64,
                    Reviewed = false,
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    ApplicantName = txtPersonName.Text,
                    UDIDNumber = tempUDIDNo,
                    ClientMobileNumber = ClientMobileNumber,
                    ClientName = ClientName,
                    AttachmentTypeName = "Income Certificate",
                    ExpiryTypeName = "Permanent"
                };

                var ApplicantAttachmentMedical = new ApplicantAttachment
                {
                    ExpiryDate = DateTime.Now,
                    AttachmentNumber = "",
                    AttachmentURL = _medicalCertificateBase64,
                    Reviewed = false,
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    ApplicantName = txtPersonName.Text,
                    UDIDNumber = tempUDIDNo,
                    ClientMobileNumber = ClientMobileNumber,
                    ClientName = ClientName,
                    AttachmentTypeName = "Medical Certificate",
                    ExpiryTypeName = "Permanent",
                };

                // The passbook is numbered with the bank account number as typed.
                var ApplicantAttachmentPassbook = new ApplicantAttachment
                {
                    ExpiryDate = DateTime.Now,
                    AttachmentNumber = txtBankAcNo.Text,
                    AttachmentURL = _bankPassbookBase64,
                    Reviewed = false,
                    CreationDate = DateTime.Now,
                    LastUpdateDate = DateTime.Now,
                    ApplicantName = txtPersonName.Text,
                    UDIDNumber = tempUDIDNo,
                    ClientMobileNumber = ClientMobileNumber,
                    ClientName = ClientName,
                    AttachmentTypeName = "Bank Passbook",
                    ExpiryTypeName = "Permanent",
                };

                // Seven attachments are always added, in this order. Up to four more follow: two
                // voter-ID sides for adults, then the bonafide certificate, then the NOC. So the
                // count runs from 7 for a minor with neither flag to 11 for an adult with both.
                List<ApplicantAttachment> applicantAttachmentList = new List<ApplicantAttachment>();
                applicantAttachmentList.Add(ApplicantAttachmentAadhaarFront);
                applicantAttachmentList.Add(ApplicantAttachmentAadhaarBack);
                applicantAttachmentList.Add(ApplicantAttachmentUDIDFront);
                applicantAttachmentList.Add(ApplicantAttachmentUDIDBack);
                applicantAttachmentList.Add(ApplicantAttachmentIncome);
                applicantAttachmentList.Add(ApplicantAttachmentMedical);
                applicantAttachmentList.Add(ApplicantAttachmentPassbook);

                // This uses the same IsAdult flag as validation, so these Base64 images belong to
                // the voter-ID images checked earlier.
                if (ViewModel.GuardianVM.IsAdult)
                {
                    var ApplicantAttachmentVoterIdFront = new ApplicantAttachment
                    {
                        ExpiryDate = DateTime.Now,
                        AttachmentNumber = txtSelfVoterIdCardNo.Text.ToUpper(),
                        AttachmentURL = _selfVoterIdFrontBase64,
                        Reviewed = false,
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        ClientMobileNumber = ClientMobileNumber,
                        ClientName = ClientName,
                        AttachmentTypeName = "Voter Id Card Front",
                        ExpiryTypeName = "Permanent"
                    };

                    var ApplicantAttachmentVoterIdBack = new ApplicantAttachment
                    {
                        ExpiryDate = DateTime.Now,
                        AttachmentNumber = txtSelfVoterIdCardNo.Text.ToUpper(),
                        AttachmentURL = _selfVoterIdBackBase64,
                        Reviewed = false,
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        ClientMobileNumber = ClientMobileNumber,
                        ClientName = ClientName,
                        AttachmentTypeName = "Voter Id Card Back",
                        ExpiryTypeName = "Permanent"
                    };

                    applicantAttachmentList.Add(ApplicantAttachmentVoterIdFront);
                    applicantAttachmentList.Add(ApplicantAttachmentVoterIdBack);
                }

                // Added only under the flag that made its image mandatory above.
                if (ViewModel.GuardianVM.BonafiedRequired)
                {
                    var ApplicantAttachmentBonafied = new ApplicantAttachment
                    {
                        ExpiryDate = DateTime.Now,
                        AttachmentNumber = "",
                        AttachmentURL = _bonafiedCertificateBase64,
                        Reviewed = false,
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        ClientMobileNumber = ClientMobileNumber,
                        ClientName = ClientName,
                        AttachmentTypeName = "Bonafied Certificate",
                        ExpiryTypeName = "Permanent"
                    };

                    applicantAttachmentList.Add(ApplicantAttachmentBonafied);
                }

                // The NOC follows the same rule, and it is always the last entry when present.
                if (ViewModel.GuardianVM.NOCRequired)
                {
                    var ApplicantAttachmentNOC = new ApplicantAttachment
                    {
                        ExpiryDate = DateTime.Now,
                        AttachmentNumber = "",
                        AttachmentURL = _NOCBase64,
                        Reviewed = false,
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        ClientMobileNumber = ClientMobileNumber,
                        ClientName = ClientName,
                        AttachmentTypeName = "NOC",
                        ExpiryTypeName = "Permanent"
                    };

                    applicantAttachmentList.Add(ApplicantAttachmentNOC);
                }

                // The record is kept in _applicantFull so the PDF generator and the save page both
                // receive the same instance.
                _applicantFull = new LifeCertificateClass.ClientData.ApplicantData.Plain.ApplicantFull()
                {
                    Applicant = ApplicantData,
                    ApplicantAttachments = applicantAttachmentList
                };

                // For minors the guardian record uses the stripped mobile number. The guardian's
                // voter-ID attachments carry the raw mobile text and the upper-cased card number.
                if (ViewModel.GuardianVM.IsAdult == false)
                {
                    var GuardianData = new Guardian
                    {
                        GuardianName = txtGuardianName.Text,
                        MobileNumber = txtGuardianMobileNumber.Text.Replace("_", "").Replace(" ", ""), // Without country code (91),
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        ClientName = ClientName,
                        ClientMobileNumber = ClientMobileNumber,
                        RelationName = cmbRelation.Text,
                    };

                    // Guardian attachments repeat the applicant keys and add the guardian's name
                    // and mobile number, linking them to both records.
                    var GuardianAttachmentVoterIdFront = new GuardianAttachment
                    {
                        ExpiryDate = DateTime.Now,
                        AttachmentNumber = txtGuardianVoterIdCardNo.Text.ToUpper(),
                        AttachmentURL = _guardianVoterIdFrontBase64,
                        Reviewed = false,
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        GuardianName = txtGuardianName.Text,
                        GuardianMobileNumber = txtGuardianMobileNumber.Text,
                        ClientMobileNumber = ClientMobileNumber,
                        ClientName = ClientName,
                        AttachmentTypeName = "Voter Id Card Front",
                        ExpiryTypeName = "Permanent"
                    };

                    var GuardianAttachmentVoterIdBack = new GuardianAttachment
                    {
                        ExpiryDate = DateTime.Now,
                        AttachmentNumber = txtGuardianVoterIdCardNo.Text.ToUpper(),
                        AttachmentURL = _guardianVoterIdBackBase64,
                        Reviewed = false,
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        GuardianName = txtGuardianName.Text,
                        GuardianMobileNumber = txtGuardianMobileNumber.Text,
                        ClientMobileNumber = ClientMobileNumber,
                        ClientName = ClientName,
                        AttachmentTypeName = "Voter Id card Back",
                        ExpiryTypeName = "Permanent"
                    };

                    List<GuardianAttachment> guardianAttachmentList = new List<GuardianAttachment>();
                    guardianAttachmentList.Add(GuardianAttachmentVoterIdFront);
                    guardianAttachmentList.Add(GuardianAttachmentVoterIdBack);

                    _applicantFull.Guardian = GuardianData;
                    _applicantFull.GuardianAttachments = guardianAttachmentList;
                }
                else
                {
                    // Adults still get a guardian record with empty name, mobile and relation and
                    // an empty attachment list, so Guardian and GuardianAttachments are never null
                    // on _applicantFull.
                    var GuardianData = new Guardian
                    {
                        GuardianName = "",  // NA (Not Applicable)
                        MobileNumber = "",  // NA (Not Applicable)
                        CreationDate = DateTime.Now,
                        LastUpdateDate = DateTime.Now,
                        ApplicantName = txtPersonName.Text,
                        UDIDNumber = tempUDIDNo,
                        ClientName = ClientName,
                        ClientMobileNumber = ClientMobileNumber,
                        RelationName = "", // NA (Not Applicable)
                    };

                    // An empty list is built rather than a null one, matching the empty guardian
                    // record above.
                    List<GuardianAttachment> guardianAttachmentList = new List<GuardianAttachment>();

                    _applicantFull.Guardian = GuardianData;
                    _applicantFull.GuardianAttachments = guardianAttachmentList;
                }

                // The PDF is built from the fully assembled record, so guardian data must be
                // attached before this call.
                var pdfStream = await PdfGenerator.GenerateApplicantPreviewPdf(_applicantFull);
                // The stream is rewound so the viewer reads from the first byte rather than from
                // wherever the generator stopped writing.
                pdfStream.Position = 0;
                // The view model and the save page below are both given this one stream object.
                ViewModel.PdfVM.PdfStream = pdfStream;

                // The save page receives the same stream and record that produced the preview.
                await Navigation.PushAsync(new PdfViewerSavePage(_UserService, pdfStream, _applicantFull));

                #endregion
            }

            // Also reached on the failure path, so the overlay clears once the errors are shown.
            ShimmerLoading.IsVisible = false;
            #endregion Display and Success Flow
        }
        catch (Exception ex)
        {
            // Any exception from the lookup, the conversions, PDF generation or navigation is
            // shown as an error alert, and no preview opens.
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
            return;
        }
        finally
        {
            // Runs after every return and exception path, so the overlay never stays visible after
            // the handler ends.
            ShimmerLoading.IsVisible = false;
        }
    }
    #endregion Preview   
}
