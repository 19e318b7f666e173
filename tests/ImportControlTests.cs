/*
 * Tests ImportControl hosted in a real Form against the base fixture's database and import folder.
 * One test seeds two import-log rows and checks the grid's headers and order. The other seeds
 * configuration rows, writes an XML file and clicks import. A timer closes the modal message and
 * records its caption, and the test then checks that the file stayed put. Show always sets Context
 * before the control is displayed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ePracownikImporter.Views;
using Host;
using Xunit;

namespace ePracownikImporter.Tests
{
    public class ImportControlTests : ImporterTest
    {
        private Form Show(ImportControl control)
        {
            // The context carries the fixture's application, so the control uses the same database
            // the test seeds.
            control.Context = new ControlContext { application = App };
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            control.Refresh();
            // DoEvents processes queued messages so the grid is filled and laid out before the
            // assertions read it.
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        [Fact]
        public void RefreshListsTheLogNewestFirst()
        {
            // The rows are inserted oldest first, so the newer row appearing on top proves the
            // newest-first ordering.
            Sql("INSERT INTO KD.ePracownikImportLog VALUES (?, 'Nowe zdarzenie', '2026-01-05 - 2026-01-09', 'Urlop', '2026-01-02 10:00:00')", "Kowalski Jan");
            Sql("INSERT INTO KD.ePracownikImportLog VALUES (?, 'Czas pracy', '2026-03-04', 'Domyślny rodzaj pracy', '2026-03-04 11:00:00')", "Nowak Anna");
            var control = new ImportControl();
            using (Show(control))
            {
                var grid = (DataGridView)control.Controls.Find("importLogGridControl", true)[0];
                Assert.Equal(new[] { "Pracownik", "Typ operacji", "Daty zdarzenia", "Nazwa zdarzenia", "Data importu" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("Nowak Anna", grid.Rows[0].Cells[0].Value);
                // Column 4 is the import date, and the earlier-imported row is expected last.
                Assert.Equal("2026-01-02 10:00:00", grid.Rows[1].Cells[4].Value);
            }
        }

        [Fact]
        public void ImportWithoutLicenceLeavesTheFolder()
        {
            Sql("INSERT INTO KD.SKLADNIKI VALUES (1, ?)", "Import (e-Pracownik)");
            // Id 1 in both tables, the second row holding this test's import folder path.
            Sql("INSERT INTO KD.HRV_ITEMS VALUES (1, ?)", ImportFolder);
            var file = Write("wniosek_1.xml", "<import/>");
            var control = new ImportControl();
            string caption = null;
            using (var form = Show(control))
            using (var timer = new Timer { Interval = 200 })
            {
                // The licence message is modal: close it as soon as it shows.
                timer.Tick += (s, e) =>
                {
                    // PerformClick blocks while the modal message runs its own loop, and ticks
                    // still arrive there. ToList copies OpenForms first because closing a form
                    // changes that collection.
                    foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        caption = box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                ((Button)control.Controls.Find("importButton", true)[0]).PerformClick();
            }
            Assert.Equal("Błąd licencji", caption);
            Assert.True(File.Exists(file));
            // An empty backup folder shows the file was not moved.
            Assert.Empty(Directory.GetFiles(ImportFolder + "backup"));
        }
    }
}
