/*
 * Static helpers on the partial UIHelper class cover three jobs. They check sorted DataRow date
 * ranges for overlap and split a time span into years, months and days. They delete, renumber and
 * swap rows in a DataGridView through a line-number column. They also split file paths and file
 * names apart. The move methods change the DataRow behind each grid row by the column's
 * DataPropertyName. Deletion renumbers the grid cells directly and then commits the edit through
 * the grid's BindingContext. Date formatting hands off to AmuletHelper, passing the current
 * formats held by AmuletDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data;

using SolnoVan.Sky;

namespace SolnoVan.Windows
{
    public static partial class UIHelper
    {
		/// <summary>
        /// 判断时间是否有交集　[开始]＝＜[目标开始],[目标结束]＜[结束]
        /// </summary>
        /// <param name="fromDTSortedRows">日期排序后的DataRow[]集合</param>
        /// <param name="fromDTColName">从数据仓库表中出取Date值的列名</param>
        /// <param name="toDTColName">从数据仓库表中出取Date值的列名</param>
        /// <param name="IsClosed">是否为闭区间，　true:[),   false:(]</param>
        /// <returns></returns>
        public static bool IsTimeOverlap(DataRow[] fromDTSortedRows, string fromDTColName, string toDTColName, bool IsClosed)
        {
            // lastDate starts at the earliest date, so the first row's start has no earlier row to
            // overlap. When IsClosed is true a start before the previous end counts as overlap;
            // when it is false a start on or before it counts.
            DateTime lastDate,
                targetToDate,
                targetFromDate;

            // Named return values, so each exit below reads as "overlap" or "no overlap" rather
            // than a bare true or false.
            const bool Ret_False_Not_Overlap = false,
                Ret_True_Has_Overlap = true;

            #region validation

            // A null array and an empty array both report no overlap.
            if (fromDTSortedRows == null)
                return Ret_False_Not_Overlap;

            if (fromDTSortedRows.Length <= 0)
                return Ret_False_Not_Overlap; //数组是空数组，就返回没有交集

            #endregion

            lastDate = DateTime.MinValue;

            foreach (DataRow tempRow in fromDTSortedRows)
            {
                // Unboxing throws if a cell holds DBNull or a non-DateTime value, so both columns
                // must be filled for every row.
                targetToDate = (DateTime)tempRow[toDTColName];
                targetFromDate = (DateTime)tempRow[fromDTColName];

                //结束不晚于开始，视为交集
                if (DateTime.Compare(targetToDate, targetFromDate) <= 0)
                {
                    return Ret_True_Has_Overlap;
                }

                //交集的处理
                if (IsClosed)
                {
                    // Example with rows [1,5] and [5,8]: the second start equals lastDate 5, so
                    // Compare gives 0. The closed branch needs less than zero, so it finds no
                    // overlap. The open branch below accepts zero and reports an overlap.
                    if (DateTime.Compare(targetFromDate, lastDate) < 0)
                    {
                        return Ret_True_Has_Overlap;
                    }
                }
                else
                {
                    if (DateTime.Compare(targetFromDate, lastDate) <= 0)
                    {
                        return Ret_True_Has_Overlap;
                    }
                }

                // Only the previous row's end is kept, so each row is checked against its
                // neighbour alone; this depends on the rows arriving sorted by start.
                lastDate = targetToDate;      //准备下一次循环
            }

            return Ret_False_Not_Overlap;
        }
		
		/// <summary>
        /// 获取格式化日期时间字符串值
        /// </summary>
        /// <param name="value">日期时间对象</param>
        /// <param name="type">FormatDateTime枚举值</param>
        /// <returns>格式化之后的日期时间字符串</returns>
        public static string GetDateStringValue(object value, DTType type)
        {
            // Both null and DBNull give null; any other value that is not a DateTime throws on the
            // cast.
            if (value == DBNull.Value || value == null)
                return null;

            return AmuletHelper.GetDateTimeStringValue(type, (DateTime)value,
                                     AmuletDialog.CurrentLongDateFormatString,
                                     AmuletDialog.CurrentShortDateFormatString,
                                     AmuletDialog.CurrentLongTimeFormatString);
        }

        /// <summary>
        /// Parses to midnight of 1 January of year 1, the same instant as DateTime.MinValue.
        /// </summary>
        public static DateTime GetMinDateTime { get { return DateTime.ParseExact("00010101", "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Midnight of 31 December 9999, which is earlier than DateTime.MaxValue because that value
        /// carries the last tick of the day.
        /// </summary>
        public static DateTime GetMaxDateTime { get { return DateTime.ParseExact("99991231", "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture); } }

        /// <summary>
        /// Zero ticks, the same instant as GetMinDateTime.
        /// </summary>
        public static DateTime GetZeroDateTime { get { return new DateTime(0L); } }

        /// <summary>
        /// 取得当前系统时间
        /// </summary>
        /// <returns>当前时间</returns>
        public static DateTime GetCurrentDBDateTime()
        {
            try
            {
                // Reads the local machine clock; the catch falls back to the date with time set to
                // midnight.
                return DateTime.Now;
            }
            catch
            {
                //否则只返回Today
                return DateTime.Today;
            }
        }

        public static DataSet GetTableSchema(string connectionString, string tableName)
        {
            DataSet ds = new DataSet();

            return ds;
        }

        /// <summary>
        /// 计算两个日期间相差的年、月、日和秒
        /// 并输出以便后续处理
        /// </summary>
        /// <param name="currentDate">截止日期</param> 
        /// <param name="startDate">起始日期</param>
        /// <param name="year">年数</param>
        /// <param name="month">月数</param>
        /// <param name="day">日数</param>
        /// <param name="hour">小时</param>
        /// <param name="minute">分钟</param>
        /// <returns>总天数</returns>
        public static int GetAge(DateTime currentDate, DateTime startDate, out int year, out int month, out int day, out int hour, out int minute)
        {
            TimeSpan interval;
            int tempDay, monthDayNum, outYear, outMonth;

            interval = currentDate - startDate;
            tempDay = interval.Days;
            monthDayNum = 0;
            outYear = 0;
            outMonth = 0;

            // Whole days are peeled off one month length at a time. A negative span skips the
            // loop, so day comes back negative while year and month stay 0.
            while (tempDay > 0)
            {
                // The month length comes from currentDate's month and year on every pass. Example:
                // 65 days with currentDate in March takes 31 twice, leaving 3, so month is 2 and
                // day is 3.
                monthDayNum = GetMonthDayNum(currentDate.Month, DateTime.IsLeapYear(currentDate.Year));
                if (tempDay < monthDayNum)
                    break;
                tempDay -= monthDayNum;
                outMonth++;

                // Every twelfth month is carried into year and month is reset, so month stays
                // within 0 to 11.
                if (outMonth % 12 == 0)
                {
                    outYear++;
                    outMonth = 0;
                }
            }
            day = tempDay;
            year = outYear;
            month = outMonth;
            // Hours and minutes are the parts of the span left over beyond whole days, not totals.
            hour = interval.Hours;
            minute = interval.Minutes;


            // The return value is the total number of whole days, separate from the year, month
            // and day split.
            return interval.Days;
        }

        /// <summary>
        /// 获取具体平年月份或闰年月份的天数
        /// </summary>
        /// <param name="month">月份</param>
        /// <returns>天数</returns>
        public static int GetMonthDayNum(int month)
        {
            // Treats the year as not leap, so February gives 28.
            return GetMonthDayNum(month, false);
        }
        public static int GetMonthDayNum(int month, bool isLeapYear)
        {
            switch (month)
            {
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    return 31; //月份为大月
                case 4:
                case 6:
                case 9:
                case 11:
                    return 30; //月份为小月
                case 2:
                    if (isLeapYear)
                        return 29;
                    return 28;
                default:
                    // Any value outside 1 to 12 gives 0 rather than throwing.
                    return 0; //不是月份的值
            }
        }

        /// <summary>
        /// 删除DataGridView当前行
        /// </summary>
        /// <param name="grid">DataGridView实例</param>
        /// <param name="rowIndex">行索引</param>
        /// <param name="startColIndex">返回光标</param>
        /// <param name="lineNumColIndex">变更行编号</param>
        public static bool DeleteRowDataGridView(DataGridView grid, int rowIndex, int startColIndex, int? lineNumColIndex)
        {
            bool result = false;
            int nextRowIndex = 0;

            // The grid's new-row placeholder cannot be removed, so the method stops before
            // changing anything.
            if (grid.Rows[rowIndex].IsNewRow)
                return false;

            // After the delete, the row above is selected. When the first row is deleted, the next
            // row moves up to its index, hence the minus one. With no row either way the value
            // ends below -1 and nothing is selected.
            nextRowIndex = grid.Rows.GetPreviousRow(rowIndex, DataGridViewElementStates.None);

            if (nextRowIndex == -1)
            {
                nextRowIndex = grid.Rows.GetNextRow(rowIndex, DataGridViewElementStates.None);
                nextRowIndex -= 1;
            }
            
            grid.Rows.Remove(grid.Rows[rowIndex]);
            
            result = true;

            //选择
            if (lineNumColIndex != null)
                UIHelper.ReorderDataGridView(grid, lineNumColIndex.Value);

            if (nextRowIndex > -1)
                grid[startColIndex, nextRowIndex].Selected = true;
            
            grid.Focus();

            return result;
        }

        /// <summary>
        /// 删除数据行后编排顺序
        /// </summary>
        /// <param name="grid">DataGridView实例</param>
        /// <param name="lineNumColIndex">变更行编号列的索引</param>
        public static void ReorderDataGridView(DataGridView grid, int lineNumColIndex)
        {
            // A short is written here because the move methods unbox this column as short.
            short lineIndex = 1;

            foreach (DataGridViewRow row in grid.Rows)
            {
                // The placeholder new row is skipped, so numbers run 1, 2, 3 over data rows only.
                if (row.IsNewRow) continue;

                row.Cells[lineNumColIndex].Value = lineIndex;
                lineIndex += 1;
            }

            // EndEdit commits the cell edits in the grid. EndCurrentEdit then pushes them to the
            // bound source, using DataMember to pick the right binding manager.
            grid.EndEdit();

            if (grid.DataSource != null)
            {
                if (string.IsNullOrEmpty(grid.DataMember))
                     grid.BindingContext[grid.DataSource].EndCurrentEdit();
               else
                    grid.BindingContext[grid.DataSource, grid.DataMember].EndCurrentEdit();
            }
        }
		
		/// <summary>
        /// DataGirdView 向上移动一行，
        /// 操作顺序为调换当前选择行和上一行
        /// </summary>
        /// <param name="grid">DataGridView实例</param>
        /// <param name="lineNumColIndex">变更行编号列的索引</param>
        public static bool MoveUpDataGridViewRow(DataGridView grid, int lineNumColIndex)
        {
			int nextRowIndex = 0;
			short tmpLineNum = 0;
			short currentLineNum = 0;
            
            //validation
            if (grid.CurrentCell == null) return false;
            
            if (grid.Rows.Count == 0)
            	return false;
            
            if (grid.Rows[grid.CurrentCell.RowIndex].IsNewRow)
            {
            	grid.Focus();
            	return false;
            }
            
            // GetPreviousRow returns -1 when the current row is the top one, so there is nothing
            // to swap with.
            nextRowIndex = grid.Rows.GetPreviousRow(grid.CurrentCell.RowIndex, DataGridViewElementStates.None);
            
            //不存在上一个可选择行
            if (nextRowIndex == -1)
            {
                grid.Focus();
                return false;
            }
            
            // The unboxing throws if the cell holds any type other than short, including DBNull.
            currentLineNum = (short)grid[lineNumColIndex, grid.CurrentCell.RowIndex].Value;
            tmpLineNum = (short)(grid.Rows[nextRowIndex].Cells[lineNumColIndex].Value);
			
			
            // The grid must be bound to DataRowView items, for example through a DataTable or
            // DataView, or this cast fails.
            System.Data.DataRow currentRow = ((System.Data.DataRowView)grid.Rows[grid.CurrentCell.RowIndex].DataBoundItem).Row;
            System.Data.DataRow previousRow = ((System.Data.DataRowView)grid.Rows[nextRowIndex].DataBoundItem).Row;
            
            // The two line numbers are swapped in the bound DataRows, not the cells. Example:
            // current 4 and above 3 become current 3 and above 4. The selected cell is not moved.
            currentRow[grid.Columns[lineNumColIndex].DataPropertyName] = tmpLineNum;
            currentRow.EndEdit();            
            
            previousRow[grid.Columns[lineNumColIndex].DataPropertyName] = currentLineNum;            
            previousRow.EndEdit();

            grid.Focus();

            return true;
		}

		
		/// <summary>
        /// DataGirdView 向下移动一行，
        /// 操作顺序为调换当前选择行和下一行
        /// </summary>
        /// <param name="grid">DataGridView实例</param>
        /// <param name="lineNumColIndex">变更行编号列的索引</param>
        public static bool MoveDownDataGridViewRow(DataGridView grid, int lineNumColIndex)
        {
            int nextRowIndex = 0;
            short tmpLineNum = 0;
            short currentLineNum = 0;

            //validation
            if (grid.CurrentCell == null) return false;

            if (grid.Rows.Count == 0)
                return false;

            if (grid.Rows[grid.CurrentCell.RowIndex].IsNewRow)
            {
                grid.Focus();
                return false;
            }

            //下一行之后是否有可选择行
            nextRowIndex = grid.Rows.GetNextRow(grid.CurrentCell.RowIndex, DataGridViewElementStates.None);

            //没有可选择行
            if (nextRowIndex == -1)
            {
                grid.Focus();
                return false;
            }
            
            // If the next row is the placeholder, the current row is the last data row and the
            // placeholder has no bound DataRow to swap with.
            if (grid.Rows[nextRowIndex].IsNewRow)
            {
            	grid.Focus();
            	return false;
            }

            currentLineNum = (short)grid[lineNumColIndex, grid.CurrentCell.RowIndex].Value;
            tmpLineNum = (short)grid[lineNumColIndex, nextRowIndex].Value;

            // Here currentRow holds the row below and nextRow holds the selected row. Each
            // receives the other's number, so selected 2 and below 3 become selected 3 and below
            // 2.
            DataRow currentRow = ((DataRowView)grid.Rows[nextRowIndex].DataBoundItem).Row;
            DataRow nextRow = ((DataRowView)grid.Rows[grid.CurrentCell.RowIndex].DataBoundItem).Row;

            currentRow[grid.Columns[lineNumColIndex].DataPropertyName] = currentLineNum;            
            currentRow.EndEdit();            
            
            nextRow[grid.Columns[lineNumColIndex].DataPropertyName] = tmpLineNum;            
            nextRow.EndEdit();            

            grid.Focus();

            return true;
        }

        /// <summary>
        /// 获取检索窗口的出现位置
        /// </summary>
        /// <param name="cell">检索查询的单元格</param>
        /// <returns>检索查询的单元格的下端的位置</returns>
        public static System.Drawing.Point GetStartPositionForSmartLookupDialog(DataGridViewCell cell)
        {
            Point _tmpPoint;
            Rectangle rect;

            // The display rectangle is clipped to the visible part and given in grid coordinates,
            // so it is converted to screen coordinates. The returned point is the cell's
            // bottom-left corner.
            rect = cell.DataGridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
            _tmpPoint = cell.DataGridView.PointToScreen(rect.Location);

            return new Point(_tmpPoint.X, _tmpPoint.Y + rect.Height);
        }

		public static void NextControl(Form form, Control ctr)
        {
            // Moves focus forward to the next tab-stop control, searching nested controls and
            // wrapping past the last one.
            form.SelectNextControl(ctr, true, true, true, true);
        }
		
		public static string GetFileName(string filePath)
        {
            // Returns the last segment. A path with no separator comes back whole, and a trailing
            // separator gives an empty string.
            string[] part = filePath.Split(System.IO.Path.DirectorySeparatorChar);

            return part[part.Length - 1];
        }
		
		/// <summary>
		/// Rebuilds the directory part and appends a backslash and the new name. Example:
		/// "C:\a\b.txt" with "c.txt" gives parts [C:, a, b.txt], the loop yields "C:\a", and the
		/// result is "C:\a\c.txt".
		/// </summary>
		public static string SetRenameFilePath(string filePath, string rename)
        {
            string tempFile = string.Empty;
            string[] fileSeparator = filePath.Split(System.IO.Path.DirectorySeparatorChar);
            
            for(int distill=0; distill<(fileSeparator.Length-1); distill++)
            {
            	tempFile += fileSeparator[distill];
            	if((distill+1) >= (fileSeparator.Length-1))
            		break;
            	tempFile += Path.DirectorySeparatorChar;
            }
            
            tempFile += ("\\" + rename);
            
            tempFile = String.Format("{0}",tempFile,rename);

            return tempFile;
        }
		
		/// <summary>
		/// Drops the text after the last dot and keeps inner dots, so "a.b.txt" gives "a.b". A name
		/// with no dot has one part, the loop never runs, and the result is empty.
		/// </summary>
		public static string GetFileNameNoType(string fileName)
        {
            string tmpFileName = string.Empty;
            string [] part= fileName.Split('.');
            
            for(int distill=0; distill<(part.Length-1); distill++)
            {
            	tmpFileName += part[distill];
            	if((distill+1) >= (part.Length-1))
            		break;
            	tmpFileName += '.';
            }
            
            return tmpFileName;
        }
		
		public static string GetDateTimeFileName()
        {
            // A 14-digit local timestamp down to the second, so two calls within the same second
            // return the same name.
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
		
		public static string CodeNameFormat(string code, string name)
        {
            // An empty name gives an empty string whatever the code is. Otherwise the code goes in
            // brackets first, so code "A1" with name "Box" gives "[A1]Box".
            if (string.IsNullOrEmpty(name))
                return string.Empty;

            return String.Format("[{1}]{0}", name, code);
        }
    }
}
