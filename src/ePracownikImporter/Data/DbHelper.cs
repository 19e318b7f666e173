/*
 * Runs parameterised SQL over a caller-supplied ADODB connection to read import settings, employee
 * and event data from the KD schema, and to write and read the import log. Each method builds its
 * own Command and binds values through AddParameter to the ? markers, in the order the markers
 * appear. It then executes the command and reads either the first row or, for the log, every row
 * before closing the recordset. The connection is never opened or closed here.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ADODB;

namespace ePracownikImporter.Data
{
    public class DbHelper
    {
        /// <summary>
        /// Shared by every command this class builds; its lifetime belongs to the caller.
        /// </summary>
        private Connection conn;
        public DbHelper(Connection connection)
        {
            conn = connection;
        }

        /// <summary>
        /// Appends the value as the next positional adVarWChar input parameter. Null becomes an
        /// empty string, and the declared size is at least 1 so an empty value still gets a nonzero
        /// size; "abc" gets size 3.
        /// </summary>
        private static void AddParameter(ADODB.Command command, string value)
        {
            var text = value ?? "";
            command.Parameters.Append(command.CreateParameter("", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, Math.Max(1, text.Length), text));
        }

        /// <summary>
        /// Returns the text value of the HRV item whose definition is the component with the given
        /// name. A NULL value or no matching row gives an empty string, and if several rows match
        /// only the first is used.
        /// </summary>
        public string GetImportPath(string elementKadrowy)
        {
            ADODB.Command cmNew = new ADODB.Command();
            ADODB.Recordset rs;

            string path = "";

            var sqlNew = @"SELECT ISNULL(items.strvalue, '') as path FROM [KD].[HRV_ITEMS] items JOIN [KD].[SKLADNIKI] skladniki on 
                items.definition_id = skladniki.id and skladniki.nazwa = ?";

            cmNew.ActiveConnection = conn;
            cmNew.CommandText = sqlNew;
            AddParameter(cmNew, elementKadrowy);
            object param = Type.Missing;
            // Type.Missing goes to both the records-affected and the parameters arguments, so the
            // parameter appended above is the one used; -1 leaves the command type unspecified.
            rs = cmNew.Execute(out param, ref param, -1);

            if (!rs.EOF)
            {
                path = rs.Fields["path"].Value.ToString();
            }
            rs.Close();
            return path;
        }

        /// <summary>
        /// Returns the surname, a space and the first name of the employee with this Guid, or an
        /// empty string when no employee matches.
        /// </summary>
        public string GetEmployeeFullName(string personGuid)
        {
            ADODB.Command cmNew = new ADODB.Command();
            ADODB.Recordset rs;

            string fullName = "";

            var sqlNew = @"SELECT nazwisko, imie1 FROM [KD].[VV_PRACOWNICY] WHERE Guid = ?";

            cmNew.ActiveConnection = conn;
            cmNew.CommandText = sqlNew;
            AddParameter(cmNew, personGuid);
            object param = Type.Missing;
            rs = cmNew.Execute(out param, ref param, -1);

            if (!rs.EOF)
            {
                fullName = rs.Fields["nazwisko"].Value.ToString() + " " + rs.Fields["imie1"].Value.ToString();
            }
            rs.Close();
            return fullName;
        }

        /// <summary>
        /// Inserts one log row. The four AddParameter calls must stay in the same order as the
        /// columns, because the values bind to the ? markers by position.
        /// </summary>
        public void SaveImportLog(string pracownik, string typOperacji, string datyZdarzenia, string nazwaZdarzenia)
        {
            ADODB.Command cmNew = new ADODB.Command();
            // The timestamp is placed in the SQL text rather than passed as a parameter, written
            // year first whatever the culture, as SET DATEFORMAT ymd tells the server to read it.
            var sqlNew = string.Format(CultureInfo.InvariantCulture, @"SET DATEFORMAT ymd;INSERT INTO [KD].[ePracownikImportLog] (pracownik, typ_operacji, daty_zdarzenia, nazwa_zdarzenia, data_utworzenia) VALUES
                (?,?,?,?,'{0:yyyy-MM-dd HH:mm:ss}')", DateTime.Now);

            cmNew.ActiveConnection = conn;
            cmNew.CommandText = sqlNew;
            AddParameter(cmNew, pracownik);
            AddParameter(cmNew, typOperacji);
            AddParameter(cmNew, datyZdarzenia);
            AddParameter(cmNew, nazwaZdarzenia);
            object param = Type.Missing;
            cmNew.Execute(out param, ref param, -1);
        }

        /// <summary>
        /// Reads the whole log, newest first, into ImportLog objects. Every column is turned into
        /// text with ToString, so the creation timestamp arrives as a string and a NULL column
        /// becomes an empty string.
        /// </summary>
        public List<ImportLog> GetImportLogs()
        {
            ADODB.Command cmNew = new ADODB.Command();
            ADODB.Recordset rs;

            var list = new List<ImportLog>();

            var sqlNew = @"SET DATEFORMAT ymd;SELECT pracownik, typ_operacji, daty_zdarzenia, nazwa_zdarzenia, data_utworzenia FROM KD.ePracownikImportLog ORDER BY data_utworzenia DESC";

            cmNew.ActiveConnection = conn;
            cmNew.CommandText = sqlNew;
            object param = Type.Missing;
            rs = cmNew.Execute(out param, ref param, -1);
            // MoveNext on each pass is what advances toward EOF and ends the loop.
            while (!rs.EOF)
            {
                list.Add(new ImportLog
                {
                    Employee = rs.Fields["pracownik"].Value.ToString(),
                    OperationType = rs.Fields["typ_operacji"].Value.ToString(),
                    Eventdates = rs.Fields["daty_zdarzenia"].Value.ToString(),
                    EventName = rs.Fields["nazwa_zdarzenia"].Value.ToString(),
                    CreatedTime = rs.Fields["data_utworzenia"].Value.ToString()
                });
                rs.MoveNext();
            }
            rs.Close();
            return list;
        }
        /// <summary>
        /// Looks up the event with the given guid and hands its event and employee ids back through
        /// the out parameters. Both stay -1 when no row matches.
        /// </summary>
        public string GetEventByGuid(string guid, out int employeeId, out int eventId)
        {
            ADODB.Command cmNew = new ADODB.Command();
            ADODB.Recordset rs;

            employeeId = -1;
            eventId = -1;

            string event_id = "";

            var sqlNew = "SELECT IdZdarzenia, IdPracownika FROM KD.VV_ZDARZENIA Where guidZdarzenia = ?";

            cmNew.ActiveConnection = conn;
            cmNew.CommandText = sqlNew;
            AddParameter(cmNew, guid);
            object param = Type.Missing;
            rs = cmNew.Execute(out param, ref param, -1);

            if (!rs.EOF)
            {
                employeeId = Convert.ToInt32(rs.Fields["IdPracownika"].Value);
                eventId = Convert.ToInt32(rs.Fields["IdZdarzenia"].Value);
            }

            rs.Close();
            return event_id;
        }
    }
}
