/*
 * Department record with code, name, remarks and an active flag, scoped to a company by the
 * integer FK_CompanyId.
 */
namespace LORROTEC.Models.Models.Masters
{
    public class Department
    {
        public int DepartmentId { get; set; }
        public string DepCode { get; set; }
        public string DepName { get; set; }
        public string Remarks { get; set; }
        public bool IsActive { get; set; }
        public int FK_CompanyId { get; set; }
    }
}
