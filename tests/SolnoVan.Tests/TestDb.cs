using System.Data.Common;
using Mono.Data.Sqlite;

namespace SolnoVan.Tests
{
    /// <summary>
    /// Direct SQL on a test database file, with positional ? values, for setting up and checking
    /// what the program wrote. (The program's own OleDb types can't be named here: System.Data
    /// holds types of the same names.)
    /// </summary>
    static class TestDb
    {
        public static object Scalar(string connectionString, string sql, params object[] values)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + builder["Data Source"] + ";Version=3"))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                foreach (object value in values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                return command.ExecuteScalar();
            }
        }
    }
}
