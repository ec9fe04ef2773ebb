/*
 * Carries one AccountOpeningEntry header together with its detail rows as one object.
 */
using LORROTEC.Models.Models.Accounts;
using LORROTEC.Models.ViewModel;
using System.Collections.Generic;

namespace LORROTEC.Models.DTO
{
    public class AccountOpeningEntryDTO
    {
        public AccountOpeningEntry AccountOpeningEntry { get; set; }
        /// <summary>
        /// This list is null until assigned, so check it before iterating.
        /// </summary>
        public List<ExAccountOpeningEntryDetails> entEntryDetails { get; set; }
    }
}
