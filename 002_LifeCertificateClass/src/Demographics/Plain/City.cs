/*
 * Flat read model of a city. It replaces the StateId key with the state and country names and
 * abbreviations and carries no table mapping.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace LifeCertificateClass.Demographics.Plain
{
    public class City
    {
        public decimal Id { get; set; }
        public String? CityName { get; set; }
        public String? CityAbbr { get; set; }
        public String? STDCode { get; set; }
        public String? PinCode { get; set; }
        public String? StateName { get; set; }
        public String? StateAbbr { get; set; }
        public String? CountryName { get; set; }
        public String? CountryAbbr { get; set; }
    }
    
}
