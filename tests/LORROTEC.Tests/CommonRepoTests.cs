/*
 * Exercises CommonRepo's lookup queries against seeded data. It covers account lists, combo-fill
 * lists built from any SQL, search lists chosen by a keyword, item details with their unit, and
 * delivery note lists with a field search. The connection string is shared by all repositories:
 * the constructor sets it, and the first test changes it and must restore it before asserting
 * again.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using LORROTEC.Repo.Common;
using Xunit;

namespace LORROTEC.Tests
{
    public class CommonRepoTests
    {
        /// <summary>
        /// The field is created before the constructor connects, yet its queries use the new
        /// connection, because the repository reads whatever connection was set last when it
        /// queries.
        /// </summary>
        readonly CommonRepo repo = new CommonRepo();

        public CommonRepoTests() => Database.Connect();

        [Fact]
        public async Task ConnectionPointsTheRepositoriesAtADatabase()
        {
            // A server that cannot be reached, with a short timeout, makes the next query fail
            // with SqlException instead of waiting.
            Database.Connect("Server=127.0.0.1,1;Database=lorrotec;User Id=sa;Password=x;Encrypt=false;Connect Timeout=3");
            await Assert.ThrowsAsync<SqlException>(() => repo.GetAllAccountList());
            // Restoring the default connection here lets the same repository query the seeded data
            // again.
            Database.Connect();
            Assert.Contains(await repo.GetAllAccountList(), a => a.Code == "C001" && a.Name == "Al Noor Trading");
        }

        [Fact]
        public async Task ComboFillAndStringListComeFromTheQuery()
        {
            // The query must alias its columns as Code and Name, and values come back as strings,
            // so UnitId 2 is compared as "2".
            var units = await repo.GetListForComboFill("select UnitId as Code, UnitName as Name from UnitMaster order by UnitId");
            Assert.Contains(units, u => u.Code == "2" && u.Name == "BOX");
            Assert.Equal(new[] { "I001", "I002" }, await repo.GetStringListForComboFill("select ItemCode from Item order by 1"));
        }

        [Fact]
        public async Task SearchListsFollowTheSearchWord()
        {
            // The OppAccount search gives the same codes in the same order as GetAllAccountList.
            Assert.Equal((await repo.GetAllAccountList()).Select(a => a.Code), (await repo.GetListForSearch("OppAccount")).Select(a => a.Code));
            var customers = await repo.GetListForSearch("Customer");
            // For Customer, Name holds the account code and Code holds the AccountsId as text, and
            // CASH is not among the customers.
            Assert.Contains(customers, c => c.Name == "C002" && c.Code == Database.Scalar("select AccountsId from Accounts where Code = $1", "C002").ToString());
            Assert.DoesNotContain(customers, c => c.Name == "CASH");
            Assert.Contains(await repo.GetListForSearch("Salesman"), s => s.Code == "C001" && s.Name == "Al Noor Trading");
            // Supplier yields null rather than an empty list.
            Assert.Null(await repo.GetListForSearch("Supplier"));
        }

        [Fact]
        public async Task ItemDetailsForSearchReadTheItemAndItsUnit()
        {
            var item = Assert.Single(await repo.GetItemDetailsForSearch("I001"));
            Assert.Equal("Bolt M8", item.ItemName);
            Assert.Equal(("BM8", 1.80m), (item.ArabicName, item.StandardCost));
            Assert.Equal(2.50m, item.SalesRate);
            Assert.Equal(500m, item.Stock);
            Assert.Equal(1m, item.QtyPerUnit);
            Assert.Equal("A-01", item.Location);
            Assert.Equal("PCS", item.Unit);
            // A code containing quote characters matches no item, so the value is compared as a
            // literal code.
            Assert.Empty(await repo.GetItemDetailsForSearch("I001' or ''='"));
        }

        [Fact]
        public async Task LatestDeliveryNotesAndTheirSearch()
        {
            var note = Assert.Single(await repo.GetTransactionDetails("DeliveryNote"), n => n.InvNo == "DN-1001");
            // Dates come back as text in day/abbreviated month/year form.
            Assert.Equal("02/Nov/2026", note.InvDate);
            Assert.Equal("C001", note.Code);
            Assert.Equal(280.60m, note.Amount);
            // Searching InvNo for "1001" finds the same note whose InvNo is DN-1001, so this
            // search does not need an exact match.
            Assert.Equal(note.Id, Assert.Single(await repo.GetTransactionDetails("DeliveryNote", "InvNo", "1001")).Id);
            Assert.Empty(await repo.GetTransactionDetails("DeliveryNote", "Name", "nobody"));
        }
    }
}
