/*
 * Inventory item record with no logic. It holds codes and names, integer links to brand, group,
 * location, unit, VAT master and company, stock and cost figures, several sale rates and an
 * optional image.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class Item
    {
        public int ItemId { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public int FK_BrandId { get; set; }
        public int FK_GroupId { get; set; }
        public string ItemSize { get; set; }
        /// <summary>
        /// OPStock, Stock and DamageStock are decimals, so fractional quantities are allowed and an
        /// unset stock reads as zero.
        /// </summary>
        public decimal OPStock { get; set; }
        public decimal Stock { get; set; }
        public string ROL { get; set; }
        public decimal Cost { get; set; }
        public decimal opCost { get; set; }
        public decimal StandardCost { get; set; }
        public int FK_LocationId { get; set; }
        public decimal DamageStock { get; set; }
        public string OpDamage { get; set; }
        public decimal PurhRate { get; set; }
        public decimal Rate { get; set; }
        public string ItemNameAR { get; set; }
        public string RateLock { get; set; }
        public int FK_UnitId { get; set; }
        public string MACHINECode { get; set; }
        public decimal ReOrderQty { get; set; }
        public string PartNo { get; set; }
        /// <summary>
        /// Rate, Rate2 and Rate3 are independent decimal prices. Nothing here chooses among them.
        /// </summary>
        public decimal Rate2 { get; set; }
        public decimal Rate3 { get; set; }
        public string Punit { get; set; }
        /// <summary>
        /// qtyperunit reads as zero when never set, so code that divides by it must check it first.
        /// </summary>
        public decimal qtyperunit { get; set; }
        public string LocCode { get; set; }
        public string LocName { get; set; }
        public string QtyChecking { get; set; }
        public string StkMode { get; set; }
        public System.DateTime entrydate { get; set; }
        public System.DateTime modifydate { get; set; }
        public int FK_VATMasterId { get; set; }
        public int VATCategoryDetails { get; set; }
        public string Notes { get; set; }
        public string Model { get; set; }
        public string Fitted { get; set; }
        public string ITEMIMAGENAME { get; set; }
        /// <summary>
        /// ITEMIMAGE holds raw image bytes and stays null when there is no image. ITEMIMAGENAME is
        /// kept separately.
        /// </summary>
        public byte[] ITEMIMAGE { get; set; }
        public int FK_CompanyId { get; set; }
    }
}
