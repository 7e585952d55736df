/*
 * Maps one state to the States table, with a name, an abbreviation and a required key to its
 * Country. The ForeignKey attribute on that key names the navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.Demographics
{
    [Table("States")]
    public class State
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? StateName { get; set; }
        public String? StateAbbr { get; set; }

        [ForeignKey("Country")]
        public decimal CountryId { get; set; }
        public Country? Country { get; set; }
    }
}
