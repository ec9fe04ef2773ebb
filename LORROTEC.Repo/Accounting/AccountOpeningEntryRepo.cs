/*
 * Saves, loads and deletes account opening entries through stored procedures. Create and Update
 * both go through SaveOrUpdate, which turns the detail lines into two tables, detail rows and
 * accounting postings. It sends both in one DataSet, with the header and a tType flag, to the
 * opening-entry procedure. Get reads the header, then its lines, then each line's account name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using LORROTEC.Models.DTO;
using LORROTEC.Models.Models.Accounts;
using LORROTEC.Models.ViewModel;
using LORROTEC.Repo.Interfaces.Accounting;
using LORROTEC.Services;

namespace LORROTEC.Repo.Accounting
{
    public class AccountOpeningEntryRepo : IAccountOpeningEntryRepo
    {
        #region Helper


        /// <summary>
        /// tType defaults to the insert flag; Update passes the update flag, and it is the only
        /// extra parameter the procedure receives.
        /// </summary>
        private async Task<(int? Id, string Message)> SaveOrUpdate(AccountOpeningEntryDTO entity, string tType = Constants.TRANS_INSERT)
        {
            #region ----------------------- Dataset Part ---------------------------------------

            DataSet ds = new DataSet();
            #region EntryDetails 
            List<AccountOpeningEntryDetails> AccountOpeningEntryDetailsList = new List<AccountOpeningEntryDetails>();
            foreach (ExAccountOpeningEntryDetails item in entity.entEntryDetails)
            {
                // Each detail row takes the header's AccountOpeningEntryId as its foreign key,
                // whatever value the header holds at this point.
                AccountOpeningEntryDetailsList.Add(new AccountOpeningEntryDetails
                {
                    AccountCode = item.AccountCode,
                    Debit = item.Debit,
                    Credit = item.Credit,
                    FK_AccountId = item.FK_AccountId,
                    FK_AccountOpeningEntryId = entity.AccountOpeningEntry.AccountOpeningEntryId,
                    Id = item.Id
                });
            }
            DataTable dt = CommonHelper.ListToDataTable<AccountOpeningEntryDetails>(AccountOpeningEntryDetailsList);
            // The details table goes in first as "type" and the postings table second as "type1".
            dt.TableName = "type";
            ds.Tables.Add(dt);

            #endregion

            #region Account Posting

            List<TblAccounting> tblAccounting = new List<TblAccounting>();
            // One posting is made per detail line, and all of them share the header's InvoiceNo as
            // voucher number and InvoiceDate as entry date.
            foreach (ExAccountOpeningEntryDetails item in entity.entEntryDetails)
            {
                // Amount carries the side as a sign: Debit 0 with Credit 250 posts -250, and Debit
                // 100 posts 100. A non-zero Debit wins, so Debit 100 with Credit 40 still posts
                // 100.
                tblAccounting.Add(new TblAccounting
                {
                    VoucherNo = entity.AccountOpeningEntry.InvoiceNo.ToString(),
                    EntryDate = entity.AccountOpeningEntry.InvoiceDate,
                    AcCode = item.AccountCode,
                    Amount = (item.Debit == 0) ? -item.Credit : item.Debit,
                    Narration = "",
                    Type = "Account Opening",
                    billtype = "Credit"
                });
            }
            DataTable dtAccounting = CommonHelper.ListToDataTable<TblAccounting>(tblAccounting);
            dtAccounting.TableName = "type1";
            ds.Tables.Add(dtAccounting);

            #endregion

            #endregion

            #region ----------------------- Actual save -------------------------------------------

            return await ORM.InsertAsync_SP(entity.AccountOpeningEntry, ds, Constants.SP_ACCOUNTOPENINGENTRY, new 
            {
                tType = tType
            }, false);

            #endregion
        }

        #endregion

        public async Task<(int? Id, string Message)> Create(AccountOpeningEntryDTO entity)
        {
            return await SaveOrUpdate(entity);
        }

        public async Task<(int? Id, string Message)> Delete(object entity, int? MenuId = null, decimal? Amount = null)
        {
            // Delete sends only the given entity and the delete flag to the same procedure, with
            // no DataSet.
            return await ORM.InsertAsync_SP(entity, null, Constants.SP_ACCOUNTOPENINGENTRY, new
            {
                tType = Constants.TRANS_DELETE
            }, false);
        }

        public async Task<AccountOpeningEntryDTO> Get(object entity)
        {
            AccountOpeningEntry accountOpeningEntry = await ORM.GetAsyncWithparameter_SP<AccountOpeningEntry>(Constants.SP_GETACCOUNTOPENINGENTRY, entity);
            // A null header means no match and returns before any detail lookup runs.
            if (accountOpeningEntry == null) { return null; }
            var list = await ORM.GetListAsync_SP<AccountOpeningEntryDetails>(Constants.SP_GETACCOUNTOPENINGENTRYDETAILS, new
            {
                openingEntryId = accountOpeningEntry.AccountOpeningEntryId
            });
            List<ExAccountOpeningEntryDetails> entEntryDetails = new List<ExAccountOpeningEntryDetails>();
            int isl = 1;
            // Each line costs one more query for its account name. SL numbers the lines from 1 in
            // the order the procedure returns them, so three lines get 1, 2 and 3.
            foreach (var item in list)
            {
                entEntryDetails.Add(new ExAccountOpeningEntryDetails
                {
                    AccountCode = item.AccountCode,
                    AccountName = await ORM.ValueFindAsync($"Select Account from Accounts where Code = '{item.AccountCode?.Replace("'", "''")}'"),
                    Debit = item.Debit,
                    Credit = item.Credit,
                    FK_AccountId = item.FK_AccountId,
                    Id = item.Id,
                    SL = isl
                });
                isl++;
            }
            return new AccountOpeningEntryDTO
            {
                AccountOpeningEntry = accountOpeningEntry,
                entEntryDetails = entEntryDetails
            };
        }

        public Task<List<AccountOpeningEntryDTO>> GetAll()
        {
            throw new NotSupportedException();
        }

        public async Task<List<AccountOpeningEntry>> GetAllEntry()
        {
            // Calls the header procedure with no parameters, while Get passes a filter.
            return await ORM.GetListAsync_SP<AccountOpeningEntry>(Constants.SP_GETACCOUNTOPENINGENTRY);
        }

        public async Task<(int? Id, string Message)> Update(AccountOpeningEntryDTO entity)
        {
            return await SaveOrUpdate(entity, Constants.TRANS_UPDATE);
        }

        public async Task<int> GetInvoiceNo(string BranchCode = null)
        {

            // Quotes in BranchCode are doubled before it is wrapped as a literal, so code 01 gives
            // select dbo.fnGetMaxAccountOpeningEntryInvoiceNo('01').
            int iInvNo = await ORM.ValueFindAsync(
                    @"select dbo.fnGetMaxAccountOpeningEntryInvoiceNo('" + BranchCode?.Replace("'", "''") + "')"
                    );

            return iInvNo;
        }
    }
}
