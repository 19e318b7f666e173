/*
 * Runs DbHelper against the test database: import path lookup by item name, empty results for
 * unknown guids, and the log's creation time under a Polish culture.
 */
using System;
using System.Globalization;
using ePracownikImporter.Data;
using Xunit;

namespace ePracownikImporter.Tests
{
    public class DbHelperTests : ImporterTest
    {
        [Fact]
        public void ImportPathComesFromItsHrItemOnly()
        {
            var db = new DbHelper(Connection);
            Assert.Equal("", db.GetImportPath("Import (e-Pracownik)"));
            Sql("INSERT INTO KD.SKLADNIKI VALUES (1, ?)", "Inny składnik");
            Sql("INSERT INTO KD.SKLADNIKI VALUES (2, ?)", "Import (e-Pracownik)");
            Sql("INSERT INTO KD.HRV_ITEMS VALUES (1, ?)", "/inny/");
            // Only id 2 carries the queried name, so the other path under id 1 must not come back.
            Sql("INSERT INTO KD.HRV_ITEMS VALUES (2, ?)", ImportFolder);
            Assert.Equal(ImportFolder, db.GetImportPath("Import (e-Pracownik)"));
        }

        [Fact]
        public void UnknownGuidsGiveNoEmployeeAndNoEvent()
        {
            var db = new DbHelper(Connection);
            Assert.Equal("", db.GetEmployeeFullName("G-0"));
            Assert.Equal("", db.GetEventByGuid("E-0", out var employeeId, out var eventId));
            Assert.Equal((-1, -1), (employeeId, eventId));
        }

        [Fact]
        public void LogTimeIsReadAsADateInADayFirstCulture()
        {
            var culture = CultureInfo.CurrentCulture;
            // Restored in finally so a failing save cannot leave pl-PL set for later tests.
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                new DbHelper(Connection).SaveImportLog("Kowalski Jan", "Czas pracy", "2026-03-04", "Domyślny rodzaj pracy");
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
            // SQLite's date() gives NULL for text it cannot parse, so a time written in day-first
            // form fails against today's date.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Sql("SELECT date(data_utworzenia) AS d FROM KD.ePracownikImportLog").Fields["d"].Value);
        }
    }
}
