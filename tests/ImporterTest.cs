/*
 * Gives each test a fresh temp root named by a GUID, holding an import folder with backup/ and a
 * database file. A HostApplication and an ADODB connection are built on that database. Helpers run
 * parameterised SQL, write import files, read logs and check that a file was moved. The assembly
 * attribute stops tests running in parallel, and Dispose deletes the root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ADODB;
using ePracownikImporter.Data;
using ePracownikImporter.Views;
using Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ePracownikImporter.Tests
{
    /// <summary>
    /// A new stand-in database and an import folder with backup/, for each test.
    /// </summary>
    public abstract class ImporterTest : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        protected readonly string ImportFolder;
        protected readonly Firma Firma;
        protected readonly HostApplication App;
        protected readonly Connection Connection;

        protected ImporterTest()
        {
            // The trailing slash lets helpers append names directly, as in ImportFolder +
            // "backup".
            ImportFolder = Path.Combine(Root, "import") + "/";
            Directory.CreateDirectory(ImportFolder + "backup");
            Firma = new Firma(Path.Combine(Root, "kd.db"));
            App = new HostApplication(Firma);
            Connection = ImportControl.GetAdodbConnection(App);
        }

        protected Recordset Sql(string sql, params object[] values)
        {
            var command = new Command { ActiveConnection = Connection, CommandText = sql };
            // Each value is bound, in order, to the next ? placeholder as a wide-string input
            // parameter.
            foreach (var value in values)
            {
                command.Parameters.Append(command.CreateParameter("", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, 1, value));
            }
            object param = Type.Missing;
            return command.Execute(out param, ref param, -1);
        }

        protected string Write(string name, string xml)
        {
            File.WriteAllText(ImportFolder + name, xml);
            return ImportFolder + name;
        }

        protected List<ImportLog> Logs() => new DbHelper(Connection).GetImportLogs();

        protected void AssertMoved(string path)
        {
            Assert.False(File.Exists(path));
            // A moved file must keep its name inside backup/.
            Assert.True(File.Exists(ImportFolder + "backup/" + Path.GetFileName(path)));
        }

        /// <summary>
        /// Recursive delete removes the database and any leftover files after each test.
        /// </summary>
        public void Dispose() => Directory.Delete(Root, true);
    }
}
