/*
 * Holds one VAT category: an Id, a code, English and Arabic descriptions, and an exemption code
 * with English and Arabic exemption text.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class VATCategoryDetails
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string DescriptionEN { get; set; }
        public string DescriptionAR { get; set; }
        /// <summary>
        /// The exemption fields are plain strings and stay null when a category sets none.
        /// </summary>
        public string ExemptionCode { get; set; }
        public string ExemptionTextEN { get; set; }
        public string ExemptionTextAR { get; set; }
    }
}
