/*
 * A plain data holder for one applicant's personal, bank, disability and location details, kept as
 * flat properties with no validation or change notification. Values are only as consistent as
 * whoever fills them in.
 */
using LifeCertificateApp.ViewModels.Models;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.DataGrid;
using System;

namespace LifeCertificateApp.ViewModels.Models
{
    public class Applicant
    {
        /// <summary>
        /// A decimal key that stays 0 when not set.
        /// </summary>
        public decimal Id { get; set; }


        public string ApplicantName { get; set; }

        // DOB
        public string DateOfBirth { get; set; }
       
        public string Address { set; get; }

        public string MobileNumber { set; get; }

        public string BankIFSCCode { set; get; }

        public string BankName { set; get; }
        public string BranchName { set; get; }

        public string BankAcNo { set; get; }

        public bool AnyBenifitAlreadyReceived { set; get; }

        /// <summary>
        /// LocalResident and NonLocalResident are separate flags; nothing here stops both being
        /// true or both being false.
        /// </summary>
        public bool LocalResident { set; get; }

        public bool NonLocalResident { set; get; }

        /// <summary>
        /// An ImageSource from MAUI, so this model depends on the UI framework rather than holding
        /// raw image bytes.
        /// </summary>
        public ImageSource FaceImage { set; get; }

        public string Embeddings { set; get; }

        /// <summary>
        /// Unset DateTime properties stay at DateTime.MinValue.
        /// </summary>
        public DateTime CreationDate { set; get; }

        public DateTime LastUpdateDate { set; get; }

        public string UDIDNumber { set; get; }
        public decimal DisabilityPercentage { set; get; }
        public string ClientName { set; get; }
        public string ClientMobileNumber { set; get; }
        public string SalutationName { set; get; }
        public string GenderName { set; get; }
        public string CountryName { set; get; }
        public string StateName { set; get; }
        public string CityName { set; get; }
        public string DisabilityTypeName { set; get; }
        public string SchemeName { set; get; }
        public string DepartmentName { set; get; }
        public string PurposeName { set; get; }

    }
}
