/*
 * Holds one credit note record: its CnNo, an InvoiceNo string, the entry date, an amount, customer
 * and account keys, the financial year, and free-text narration and notes.
 */
using System;

namespace LORROTEC.Models.Models.Accounts
{
    public class CreditNote
    {
        public int CreditNoteId { get; set; }
        /// <summary>
        /// This is a string here, whereas AccountOpeningEntry stores InvoiceNo as an int.
        /// </summary>
        public string InvoiceNo { get; set; }
        public int FK_BranchId { get; set; }
        public string CnNo { get; set; }
        public DateTime EntryDate { get; set; }
        public string Narration { get; set; }
        public decimal Amount { get; set; }
        public int FK_CustomerId { get; set; }
        public int FK_AccountsId { get; set; }
        public string Notes { get; set; }
        public int FK_FinancialYearId { get; set; }
    }
}
