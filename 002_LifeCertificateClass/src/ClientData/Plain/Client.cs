/*
 * Flat read model of a client. It replaces the type, status and city keys with their names and
 * adds state and country names, which the mapped Client reaches only through City, then State,
 * then Country.
 */
namespace LifeCertificateClass.ClientData.Plain
{
    public class Client
    {
        public decimal Id { get; set; }
        public String? ClientName { get; set; }
        public String? MobileNumber { get; set; }
        public String? Password { get; set; }
        public String? DefaultPassword { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ValidUpToDate { get; set; }
        public String? ClientTypeName { get; set; }
        public String? ClientStatusName { get; set; }
        public String? CityName { get; set; }
        public String? StateName { get; set; }
        public String? CountryName { get; set; }
    }
}
