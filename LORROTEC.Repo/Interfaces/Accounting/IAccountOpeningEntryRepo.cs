/*
 * Declares the opening-entry repository: IRepository's set over AccountOpeningEntryDTO, a list of
 * stored entries and an invoice number by branch code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using LORROTEC.Models.DTO;
using LORROTEC.Models.Models.Accounts;

namespace LORROTEC.Repo.Interfaces.Accounting
{
    public interface IAccountOpeningEntryRepo : IRepository<AccountOpeningEntryDTO>
    {
        Task<List<AccountOpeningEntry>> GetAllEntry();
        Task<int> GetInvoiceNo(string BranchCode = null);
    }
}
