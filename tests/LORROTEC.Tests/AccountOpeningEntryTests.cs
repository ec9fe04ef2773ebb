/*
 * Runs one account opening entry through its whole life against the connected database. It takes
 * the branch's next invoice number, saves a balanced two-line entry, reloads, edits, lists and
 * searches it, then deletes it. Every step after Create uses the id that Create returns, so the
 * calls must run in this order. The ledger rows written to TblAccounting are read back with
 * Database.Scalar over a separate PostgreSQL connection rather than through the repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using LORROTEC.Models.DTO;
using LORROTEC.Models.Models.Accounts;
using LORROTEC.Models.ViewModel;
using LORROTEC.Repo.Accounting;
using LORROTEC.Repo.Common;
using Xunit;

namespace LORROTEC.Tests
{
    public class AccountOpeningEntryTests
    {
        /// <summary>
        /// Each test instance sets the shared connection string back to the default, so a test that
        /// pointed it elsewhere does not carry over.
        /// </summary>
        public AccountOpeningEntryTests() => Database.Connect();

        [Fact]
        public async Task EntryIsSavedWithPostingsLoadedUpdatedListedAndDeleted()
        {
            var repo = new AccountOpeningEntryRepo();
            // The number is read before saving, and the same call must return one more after
            // Create, so the entry keeps the number it was given.
            int invoiceNo = await repo.GetInvoiceNo("T5");
            var entry = new AccountOpeningEntryDTO
            {
                AccountOpeningEntry = new AccountOpeningEntry
                {
                    BranchCode = "T5", FK_BranchId = 5, InvoiceNo = invoiceNo, InvoiceDate = new DateTime(2026, 1, 1),
                    EntryDate = new DateTime(2026, 1, 1), DebitTotal = 1500, CreditTotal = 1500, Remarks = "opening"
                },
                entEntryDetails = new List<ExAccountOpeningEntryDetails>
                {
                    new ExAccountOpeningEntryDetails { AccountCode = "CASH", FK_AccountId = 1, Debit = 1500 },
                    new ExAccountOpeningEntryDetails { AccountCode = "CAPITAL", FK_AccountId = 2, Credit = 1500 }
                }
            };
            // Create returns the new id as a nullable value, hence id.Value below, together with a
            // status message.
            var (id, message) = await repo.Create(entry);
            Assert.Equal("Saved", message);
            Assert.Equal(invoiceNo + 1, await repo.GetInvoiceNo("T5"));
            // Credits are stored as negative amounts and debits as positive: the 1500 credit to
            // CAPITAL reads back as -1500 and the 1500 debit to CASH as 1500.
            Assert.Equal(-1500m, Database.Scalar("select Amount from TblAccounting where VoucherId = $1 and AcCode = $2", id.Value, "CAPITAL"));
            Assert.Equal(1500m, Database.Scalar("select Amount from TblAccounting where VoucherId = $1 and AcCode = $2", id.Value, "CASH"));

            var loaded = await repo.Get(new { AccountOpeningEntryId = id });
            Assert.Equal("opening", loaded.AccountOpeningEntry.Remarks);
            Assert.Equal(new[] { (1, "CASH", "Cash in hand", 1500m, 0m), (2, "CAPITAL", "Owner capital", 0m, 1500m) },
                loaded.entEntryDetails.Select(l => (l.SL, l.AccountCode, l.AccountName, l.Debit, l.Credit)));

            // Both sides drop to 900 so the entry stays balanced before Update.
            loaded.entEntryDetails[0].Debit = 900;
            loaded.entEntryDetails[1].Credit = 900;
            Assert.Equal((id, "Updated"), await repo.Update(loaded));
            Assert.Equal(new[] { 900m, 900m }, (await repo.Get(new { AccountOpeningEntryId = id })).entEntryDetails.Select(l => l.Debit + l.Credit));
            // Update replaces the ledger rows instead of adding to them, so two rows remain, not
            // four.
            Assert.Equal(2L, Database.Scalar("select count(*) from TblAccounting where VoucherId = $1", id.Value));
            Assert.Contains(await repo.GetAllEntry(), e => e.AccountOpeningEntryId == id && e.BranchCode == "T5");
            // The OppAccountEntry search list holds the entry under its invoice number as text.
            Assert.Contains(await new CommonRepo().GetListForSearch("OppAccountEntry"), e => e.Code == invoiceNo.ToString());

            Assert.Equal((id, "Deleted"), await repo.Delete(new { AccountOpeningEntryId = id }));
            Assert.Null(await repo.Get(new { AccountOpeningEntryId = id }));
            // Delete removes the ledger rows together with the entry.
            Assert.Equal(0L, Database.Scalar("select count(*) from TblAccounting where VoucherId = $1", id.Value));
        }
    }
}
