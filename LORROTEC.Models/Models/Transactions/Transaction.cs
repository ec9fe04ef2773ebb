/*
 * Item line of a transaction, tied to its header by TransactionHdrId. It carries item, unit and
 * quantity details, purchase and sales prices, and stored discount, taxable, VAT and line total
 * amounts.
 */
namespace LORROTEC.Models.Models.Transactions
{
    public class Transaction
    {
        public int Id { get; set; }
        public int TransactionHdrId { get; set; }
        public int FK_ItemId { get; set; }
        public string ItemName { get; set; }
        public string ItemCode { get; set; }
        public decimal Qty { get; set; }
        public int UnitId { get; set; }
        public string UnitName { get; set; }
        /// <summary>
        /// QtyPerUnit is a stored decimal. This class does not multiply it with Qty.
        /// </summary>
        public decimal QtyPerUnit { get; set; }
        public decimal Rate { get; set; }
        public decimal PurchasePrice { get; set; }
        public decimal SalesPrice { get; set; }
        public decimal Gross { get; set; }
        public decimal DiscPer { get; set; }
        public decimal DiscAmount { get; set; }
        public decimal Taxable { get; set; }
        public decimal VatPer { get; set; }
        public decimal VatAmt { get; set; }
        public decimal LineTotal { get; set; }
    }
}
