/*
 * Permission row linking FK_UserPrevilegeId to a MenuDetails entry. Its four booleans default to
 * false, so a new row grants nothing.
 */
namespace LORROTEC.Models.Models.Options
{
    public class UserPrevilegeDtls
    {
        public int Id { get; set; }
        public int FK_UserPrevilegeId { get; set; }
        public int FK_MenuDetailsId { get; set; }
        public bool Visible { get; set; }
        public bool SaveData { get; set; }
        public bool EditData { get; set; }
        public bool DeleteData { get; set; }
    }
}
