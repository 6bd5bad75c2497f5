/*
 * Hands a keyed record read to OleManagerHelper.GetRecord with all five arguments unchanged. It
 * does so only when key2 XOR key1 is 85; any other pair loops forever.
 */
using System.Data;

namespace SolnoVan.Data
{
    /// <summary>
    /// Record reads of OleCategoryManager, handed on to OleManagerHelper.GetRecord.
    /// </summary>
    internal static class SQLManagerHelper
    {
        internal static DataSet GetRecord(string connStr, string sqlText, int key, string paramKey, string tableName, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 85:
                    return SolnoVan.Manager.OleManagerHelper.GetRecord(connStr, sqlText, key, paramKey, tableName);
                default:
                    while (true) { }
            }
        }
    }
}
