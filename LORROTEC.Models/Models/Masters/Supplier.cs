/*
 * Holds one supplier's master data: account and group keys, English and Arabic-labelled addresses
 * and contacts, structured address parts, an opening balance and credit terms, VAT and
 * identification numbers, and identity documents as paired Photo and FileName strings. All members
 * are unchecked auto-properties, so strings stay null and numbers stay zero until set.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class Supplier
    {
        public int SupplierId { get; set; }
        /// <summary>
        /// FK_AccountsId, SupplierGroupId and FK_BranchId are plain ints, so an unset key reads as
        /// zero rather than null.
        /// </summary>
        public int FK_AccountsId { get; set; }
        public string Code { get; set; } 
        public string Name { get; set; } 
        public string Address1 { get; set; } 
        public string Address2 { get; set; } 
        public string Address3 { get; set; } 
        public string Address4 { get; set; } 
        /// <summary>
        /// Opening is a decimal with DbCr as a free string beside it, and nothing here restricts
        /// what DbCr holds.
        /// </summary>
        public decimal Opening { get; set; } 
        public string DbCr { get; set; } 
        public string LocalName { get; set; } 
        public string Address1AR { get; set; } 
        public string Address2AR { get; set; } 
        public string Address3AR { get; set; } 
        public string Address4AR { get; set; } 
        public string Contact { get; set; } 
        public string Telephone { get; set; } 
        public string Fax { get; set; } 
        public string Activities { get; set; }
        public string Email { get; set; } 
        public string Mobile { get; set; } 
        public string Vatno { get; set; } 
        /// <summary>
        /// Fill is a string here, whereas CompanyDetails declares Fill as a bool, so copying
        /// between the two needs an explicit conversion.
        /// </summary>
        public string Fill { get; set; } 
        /// <summary>
        /// IsActive is false unless it is set.
        /// </summary>
        public bool IsActive { get; set; } 
        /// <summary>
        /// CrLimit and Crdays accept any value, including negatives and zero.
        /// </summary>
        public decimal CrLimit { get; set; } 
        public string Del1 { get; set; } 
        public string Del2 { get; set; } 
        public string Del3 { get; set; } 
        public string Del4 { get; set; } 
        public int Crdays { get; set; } 
        public string ContactArabic { get; set; } 
        public string PhoneArabic { get; set; } 
        public string FaxArabic { get; set; } 
        public string EmailArabic { get; set; } 
        public string MobArabic { get; set; } 
        public string VatnoArabic { get; set; } 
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
        /// <summary>
        /// GVat sits beside GroupVat as a separate string, and nothing keeps the two in step.
        /// </summary>
        public string GVat { get; set; } 
        /// <summary>
        /// Identity documents are held as strings rather than the byte arrays CompanyDetails uses
        /// for its images, and each Photo property has a FileName counterpart further down, such as
        /// PhotoNationalID with NationalIdFileName.
        /// </summary>
        public string PhotoNationalID { get; set; } 
        public string PhotoTaxIdentificationNumber { get; set; } 
        public string PhotoIqamaNumber { get; set; } 
        public string PhotoPassportID { get; set; } 
        public string PhotoMomralicense { get; set; } 
        public string PhotoCommercialregistrationnumber { get; set; } 
        public string PhotoMLSDlicense { get; set; } 
        public string PhotoSagiaLicense { get; set; } 
        public string PhotoGCCID { get; set; } 
        public string PhotoOtherID { get; set; }
        public int SupplierGroupId { get; set; }
        /// <summary>
        /// These FileName strings pair by order with the ten Photo strings above, but nothing ties
        /// a pair together, so updating one leaves its partner as it was.
        /// </summary>
        public string NationalIdFileName { get; set; }
        public string TaxIdentificationNoFileName { get; set; }
        public string IqamaNumberFileName { get; set; }
        public string PassportIdFileName { get; set; }
        public string MomraLicenceFileName { get; set; }
        public string CRNFileName { get; set; }
        public string MlsdLicenseFileName { get; set; }
        public string SagiaLicenseFileName { get; set; }
        public string GccIdFileName { get; set; }
        public string OtherIdFileName { get; set; }
        public int FK_BranchId { get; set; }
    }
}
