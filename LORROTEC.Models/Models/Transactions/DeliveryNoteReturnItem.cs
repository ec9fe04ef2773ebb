/*
 * Line of a delivery note return, tied to its header by FK_DeliveryNoteReturnId.
 */
namespace LORROTEC.Models.Models.Transactions
{
    public class DeliveryNoteReturnItem
    {
        public int Id { get; set; }
        public int FK_DeliveryNoteReturnId { get; set; }
        public int FK_ItemId { get; set; }
        public string ItemName { get; set; }
        public decimal Qty { get; set; }
        public int UnitId { get; set; }
        public string UnitName { get; set; }
        public decimal Rate { get; set; }
        /// <summary>
        /// Gross, DiscAmount, Taxable, VatAmt and LineTotal are stored beside their rate and
        /// percentage inputs. This class does no arithmetic, so whoever fills a line must keep
        /// these values consistent.
        /// </summary>
        public decimal Gross { get; set; }
        public decimal DiscPer { get; set; }
        public decimal DiscAmount { get; set; }
        public decimal Taxable { get; set; }
        public decimal VatPer { get; set; }
        public decimal VatAmt { get; set; }
        public decimal LineTotal { get; set; }
    }
}
