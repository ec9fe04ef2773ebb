/*
 * Holds one store: code, name, remarks, a default flag and the branch it belongs to through
 * FK_BranchId.
 */
namespace LORROTEC.Models.Models.Firm
{
    public class StoreMaster
    {
        public int StoreMasterId { get; set; }
        public string Code { get; set; }
        public string NAME { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Nothing here limits a branch to one store with IsDefault set.
        /// </summary>
        public bool IsDefault { get; set; }
        public int FK_BranchId { get; set; }
    }
}
