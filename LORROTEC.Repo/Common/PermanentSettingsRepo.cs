/*
 * Reads and updates the permanent settings record through a single stored procedure. Create,
 * Delete and GetAll throw NotSupportedException, so Get and Update are the usable calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AshproStringExtension;
using LORROTEC.Models.Models.Options;
using LORROTEC.Repo.Interfaces.Common;
using LORROTEC.Models.Others;
using LORROTEC.Services;
using LORROTEC.Models.Models.Masters;
using LORROTEC.Models.ViewModel;
using LORROTEC.Repo.Interfaces;

namespace LORROTEC.Repo.Common
{
    public class PermanentSettingsRepo : IPermanentSettingsRepo
    {
        public Task<(int? Id, string Message)> Create(PermanentSettings entity)
        {
            throw new NotSupportedException();
        }

        public Task<(int? Id, string Message)> Delete(object entity, int? MenuId = null, decimal? Amount = null)
        {
            throw new NotSupportedException();
        }

        public async Task<PermanentSettings> Get(object entity)
        {
            // The filter object goes straight to the procedure, and one settings record comes
            // back.
            return await ORM.GetAsyncWithparameter_SP<PermanentSettings>(Constants.SP_PERMANENTSETTINGS, entity);
        }

        public Task<List<PermanentSettings>> GetAll()
        {
            throw new NotSupportedException();
        }

        public async Task<(int? Id, string Message)> Update(PermanentSettings entity)
        {
            // Update calls the same procedure as Get, told apart only by the update flag, and
            // sends no DataSet.
            return await ORM.InsertAsync_SP(entity, null, Constants.SP_PERMANENTSETTINGS, new
            {
                tType = Constants.TRANS_UPDATE
            }, false);
        }
    }
}
