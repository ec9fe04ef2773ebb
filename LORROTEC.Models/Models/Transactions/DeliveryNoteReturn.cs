/*
 * Header of a delivery note return, with number, dates and decimal totals. It links by integer ids
 * to the delivery note, customer, user, salesman, store, branch and financial year.
 * DeliveryNoteReturnItem rows point back to it through FK_DeliveryNoteReturnId.
 */
using System;

namespace LORROTEC.Models.Models.Transactions
{
    public class DeliveryNoteReturn
    {
        public int DeliveryNoteReturnId { get; set; }
        public int DNRetNo { get; set; }
        public DateTime DNRetDate { get; set; }
        public DateTime EntryDate { get; set; }
        public int FK_DeliveryNoteId { get; set; }
        public int CustomerId { get; set; }
        public int FK_UserId { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal Discount { get; set; }
        public decimal NetAmount { get; set; }
        public int FK_FinancialYearId { get; set; }
        public int StoreId { get; set; }
        public int BranchId { get; set; }
        public int FK_SalesmanId { get; set; }
        public string Attention { get; set; }
        public string Remarks { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// GrandTotal and the additional discount fields are stored values. No arithmetic among the
        /// totals is done here.
        /// </summary>
        public decimal GrandTotal { get; set; }
        public decimal AddDiscPer { get; set; }
        public decimal AddDiscAmount { get; set; }
    }
}
