/*
 * Extends AccountOpeningEntryDetails with an account name, an SL number and a Flag string.
 */
using LORROTEC.Models.Models.Accounts;

namespace LORROTEC.Models.ViewModel
{
    public class ExAccountOpeningEntryDetails : AccountOpeningEntryDetails
    {
        public string AccountName { get; set; }
        public int SL { get; set; }
        public string Flag { get; set; }
    }
}
