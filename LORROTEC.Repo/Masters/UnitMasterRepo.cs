/*
 * Performs create, read, update and delete for unit masters through one stored procedure. The
 * write operations are told apart by the tType flag, and reads take the first list the procedure
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LORROTEC.Models.Models.Masters;
using LORROTEC.Repo.Interfaces.Masters;
using LORROTEC.Services;

namespace LORROTEC.Repo.Masters
{
    public class UnitMasterRepo : IUnitMasterRepo
    {
        public async Task<(int? Id, string Message)> Create(UnitMaster entity)
        {
            // These write calls pass true as the last argument, unlike the other repositories
            // here.
            return await ORM.InsertAsync_SP(entity, null, Constants.SP_UNIT, new
            {
                tType = Constants.TRANS_INSERT
            }, true);
        }

        public async Task<(int? Id, string Message)> Delete(object entity, int? MenuId = null, decimal? Amount = null)
        {
            return await ORM.InsertAsync_SP(entity, null, Constants.SP_UNIT, new
            {
                tType = Constants.TRANS_DELETE
            }, true);
        }

        public async Task<UnitMaster> Get(object entity)
        {
            var result = await ORM.GetListNewAsync_SP<UnitMaster>(Constants.SP_UNIT, entity);
            // FirstOrDefault gives null when nothing matches, and any matches after the first are
            // ignored.
            return result.Item1.FirstOrDefault();
        }

        public async Task<List<UnitMaster>> GetAll()
        {
            // Calling with no parameters lists every unit from the same procedure.
            var result = await ORM.GetListNewAsync_SP<UnitMaster>(Constants.SP_UNIT);
            return result.Item1;
        }

        public async Task<(int? Id, string Message)> Update(UnitMaster entity)
        {
            return await ORM.InsertAsync_SP(entity, null, Constants.SP_UNIT, new
            {
                tType = Constants.TRANS_UPDATE
            }, true);
        }
    }
}
