/*
 * Holds one account opening entry record: branch, financial year and user keys, an invoice number
 * and dates, debit and credit totals, and remarks.
 */
using System;

namespace LORROTEC.Models.Models.Accounts
{
    public class AccountOpeningEntry
    {
        public int AccountOpeningEntryId { get; set; }
        public int FK_BranchId { get; set; }
        public string BranchCode { get; set; }
        public int FK_FinancialyearId { get; set; }
        public int FK_UserId { get; set; }
        public DateTime InvoiceDate { get; set; }
        public int InvoiceNo { get; set; }
        public DateTime EntryDate { get; set; }
        /// <summary>
        /// Nothing in this class keeps DebitTotal and CreditTotal equal.
        /// </summary>
        public decimal DebitTotal { get; set; }
        public decimal CreditTotal { get; set; }
        public string Remarks { get; set; }
    }
}
