/*
 * Holds customer, item and unit ids with a decimal quantity and rate, and has no logic of its own.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class CustomerItemSalesPriceDetails
    {
        public int Id { get; set; }
        public int FK_CustomerId { get; set; }
        public int FK_ItemId { get; set; }
        public int FK_UnitId { get; set; }
        public decimal Qty { get; set; }
        public decimal Rate { get; set; }
    }
}
