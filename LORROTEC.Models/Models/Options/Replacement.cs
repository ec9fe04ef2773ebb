/*
 * Pairs an item code and name with a replacement item code and name. It carries both ReplacementId
 * and a separate id property.
 */
namespace LORROTEC.Models.Models.Options
{
    public class Replacement
    {
        public int ReplacementId { get; set; }
        public decimal ReplacementCode { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string RepItemCode { get; set; }
        public string RepItemName { get; set; }
        public int id { get; set; }
    }
}
