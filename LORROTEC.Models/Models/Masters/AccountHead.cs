/*
 * Plain data class for an account head, with eight settable properties and no logic: names in two
 * languages, a group category in two languages, two flags and remarks.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class AccountHead
    {
        public int AccountHeadId { get; set; }
        public string AccountHeadName { get; set; }
        public string GroupCategory { get; set; }
        public bool Reserved { get; set; }
        public string ArabicName { get; set; }
        public string GroupCategoryArabic { get; set; }
        public bool IsBuilin { get; set; }
        public string Remarks { get; set; }
    }
}
