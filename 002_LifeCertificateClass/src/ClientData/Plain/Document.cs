/*
 * Flat read model of a document. It replaces the type, status and staff keys with names and adds
 * staff and client contact fields. It has no mapping attributes, so it serves as a projection
 * rather than a table row.
 */
namespace LifeCertificateClass.ClientData.Plain
{
    public class Document
    {
        public decimal Id { get; set; }
        public String? DocumentNumber { get; set; }
        public String? DocumentName { get; set; }
        public String? DocumentTypeName { get; set; }
        public String? DocumentStatusName { get; set; }
        public String? DocumentDescription { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public String? StaffName { get; set; }
        public String? StaffMobileNumber { get; set; }
        public String? ClientMobileNumber { get; set; }
        public String? ClientName { get; set; }
        public String? DocumentUrl { get; set; }
    }
}
