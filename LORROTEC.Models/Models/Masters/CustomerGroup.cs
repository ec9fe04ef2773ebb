/*
 * Customer group record keyed by CustomerGroupId and tied to a branch by an integer id.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class CustomerGroup
    {
        public int CustomerGroupId { get; set; }
        public string CustomerGroupName { get; set; }
        public int FK_BranchId { get; set; }
    }
}
