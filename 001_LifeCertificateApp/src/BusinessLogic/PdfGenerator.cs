/*
 * Builds applicant preview PDFs in memory with Syncfusion. Each generator creates a PdfDocument
 * and draws the profile fields as label/value rows on a first page. It decodes base64 images
 * through CleanBase64 into PdfBitmap objects, adds attachment pages, and saves the result into a
 * MemoryStream rewound to position 0 for the caller. The applicant generators differ in layout:
 * one gives every attachment its own page, one adds a disclaimer on the last page, and
 * GenerateApplicantPreviewPdf pairs front/back documents side by side, then stamps a logo, heading
 * and page footer on every page. A failed image decode is caught per image and replaced by a
 * coloured placeholder string, so the rest of the document is still produced.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using System.IO;
using System.Reflection;
using Application = Microsoft.Maui.Controls.Application;
using PointF = Syncfusion.Drawing.PointF;
using RectangleF = Syncfusion.Drawing.RectangleF;

namespace LifeCertificateApp.BusinessLogic
{
    /// <summary>
    /// Holds no fields: each method creates its own document, fonts and streams, so calls don't
    /// depend on one another. Only GenerateApplicantPreviewPdf needs a running MAUI application,
    /// for its colour resource.
    /// </summary>
    public static class PdfGenerator
    {
        #region Preview PDF
        /// <summary>
        /// Lays content out on a fixed grid: a running y starting at the 40-point margin, labels at
        /// x=40 and values at x=200. After the profile page it adds one page per attachment,
        /// showing its type, number, expiry date and image. No page break is inserted between
        /// profile rows.
        /// </summary>
        public static async Task<MemoryStream> GenerateApplicantPreviewPdfOld(ApplicantFull applicantFull)
        {
            using var document = new PdfDocument();
            var page = document.Pages.Add();
            var g = page.Graphics;

            // The PDF standard Helvetica fonts are built into every viewer, so no font file has to
            // be embedded.
            var font = new PdfStandardFont(PdfFontFamily.Helvetica, 16, PdfFontStyle.Bold);
            var fontLabel = new PdfStandardFont(PdfFontFamily.Helvetica, 12, PdfFontStyle.Bold);
            var fontValue = new PdfStandardFont(PdfFontFamily.Helvetica, 12);

            float margin = 40;
            // y is the vertical cursor shared with the DrawText local function below; every row
            // advances it.
            float y = margin;
            g.DrawString("Applicant Profile", font, PdfBrushes.DarkBlue, new PointF(margin, y));
            y += 30;

            var a = applicantFull.Applicant;
            // Captures y, so each call draws at the current y and moves it down 22 points; callers
            // ignore the returned value. A null value prints as empty. Example: the title sits at
            // 40, so the first row is at 70 and the twentieth at 70 + 19 × 22 = 488.
            float DrawText(string label, string value)
            {
                g.DrawString(label + ":", fontLabel, PdfBrushes.Black, new PointF(margin, y));
                g.DrawString(value ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, y));
                y += 22;
                return y;
            }

            DrawText("Salutation", a.SalutationName);
            DrawText("Full Name", a.ApplicantName);
            // ToShortDateString follows the device's current culture, so this date's format can
            // vary between devices, unlike the fixed formats used for expiry dates.
            DrawText("Date of Birth", a.DateOfBirth.ToShortDateString());
            DrawText("Gender", a.GenderName);
            DrawText("Mobile", a.MobileNumber);
            DrawText("Address", a.Address);
            DrawText("City", a.CityName);
            DrawText("State", a.StateName);
            DrawText("Country", a.CountryName);
            DrawText("UDID No", a.UDIDNumber);
            DrawText("Disability %", a.DisabilityPercentage.ToString());
            DrawText("Disability Type", a.DisabilityTypeName);
            DrawText("Scheme", a.SchemeName);
            DrawText("Department", a.DepartmentName);
            DrawText("Purpose", a.PurposeName);
            DrawText("IFSC", a.BankIFSCCode);
            DrawText("Bank", a.BankName);
            DrawText("Branch", a.BranchName);
            DrawText("Account No", a.BankAcNo);
            // The boolean is shown as "Yes" or "No" rather than True/False.
            DrawText("Benefit Already Received", a.AnyBenifitAlreadyReceived ? "Yes" : "No");

            // Face photo in the top right corner
            if (!string.IsNullOrWhiteSpace(a.FaceImage))
            {
                try
                {
                    // CleanBase64 removes any data-URI prefix before decoding.
                    // Convert.FromBase64String throws FormatException on malformed text, which the
                    // catch turns into a red "[Invalid Photo]" line.
                    using var ms = new MemoryStream(Convert.FromBase64String(CleanBase64(a.FaceImage)));
                    var img = new PdfBitmap(ms);
                    float photoWidth = 250;
                    // Height keeps the image's aspect ratio at a fixed 250-point width. Example: a
                    // 400×600 photo is drawn 250 wide and 375 tall.
                    float photoHeight = ((float)img.Height / img.Width) * photoWidth;
                    // Right-aligns the photo at the top of the page. Example: with a 515-point
                    // client width, x = 515 − 250 − 40 = 225.
                    float x = page.GetClientSize().Width - photoWidth - margin;
                    float topY = margin;
                    g.DrawImage(img, new RectangleF(x, topY, photoWidth, photoHeight));
                }
                catch { g.DrawString("[Invalid Photo]", fontValue, PdfBrushes.Red, new PointF(margin, y)); y += 20; }
            }

            // Attachments - each on separate page
            foreach (var attachment in applicantFull.ApplicantAttachments)
            {
                // Each attachment gets its own new page; an empty attachment list adds no pages.
                var attPage = document.Pages.Add();
                var ag = attPage.Graphics;
                float attY = margin;

                ag.DrawString(attachment.AttachmentTypeName, font, PdfBrushes.DarkBlue, new PointF(margin, attY));
                attY += 30;

                ag.DrawString("Attachment Number:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                ag.DrawString(attachment.AttachmentNumber ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                attY += 25;

                ag.DrawString("Expiry Date:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                // Uses a fixed "dd-MM-yyyy" pattern, so the expiry date reads the same on every
                // device.
                ag.DrawString(attachment.ExpiryDate.ToString("dd-MM-yyyy"), fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                attY += 40;

                if (!string.IsNullOrWhiteSpace(attachment.AttachmentURL))
                {
                    try
                    {
                        using var ms = new MemoryStream(Convert.FromBase64String(CleanBase64(attachment.AttachmentURL)));
                        var image = new PdfBitmap(ms);
                        // The image is forced into a 300×200 box whatever its own proportions.
                        ag.DrawImage(image, new RectangleF(margin, attY, 300, 200));
                    }
                    catch
                    {
                        ag.DrawString("[Image render failed]", fontValue, PdfBrushes.Red, new PointF(margin, attY));
                    }
                }
                else
                {
                    ag.DrawString("[No image provided]", fontValue, PdfBrushes.Gray, new PointF(margin, attY));
                }
            }

            // Save to stream
            var stream = new MemoryStream();
            // Save serialises the whole document into the memory stream. The stream is returned
            // open and belongs to the caller.
            document.Save(stream);
            stream.Position = 0; // Important: reset position before sending/viewing
            return stream;
        }

        /// <summary>
        /// Same profile page as above. Each attachment page shows its expiry date only for
        /// temporary documents of types not in an excluded list, images are scaled to the full
        /// content width, and a disclaimer is drawn at the bottom of the final page.
        /// </summary>
        public static async Task<MemoryStream> GenerateApplicantPreviewPdfWithoutFrontBack(ApplicantFull applicantFull)
        {
            using var document = new PdfDocument();

            // Set up fonts
            var titleFont = new PdfStandardFont(PdfFontFamily.Helvetica, 16, PdfFontStyle.Bold);
            var fontLabel = new PdfStandardFont(PdfFontFamily.Helvetica, 12, PdfFontStyle.Bold);
            var fontValue = new PdfStandardFont(PdfFontFamily.Helvetica, 12);
            // Smaller font used only for the disclaimer block on the last page.
            var disclaimerFont = new PdfStandardFont(PdfFontFamily.Helvetica, 10);

            float margin = 40;

            // ===== Page 1: Profile Information =====
            var page1 = document.Pages.Add();
            var g1 = page1.Graphics;
            float y = margin;

            g1.DrawString("Applicant Profile", titleFont, PdfBrushes.DarkBlue, new PointF(margin, y));
            y += 30;

            var a = applicantFull.Applicant;

            // Same row drawer as the other generators: it draws at the shared y on page 1 and
            // advances by 22 points.
            float DrawText(string label, string value)
            {
                g1.DrawString(label + ":", fontLabel, PdfBrushes.Black, new PointF(margin, y));
                g1.DrawString(value ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, y));
                y += 22;
                return y;
            }

            DrawText("Salutation", a.SalutationName);
            DrawText("Full Name", a.ApplicantName);
            DrawText("Date of Birth", a.DateOfBirth.ToShortDateString());
            DrawText("Gender", a.GenderName);
            DrawText("Mobile", a.MobileNumber);
            DrawText("Address", a.Address);
            DrawText("City", a.CityName);
            DrawText("State", a.StateName);
            DrawText("Country", a.CountryName);
            DrawText("UDID No", a.UDIDNumber);
            DrawText("Disability %", a.DisabilityPercentage.ToString());
            DrawText("Disability Type", a.DisabilityTypeName);
            DrawText("Scheme", a.SchemeName);
            DrawText("Department", a.DepartmentName);
            DrawText("Purpose", a.PurposeName);
            DrawText("IFSC", a.BankIFSCCode);
            DrawText("Bank", a.BankName);
            DrawText("Branch", a.BranchName);
            DrawText("Account No", a.BankAcNo);
            DrawText("Benefit Already Received", a.AnyBenifitAlreadyReceived ? "Yes" : "No");

            // The photo is drawn after the rows, anchored to the top-right corner at the margin
            // rather than following y.
            if (!string.IsNullOrWhiteSpace(a.FaceImage))
            {
                try
                {
                    using var ms = new MemoryStream(Convert.FromBase64String(CleanBase64(a.FaceImage)));
                    var img = new PdfBitmap(ms);
                    float photoWidth = 250;
                    float photoHeight = ((float)img.Height / img.Width) * photoWidth;
                    float x = page1.GetClientSize().Width - photoWidth - margin;
                    float topY = margin;
                    g1.DrawImage(img, new RectangleF(x, topY, photoWidth, photoHeight));
                }
                catch
                {
                    g1.DrawString("[Invalid Photo]", fontValue, PdfBrushes.Red, new PointF(margin, y));
                    y += 20;
                }
            }


            // ===== Attachments (image only) =====
            foreach (var attachment in applicantFull.ApplicantAttachments)
            {
                var attPage = document.Pages.Add();
                var ag = attPage.Graphics;
                float attY = margin;

                ag.DrawString(attachment.AttachmentTypeName, titleFont, PdfBrushes.DarkBlue, new PointF(margin, attY));
                attY += 30;

                // The label repeats the type name, e.g. an attachment typed "Bank Passbook" gets
                // the label "Bank Passbook Number:".
                ag.DrawString($"{attachment.AttachmentTypeName} Number:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                ag.DrawString(attachment.AttachmentNumber ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                // The expiry row appears only when the type name matches none of the seven listed
                // names and ExpiryTypeName is exactly "Temporary". Both comparisons are
                // case-sensitive. Otherwise attY moves on by 40 only, so the image starts 70
                // points below the title instead of 95.
                if (attachment.AttachmentTypeName != "Aadhaar Card Front" && attachment.AttachmentTypeName != "Aadhaar Card Back" && attachment.AttachmentTypeName != "Income Certificate" && attachment.AttachmentTypeName != "Medical Certificate" && attachment.AttachmentTypeName != "Bank Passbook" && attachment.AttachmentTypeName != "Voter Id Card Front" && attachment.AttachmentTypeName != "Voter Id Card Back" && attachment.ExpiryTypeName == "Temporary")
                {
                    attY += 25;
                    ag.DrawString("Expiry Date:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                    ag.DrawString(attachment.ExpiryDate.ToString("dd-MM-yyyy"), fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                }
                attY += 40;

                if (!string.IsNullOrWhiteSpace(attachment.AttachmentURL))
                {
                    try
                    {
                        using var ms = new MemoryStream(Convert.FromBase64String(CleanBase64(attachment.AttachmentURL)));
                        var image = new PdfBitmap(ms);

                        // Scales the image so its width fills the content area. Example: with a
                        // 515-point client width, availableWidth is 435, and an 870×1200 image
                        // gets scale 0.5 and is drawn 435×600. The height is not capped.
                        float availableWidth = attPage.GetClientSize().Width - 2 * margin;
                        float scale = availableWidth / image.Width;

                        float drawWidth = image.Width * scale;
                        float drawHeight = image.Height * scale;

                        ag.DrawImage(image, new RectangleF(margin, attY, drawWidth, drawHeight));
                    }
                    catch
                    {
                        ag.DrawString("[Image render failed]", fontValue, PdfBrushes.Red, new PointF(margin, attY));
                    }
                }
                else
                {
                    ag.DrawString("[No image provided]", fontValue, PdfBrushes.Gray, new PointF(margin, attY));
                }
            }

            // ===== Add Disclaimer to the Last Page =====
            var lastPage = document.Pages[document.Pages.Count - 1];
            var pg = lastPage.Graphics;

            string disclaimerText =
                @"•  This is a system-generated document and does not require a signature.
•  This application is intended solely for availing the social welfare scheme provisioned by the Municipal Corporation. It is not a valid proof of identity and cannot be used as a legal document for any official or legal purpose.";

            // The box starts 100 points above the client-area bottom and is 90 points tall,
            // spanning the width between the margins.
            var disclaimerRect = new RectangleF(margin, lastPage.GetClientSize().Height - 100,
                                                lastPage.GetClientSize().Width - 2 * margin, 90);

            // Drawing into a rectangle makes Syncfusion wrap the text to the rectangle's width, so
            // the long second bullet breaks across lines.
            pg.DrawString(disclaimerText, disclaimerFont, PdfBrushes.Gray, disclaimerRect);

            // ===== Save to Stream =====
            var stream = new MemoryStream();
            document.Save(stream);
            stream.Position = 0;

            return stream;
        }

        /// <summary>
        /// Adds pages first and decorates them afterwards. It builds the profile page, then one
        /// page per front/back group with at least one side present, then one page per remaining
        /// attachment. A disclaimer goes on the last page. A final loop then adds the logo, centred
        /// heading and footer to every page. That loop must come last, because each footer prints
        /// the total page count.
        /// </summary>
        public static async Task<MemoryStream> GenerateApplicantPreviewPdf(ApplicantFull applicantFull)
        {
            using var document = new PdfDocument();
            var page = document.Pages.Add();
            var g = page.Graphics;

            var titleFont = new PdfStandardFont(PdfFontFamily.Helvetica, 16, PdfFontStyle.Bold);
            var fontLabel = new PdfStandardFont(PdfFontFamily.Helvetica, 12, PdfFontStyle.Bold);
            var fontValue = new PdfStandardFont(PdfFontFamily.Helvetica, 12);
            var footerFont = new PdfStandardFont(PdfFontFamily.Helvetica, 10);

            // Content starts at margin + 40 = 70 points, leaving room for the header band drawn at
            // y = 10 by the final loop.
            float margin = 30;
            // Needs Application.Current and a Color stored under the "TextColor" resource key.
            // Otherwise the lookup or the cast throws before any drawing happens.
            var formColor = (Color)Application.Current.Resources["TextColor"];
            // MAUI colour channels are floats from 0 to 1. Multiplying by 255 and casting to byte
            // truncates, e.g. 0.5 becomes 127. With three arguments the colour is fully opaque.
            var PdfColor = Syncfusion.Drawing.Color.FromArgb(
                                      (byte)(formColor.Red * 255),
                                      (byte)(formColor.Green * 255),
                                      (byte)(formColor.Blue * 255)

                                  );
            var clientPageHeadingBrush = new PdfSolidBrush(PdfColor);
            // Stays null if the resource is missing or fails to load; the header loop then skips
            // the logo and still draws the heading.
            PdfBitmap logoImage = null;
            try
            {
                var assembly = typeof(PdfGenerator).Assembly;
                // A manifest resource name combines the default namespace with the folder path. It
                // must match the embedded name exactly, including case.
                var resourceName = "LifeCertificateApp.Resources.Images.amclogoforpdf.png";

                // Writes every embedded resource name to the console, so the expected name can be
                // compared with what is actually embedded.
                foreach (var name in assembly.GetManifestResourceNames())
                {
                    Console.WriteLine("[FOUND RESOURCE] " + name);
                }
                // GetManifestResourceStream returns null when no resource has that name, which is
                // handled in the else branch.
                using var stream = assembly.GetManifestResourceStream(resourceName);
                if (stream != null)
                {
                    logoImage = new PdfBitmap(stream);

                }
                else
                {
                    Console.WriteLine("[LOGO STREAM IS NULL]");
                }
            }
            catch (Exception ex)
            {
                // Any load failure is only logged; the PDF is still built, without the logo.
                Console.WriteLine("[Logo Load Error] " + ex.Message);
            }

            // Page 1
            float y = margin + 40;
            g.DrawString("Applicant Profile", titleFont, clientPageHeadingBrush, new PointF(margin, y));
            y += 30;

            var applicant = applicantFull.Applicant;

            float DrawText(string label, string value)
            {
                g.DrawString(label + ":", fontLabel, PdfBrushes.Black, new PointF(margin, y));
                g.DrawString(value ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, y));
                y += 22;
                return y;
            }

            // In a .NET custom format, "/" is replaced by the current culture's date separator, so
            // this date can print with dots or dashes on some devices.
            DrawText("Application Date", applicant.CreationDate.ToString("dd/MM/yyyy"));

            // The photo is placed in the flow below the application date, so the following rows
            // move down past it.
            if (!string.IsNullOrWhiteSpace(applicant.FaceImage))
            {
                try
                {
                    using var ms = new MemoryStream(Convert.FromBase64String(CleanBase64(applicant.FaceImage)));
                    var img = new PdfBitmap(ms);
                    // photoWidth is really the fixed height of 150 points; the width follows the
                    // aspect ratio. Example: a 300×400 photo is drawn 112.5×150, and y then
                    // advances by 170.
                    float photoWidth = 150;
                    float ratio = (float)img.Width / img.Height;
                    float imgWidth = photoWidth * ratio;
                    g.DrawImage(img, new RectangleF(margin, y, imgWidth, photoWidth));
                    y += photoWidth + 20;
                }
                catch { g.DrawString("[Invalid Photo]", fontValue, PdfBrushes.Red, new PointF(margin, y)); y += 20; }
            }

            // String concatenation treats a null part as empty, so a missing salutation leaves a
            // leading space.
            DrawText("Applicant Name", (applicant.SalutationName + " " + applicant.ApplicantName));
            DrawText("Date of Birth", applicant.DateOfBirth.ToString("dd/MM/yyyy"));
            DrawText("Gender", applicant.GenderName);
            DrawText("Mobile", applicant.MobileNumber);
            DrawText("Address", applicant.Address);
            // City, state and country share one row; a null part leaves its ", " separator in
            // place.
            DrawText("City", applicant.CityName + ", " + applicant.StateName + ", " + applicant.CountryName);
            DrawText("UDID No", applicant.UDIDNumber);
            DrawText("Disability %", applicant.DisabilityPercentage.ToString());
            DrawText("Disability Type", applicant.DisabilityTypeName);
            DrawText("Scheme", applicant.SchemeName);
            DrawText("Purpose", applicant.PurposeName);
            // A null BankIFSCCode passes through as null, which DrawText prints as empty.
            DrawText("IFSC", applicant.BankIFSCCode?.ToUpper());
            DrawText("Bank", applicant.BankName);
            DrawText("Branch", applicant.BranchName);
            DrawText("Account No", applicant.BankAcNo);
            DrawText("Benefit Already Received", applicant.AnyBenifitAlreadyReceived ? "Yes" : "No");

            // Group front and back side documents
            var attachmentGroups = new Dictionary<string, string[]>
            {
                { "Aadhaar Card", new[] { "Aadhaar Card Front", "Aadhaar Card Back" } },
                { "UDID Card", new[] { "UDID Card Front", "UDID Card Back" } },
                { "Voter Id Card", new[] { "Voter Id Card Front", "Voter Id Card Back" } }
            };

            // Collects the type names already drawn on group pages so the second loop skips them.
            // Because it matches by name, every attachment with such a type name is skipped there,
            // while only the first match from FirstOrDefault is drawn.
            var groupedAttachments = new HashSet<string>();

            foreach (var group in attachmentGroups)
            {
                // FirstOrDefault takes the first attachment in list order with that exact type
                // name, or null when there is none.
                var front = applicantFull.ApplicantAttachments.FirstOrDefault(a => a.AttachmentTypeName == group.Value[0]);
                var back = applicantFull.ApplicantAttachments.FirstOrDefault(a => a.AttachmentTypeName == group.Value[1]);

                // A group page is added when either side exists. The number rows below depend on
                // front only, so a back-only group shows just the heading and images.
                if (front != null || back != null)
                {
                    var attPage = document.Pages.Add();
                    var ag = attPage.Graphics;
                    float attY = margin + 40;

                    ag.DrawString(group.Key, titleFont, clientPageHeadingBrush, new PointF(margin, attY));
                    attY += 30;
                    if (front != null)
                    {
                        // Contains on the front's type name decides which detail rows this group
                        // page shows.
                        if (front.AttachmentTypeName.Contains("Aadhaar Card"))
                        {
                            ag.DrawString("Aadhaar Number:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                            ag.DrawString(front.AttachmentNumber ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                            attY += 25;
                        }
                        else if (front.AttachmentTypeName.Contains("UDID Card"))
                        {
                            ag.DrawString("UDID Number:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                            ag.DrawString(front.AttachmentNumber ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                            attY += 25;
                            ag.DrawString("Disability %:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                            // Disability percentage and type come from the applicant record, not
                            // from the attachment.
                            ag.DrawString(applicant.DisabilityPercentage.ToString() ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                            // The UDID expiry row appears only when the front's expiry type
                            // contains "Temporary"; a null ExpiryTypeName leaves it out.
                            if (front.ExpiryTypeName?.Contains("Temporary") == true)
                            {
                                attY += 25;
                                ag.DrawString("UDID Card Expiry Date:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                                ag.DrawString(front.ExpiryDate.ToString("dd-MM-yyyy"), fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                            }
                            attY += 25;
                            ag.DrawString("Disability Type:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                            ag.DrawString(applicant.DisabilityTypeName ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                            attY += 25;
                        }
                        else if (front.AttachmentTypeName.Contains("Voter Id"))
                        {
                            ag.DrawString("Voter Id Card Number:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                            ag.DrawString(front.AttachmentNumber ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                            attY += 25;
                        }
                    }
                    // Leaves 20 points between the detail rows and the image row.
                    attY += 20;

                    // Image dimensions
                    float imageWidth = (attPage.GetClientSize().Width - 3 * margin) / 2;
                    float x1 = margin;
                    float x2 = margin + imageWidth + margin;
                    float imageHeight = 0;

                    // Draws one side scaled to the column width at the shared attY, and records in
                    // imageHeight the tallest cell drawn so far. Missing or undecodable data gets
                    // a placeholder in that column, counted as 100 points tall. Example: a
                    // 1000×600 image in a 222.5-point column gets scale 0.2225 and is drawn 133.5
                    // tall.
                    void DrawImage(string base64, float x, string label)
                    {
                        if (!string.IsNullOrWhiteSpace(base64))
                        {
                            try
                            {
                                using var ms = new MemoryStream(Convert.FromBase64String(CleanBase64(base64)));
                                var img = new PdfBitmap(ms);

                                float scale = imageWidth / img.Width;
                                float height = img.Height * scale;
                                imageHeight = Math.Max(imageHeight, height);

                                ag.DrawImage(img, new RectangleF(x, attY, imageWidth, height));
                            }
                            catch
                            {
                                ag.DrawString($"[{label} - Failed to render]", fontValue, PdfBrushes.Red, new PointF(x, attY));
                                imageHeight = Math.Max(imageHeight, 100);
                            }
                        }
                        else
                        {
                            ag.DrawString($"[{label} - Not available]", fontValue, PdfBrushes.Gray, new PointF(x, attY));
                            imageHeight = Math.Max(imageHeight, 100);
                        }
                    }

                    // A missing side passes null, which gives the grey "Not available" placeholder
                    // in that column. Front always goes left and back right.
                    DrawImage(front?.AttachmentURL, x1, "Front");
                    DrawImage(back?.AttachmentURL, x2, "Back");

                    // Both sides are marked even if an image failed to render, so neither gets a
                    // second page below.
                    if (front != null) groupedAttachments.Add(front.AttachmentTypeName);
                    if (back != null) groupedAttachments.Add(back.AttachmentTypeName);
                }
            }

            // Add remaining ungrouped attachments
            foreach (var attachment in applicantFull.ApplicantAttachments)
            {
                // Remaining attachments keep their original list order, one page each.
                if (!groupedAttachments.Contains(attachment.AttachmentTypeName))
                {
                    var attPage = document.Pages.Add();
                    var ag = attPage.Graphics;
                    float attY = margin + 40;

                    ag.DrawString(attachment.AttachmentTypeName, titleFont, clientPageHeadingBrush, new PointF(margin, attY));
                    attY += 30;
                    // Only the exact type name "Bank Passbook" adds bank rows taken from the
                    // applicant record. The IFSC code here is printed as stored, while the profile
                    // page shows it upper-cased.
                    if (attachment.AttachmentTypeName == "Bank Passbook")
                    {
                        ag.DrawString("Bank A/c Number:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                        ag.DrawString(attachment.AttachmentNumber ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                        attY += 25;
                        ag.DrawString("Bank Name:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                        ag.DrawString(applicant.BankName ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                        attY += 25;
                        ag.DrawString("Branch Name:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                        ag.DrawString(applicant.BranchName ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                        attY += 25;
                        ag.DrawString("IFSC Code:", fontLabel, PdfBrushes.Black, new PointF(margin, attY));
                        ag.DrawString(applicant.BankIFSCCode ?? "", fontValue, PdfBrushes.Black, new PointF(margin + 160, attY));
                    }
                    attY += 40;
                    if (!string.IsNullOrWhiteSpace(attachment.AttachmentURL))
                    {
                        try
                        {
                            using var ms = new MemoryStream(Convert.FromBase64String(CleanBase64(attachment.AttachmentURL)));
                            var img = new PdfBitmap(ms);

                            // Fits the image to the full width first, then caps its height to
                            // leave 120 points at the bottom. Example: a passbook page has attY =
                            // 70 + 30 + 75 + 40 = 215; with an 800-point client height, maxHeight
                            // is 465. A 1000×2000 image would be 535×1070, so it is reduced to
                            // 232.5×465.
                            float maxHeight = attPage.GetClientSize().Height - attY - 120; // Available space minus disclaimer
                            float availableWidth = attPage.GetClientSize().Width - 2 * margin;
                            float aspectRatio = (float)img.Width / img.Height;
                            float drawWidth = availableWidth;
                            float drawHeight = drawWidth / aspectRatio;
                            if (drawHeight > maxHeight)
                            {
                                drawHeight = maxHeight;
                                drawWidth = drawHeight * aspectRatio;
                            }
                            ag.DrawImage(img, new RectangleF(margin, attY, drawWidth, drawHeight));
                        }
                        catch
                        {
                            ag.DrawString("[Image render failed]", fontValue, PdfBrushes.Red, new PointF(margin, attY));
                        }
                    }
                    else
                    {
                        ag.DrawString("[No image provided]", fontValue, PdfBrushes.Gray, new PointF(margin, attY));
                    }
                }
            }
            // The disclaimer goes on whichever page was added last: a single-attachment page, a
            // group page or the profile page.
            var lastPage = document.Pages[document.Pages.Count - 1];
            var finalPg = lastPage.Graphics;

            // Add Disclaimer after all content, on the last page
            var clientSize = lastPage.GetClientSize();
            float pgWidth = clientSize.Width;
            float pgHeight = clientSize.Height;

            // The disclaimer block starts 120 points above the client-area bottom, matching the
            // space kept free by the image cap above.
            y = pgHeight - 120;

            float bulletX = margin;               // start from left margin
            float textX = margin + 10;            // indent text slightly

            finalPg.DrawString("Disclaimer:", fontLabel, PdfBrushes.Gray, new PointF(margin, y));
            // Moves down by the font size plus 6, i.e. 18 points. The three 10-point lines then
            // take 14 each, so the block ends about 60 points above the bottom, clear of the
            // footer at 40.
            y += fontLabel.Size + 6;

            string[] points = new[]
            {
                "This is a system-generated document and does not require a signature.",
                "This application is intended solely for availing the social welfare scheme provisioned by the NCC.",
                "It is not a valid proof of identity and cannot be used as a legal document for any official or legal purpose."
            };
            foreach (var point in points)
            {
                // Each point gets an asterisk at the margin, with its text indented 10 points.
                // Text drawn at a point is not wrapped, so each point stays on one line.
                finalPg.DrawString("*", footerFont, PdfBrushes.Gray, new PointF(bulletX, y));  // ASCII-safe bullet
                finalPg.DrawString(point, footerFont, PdfBrushes.Gray, new PointF(textX, y));
                y += footerFont.Size + 4;
            }

            // Runs only after all pages exist, so document.Pages.Count is final and every footer
            // shows the correct total.
            for (int i = 0; i < document.Pages.Count; i++)
            {
                var pg = document.Pages[i];
                var g1 = pg.Graphics;

                pgWidth = pg.GetClientSize().Width;
                var footerY = pg.GetClientSize().Height - 40; // reserve 40px at bottom

                if (logoImage != null)
                {
                    float logoHeight = 40; // desired height
                    // Keeps the logo's aspect ratio at a fixed height of 40. Example: a 200×100
                    // logo is drawn 80×40, filling y = 10 to 50 above the content start at 70.
                    float logoWidth = (float)logoImage.Width / logoImage.Height * logoHeight; // keep aspect ratio

                    g1.DrawImage(logoImage, new RectangleF(margin, 10, logoWidth, logoHeight));
                }

                // ── Heading ──
                string heading = "Beneficiary Registration Form";
                // Measuring the heading lets it be centred: x = (page width − text width) / 2.
                var headingSize = titleFont.MeasureString(heading);
                g1.DrawString(heading, titleFont, clientPageHeadingBrush, new PointF((pgWidth - headingSize.Width) / 2, 10));

                var municipalCorporationText = "Northfield City Council";
                // Page numbers are 1-based, e.g. "Page 1 of 4".
                var footerText = $"Page {i + 1} of {document.Pages.Count}";
                // The measured width right-aligns the page number so it ends one margin from the
                // right edge.
                var pageNumberWidth = fontValue.MeasureString(footerText).Width;

                g1.DrawString(municipalCorporationText, fontValue, PdfBrushes.Gray,
                              new PointF(margin, footerY));
                g1.DrawString(footerText, fontValue, PdfBrushes.Gray,
                              new PointF(pgWidth - margin - pageNumberWidth, footerY));
            }

            // The returned stream stays open and belongs to the caller.
            var fs = new MemoryStream();
            document.Save(fs);
            fs.Position = 0;
            return fs;
        }
        /// <summary>
        /// Produces a one-page document with a single fixed line of text. Close(true) releases the
        /// document after Save has written it out; the using declaration disposes it again at exit.
        /// </summary>
        public static async Task<MemoryStream> GenerateApplicantPreviewPdfStream()
        {
            using var document = new PdfDocument();
            var page = document.Pages.Add();
            var g = page.Graphics;

            var font = new PdfStandardFont(PdfFontFamily.Helvetica, 12);
            g.DrawString("Test Applicant PDF Content", font, PdfBrushes.Black, new PointF(10, 10));

            var fs = new MemoryStream();
            document.Save(fs);
            document.Close(true);
            fs.Position = 0;
            return fs;
        }

        #endregion


        /// <summary>
        /// Drops everything up to and including the first comma, turning a data URI such as
        /// "data:image/png;base64,&lt;data&gt;" into "&lt;data&gt;". Input without a comma is
        /// returned unchanged. A null argument would throw, so every caller checks
        /// IsNullOrWhiteSpace before calling.
        /// </summary>
        private static string CleanBase64(string base64)
        {
            if (base64.Contains(","))
                return base64.Substring(base64.IndexOf(",") + 1);
            return base64;
        }
    }
}
