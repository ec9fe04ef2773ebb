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
            var msg = await ORM.InsertAsync_SP(entity, null, Constants.SP_UNIT, new
            {
                tType = Constants.TRANS_INSERT
            }, true);
            return msg;
        }

        public async Task<(int? Id, string Message)> Delete(object entity, int? MenuId = null, decimal? Amount = null)
        {
            var msg = await ORM.InsertAsync_SP(entity, null, Constants.SP_UNIT, new
            {
                tType = Constants.TRANS_DELETE
            }, true);
            return msg;
        }

        public async Task<UnitMaster> Get(object entity)
        {
            var result = await ORM.GetListNewAsync_SP<UnitMaster>(Constants.SP_UNIT, entity);
            var item = result.Item1.FirstOrDefault();
            return item;
        }

        public async Task<List<UnitMaster>> GetAll()
        {
            var result = await ORM.GetListNewAsync_SP<UnitMaster>(Constants.SP_UNIT);
            return result.Item1;
        }

        public async Task<(int? Id, string Message)> Update(UnitMaster entity)
        {
            var msg = await ORM.InsertAsync_SP(entity, null, Constants.SP_UNIT, new
            {
                tType = Constants.TRANS_UPDATE
            }, true);
            return msg;
        }
    }
}
