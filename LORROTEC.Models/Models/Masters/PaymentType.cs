/*
 * Payment type record with code, name and remarks, tied to a company by the plain integer
 * CompanyId.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class PaymentType
    {
        public int PaymentTypeId { get; set; }
        public string PTypeCode { get; set; }
        public string PTypeName { get; set; }
        public string Remarks { get; set; }
        public int CompanyId { get; set; }
    }
}
