/*
 * Item group record keyed by ProductGroupId, with code, name, the Under string, decimal incentive
 * and discount values, remarks, an active flag and a company id.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class ItemGroup
    {
        public int ProductGroupId { get; set; }
        public string ProductGroupCode { get; set; }
        public string ProductGroupName { get; set; }
        public string Under { get; set; }
        public decimal SalesInsentive { get; set; }
        public decimal SalesDis { get; set; }
        public decimal PurchDis { get; set; }
        public string Remarks { get; set; }
        public bool IsActive { get; set; }
        public int FK_CompanyId { get; set; }
    }
}
