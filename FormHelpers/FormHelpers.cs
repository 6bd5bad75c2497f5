/*
 * Wraps the two manager factories, a temple record delete, the save dialog's file name and the
 * lookup settings behind key pairs. Each method XORs key2 with key1, runs its single call on a
 * match and loops forever otherwise. Nothing is cached here: each factory call hands the
 * connection string straight to GetInstance.
 */
using System.Data;
using System.Windows.Forms;
using SolnoVan.Manager;
using SolnoVan.Sky;

namespace FormHelpers
{
    /// <summary>
    /// Key-checked helpers that AjarnForm and TempleForm call for their managers, lookup and save
    /// dialog.
    /// </summary>
    internal static class StringResources
    {
        internal static OleAjarnManager GetAjarnManager(string connStr, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 8:
                    return OleAjarnManager.GetInstance(connStr);
                default:
                    while (true) { }
            }
        }

        internal static OleTempleManager GetOleTempleManager(string connStr, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 49:
                    return OleTempleManager.GetInstance(connStr);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The name is passed as given, without trimming, and DeleteRecord's count is returned
        /// unchanged.
        /// </summary>
        internal static int DeleteRecord(OleTempleManager manager, string name, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 75:
                    return manager.DeleteRecord(name);
                default:
                    while (true) { }
            }
        }

        internal static void ConfigureSaveDialog(SaveFileDialog dialog, string fileName, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 73:
                    dialog.FileName = fileName;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 59 sets LookupCode and 60 sets LookupName, both to the same value. For example, key1 = 3
        /// with key2 = 56 gives 59, so the code is set.
        /// </summary>
        internal static void ConfigureLookup(SmartLookup lookup, string value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 59:
                    lookup.LookupCode = value;
                    return;
                case 60:
                    lookup.LookupName = value;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetLookupDataRow(SmartLookup lookup, DataRow row, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 104:
                    lookup.LookupDataRow = row;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
