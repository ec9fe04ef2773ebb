/*
 * Stock movement log row that records an item, the voucher behind the movement, the account, the
 * user and the branch, each by id and by code or name. In and out quantities and rates are
 * separate decimal fields. ActualUnit, ActualUnitQty and ActualRate sit beside the plain unit
 * fields.
 */
using System;

namespace LORROTEC.Models.Models.Transactions
{
    public class StockTranLog
    {
        public int STranId { get; set; }
        public int ItemId { get; set; }
        public string itemcode { get; set; }
        public int VchrId { get; set; }
        public int VchrNo { get; set; }
        public DateTime VchrDate { get; set; }
        public string VchrType { get; set; }
        public string VchrFormType { get; set; }
        public int AccountId { get; set; }
        public string AcCode { get; set; }
        public decimal InQuantity { get; set; }
        public decimal OutQuantity { get; set; }
        public int UnitId { get; set; }
        public string Unit { get; set; }
        public string Narration { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// TranDate is separate from VchrDate, so the two can differ.
        /// </summary>
        public DateTime TranDate { get; set; }
        public int BranchId { get; set; }
        public string BranchCode { get; set; }
        public decimal InRate { get; set; }
        public decimal OutRate { get; set; }
        public string ActualUnit { get; set; }
        public decimal ActualUnitQty { get; set; }
        public decimal ActualRate { get; set; }
    }
}
