/*
 * Maps one row of the SupportedVersions table: a version string under a key the database
 * generates.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass
{
    [Table("SupportedVersions")]
    public class SupportedVersion
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String Version { get; set; }
    }
}
