/*
 * Maps one client to the Clients table, with login fields, a validity date and required keys to
 * its type, status and city. Staff and applicant rows point back to a client through their own
 * ClientId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Demographics;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData
{
    [Table("Clients")]
    public class Client
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? ClientName { get; set; }
        public String? MobileNumber { get; set; }
        public String? Password { get; set; }
        public String? DefaultPassword { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ValidUpToDate { get; set; }

        [ForeignKey("ClientType")]
        public decimal ClientTypeId { get; set; }
        public ClientType? ClientType { get; set; }

        [ForeignKey("ClientStatus")]
        public decimal ClientStatusId { get; set; }
        public ClientStatus? ClientStatus { get; set; }

        /// <summary>
        /// City carries State, and State carries Country. The plain Client flattens this chain into
        /// names.
        /// </summary>
        [ForeignKey("City")]
        public decimal CityId { get; set; }
        public City? City { get; set; }   
    }
}
