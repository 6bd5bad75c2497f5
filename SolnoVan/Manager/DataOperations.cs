/*
 * Each method passes one call through only when key2 XOR key1 equals its fixed value, and loops
 * forever without returning otherwise. Several methods share a value: 93 for LoadSchema,
 * SynchronizeSettings and IsSameReference, and 3 for FormatMessage and GetRow. A single key pair
 * therefore opens every method in its group. No state is kept between calls.
 */
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using SolnoVan.Data;

namespace SolnoVan.Manager
{
    /// <summary>
    /// Key-checked helpers of the amulet and sale-category managers.
    /// </summary>
    internal static class DataOperations
    {
        internal static DataSet LoadSchema(string connStr, string tableName, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 93:
                    return OleManagerHelper.GetSchema(connStr, tableName);
                default:
                    while (true) { }
            }
        }

        internal static SettingsBase SynchronizeSettings(SettingsBase settings, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 93:
                    // SettingsBase.Synchronized returns a synchronized wrapper around the given
                    // settings, and the caller uses that wrapper from then on.
                    return SettingsBase.Synchronized(settings);
                default:
                    while (true) { }
            }
        }

        internal static bool IsSameReference(object first, object second, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 93:
                    return object.ReferenceEquals(first, second);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Application.DoEvents processes pending window messages on the calling thread. Other
        /// event handlers can therefore run before this method returns.
        /// </summary>
        internal static void PumpMessages(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 41:
                    Application.DoEvents();
                    return;
                default:
                    while (true) { }
            }
        }

        internal static string FormatMessage(string format, object arg0, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 3:
                    return string.Format(format, arg0);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// rows[index] throws IndexOutOfRangeException when index is outside 0 to Count - 1.
        /// </summary>
        internal static DataRow GetRow(DataRowCollection rows, int index, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 3:
                    return rows[index];
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The indexer returns null when no table has that name, so callers must check the result.
        /// </summary>
        internal static DataTable GetTable(DataTableCollection tables, string tableName, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 117:
                    return tables[tableName];
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The row is identified by both keys together, and the count from data.DeleteRecord is
        /// returned unchanged.
        /// </summary>
        internal static int DeleteSaleRecord(SaleCtgAmuletOleDbData data, int saleCtgKey, int amuletKey, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 107:
                    return data.DeleteRecord(saleCtgKey, amuletKey);
                default:
                    while (true) { }
            }
        }
    }
}
