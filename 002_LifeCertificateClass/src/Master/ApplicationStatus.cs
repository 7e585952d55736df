/*
 * Two classes share this name in different namespaces. One is the mapped status, tied by a
 * required key to a staff level. The other is a plain counterpart that shows the level's name
 * instead of its key.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.Master
{
    [Table("ApplicationStatuses")]
    public class ApplicationStatus
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }

        /// <summary>
        /// Priority is a decimal, so it can hold values between whole numbers.
        /// </summary>
        public Decimal Priority { get; set; }

        
        public String? ApplicationStatusName { get; set; }

        /// <summary>
        /// Names the navigation property below.
        /// </summary>
        [ForeignKey("StaffLevel")]
        public decimal StaffLevelId { get; set; }
        public StaffLevel? StaffLevel { get; set; }
    }
}


namespace LifeCertificateClass.Master.Plain
{
    public class ApplicationStatus
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }

        public Decimal Priority { get; set; }

       
        public String? ApplicationStatusName { get; set; }

        public String? StaffLevelName { get; set; }
    }
}
