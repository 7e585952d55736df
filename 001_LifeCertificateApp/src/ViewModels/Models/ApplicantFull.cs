/*
 * Groups one applicant and one guardian, each with its own attachment list, into a single object.
 */
using LifeCertificateApp.ViewModels.Models;
using System.Collections.Generic;

namespace LifeCertificateApp.ViewModels.Models
{
    public class ApplicantFull
    {
        // Main applicant
        public Applicant Applicant { get; set; }

        // Multiple attachments
        public List<ApplicantAttachment> ApplicantAttachments { get; set; }

        public Guardian Guardian { get; set; }

        public List<GuardianAttachment> GuardianAttachments { get; set; }

        /// <summary>
        /// Creates all four members up front, so a new instance starts with no null members and its
        /// lists accept items at once; the setters can still assign null later.
        /// </summary>
        public ApplicantFull()
        {
            Applicant = new Applicant();
            Guardian = new Guardian();
            this.ApplicantAttachments = new List<ApplicantAttachment>();
            this.GuardianAttachments = new List<GuardianAttachment>();
        }
    }
}
