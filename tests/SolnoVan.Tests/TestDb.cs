using System;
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
        /// <summary>
        /// Mono's browser engine shuts down whenever a browser is finalized, and a browser made
        /// while that happens has no page to open (the dialogs' SCBrowser then throws in its
        /// constructor). Finalizing the browsers that earlier tests left behind before a test
        /// starts keeps that from landing inside it.
        /// </summary>
        public static void FinalizeOldBrowsers()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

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
