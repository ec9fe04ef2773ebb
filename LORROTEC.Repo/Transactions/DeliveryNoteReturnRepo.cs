/*
 * Saves, loads, deletes and prints delivery note returns through stored procedures. Create and
 * Update go through SaveOrUpdate, which uses TransactionHelper to turn the item transactions into
 * return item rows and stock log rows. CommonHelper turns both into tables, which are sent with
 * the header, tType and user code. Get builds its result from four separate calls: header,
 * numbered items, customer and the original delivery note number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using LORROTEC.Models.DTO;
using LORROTEC.Models.Models.Masters;
using LORROTEC.Models.Models.Transactions;
using LORROTEC.Models.Others;
using LORROTEC.Repo.Interfaces.Transactions;
using LORROTEC.Services;

namespace LORROTEC.Repo.Transactions
{
    public class DeliveryNoteReturnRepo : IDeliveryNoteReturnRepo
    {
        /// <summary>
        /// One transaction list feeds both tables, so each item yields one row in "type" and one in
        /// "type1", added in that order.
        /// </summary>
        private async Task<(int? Id, string Message)> SaveOrUpdate(DeliveryNoteReturnDTO entity, string tType = Constants.TRANS_INSERT)
        {
            #region ----------------------- Dataset Part ---------------------------------------

            DataSet ds = new DataSet();
            // For DeliveryNoteReturnItems
            List<DeliveryNoteReturnItem> deliveryNoteReturnItems = TransactionHelper.GetDeliveryNoteReturnItemsFromTransactions(entity.deliveryNoteReturnItems);
            DataTable dt = CommonHelper.ListToDataTable<DeliveryNoteReturnItem>(deliveryNoteReturnItems);
            dt.TableName = "type";
            ds.Tables.Add(dt);
            // For stTranLog
            // Sending the Transactions for Transaction logging
            List<StockTranLog> entStockTranLog = TransactionHelper.GetTransactionLogMethod(entity.deliveryNoteReturnItems);
            DataTable sdt = CommonHelper.ListToDataTable<StockTranLog>(entStockTranLog);
            sdt.TableName = "type1";
            ds.Tables.Add(sdt);


            #endregion

            #region ----------------------- Actual save -------------------------------------------

            return await ORM.InsertAsync_SP(entity.deliveryNoteReturn, ds, Constants.SP_DELIVERYNOTERETURN, new
            {
                tType = tType, 
                UserCode = entity.UserCode
            }, false);

            #endregion
        }

        public async Task<(int? Id, string Message)> Create(DeliveryNoteReturnDTO entity)
        {
            return await SaveOrUpdate(entity, Constants.TRANS_INSERT);
        }

        public async Task<(int? Id, string Message)> Delete(object entity, int? MenuId = null, decimal? Amount = null)
        {
            // Delete sends only the given entity and the delete flag, with no item or stock tables
            // and no UserCode.
            return await ORM.InsertAsync_SP(entity, null, Constants.SP_DELIVERYNOTERETURN, new
            {
                tType = Constants.TRANS_DELETE,
            }, false);
        }

        public async Task<DeliveryNoteReturnDTO> Get(object entity)
        {
            var ent = await ORM.GetAsyncWithparameter_SP<DeliveryNoteReturn>(Constants.SP_GETDELIVERYNOTERETURN, entity);
            // A null header means no match and returns before the item, customer and delivery note
            // lookups run.
            if (ent == null) { return null; }
            var list = await ORM.GetListAsync_SP<Transaction>(Constants.SP_GETDELIVERYNOTERETURNITEM, new { 
                deliveryNoteReturnId = ent.DeliveryNoteReturnId
            });
            int isl = 1;
            // Each item's Id is replaced by its 1-based position in the returned order, so three
            // items get 1, 2 and 3.
            list.ForEach(x =>  { x.Id = isl; isl+=1;  });
            var customer = await ORM.GetAsyncWithparameter_SP<Customer>(Constants.SP_GETCUSTOMERWITHACCOUNTSID, new
            {
                accountsId = ent.CustomerId
            });
            // The delivery note id is embedded as a quoted literal in the query text that fetches
            // its DNNo.
            var dnno = await ORM.ValueFindAsync(
                $"select DNNo from {Constants.T_DELIVERYNOTE} Where DeliveryNoteId = '{ent.FK_DeliveryNoteId}' "
            );
            return new DeliveryNoteReturnDTO
            {
                deliveryNoteReturn = ent,
                deliveryNoteReturnItems = list,
                entCustomer = customer,
                DNNo = dnno
            };
        }

        public Task<List<DeliveryNoteReturnDTO>> GetAll()
        {
            throw new NotSupportedException();
        }

        public async Task<(int? Id, string Message)> Update(DeliveryNoteReturnDTO entity)
        {
            return await SaveOrUpdate(entity, Constants.TRANS_UPDATE);
        }

        public async Task<int> GetMaxDlvryNoteRtnNo(int? iBranchId = null)
        {
            // Branch id 3 gives select dbo.fnGetMaxDlvryNoteRtnNo(3), and a null id is written as
            // SQL null.
            int iInvNo = await ORM.ValueFindAsync(
                $"select dbo.fnGetMaxDlvryNoteRtnNo({iBranchId?.ToString() ?? "null"})"
            );
            return iInvNo;
        }

        public async Task<Customer> GetCustomerDetails(string customerCode)
        {
            return await ORM.GetAsyncWithparameter_SP<Customer>(Constants.SP_GETCUSTOMER,new
            {
                Code=customerCode
            });
        }

        public async Task<List<FillComboModel>> GetListForSearch()
        {
            // Lists every item as code and name pairs bound to FillComboModel.
            return await ORM.GetListAsync<FillComboModel>(
                       $"select {Constants.I_CODE} Code,{Constants.I_NAME} Name from {Constants.T_ITEM}"
                       );
        }

        public async Task<List<Transaction>> GetDeliveryNoteItem(int deliveryNoteId, string dnNo)
        {
            // The procedure is named by a literal here and receives both the delivery note id and
            // its number.
            return await ORM.GetListAsync_SP<Transaction>("spGetDNitemsAsTransactions", new {
                deliveryNoteId = deliveryNoteId,
                dnNo = dnNo
            });
        }

        public async Task<DataSet> FetchDataForPrinting(int dlvryNoteRtnId)
        {
            // Returns the procedure's whole DataSet for the given return id and leaves table
            // handling to the caller.
            return await ORM.GetDataSetAsync_SP(Constants.SP_DELIVERYNOTERETURNPRINT, new
            {
                deliveryNoteReturnId = dlvryNoteRtnId
            });
        }
    }
}
