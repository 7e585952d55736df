/*
 * Flat read model of a state that replaces the CountryId key with the country's name and
 * abbreviation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.Demographics.Plain
{
    public class State
    {
        public decimal Id { get; set; }
        public String? StateName { get; set; }
        public String? StateAbbr { get; set; }
        public String? CountryName { get; set; }
        public String? CountryAbbr { get; set; }
    }
}
