/*
 * Per-customer item entry joining customer, item and unit by integer ids, with a decimal rate and
 * a part number.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class CustomerItem
    {
        public int CustomerItemId { get; set; }
        public int FK_CustomerId { get; set; }
        public int FK_ItemId { get; set; }
        public int FK_UnitId { get; set; }
        public decimal Rate { get; set; }
        public string PartNo { get; set; }
    }
}
