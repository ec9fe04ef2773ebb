/*
 * Takes a delivery note return through its whole life. It loads the lines of note DN-1001 and
 * saves them as a return for the note's customer. It then checks the stock log, reload, update,
 * print data, transaction lists and delete. GetMaxDlvryNoteRtnNo is read before saving so the test
 * can see it move by one, and every call after Create depends on the id Create returns.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using LORROTEC.Models.DTO;
using LORROTEC.Models.Models.Transactions;
using LORROTEC.Repo.Common;
using LORROTEC.Repo.Transactions;
using Xunit;

namespace LORROTEC.Tests
{
    public class DeliveryNoteReturnTests
    {
        readonly DeliveryNoteReturnRepo repo = new DeliveryNoteReturnRepo();

        public DeliveryNoteReturnTests() => Database.Connect();

        [Fact]
        public async Task ReturnOfADeliveryNoteIsSavedLoadedUpdatedPrintedListedAndDeleted()
        {
            // Each line comes with its quantity, unit name, units-per-unit factor and the note's
            // header id in TransactionHdrId.
            var lines = await repo.GetDeliveryNoteItem(0, "DN-1001");
            Assert.Equal(new[] { ("I001", 3m, "BOX", 12m), ("I002", 2m, "ROLL", 1m) }, lines.Select(l => (l.ItemCode, l.Qty, l.UnitName, l.QtyPerUnit)));
            int returnNo = await repo.GetMaxDlvryNoteRtnNo();
            // The customer id is looked up by code, because the return stores the AccountsId and
            // not the account code.
            var dto = new DeliveryNoteReturnDTO
            {
                deliveryNoteReturn = new DeliveryNoteReturn
                {
                    DNRetNo = returnNo, DNRetDate = new DateTime(2026, 12, 1), EntryDate = DateTime.Now, BranchId = 1,
                    FK_DeliveryNoteId = lines[0].TransactionHdrId, GrandTotal = 280.60m,
                    CustomerId = Convert.ToInt32(Database.Scalar("select AccountsId from Accounts where Code = $1", "C001"))
                },
                deliveryNoteReturnItems = lines,
                UserCode = "admin"
            };
            var (id, message) = await repo.Create(dto);
            Assert.Equal("Saved", message);
            Assert.Equal(returnNo + 1, await repo.GetMaxDlvryNoteRtnNo());
            // Stock is logged in base units: 3 BOX at 12 per box gives an InQuantity of 36 for
            // I001.
            Assert.Equal(36m, Database.Scalar("select InQuantity from StockTranLog where VchrId = $1 and VchrType = $2 and itemcode = $3", id.Value, "DeliveryNoteReturn", "I001"));

            var loaded = await repo.Get(new { DeliveryNoteReturnId = id });
            Assert.Equal(new[] { (1, "I001", 3m), (2, "I002", 2m) }, loaded.deliveryNoteReturnItems.Select(l => (l.Id, l.ItemCode, l.Qty)));
            Assert.Equal(("C001", "DN-1001"), (loaded.entCustomer.Code, loaded.DNNo));

            // Lowering I001 to 1 BOX should log 1 × 12 = 12. The later sum over all of the
            // voucher's rows is 12, so the earlier 36 was replaced, not kept.
            loaded.deliveryNoteReturnItems[0].Qty = 1;
            Assert.Equal((id, "Updated"), await repo.Update(loaded));
            Assert.Equal(1m, (await repo.Get(new { DeliveryNoteReturnId = id })).deliveryNoteReturnItems[0].Qty);
            Assert.Equal(12m, Database.Scalar("select sum(InQuantity) from StockTranLog where VchrId = $1 and itemcode = $2", id.Value, "I001"));

            var print = await repo.FetchDataForPrinting(id.Value);
            // The print data holds three tables: the header with the note number, the customer
            // with its name, and one row per return line.
            Assert.Equal(3, print.Tables.Count);
            Assert.Equal(("DN-1001", "Al Noor Trading", 2), (print.Tables[0].Rows[0]["DNNo"], print.Tables[1].Rows[0]["Name"], print.Tables[2].Rows.Count));

            var common = new CommonRepo();
            // The return appears in the DeliveryNoteReturn list under its number as text and its
            // customer code, and the InvNo search finds it.
            Assert.Contains(await common.GetTransactionDetails("DeliveryNoteReturn"), t => t.Id == id && t.InvNo == returnNo.ToString() && t.Code == "C001");
            Assert.Contains(await common.GetTransactionDetails("DeliveryNoteReturn", "InvNo", returnNo.ToString()), t => t.Id == id);

            Assert.Equal((id, "Deleted"), await repo.Delete(new { DeliveryNoteReturnId = id }));
            Assert.Null(await repo.Get(new { DeliveryNoteReturnId = id }));
            // Delete also removes the voucher's StockTranLog rows.
            Assert.Equal(0L, Database.Scalar("select count(*) from StockTranLog where VchrId = $1 and VchrType = $2", id.Value, "DeliveryNoteReturn"));
        }

        [Fact]
        public async Task CustomerByCodeAndItemsForSearch()
        {
            // GetCustomerDetails finds a customer by account code and returns null for an unknown
            // code.
            Assert.Equal("Gulf Supplies", (await repo.GetCustomerDetails("C002")).Name);
            Assert.Null(await repo.GetCustomerDetails("NO-SUCH"));
            Assert.Contains(await repo.GetListForSearch(), i => i.Code == "I002" && i.Name == "Cable 2.5mm");
        }
    }
}
