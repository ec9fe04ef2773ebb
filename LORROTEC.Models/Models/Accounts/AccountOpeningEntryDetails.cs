namespace LORROTEC.Models.Models.Accounts
{
    /// <summary>
    /// One stored line of an opening entry; a line carries either a debit or a credit.
    /// </summary>
    public class AccountOpeningEntryDetails
    {
        public int Id { get; set; }
        public int FK_AccountOpeningEntryId { get; set; }
        public int FK_AccountId { get; set; }
        public string AccountCode { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
    }
}
