/*
 * Holds one bank branch record as eight strings with upper-case names. Unlike the entities here,
 * it has no table or key attributes.
 */
namespace LifeCertificateClass.Master
{
    public class BankBranchDetail
    {
        public String BANK { get; set; }
        public String IFSC { get; set; }
        public String BRANCH { get; set; }
        public String ADDRESS { get; set; }
        public String CONTACT { get; set; }
        public String CITY { get; set; }
        public String DISTRICT { get; set; }
        public String STATE { get; set; }
    }
}
