// Stand-in for JRO, the Jet engine's replication library, whose CompactDatabase Helper calls.
// There is no Jet engine here: the database file is an SQLite file (see stubs/OleDb), and
// compacting writes a clean copy of it through SQLite's VACUUM INTO.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        /// <summary>Writes a compacted copy of the source connection's file to the destination's file.</summary>
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            using (SqliteConnection connection = new SqliteConnection(OleDbConnection.ToSqlite(SourceConnection)))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand("VACUUM INTO @destination", connection))
                {
                    command.Parameters.AddWithValue("@destination", OleDbConnection.DataSourceOf(Destconnection));
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
