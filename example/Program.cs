/*
 * Runs one pass over the repositories on the database named by the first argument and prints every
 * answer. It saves a unit and lists all units, then saves a balanced two-line opening entry and
 * reads it back. Finally it saves a return of every line of delivery note DN-1001 for customer
 * C001, reloads it and prints its print data set row by row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using LORROTEC.Models.DTO;
using LORROTEC.Models.Models.Accounts;
using LORROTEC.Models.Models.Masters;
using LORROTEC.Models.Models.Transactions;
using LORROTEC.Models.ViewModel;
using LORROTEC.Repo;
using LORROTEC.Repo.Accounting;
using LORROTEC.Repo.Common;
using LORROTEC.Repo.Masters;
using LORROTEC.Repo.Transactions;

namespace LORROTEC.Example
{
    /// <summary>
    /// Does what the ERP's screens do with the repositories, on the sample data, and prints the answers.
    /// Argument: a connection string (the SQL Server stand-in's by default).
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            // This is set before any repository is used; the host, port 14330 and database
            // lorrotec match the defaults of the SqlServerStandIn listener.
            new DBConnectionRepo().SetCDataBaseConnection(args.Length > 0 ? args[0]
                : "Server=127.0.0.1,14330;Database=lorrotec;User Id=sa;Password=standin;Encrypt=false");

            var units = new UnitMasterRepo();
            Console.WriteLine($"Create unit DOZEN: {await units.Create(new UnitMaster { UnitName = "DOZEN" })}");
            foreach (var unit in await units.GetAll()) Console.WriteLine($"  unit {unit.UnitId}: {unit.UnitName}");

            var entries = new AccountOpeningEntryRepo();
            // The number is fetched first so that one value is both saved as InvoiceNo and
            // printed; "1" matches the entry's BranchCode.
            int invoiceNo = await entries.GetInvoiceNo("1");
            // The totals match the lines: 10000 debited to CASH and 10000 credited to CAPITAL give
            // DebitTotal = CreditTotal = 10000.
            var (entryId, entryMessage) = await entries.Create(new AccountOpeningEntryDTO
            {
                AccountOpeningEntry = new AccountOpeningEntry
                {
                    FK_BranchId = 1, BranchCode = "1", InvoiceNo = invoiceNo, InvoiceDate = DateTime.Today, EntryDate = DateTime.Today,
                    DebitTotal = 10000, CreditTotal = 10000, Remarks = "Opening balances"
                },
                entEntryDetails = new List<ExAccountOpeningEntryDetails>
                {
                    new ExAccountOpeningEntryDetails { FK_AccountId = 1, AccountCode = "CASH", Debit = 10000 },
                    new ExAccountOpeningEntryDetails { FK_AccountId = 2, AccountCode = "CAPITAL", Credit = 10000 }
                }
            });
            Console.WriteLine($"Save account opening entry {invoiceNo}: ({entryId}, {entryMessage})");
            var entry = await entries.Get(new { AccountOpeningEntryId = entryId });
            foreach (var line in entry.entEntryDetails)
                Console.WriteLine($"  {line.SL}. {line.AccountCode} {line.AccountName}: debit {line.Debit}, credit {line.Credit}");

            var returns = new DeliveryNoteReturnRepo();
            // Lines are fetched by note number with id 0; lines[0] below needs at least one line,
            // so an empty list throws there.
            var lines = await returns.GetDeliveryNoteItem(0, "DN-1001");
            var customer = await returns.GetCustomerDetails("C001");
            // The customer id comes from the Code of the search entry whose Name is C001; with no
            // such entry, Find gives null and account.Code throws in the initializer below.
            var account = (await new CommonRepo().GetListForSearch("Customer")).Find(c => c.Name == "C001");
            var (returnId, returnMessage) = await returns.Create(new DeliveryNoteReturnDTO
            {
                deliveryNoteReturn = new DeliveryNoteReturn
                {
                    DNRetNo = await returns.GetMaxDlvryNoteRtnNo(1), DNRetDate = DateTime.Today, EntryDate = DateTime.Now, BranchId = 1,
                    FK_DeliveryNoteId = lines[0].TransactionHdrId, CustomerId = int.Parse(account.Code), GrandTotal = 280.60m, Remarks = "Returned unused"
                },
                deliveryNoteReturnItems = lines,
                UserCode = "admin"
            });
            Console.WriteLine($"Save return of DN-1001 for {customer.Name}: ({returnId}, {returnMessage})");
            var saved = await returns.Get(new { DeliveryNoteReturnId = returnId });
            Console.WriteLine($"  return {saved.deliveryNoteReturn.DNRetNo} of {saved.DNNo}, customer {saved.entCustomer.Code} {saved.entCustomer.Name}");
            foreach (Transaction line in saved.deliveryNoteReturnItems)
                Console.WriteLine($"  {line.Id}. {line.ItemCode} {line.ItemName}: {line.Qty} {line.UnitName} x {line.Rate} = {line.LineTotal}");

            // returnId.Value throws when Create gave no Id; Convert.ToString prints a DBNull cell
            // as empty text.
            var print = await returns.FetchDataForPrinting(returnId.Value);
            Console.WriteLine("Print data:");
            foreach (DataTable table in print.Tables)
                foreach (DataRow row in table.Rows)
                    Console.WriteLine("  " + string.Join(", ", Array.ConvertAll(row.ItemArray, Convert.ToString)));
        }
    }
}
