/*
 * Flat view of an applicant that holds the applicant's personal, bank and disability fields. It
 * has no key columns for related records: salutation, gender, country, state, city, disability
 * type, scheme, department and purpose appear only as name strings.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class Applicant
    {
        public decimal Id { get; set; }
        public string? ApplicantName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string? Address { get; set; }
        public string? MobileNumber { get; set; }
        public string? BankIFSCCode { get; set; }
        public string? BankName { get; set; }
        public string? BranchName { get; set; }
        public string? BankAcNo { get; set; }
        public bool AnyBenifitAlreadyReceived { get; set; }
        public bool LocalResident { get; set; }
        public string? FaceImage { get; set; }
        public string? Embeddings { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string? UDIDNumber { get; set; }
        public decimal DisabilityPercentage { get; set; }
        /// <summary>
        /// These client fields are separate from the applicant's own MobileNumber above, so a
        /// record carries two distinct mobile numbers.
        /// </summary>
        public string? ClientName { get; set; }
        public string? ClientMobileNumber { get; set; }
        public string? SalutationName { get; set; }
        public string? GenderName { get; set; }
        public string? CountryName { get; set; }
        public string? StateName { get; set; }
        public string? CityName { get; set; }
        public string? DisabilityTypeName { get; set; }
        public string? SchemeName { get; set; }
        public string? DepartmentName { get; set; }
        public string? PurposeName { get; set; }
    }
}
