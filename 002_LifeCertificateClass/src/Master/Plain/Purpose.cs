/*
 * Flat read model of a purpose that shows its department's name in place of the DepartmentId key.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.Master.Plain
{
    public class Purpose
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? PurposeName { get; set; }

        public String? DepartmentName { get; set; }
    }
}
