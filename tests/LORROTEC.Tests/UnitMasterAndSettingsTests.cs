/*
 * Covers two master repositories. UnitMasterRepo is taken through create, read, update, list and
 * delete of two test units, both removed at the end. PermanentSettingsRepo only supports Get and
 * Update of its row with id 1. The settings test writes the original customer code back but keeps
 * the other values it changed.
 */
using System;
using System.Threading.Tasks;
using LORROTEC.Models.Models.Masters;
using LORROTEC.Repo.Common;
using LORROTEC.Repo.Masters;
using Xunit;

namespace LORROTEC.Tests
{
    public class UnitMasterAndSettingsTests
    {
        public UnitMasterAndSettingsTests() => Database.Connect();

        [Fact]
        public async Task UnitsAreCreatedReadUpdatedListedAndDeleted()
        {
            var repo = new UnitMasterRepo();
            // Create returns a nullable id, and two creates give different ids.
            var (dozen, saved) = await repo.Create(new UnitMaster { UnitName = "T-DOZEN" });
            var (carton, _) = await repo.Create(new UnitMaster { UnitName = "T-CARTON" });
            Assert.Equal("Saved", saved);
            Assert.NotEqual(dozen, carton);
            Assert.Equal("T-DOZEN", (await repo.Get(new { UnitId = dozen })).UnitName);

            // Update on an existing unit returns its id with Updated.
            Assert.Equal((dozen, "Updated"), await repo.Update(new UnitMaster { UnitId = dozen.Value, UnitName = "T-DOZ" }));
            var all = await repo.GetAll();
            Assert.Contains(all, u => u.UnitId == dozen && u.UnitName == "T-DOZ");
            Assert.Contains(all, u => u.UnitId == carton && u.UnitName == "T-CARTON");

            Assert.Equal((dozen, "Deleted"), await repo.Delete(new { UnitId = dozen }));
            Assert.Null(await repo.Get(new { UnitId = dozen }));
            // Updating a deleted unit returns a null id with Not found instead of throwing.
            Assert.Equal((null, "Not found"), await repo.Update(new UnitMaster { UnitId = dozen.Value, UnitName = "T-GONE" }));
            // The second unit is removed without checking the result, only to leave no test rows
            // behind.
            await repo.Delete(new { UnitId = carton });
        }

        [Fact]
        public async Task SettingsAreReadAndUpdated()
        {
            var repo = new PermanentSettingsRepo();
            // The settings live in the single row with id 1.
            var settings = await repo.Get(new { PermanentSettingsId = 1 });
            string old = settings.custcode;
            settings.custcode = "CUS-";
            settings.ItemSearchCount = 25;
            settings.ZatcaPhases = 2;
            Assert.Equal((1, "Updated"), await repo.Update(settings));

            var read = await repo.Get(new { PermanentSettingsId = 1 });
            // ItemSearchCount reads back as a decimal, hence 25m.
            Assert.Equal(("CUS-", 25m, 2), (read.custcode, read.ItemSearchCount, read.ZatcaPhases));
            settings.custcode = old;
            // Only custcode is restored; ItemSearchCount and ZatcaPhases keep the values set
            // above.
            await repo.Update(settings);

            // Create, Delete and GetAll throw NotSupportedException, so the settings row can't be
            // added, removed or listed through this repository.
            await Assert.ThrowsAsync<NotSupportedException>(() => repo.Create(settings));
            await Assert.ThrowsAsync<NotSupportedException>(() => repo.Delete(settings));
            await Assert.ThrowsAsync<NotSupportedException>(() => repo.GetAll());
        }
    }
}
