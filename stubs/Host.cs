// Stand-in for the host program, which is not rebuilt here: its plug-in base class with the
// context it hands in, its application (never licensed) and the selected company, whose
// connection opens a SQLite file in place of the host's SQL Server database; and the start, which
// does the host's part of showing the control.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ADODB;
using ePracownikImporter.Views;
using Scheduling;

namespace Sage.PL.Payroll.Managment.Windows.Windows
{
    using Host;

    /// <summary>
    /// The host's plug-in base class: the host sets Context, then calls Refresh.
    /// </summary>
    public class OwnControl : UserControl
    {
        public ControlContext Context { get; set; }
    }
}

namespace Host
{
    /// <summary>
    /// What the host hands the control in OwnControl.Context.
    /// </summary>
    public class ControlContext
    {
        public Scheduling.Application application { get; set; }
    }

    public class HostApplication : Scheduling.Application
    {
        public HostApplication(Firma firma)
        {
            WybranaFirma = firma;
        }

        public IBravaDexFirma WybranaFirma { get; }

        /// <summary>
        /// The stand-in's one serial number, which no licence list holds.
        /// </summary>
        public string SerialNumber => "STANDIN-0";
    }

    public class Firma : IBravaDexFirma
    {
        // The host's tables that the importer reads, with only the columns that its SQL names.
        private const string HostTables = @"CREATE TABLE KD.HRV_ITEMS (definition_id int, strvalue nvarchar(255));
CREATE TABLE KD.SKLADNIKI (id int, nazwa nvarchar(255));
CREATE TABLE KD.VV_PRACOWNICY (Guid nvarchar(64), nazwisko nvarchar(255), imie1 nvarchar(255));
CREATE TABLE KD.VV_ZDARZENIA (IdZdarzenia int, IdPracownika int, guidZdarzenia nvarchar(64));";

        private readonly string databaseFile;

        public Firma(string databaseFile)
        {
            this.databaseFile = databaseFile;
        }

        public List<Pracownik> ListaPracownikow { get; } = new List<Pracownik>();

        public List<BravaDexWzorzecCzasu> ListaWzorcow { get; } = new List<BravaDexWzorzecCzasu>();

        public List<BravaDexRodzajCzasuPracy> ListaRodzajow { get; } = new List<BravaDexRodzajCzasuPracy>();

        /// <summary>
        /// The files the host was asked to import; the stand-in does not read them.
        /// </summary>
        public List<string> ZaimportowaneZdarzenia { get; } = new List<string>();

        public List<Tuple<string, bool>> ZaimportowaneDaneKadrowe { get; } = new List<Tuple<string, bool>>();

        /// <summary>
        /// Opens the SQLite file; a new file first gets the host's tables and the importer's log table.
        /// </summary>
        public object GetADOConnection(object Tryb, object Rola)
        {
            var isNew = !File.Exists(databaseFile);
            var connection = new Connection();
            connection.Open(databaseFile);
            if (isNew)
            {
                using (var schema = new StreamReader(typeof(ImportControl).Assembly.GetManifestResourceStream("ePracownikImportLog.sql")))
                using (var command = connection.Sqlite.CreateCommand())
                {
                    command.CommandText = HostTables + schema.ReadToEnd();
                    command.ExecuteNonQuery();
                }
            }
            return connection;
        }

        public BravaDexPracownicy Pracownicy => new Pracownicy(ListaPracownikow);

        public BravaDexWzorceCzasu WzorceCzasu => new WzorceCzasu(ListaWzorcow);

        public BravaDexRodzajeCzasuPracy RodzajeCzasuPracy => new RodzajeCzasuPracy(ListaRodzajow);

        public void ImportZdarzenZPliku(string NazwaPliku)
        {
            ZaimportowaneZdarzenia.Add(NazwaPliku);
        }

        public void ImportDanychKadrowychZPliku(string NazwaPliku, bool WZamknietyOkres)
        {
            ZaimportowaneDaneKadrowe.Add(Tuple.Create(NazwaPliku, WZamknietyOkres));
        }
    }

    public static class Program
    {
        /// <summary>
        /// Takes the SQLite database file as its argument and shows the control as the host does.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var control = new ImportControl { Dock = DockStyle.Fill };
            control.Context = new ControlContext { application = new HostApplication(new Firma(args[0])) };
            var form = new Form { Text = "ePracownik Importer", ClientSize = new Size(956, 433) };
            form.Controls.Add(control);
            control.Refresh();
            System.Windows.Forms.Application.Run(form);
        }
    }
}
