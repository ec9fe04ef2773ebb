/*
 * Declares the delivery-note-return repository: IRepository's set over DeliveryNoteReturnDTO, a
 * numbering query by optional branch id, a customer by code, a search list, a delivery note's
 * lines by id and number, and a print DataSet.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using LORROTEC.Models.DTO;
using LORROTEC.Models.Models.Masters;
using LORROTEC.Models.Models.Transactions;
using LORROTEC.Models.Others;

namespace LORROTEC.Repo.Interfaces.Transactions
{
    public interface IDeliveryNoteReturnRepo : IRepository<DeliveryNoteReturnDTO>
    {
        Task<int> GetMaxDlvryNoteRtnNo(int? iBranchId = null);
        Task<Customer> GetCustomerDetails(string customerCode);
        Task<List<FillComboModel>> GetListForSearch();
        Task<List<Transaction>> GetDeliveryNoteItem(int deliveryNoteId, string dnNo);
        Task<DataSet> FetchDataForPrinting(int dlvryNoteRtnId);
    }
}
