using System.Data;
using System.Data.OleDb;

namespace SolnoVan.Manager
{
    /// <summary>
    /// Opens the connections of the master-list managers (Ajarn, Country, Temple).
    /// </summary>
    public static class OleLogonManager
    {
        public static void OpenConnection(OleDbConnection connection)
        {
            connection.Open();
        }
    }

    /// <summary>
    /// The changed rows of a DataSet; with no changes, an empty copy of its tables.
    /// </summary>
    public class Clone
    {
        public DataSet GetChanges(DataSet dataSet)
        {
            DataSet changes = dataSet.GetChanges();
            return changes != null ? changes : dataSet.Clone();
        }
    }

    /// <summary>
    /// Marks the unchanged rows of one table as modified, so an update sends them too.
    /// </summary>
    public class ModifyManager
    {
        public DataSet SetModified(DataSet dataSet, string tableName)
        {
            foreach (DataRow row in dataSet.Tables[tableName].Rows)
            {
                if (row.RowState == DataRowState.Unchanged)
                    row.SetModified();
            }
            return dataSet;
        }
    }

    /// <summary>
    /// A new, detached row of the same table holding the values of the given row.
    /// </summary>
    public class Copy
    {
        public DataRow CopyRow(DataRow row)
        {
            DataRow newRow = row.Table.NewRow();
            newRow.ItemArray = row.ItemArray;
            return newRow;
        }
    }
}
