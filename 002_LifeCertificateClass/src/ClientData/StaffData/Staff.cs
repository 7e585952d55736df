/*
 * Maps one staff member to the Staffs table, with login fields and required keys to the owning
 * client, a department, a designation, a staff level and a status. Applications, histories,
 * assignments and documents all refer to staff rows through StaffId, and assignments also use
 * AssignedByStaffId.
 */
using System.ComponentModel.DataAnnotations.Schema;
using LifeCertificateClass.Demographics;
using LifeCertificateClass.Master;

namespace LifeCertificateClass.ClientData.StaffData
{
    [Table("Staffs")]
    public class Staff
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? StaffName { get; set; }
        public String? MobileNumber { get; set; }
        public String? Password { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }

        [ForeignKey("Client")]
        public decimal ClientId { get; set; }
        public Client? Client { get; set; }

        [ForeignKey("Department")]
        public decimal DepartmentId { get; set; }
        public Department? Department { get; set; }

        [ForeignKey("Designation")]
        public decimal DesignationId { get; set; }
        public Designation? Designation { get; set; }

        /// <summary>
        /// ApplicationStatus and ApplicationStaff also reference StaffLevel, so levels connect
        /// statuses, assignments and staff.
        /// </summary>
        [ForeignKey("StaffLevel")]
        public decimal StaffLevelId { get; set; }
        public StaffLevel? StaffLevel { get; set; }

        [ForeignKey("StaffStatus")]
        public decimal StaffStatusId { get; set; }
        public StaffStatus? StaffStatus { get; set; }
    }
}
