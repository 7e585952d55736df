/*
 * Flat view of a guardian: name, mobile number and timestamps, with the applicant, client and
 * relation given as strings instead of the key columns the Guardians table entity uses.
 */
namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public class Guardian
    {
        public decimal Id { get; set; }
        public string? GuardianName { get; set; }
        public string? MobileNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public string? ApplicantName { get; set; }
        public string? UDIDNumber { get; set; }
        public string? ClientName { get; set; }
        public string? ClientMobileNumber { get; set; }
        public string? RelationName { get; set; }
    }
}
