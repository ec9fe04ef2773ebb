/*
 * Declares the UnitMaster repository; it adds nothing to IRepository's set.
 */
using LORROTEC.Models.Models.Masters;

namespace LORROTEC.Repo.Interfaces.Masters
{
    public interface IUnitMasterRepo : IRepository<UnitMaster>
    {
    }
}
