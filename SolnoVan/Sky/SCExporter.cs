/*
 * Writes every non-empty table of a DataSet into one Excel workbook through NativeExcel, splitting
 * tables longer than maxRows across several worksheets. Before splitting, UpdateColumns rewrites
 * each Boolean column of the caller's table as a string column in place. For each sheet,
 * ExportToExcel clones the DataSet's schema, copies that sheet's slice of rows into the clone's
 * matching table, and writes that table into the sheet's range. The workbook is saved once, after
 * every table has been handled.
 */
using System;
using System.Data;
using NativeExcel;

namespace SolnoVan.Sky
{
    public static class SCExporter
    {
        /// <summary>
        /// Caps the data rows per sheet and also sets the height of the range each table is written
        /// into.
        /// </summary>
        private const int maxRows = 65500;

        public static void ExportToExcel(DataSet dataSet, string fileName)
        {
            // An empty name returns without writing any file.
            if (fileName.Length <= 0)
            {
                return;
            }

            IWorkbook workbook = null;
            workbook = NativeExcel.Factory.CreateWorkbook();
            // Tables are handled in DataSet order, and each one's sheets are added to the workbook
            // after those of the tables before it.
            for (int tableIndex = 0; tableIndex < dataSet.Tables.Count; tableIndex++)
            {
                if (dataSet.Tables[tableIndex].Rows.Count <= 0)
                {
                    continue;
                }
                // Ceiling division: 140,000 rows gives 2 full sheets plus one for the remaining
                // 9,000, so 3 sheets.
                int sheetCount = dataSet.Tables[tableIndex].Rows.Count / maxRows;
                if (dataSet.Tables[tableIndex].Rows.Count % maxRows > 0)
                {
                    sheetCount += 1;
                }
                // This changes the caller's table and must run before Clone, so the cloned schema
                // already has the text columns.
                UpdateColumns(dataSet.Tables[tableIndex]);
                int estimateCount = 0;
                int rowCount = 0;
                for (int sheetIndex = 0; sheetIndex < sheetCount; sheetIndex++)
                {
                    IWorksheet worksheet = workbook.Worksheets.Add();
                    // Split tables get numbered names, such as "Orders-2#".
                    worksheet.Name = sheetCount <= 1 ? dataSet.Tables[tableIndex].TableName : dataSet.Tables[tableIndex].TableName + "-" + (sheetIndex + 1) + "#";
                    // rowCount is the exclusive end row of this sheet and estimateCount its start,
                    // so 140,000 rows split as 0–65,499, 65,500–130,999 and 131,000–139,999.
                    if (sheetIndex == 0 && sheetCount > 1)
                    {
                        rowCount = maxRows;
                    }
                    else if (sheetIndex == sheetCount - 1)
                    {
                        rowCount = dataSet.Tables[tableIndex].Rows.Count;
                    }
                    else
                    {
                        rowCount += maxRows;
                    }
                    // Clone copies only the schema, so each sheet gets an empty table at the same
                    // index that holds just its slice.
                    DataSet newDataSet = dataSet.Clone();
                    DataRow[] rows = dataSet.Tables[tableIndex].Select();
                    for (int i = estimateCount; i < rowCount; i++)
                    {
                        DataRow dr = newDataSet.Tables[tableIndex].NewRow();
                        // ItemArray copies values by position, which lines up because the clone
                        // has the same column order and types as the converted source table.
                        dr.ItemArray = rows[i].ItemArray;
                        newDataSet.Tables[tableIndex].Rows.Add(dr);
                    }
                    newDataSet.Tables[tableIndex].AcceptChanges();
                    estimateCount = rowCount;
                    // The range starts at row 1, column 1, is maxRows rows tall and is one column
                    // wide for each table column.
                    IRange range = worksheet.Range[1, 1, maxRows, dataSet.Tables[tableIndex].Columns.Count];
                    range.SetDataTable(newDataSet.Tables[tableIndex], true);
                    range.Autofit();
                }
            }
            // This runs even when every table was empty and no sheet was added.
            workbook.SaveAs(fileName);
        }

        /// <summary>
        /// Turns each Boolean column into a String column at the same position, so true becomes
        /// "True" while DBNull stays DBNull. The column is replaced rather than retyped, because a
        /// DataColumn's type cannot change once its table holds data.
        /// </summary>
        private static void UpdateColumns(DataTable DataTable)
        {
            for (int i = 0; i < DataTable.Columns.Count; i++)
            {
                string columnName = DataTable.Columns[i].ColumnName;
                string columnType = DataTable.Columns[i].DataType.ToString();
                if (!"System.Boolean".Equals(columnType))
                {
                    continue;
                }
                DataColumn oldColumn = DataTable.Columns[i];
                object oldDefault = oldColumn.DefaultValue;
                // Values are kept by row position. Deleted rows are left null, since their current
                // values cannot be read, and the write loop skips them too.
                object[] values = new object[DataTable.Rows.Count];
                for (int r = 0; r < DataTable.Rows.Count; r++)
                {
                    if (DataTable.Rows[r].RowState != DataRowState.Deleted)
                    {
                        values[r] = DataTable.Rows[r][oldColumn];
                    }
                }
                // Removing the column drops its data, which is why the values were saved first.
                DataTable.Columns.RemoveAt(i);
                DataColumn column = new DataColumn(columnName, Type.GetType("System.String"));
                column.DefaultValue = oldDefault == DBNull.Value ? oldDefault : oldDefault.ToString();
                DataTable.Columns.Add(column);
                // Putting the column back at index i keeps the column count and order, so the
                // outer loop goes on to i + 1.
                column.SetOrdinal(i);
                for (int r = 0; r < DataTable.Rows.Count; r++)
                {
                    DataRow row = DataTable.Rows[r];
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // Writing the value marks an Unchanged row as Modified. AcceptChanges puts it
                    // back to Unchanged, while Added and Modified rows keep their state.
                    bool unchanged = row.RowState == DataRowState.Unchanged;
                    row[column] = values[r] == DBNull.Value ? values[r] : values[r].ToString();
                    if (unchanged)
                    {
                        row.AcceptChanges();
                    }
                }
            }
        }
    }
}
