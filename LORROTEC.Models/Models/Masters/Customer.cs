/*
 * Flat customer record with no behaviour. It holds identity and links, credit terms, English and
 * Arabic copies of name, address and contact fields, and a structured address block. Links to
 * group and branch are bare integers, so an unset link reads as zero rather than null. String
 * fields stay null until they are assigned.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class Customer
    {
        public int CustomerId { get; set; }
        /// <summary>
        /// FK_CustomerGroupId pairs with CustomerGroup.CustomerGroupId. CustomerGroup also carries
        /// its own FK_BranchId.
        /// </summary>
        public int FK_CustomerGroupId { get; set; }
        public int FK_BranchId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        /// <summary>
        /// CrLimit, Opening and Crdays are value types. A customer built without them therefore has
        /// a zero credit limit, a zero opening and zero days, not a missing value.
        /// </summary>
        public decimal CrLimit { get; set; }
        public decimal Opening { get; set; }
        public string DbCr { get; set; }
        /// <summary>
        /// Each AR or Arabic property mirrors an English property of similar name. Nothing keeps
        /// the pairs in step, so both sides must be set separately.
        /// </summary>
        public string NameAR { get; set; }
        public string Address1AR { get; set; }
        public string Address2AR { get; set; }
        public string Address3AR { get; set; }
        public string Address4AR { get; set; }
        public string Contact { get; set; }
        public string Telephone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Del1 { get; set; }
        public string Del2 { get; set; }
        public string Del3 { get; set; }
        public string Del4 { get; set; }
        public string Mobile { get; set; }
        public string Vatno { get; set; }
        public string Fill { get; set; }
        public int Crdays { get; set; }
        public string ContactArabic { get; set; }
        public string PhoneArabic { get; set; }
        public string FaxArabic { get; set; }
        public string EmailArabic { get; set; }
        public string MobArabic { get; set; }
        public string VatnoArabic { get; set; }
        /// <summary>
        /// Structured address parts, each a free string with no format or length rule in this
        /// class.
        /// </summary>
        public string BuildingNo { get; set; }
        public string StreetName { get; set; }
        public string District { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string AdditionalNo { get; set; }
        public string OtherSellerNo { get; set; }
        public string BuildingNoArabic { get; set; }
        public string StreetNameArabic { get; set; }
        public string DistrictArabic { get; set; }
        public string CityArabic { get; set; }
        public string CountryArabic { get; set; }
        public string PostalCodeArabic { get; set; }
        public string AdditionalNoArabic { get; set; }
        public string OtherSellerNoArabic { get; set; }
        public string PlotIdentificationAr { get; set; }
        public string CitySubdivisionNameAr { get; set; }
        public string CountrySubentityAr { get; set; }
        public string PlotIdentification { get; set; }
        public string CitySubdivisionName { get; set; }
        public string CountrySubentity { get; set; }
        public string CountryCode { get; set; }
        public string IdentificationNo { get; set; }
        public string Identification { get; set; }
        public string IdentificationNoAr { get; set; }
        public string GroupVat { get; set; }
        public string Neighbourhood { get; set; }
        public string NeighbourhoodAr { get; set; }
        public string GVat { get; set; }
        /// <summary>
        /// IsActive defaults to false, so a newly constructed customer is inactive until it is set.
        /// </summary>
        public bool IsActive { get; set; }
        public string Remarks { get; set; }
    }
}
