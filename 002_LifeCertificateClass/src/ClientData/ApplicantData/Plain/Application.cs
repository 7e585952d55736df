/*
 * Flat shape of an application used by the dashboard lists. It has the row's own fields plus
 * IsBenifitAlreadyTaken, which the mapped Application lacks, and it has no table mapping or
 * navigations.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.ClientData.ApplicantData.Plain
{
    public partial class Application
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? TokenNumber { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime LastUpdateDate { get; set; }
        public Boolean IsBenifitAlreadyTaken { get; set; }
        public String? PhotoURL { get; set; }
        public String? OldTokenNumber { get; set; }
        public String? MonthName { get; set; }
    }
}
