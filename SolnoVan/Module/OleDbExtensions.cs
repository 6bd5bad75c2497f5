/*
 * Extension methods on OleDbConnection that open it or forward a scalar, non-query or data set
 * call to OleDataHelper, with the connection and all arguments unchanged. A string extension
 * hashes a password through Cryptographer. Unlike the key-checked helpers, these take no key pair
 * and always run their call.
 */
using System.Data;
using System.Data.OleDb;
using SolnoVan.Sky;

namespace SolnoVan.Module
{
    /// <summary>
    /// Connection helpers OleManagerHelper calls on its OleDbConnection, handing on to OleDataHelper.
    /// </summary>
    public static class OleDbExtensions
    {
        public static void OpenK(this OleDbConnection connection)
        {
            // OleDbConnection.Open throws InvalidOperationException if the connection is already
            // open.
            connection.Open();
        }

        public static object ExecuteScalarK(this OleDbConnection connection, string sqlText, CommandType commandType, params OleDbParameter[] parameters)
        {
            return OleDataHelper.ExecuteScalar(connection, sqlText, commandType, parameters);
        }

        public static int ExecuteNonQueryK(this OleDbConnection connection, string sqlText, CommandType commandType, params OleDbParameter[] parameters)
        {
            return OleDataHelper.ExecuteNonQuery(connection, sqlText, commandType, parameters);
        }

        /// <summary>
        /// parameters is a plain array here so that tableNames can be the params list, which means
        /// callers must pass the parameter array explicitly.
        /// </summary>
        public static DataSet Read_Parameters(this OleDbConnection connection, string sqlText, CommandType commandType, OleDbParameter[] parameters, params string[] tableNames)
        {
            return OleDataHelper.ExecuteDataSet(connection, sqlText, commandType, parameters, tableNames);
        }

        /// <summary>
        /// The stored form of a password: the same hash ChangePasswordDialog writes.
        /// </summary>
        public static string GetPasswordString(this string password)
        {
            return Cryptographer.ComputeHash(password);
        }
    }
}
