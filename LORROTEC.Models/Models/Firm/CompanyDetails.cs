/*
 * Holds one company's profile, tied by FK_CompanyId: English and Arabic-labelled addresses and
 * contacts, structured address parts, credit terms, an opening balance, VAT and identification
 * numbers, and stored images as raw bytes. Every member is an auto-property with no checks, so any
 * value, null strings included, passes through unchanged.
 */
namespace LORROTEC.Models.Models.Firm
{
    public class CompanyDetails
    {
        public int CompanyDetailsId { get; set; }
        public int FK_CompanyId { get; set; }
        /// <summary>
        /// Address1 to Address4 pair by name with Address1AR to Address4AR, but nothing links them,
        /// so updating one side leaves the other as it was.
        /// </summary>
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        /// <summary>
        /// CrLimit, Opening and Crdays take any value, and nothing here rejects negatives or zero.
        /// </summary>
        public decimal CrLimit { get; set; }
        public decimal Opening { get; set; }
        /// <summary>
        /// DbCr is a free string beside Opening, and nothing restricts which values it holds.
        /// </summary>
        public string DbCr { get; set; }
        public string LocalName { get; set; }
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
        /// <summary>
        /// Fill is a bool here and is false when the object is created without setting it.
        /// </summary>
        public bool Fill { get; set; }
        /// <summary>
        /// Crdays is an int, so it reads zero when unset.
        /// </summary>
        public int Crdays { get; set; }
        public string ContactArabic { get; set; }
        public string PhoneArabic { get; set; }
        public string FaxArabic { get; set; }
        public string EmailArabic { get; set; }
        public string MobArabic { get; set; }
        public string VatnoArabic { get; set; }
        /// <summary>
        /// Each structured address field from BuildingNo to OtherSellerNo has an Arabic-suffixed
        /// counterpart below, and the two sets are independent strings.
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
        /// <summary>
        /// The five images are held as whole byte arrays inside the object, so every instance
        /// carries all their bytes in memory, and each is null when no image is set.
        /// </summary>
        public byte[] LogoImage { get; set; }
        public byte[] SignatureImage { get; set; }
        public byte[] SealImage { get; set; }
        public byte[] FooterImage { get; set; }
        public byte[] HeadderImage { get; set; }
        /// <summary>
        /// This is another group of address and identification fields, here using the Ar suffix
        /// rather than Arabic, so both suffix styles must be matched when mapping by name.
        /// </summary>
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
    }
}
