/*
 * Shows the import log in a grid and, when the button is pressed, imports the files found in a
 * folder whose path is stored in the payroll database. Refresh takes the ADODB connection and the
 * application object from the host Context and reloads the log. The button handler uses both of
 * those fields, so Refresh must have run before the button is pressed. Files are routed to
 * HrDataHelper methods by their name prefix, oldest first, and the grid is reloaded after each
 * import so that new log rows appear.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using ePracownikImporter.Data;
using Scheduling;
using Sage.PL.Payroll.Managment.Windows.Windows;
using ADODB;

namespace ePracownikImporter.Views
{
    public partial class ImportControl : OwnControl
    {
        /// <summary>
        /// Set by Refresh and passed to every DbHelper and HrDataHelper the button handler creates.
        /// </summary>
        private Connection adodbConnection;
        private Scheduling.Application application;
        /// <summary>
        /// Comma-separated list of serial numbers accepted by the licence check in
        /// importButton_Click.
        /// </summary>
        private const string NumerSeryjny = "KIP-00000,KIP-104765,KIP-101586,KIP-100230,KIP-101308,KIP-102974,KIP-100081,KIP-101066,KIP-100789,KIP-101649,KIP-100972,KIP-104174,KIP-101012,KIP-104799,KIP-107338,KIP-101230,KIP-100712,KIP-101281,KIP-101686,KIP-102441,KIP-109229,KIP-101230,KIP-103215,KIP-100820,KIP-100676,KIP-101963,KIP-101735,KIP-102651,KIP-111621,KIP-101534,KIP-104418,KIP-101855";

        public ImportControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes a fresh connection and application from Context on every call, then rebinds the
        /// grid to a newly read list of log rows before the base refresh.
        /// </summary>
        public override void Refresh()
        {
            SetAdodbConnection();
            SetApplication();

            var dbHelper = new DbHelper(adodbConnection);

            this.importLogGridControl.DataSource = dbHelper.GetImportLogs();

            base.Refresh();
        }

        private void SetAdodbConnection()
        {
            adodbConnection = GetAdodbConnection(this.Context?.application);
        }

        private void SetApplication()
        {
            application = Context.application;
        }

        /// <summary>
        /// Asks the host application for a read-write ADO connection and sets client-side cursors
        /// and serializable isolation on it before returning it. Any exception is rethrown to the
        /// caller.
        /// </summary>
        public static Connection GetAdodbConnection(Scheduling.Application application)
        {
            try
            {
                object missing = Type.Missing;
                object connection = application.WybranaFirma.GetADOConnection(ADODB.ConnectModeEnum.adModeReadWrite, missing);

                var adoConnection = (Connection)connection;
                adoConnection.CursorLocation = ADODB.CursorLocationEnum.adUseClient;
                adoConnection.IsolationLevel = ADODB.IsolationLevelEnum.adXactSerializable;

                return adoConnection;
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The import runs only when the application's serial number is found within the
        /// NumerSeryjny text. Otherwise a licence message is shown and nothing is imported.
        /// </summary>
        private void importButton_Click(object sender, EventArgs e)
        {
            if(!NumerSeryjny.Contains(application.SerialNumber))
            {
                MessageBox.Show("Importer nie jest licencjonowany. Import danych do Symfonii Kadry i Płace nie zostanie uruchomiony. Skontaktuj się z dystrybutorem systemu e-Pracownik.", "Błąd licencji", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                var dbHelper = new DbHelper(adodbConnection);
                // The folder path is the value stored for the component named "Import
                // (e-Pracownik)". If that value is empty, DirectoryInfo throws.
                var path = dbHelper.GetImportPath("Import (e-Pracownik)");

                var dir = new DirectoryInfo(path);
                // The ordered list is taken once before the loop, so files created during the
                // import are not picked up in this pass.
                foreach (FileInfo fi in dir.GetFiles().OrderBy(p => p.CreationTime).ToArray())
                {
                    // Names starting with "wniosek_dane_osobowe" go to ImportDanychKadrowych, and
                    // every other "wniosek" name goes to ImportZdarzen.
                    if (fi.Name.StartsWith("wniosek"))
                    {
                        if (fi.Name.StartsWith("wniosek_dane_osobowe"))
                        {
                            // A new HrDataHelper is created for each file, and the log grid is
                            // rebound after every import.
                            var hrHelper = new HrDataHelper(application, adodbConnection);
                            hrHelper.ImportDanychKadrowych(fi.FullName, path);
                            this.importLogGridControl.DataSource = dbHelper.GetImportLogs();
                        }
                        else
                        {
                            var hrHelper = new HrDataHelper(application, adodbConnection);
                            hrHelper.ImportZdarzen(fi.FullName, path);
                            this.importLogGridControl.DataSource = dbHelper.GetImportLogs();
                        }
                    }
                    // These are separate ifs, but none of the prefixes is a prefix of another, so
                    // each file reaches at most one branch. Files matching no prefix are skipped.
                    if (fi.Name.StartsWith("wzorzec_godziny"))
                    {
                        var hrHelper = new HrDataHelper(application, adodbConnection);
                        hrHelper.WczytajWzorzecGodziny(fi.FullName, path);
                        this.importLogGridControl.DataSource = dbHelper.GetImportLogs();
                    }
                    if (fi.Name.StartsWith("wzorzec_dnia"))
                    {
                        var hrHelper = new HrDataHelper(application, adodbConnection);
                        hrHelper.WczytajWzorzecDnia(fi.FullName, path);
                        this.importLogGridControl.DataSource = dbHelper.GetImportLogs();
                    }
                    if (fi.Name.StartsWith("wzorzec_okresowy"))
                    {
                        var hrHelper = new HrDataHelper(application, adodbConnection);
                        hrHelper.WczytajWzorzecokresowy(fi.FullName, path);
                        this.importLogGridControl.DataSource = dbHelper.GetImportLogs();
                    }
                    if (fi.Name.StartsWith("RCP_Godziny"))
                    {
                        var hrHelper = new HrDataHelper(application, adodbConnection);
                        hrHelper.wczytajGodzinyRCP(fi.FullName, path);
                        this.importLogGridControl.DataSource = dbHelper.GetImportLogs();
                    }

                    // Usuwanie zdarzeń z Serwisu pracowniczego
                    if (fi.Name.StartsWith("DELETE"))
                    {
                        var hrHelper = new HrDataHelper(application, adodbConnection);
                        hrHelper.Usunzdarzenie(fi.FullName, path);
                        this.importLogGridControl.DataSource = dbHelper.GetImportLogs();
                    }
                }

                // Shown once after the loop, whether or not any file matched a prefix.
                MessageBox.Show("Import wykonany.");
            }
        }
    }
}
