/*
 * Declares shared lookup reads: combo lists from a query as pairs or strings, an account list,
 * search lists by type, item details by code, and transaction rows by type, with an overload that
 * adds a parameter and value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LORROTEC.Models.Others;
using LORROTEC.Models.ViewModel;

namespace LORROTEC.Repo.Interfaces.Common
{
    public interface ICommonRepo
    {
        Task<List<FillComboModel>> GetListForComboFill(string query);
        Task<List<string>> GetStringListForComboFill(string query);
        Task<List<FillComboModel>> GetAllAccountList();
        Task<List<FillComboModel>> GetListForSearch(string SearchType);
        Task<List<ExItemSearch>> GetItemDetailsForSearch(string ItemCode);
        Task<List<TransactionSearch>> GetTransactionDetails(string TransactionType);
        Task<List<TransactionSearch>> GetTransactionDetails(string TransactionType, string parameter, string sValue);
    }
}
