/*
 * Single record of application-wide options, which can be shared through the static
 * Utility.permanentSettings property. Almost every switch is a free string with no enumeration or
 * validation in this class, so the accepted values are decided by the code that reads them.
 * Numeric options such as column widths, search counts and default VAT values are decimals, and
 * ZatcaPhases is an int.
 */
namespace LORROTEC.Models.Models.Options
{
    public class PermanentSettings
    {
        public int PermanentSettingsId { get; set; }
        public string custcode { get; set; }
        public string suppcode { get; set; }
        public string ItemCode { get; set; }
        public string focuson { get; set; }
        public string DiscFocusOn { get; set; }
        public string ConnectOn { get; set; }
        public string QuotBfrItem { get; set; }
        public string AllsysIntegration { get; set; }
        public string invbilltype { get; set; }
        public string PurBilltype { get; set; }
        public string ProInvBilltype { get; set; }
        public string ItemSelection { get; set; }
        public string CrDaysBlock { get; set; }
        public string StoreEnable { get; set; }
        /// <summary>
        /// The WL, TaxType, PP and FocusStartFrom properties follow a pattern of a document prefix
        /// plus an option suffix. Each is a separate string that is stored and changed on its own.
        /// </summary>
        public string InvWL { get; set; }
        public string InvRetWL { get; set; }
        public string InvDNWL { get; set; }
        public string ProInvWL { get; set; }
        public string QuotWL { get; set; }
        public string DNWL { get; set; }
        public string POWL { get; set; }
        public string InvTaxType { get; set; }
        public string InvRetTaxType { get; set; }
        public string InvDNTaxType { get; set; }
        public string InvFocusStartFrom { get; set; }
        public string PurFocusStartFrom { get; set; }
        public string InvNoString { get; set; }
        public string DeliveryFocusStartFrom { get; set; }
        public string Replacement { get; set; }
        public string QuotFocusStartFrom { get; set; }
        public string InvPP { get; set; }
        public string InvRetPP { get; set; }
        public string InvDNPP { get; set; }
        public string ProInvPP { get; set; }
        public string QuotPP { get; set; }
        public string DNPP { get; set; }
        public string POPP { get; set; }
        public string POFocusStartFrom { get; set; }
        public string DeliveryEffect { get; set; }
        public string DNItemSlno { get; set; }
        public string InvItemSlno { get; set; }
        public string QuotItemSlno { get; set; }
        public string PRInvItemSlno { get; set; }
        /// <summary>
        /// ItemPrefix and ItemPrefixvalue are separate strings with no rule tying one to the other.
        /// </summary>
        public string ItemPrefix { get; set; }
        public string ItemPrefixvalue { get; set; }
        /// <summary>
        /// ItemSearchCount and TrnsSrchCnt are decimals, not integers. A caller that uses them as
        /// row counts must convert them.
        /// </summary>
        public decimal ItemSearchCount { get; set; }
        public decimal ExpDfltVat { get; set; }
        public decimal JrnlDfltVat { get; set; }
        public string Itmsrhfilt { get; set; }
        public string Fcsaftitmto { get; set; }
        public string ShowStdCost { get; set; }
        /// <summary>
        /// Column width values default to zero when the settings row leaves them unset.
        /// </summary>
        public decimal ItCodeColWidth { get; set; }
        public decimal ItNameColWidth { get; set; }
        public decimal ArItNameColWidth { get; set; }
        public decimal UnitColWidth { get; set; }
        public decimal StkColWidth { get; set; }
        public decimal RateColWidth { get; set; }
        public decimal CostColWidth { get; set; }
        public decimal ModelColWidth { get; set; }
        public decimal LocColWidth { get; set; }
        public decimal TrnsSrchCnt { get; set; }
        /// <summary>
        /// The default cash and bank codes and names are stored as separate strings. Nothing here
        /// keeps a code in step with its name.
        /// </summary>
        public string DfltCshCode { get; set; }
        public string DfltCshName { get; set; }
        public string DfltBnkCode { get; set; }
        public string DfltBnkName { get; set; }
        public string Apptype { get; set; }
        public string UnitSelection { get; set; }
        public string UIType { get; set; }
        public string CustNameBlank { get; set; }
        /// <summary>
        /// ZatcaPhases is an int that reads as zero when unset.
        /// </summary>
        public int ZatcaPhases { get; set; }
        public string ItmDtlsPopUp { get; set; }
        public string ItmSrchStrtFrm { get; set; }
    }
}
