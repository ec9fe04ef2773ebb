/*
 * Supplies lookup lists for combo boxes and search screens by running SQL through the ORM. The SQL
 * is either fixed or supplied by the caller. GetListForSearch maps a search key to one of several
 * fixed queries, and GetTransactionDetails does the same for recent transactions. Its
 * three-argument overload hands the search to a stored procedure instead.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using LORROTEC.Repo.Interfaces.Common;
using LORROTEC.Services;
using AshproStringExtension;
using System.Linq;
using LORROTEC.Models.Others;
using LORROTEC.Models.Models.Accounts;
using LORROTEC.Models.Models.Masters;
using LORROTEC.Models.ViewModel;

namespace LORROTEC.Repo.Common
{
    public class CommonRepo : ICommonRepo
    {
        /// <summary>
        /// Runs the caller's query text as given and maps the result columns onto FillComboModel.
        /// </summary>
        public async Task<List<FillComboModel>> GetListForComboFill(string query)
        {
            return await ORM.GetListAsync<FillComboModel>(query);
        }

        public async Task<List<string>> GetStringListForComboFill(string query)
        {
            return await ORM.GetStringListAsync(query);
        }

        public async Task<List<FillComboModel>> GetAllAccountList()
        {
            // The account column is aliased Name so that it binds to FillComboModel.
            return await ORM.GetListAsync<FillComboModel>(
                       $"Select {Constants.A_CODE},{Constants.A_ACCOUNT} Name From {Constants.T_ACCOUNTS} "
                       );
        }

        public async Task<List<FillComboModel>> GetListForSearch(string SearchType)
        {
            // Keys must match exactly, including case, and an unknown key returns null rather than
            // an empty list.
            switch (SearchType)
            {
                case "OppAccount":
                    return await GetAllAccountList();
                case "OppAccountEntry":
                    return await GetListForComboFill(
                        "select InvoiceNo as Code,EntryDate as Name from AccountOpeningEntry"
                        );
                case "Customer":
                    return await GetListForComboFill(
                        "SELECT AccountsId Code, Code Name FROM Accounts Where flag = 'Cus'"
                        );
                case "Salesman":
                    return await GetListForComboFill(
                        "SELECT Code, Name FROM Customer"
                        );
                default:
                    return null;
            }
        }

        public async Task<List<ExItemSearch>> GetItemDetailsForSearch(string ItemCode)
        {
            // Quotes in the item code are doubled before it is embedded. QtyPerUnit falls back to
            // 1 when no sales-price row matches on both item code and unit. UNIT falls back from
            // PUNIT to UNIT to EACH.
            return await ORM.GetListAsync<ExItemSearch>("select  itemId,itm.ItemCode,ItemName,isnull(partno,'')ArabicName,itm.Rate as SalesRate,Stock,StandardCost as StandardCost,isnull(isp.qty,1) as QtyPerUnit, ISNULL(itm.ITEMSIZE,'') 'Location',isnull(Model,'')as Model,ISNULL(PUNIT,ISNULL(UNIT,'EACH')) AS UNIT FROM Item itm Left join itemSalesPriceDetails isp on itm.itemcode = isp.itemcode and itm.Unit = isp.UnitId Where itm.itemcode = '" + ItemCode?.Replace("'", "''") + "' ORDER BY ITEMCODE;");
        }

        public async Task<List<TransactionSearch>> GetTransactionDetails(string TransactionType)
        {
            List<TransactionSearch> TransactionDetails = new List<TransactionSearch>();
            // Only two keys are recognised, and any other value returns the empty list created
            // above, not null. Each query returns the 50 rows with the highest id, with the date
            // already formatted as dd/MMM/yyyy text.
            switch (TransactionType)
            {
                case "DeliveryNote":
                    TransactionDetails = await ORM.GetListAsync<TransactionSearch>(
                        "select Top 50 DeliveryNoteId Id,  DNNo InvNo,Format(EntryDate,'dd/MMM/yyyy') InvDate,CustomerCode Code,CustomerName Name, NetAmount Amount from DeliveryNote Order by DeliveryNoteId desc");
                    break;
                case "DeliveryNoteReturn":
                    // The left join on Accounts keeps a return whose CustomerId has no account;
                    // its code and name come back null.
                    TransactionDetails = await ORM.GetListAsync<TransactionSearch>(
                        "select Top 50 DeliveryNoteReturnId Id,  DNRetNo InvNo,Format(DNRetDate,'dd/MMM/yyyy') InvDate,act.Code,act.Account Name, GrandTotal Amount from DeliveryNoteReturn dnr Left Join Accounts act on act.AccountsId = dnr.CustomerId Order by DeliveryNoteReturnId desc");
                    break;
            }
            return TransactionDetails;
        }

        public async Task<List<TransactionSearch>> GetTransactionDetails(string TransactionType, string parameter, string sValue)
        {
            // The search column, value and transaction type go to the search procedure as
            // parameters, not as SQL text.
            return await ORM.GetListAsync_SP<TransactionSearch>(Constants.SP_SEARCHTRANSACTION, new
            {
                strParam = parameter,
                strValue = sValue,
                tType = TransactionType
            });
        }
    }
}
