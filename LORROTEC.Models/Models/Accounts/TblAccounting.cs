/*
 * Holds one accounting line: date, voucher number, account code, amount, narration, salesman and
 * two type strings, with no identity property of its own.
 */
using System;

namespace LORROTEC.Models.Models.Accounts
{
    public class TblAccounting
    {
        public DateTime EntryDate { get; set; }
        public string VoucherNo { get; set; }
        public string AcCode { get; set; }
        /// <summary>
        /// There is a single Amount here, not the separate debit and credit totals that
        /// AccountOpeningEntry carries.
        /// </summary>
        public decimal Amount { get; set; }
        public string Narration { get; set; }
        public string SalesMan { get; set; }
        public string Type { get; set; }
        public string billtype { get; set; }
    }
}
