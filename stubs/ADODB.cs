// Stand-in for ADODB (COM), which cannot be had here. Connection, Command and Recordset hand on
// to SQLite (Mono.Data.Sqlite): the database file is attached as KD, so [KD].[table] resolves,
// and "?" marks bind in the order the parameters are appended.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace ADODB
{
    public enum ConnectModeEnum { adModeReadWrite }

    public enum CursorLocationEnum { adUseClient }

    public enum IsolationLevelEnum { adXactSerializable }

    public enum DataTypeEnum { adVarWChar }

    public enum ParameterDirectionEnum { adParamInput }

    public class Connection
    {
        internal SqliteConnection Sqlite;

        public CursorLocationEnum CursorLocation { get; set; }

        public IsolationLevelEnum IsolationLevel { get; set; }

        /// <summary>
        /// Opens the SQLite file named by ConnectionString as the database KD.
        /// </summary>
        public void Open(string ConnectionString)
        {
            Sqlite = new SqliteConnection("Data Source=:memory:");
            Sqlite.Open();
            using (var command = Sqlite.CreateCommand())
            {
                command.CommandText = "ATTACH DATABASE ? AS KD";
                command.Parameters.Add(new SqliteParameter { Value = ConnectionString });
                command.ExecuteNonQuery();
            }
        }
    }

    public class Parameter
    {
        internal object Value;
    }

    public class Parameters
    {
        internal readonly List<Parameter> Items = new List<Parameter>();

        public void Append(object Object)
        {
            Items.Add((Parameter)Object);
        }
    }

    public class Command
    {
        public Connection ActiveConnection { get; set; }

        public string CommandText { get; set; }

        public Parameters Parameters { get; } = new Parameters();

        public Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value)
        {
            return new Parameter { Value = Value };
        }

        /// <summary>
        /// Runs CommandText as SQLite reads it: a leading SET DATEFORMAT is dropped and ISNULL
        /// becomes IFNULL. The rows are read at once into the returned Recordset.
        /// </summary>
        public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options)
        {
            var sql = Regex.Replace(CommandText, @"^\s*SET\s+DATEFORMAT\s+\w+\s*;", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            using (var command = ActiveConnection.Sqlite.CreateCommand())
            {
                command.CommandText = sql;
                foreach (var parameter in this.Parameters.Items)
                {
                    command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
                }
                var recordset = new Recordset();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // SQLite keeps a date as the text it was given; it is handed back as
                            // that text rather than parsed.
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? DBNull.Value
                                : reader.GetFieldType(i) == typeof(DateTime) ? reader.GetString(i) : reader.GetValue(i);
                        }
                        recordset.Rows.Add(row);
                    }
                    RecordsAffected = reader.RecordsAffected;
                }
                return recordset;
            }
        }
    }

    public class Recordset
    {
        internal readonly List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();
        private int position;

        public bool EOF => position >= Rows.Count;

        public Fields Fields => new Fields(Rows[position]);

        public void MoveNext()
        {
            position++;
        }

        public void Close()
        {
        }
    }

    public class Fields
    {
        private readonly Dictionary<string, object> row;

        internal Fields(Dictionary<string, object> row)
        {
            this.row = row;
        }

        public Field this[string name] => new Field { Value = row[name] };
    }

    public class Field
    {
        public object Value { get; internal set; }
    }
}
