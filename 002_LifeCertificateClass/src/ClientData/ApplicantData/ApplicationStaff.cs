/*
 * Assigns a staff member at a given staff level to an application in the ApplicationStaffs table
 * and records which staff member made the assignment. One application can have several such rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData.ApplicantData
{
    [Table("ApplicationStaffs")]
    public class ApplicationStaff
    {       
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }

        [ForeignKey("Application")]
        public decimal ApplicationId { get; set; }
        public Application? Application { get; set; }

        [ForeignKey("StaffLevel")]
        public decimal StaffLevelId { get; set; }
        public StaffLevel? StaffLevel { get; set; }

        [ForeignKey("Staff")]
        public decimal StaffId { get; set; }
        public StaffData.Staff? Staff { get; set; }

        /// <summary>
        /// AssignedByStaff and Staff both point at the Staffs table. Each has its own ForeignKey
        /// target, so the two relations stay distinct.
        /// </summary>
        [ForeignKey("AssignedByStaff")]
        public decimal AssignedByStaffId { get; set; }
        public StaffData.Staff? AssignedByStaff { get; set; }
    }
}
