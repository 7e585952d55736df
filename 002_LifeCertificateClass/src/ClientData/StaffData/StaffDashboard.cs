/*
 * Result shapes for two dashboards, one for a moderator and one for staff. Each holds counters,
 * chart points and lists of plain Application rows. Nothing here computes the values, so callers
 * fill every property.
 */
using LifeCertificateClass.ClientData.ApplicantData.Plain;

namespace LifeCertificateClass.ClientData.StaffData
{

    public class ChartData
    {
        public String KeyName { get; set; }
        public double KeyValue { get; set; }
    }

    public class DashboardModerator
    {
        public int TotalApplications { get; set; }
        public int TotalPending { get; set; }
        public int TotalAssigned { get; set; }
        public List<ChartData> ApplicationChartData { get; set; }
        public List<ApplicantData.Plain.Application> Applications { get; set; }
    }

    public class DashboardStaff
    {
        public int TotalApplicationReceived { get; set; }
        public int TotalPending { get; set; }
        public int TotalApprovedForward { get; set; }
        public int TotalRejectForward { get; set; }
        public List<ChartData> ApplicationChartData { get; set; }
        /// <summary>
        /// The staff dashboard splits applications into an incoming list and an outgoing list
        /// instead of using one list.
        /// </summary>
        public List<ApplicantData.Plain.Application> InApplications { get; set; }
        public List<ApplicantData.Plain.Application> OutApplications { get; set; }
    }
}
