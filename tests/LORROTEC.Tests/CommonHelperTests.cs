/*
 * Checks that CommonHelper.ListToDataTable returns null for a null list and an empty table for an
 * empty list. For any other list it returns a table named after the element type, with one column
 * per property in the order asserted.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORROTEC.Models.Models.Accounts;
using LORROTEC.Repo;
using Xunit;

namespace LORROTEC.Tests
{
    public class CommonHelperTests
    {
        [Fact]
        public void ListToDataTableGivesNullForNoListAndAColumnPerProperty()
        {
            Assert.Null(CommonHelper.ListToDataTable<TblAccounting>(null));
            Assert.Empty(CommonHelper.ListToDataTable(new List<TblAccounting>()).Rows);

            var table = CommonHelper.ListToDataTable(new List<AccountOpeningEntryDetails>
            {
                new AccountOpeningEntryDetails { AccountCode = "C001", Debit = 12.50m }
            });
            Assert.Equal("AccountOpeningEntryDetails", table.TableName);
            Assert.Equal(new[] { "Id", "FK_AccountOpeningEntryId", "FK_AccountId", "AccountCode", "Debit", "Credit" },
                table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Values are stored as text: a Debit of 12.50m reads back as the string "12.50", not
            // as a decimal.
            Assert.Equal("12.50", table.Rows[0]["Debit"]);
            Assert.Equal("C001", table.Rows[0]["AccountCode"]);
        }
    }
}
