/*
 * Declares the PermanentSettings repository; it adds nothing to IRepository's set.
 */
using LORROTEC.Models.Models.Options;

namespace LORROTEC.Repo.Interfaces.Common
{
    public interface IPermanentSettingsRepo : IRepository<PermanentSettings>
    {
    }
}
