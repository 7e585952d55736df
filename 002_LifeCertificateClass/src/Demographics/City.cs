/*
 * Maps one city to the Cities table, with its name, abbreviation and codes and a required State.
 * Each State links to a Country, which gives the city-state-country chain that the plain types
 * flatten.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.Demographics
{
    [Table("Cities")]
    public class City
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public decimal Id { get; set; }
        public String? CityName { get; set; }
        public String? CityAbbr { get; set; }
        public String? STDCode { get; set; }
        public String? PinCode { get; set; }

        /// <summary>
        /// Attribute names the navigation, State below.
        /// </summary>
        [ForeignKey("State")]
        public decimal StateId { get; set; }
        public State? State { get; set; }
    }
}
