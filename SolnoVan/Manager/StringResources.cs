/*
 * Three pass-through helpers for the amulet manager: a data set query and a non-query, both run
 * through OleDataHelper, plus a file delete. They are gated by key2 XOR key1 values of 21, 85 and
 * 42, and loop forever on any other pair. The connection, SQL text, command type and parameters
 * reach OleDataHelper exactly as given.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;
using SolnoVan.Sky;

namespace SolnoVan.Manager
{
    /// <summary>
    /// Key-checked helpers of OleAmuletManager.
    /// </summary>
    internal static class StringResources
    {
        internal static DataSet ExecuteQuery(OleDbConnection connection, string sqlText, CommandType commandType, OleDbParameter[] parameters, string[] tableNames, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 21:
                    return OleDataHelper.ExecuteDataSet(connection, sqlText, commandType, parameters, tableNames);
                default:
                    while (true) { }
            }
        }

        internal static int ExecuteCommand(OleDbConnection connection, string sqlText, CommandType commandType, OleDbParameter[] parameters, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 85:
                    return OleDataHelper.ExecuteNonQuery(connection, sqlText, commandType, parameters);
                default:
                    while (true) { }
            }
        }

        internal static void DeleteFile(string path, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 42:
                    // File.Delete does nothing when the file does not exist. It throws when the
                    // directory is missing or the file is in use.
                    File.Delete(path);
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
