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
            Sql("INSERT INTO KD.HRV_ITEMS VALUES (2, ?)", ImportFolder);
            Assert.Equal(ImportFolder, db.GetImportPath("Import (e-Pracownik)"));
        }

        [Fact]
        public void UnknownGuidsGiveNoEmployeeAndNoEvent()
        {
            var db = new DbHelper(Connection);
            Assert.Equal("", db.GetEmployeeSurname("G-0"));
            Assert.Equal("", db.GetEventByGuid("E-0", out var employeeId, out var eventId));
            Assert.Equal((-1, -1), (employeeId, eventId));
        }
    }
}
