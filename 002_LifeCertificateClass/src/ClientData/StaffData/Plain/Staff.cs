/*
 * Flat read model of a staff member. It replaces the mapped Staff's client, department,
 * designation, level and status keys with names and adds the client's mobile number, with no table
 * mapping.
 */
namespace LifeCertificateClass.ClientData.StaffData.Plain
{
    public class Staff
    {
          public decimal Id { get; set; }
        public String? StaffName { get; set; }
        public String? MobileNumber { get; set; }
        public String? Password { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public String? ClientName { get; set; }
        public String? ClientMobileNumber { get; set; }
        public String? DepartmentName { get; set; }
        public String? DesignationName { get; set; }
        public String? StaffLevelName { get; set; }
        public String? StaffStatusName { get; set; }
    }
}
