// Stand-in for System.Data.OleDb and the Jet provider: Mono's OleDb is not implemented and there
// is no Jet here. These classes, compiled into the program, take the place of the ones DataObject
// uses and hand the work on to SQLite through Mono.Data.Sqlite. The connection string's Data
// Source is the database file; Jet's #...# date literals outside quoted text, read as Jet reads
// them (month before day, whatever the machine's culture), become dates SQLite stores, the Jet
// type MEMO becomes TEXT, and ? parameters bind by position.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private SqliteConnection connection;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return connection == null ? ConnectionState.Closed : connection.State; }
        }

        internal SqliteConnection Sqlite
        {
            get { return connection; }
        }

        /// <summary>The file named by a connection string's Data Source.</summary>
        public static string DataSourceOf(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            return Convert.ToString(builder["Data Source"]);
        }

        /// <summary>The SQLite connection string for the same file.</summary>
        public static string ToSqlite(string connectionString)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = DataSourceOf(connectionString);
            return builder.ConnectionString;
        }

        public void Open()
        {
            connection = new SqliteConnection(ToSqlite(ConnectionString));
            connection.Open();
        }

        public void Close()
        {
            if (connection != null) connection.Dispose();
            connection = null;
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(connection.BeginTransaction());
        }
    }

    public class OleDbTransaction
    {
        internal OleDbTransaction(SqliteTransaction transaction)
        {
            Sqlite = transaction;
        }

        internal SqliteTransaction Sqlite { get; private set; }

        public void Commit()
        {
            Sqlite.Commit();
        }

        public void Rollback()
        {
            Sqlite.Rollback();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        /// <summary>Jet binds by position, so the name is not used.</summary>
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OleDbCommand(string commandText, OleDbConnection connection, OleDbTransaction transaction)
            : this(commandText, connection)
        {
            Transaction = transaction;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                return command.ExecuteNonQuery();
            }
        }

        internal SqliteCommand ToSqlite()
        {
            int parameters;
            SqliteCommand command = new SqliteCommand(TranslateJet(CommandText, out parameters), Connection.Sqlite);
            if (Transaction != null) command.Transaction = Transaction.Sqlite;
            for (int i = 0; i < parameters; i++)
            {
                command.Parameters.AddWithValue("@p" + i, Parameters.Values[i]);
            }
            return command;
        }

        /// <summary>
        /// Rewrites Jet's SQL for SQLite outside quoted text: #date# becomes a quoted ISO date,
        /// MEMO becomes TEXT and the n-th ? becomes @pn.
        /// </summary>
        internal static string TranslateJet(string sql, out int parameters)
        {
            StringBuilder result = new StringBuilder();
            bool quoted = false;
            parameters = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                if (quoted || (c != '#' && c != '?' && !IsWord(sql, i, "MEMO")))
                {
                    result.Append(c);
                }
                else if (c == '?')
                {
                    result.Append("@p" + parameters++);
                }
                else if (c == '#')
                {
                    int end = sql.IndexOf('#', i + 1);
                    DateTime date = DateTime.Parse(sql.Substring(i + 1, end - i - 1), CultureInfo.InvariantCulture);
                    result.Append("'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
                    i = end;
                }
                else
                {
                    result.Append("TEXT");
                    i += 3;
                }
            }
            return result.ToString();
        }

        private static bool IsWord(string sql, int at, string word)
        {
            return string.Compare(sql, at, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (at == 0 || !IsNameChar(sql[at - 1]))
                && (at + word.Length == sql.Length || !IsNameChar(sql[at + word.Length]));
        }

        private static bool IsNameChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand command = SelectCommand.ToSqlite())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                return adapter.Fill(dataTable);
            }
        }
    }
}
