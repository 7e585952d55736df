/*
 * Maps one purpose to the Purposes table, and each purpose belongs to a required Department.
 * Applicants point to a purpose through PurposeId.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.Master
{
    [Table("Purposes")]
    public class Purpose
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? PurposeName { get; set; }

        [ForeignKey("Department")]
        public decimal DepartmentId { get; set; }
        public Department? Department { get; set; }
    }
}
