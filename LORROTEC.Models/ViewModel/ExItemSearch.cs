namespace LORROTEC.Models.ViewModel
{
    /// <summary>
    /// Flat row for item search results; Stock, SalesRate and StandardCost are plain decimals, so a
    /// missing value reads as zero, not null.
    /// </summary>
    public class ExItemSearch
    {
        public int ItemId { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ArabicName { get; set; }
        public decimal SalesRate { get; set; }
        public decimal Stock { get; set; }
        public decimal StandardCost { get; set; }
        public decimal QtyPerUnit { get; set; }
        public string Unit { get; set; }
        public string Location { get; set; }
        public string Model { get; set; }
    }
}
