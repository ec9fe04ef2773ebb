namespace LORROTEC.Models.ViewModel
{
    /// <summary>
    /// Flat row of a transaction list; InvDate is already formatted text.
    /// </summary>
    public class TransactionSearch
    {
        public int Id { get; set; }
        public string InvNo { get; set; }
        public string InvDate { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public decimal Amount { get; set; }
    }
}
