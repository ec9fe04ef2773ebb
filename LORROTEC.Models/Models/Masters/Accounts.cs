/*
 * Plain data holder for one account, linked to its account head only through the integer
 * FK_AccountHeadId, with no navigation property or validation.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class Accounts
    {
        public int AccountsId { get; set; }
        public int FK_AccountHeadId { get; set; }
        public string Code { get; set; }
        public string AccountName { get; set; }
        /// <summary>
        /// OpeningBalance is a decimal, so an unset balance reads as zero.
        /// </summary>
        public decimal OpeningBalance { get; set; }
        public string DbCr { get; set; }
        public string LocalName { get; set; }
        public string Flag { get; set; }
        public string Remarks { get; set; }
        public bool IsActive { get; set; }
        public bool IsBuilin { get; set; }
    }
}
