// Stand-in for the NativeExcel library, which is not served on NuGet and so is not available here.
// It holds only the types and members the program calls (SolnoVan.Sky.SCExporter and
// FontProperty.CreateWorkbook): a workbook of worksheets, a range that takes a DataTable, column
// autofit and SaveAs.
// The real writing is handed on to NPOI: SaveAs writes an .xlsx file when the name ends in
// ".xlsx" and an Excel 97-2003 .xls file otherwise (the program proposes .xls names).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace NativeExcel
{
    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }

        void SaveAs(string fileName);
    }

    public interface IWorksheets
    {
        IWorksheet Add();
    }

    public interface IWorksheet
    {
        string Name { get; set; }

        IRange Range { get; }
    }

    public interface IRange
    {
        /// <summary>The block from (row1, col1) to (row2, col2); rows and columns count from 1.
        /// A table set into it is written whole from its top left cell.</summary>
        IRange this[int row1, int col1, int row2, int col2] { get; }

        /// <summary>Writes the table from the top left cell of the range, with a header row of
        /// column names first when includeColumnNames is true.</summary>
        void SetDataTable(DataTable table, bool includeColumnNames);

        /// <summary>Sizes the columns of the range to their contents.</summary>
        void Autofit();
    }

    public static class Factory
    {
        public static IWorkbook CreateWorkbook()
        {
            return new Workbook();
        }
    }

    // The cells are kept until SaveAs, because only the file name tells which format to write.
    sealed class Workbook : IWorkbook, IWorksheets
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        public IWorksheets Worksheets
        {
            get { return this; }
        }

        public IWorksheet Add()
        {
            Worksheet sheet = new Worksheet();
            sheet.Name = "Sheet" + (_sheets.Count + 1);
            _sheets.Add(sheet);
            return sheet;
        }

        public void SaveAs(string fileName)
        {
            NPOI.SS.UserModel.IWorkbook book;
            if (fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
            {
                book = new XSSFWorkbook();
            }
            else
            {
                book = new HSSFWorkbook();
            }

            ICellStyle dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
            foreach (Worksheet sheet in _sheets)
            {
                sheet.WriteTo(book.CreateSheet(sheet.Name), dateStyle);
            }

            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(stream);
            }
            book.Close();
        }
    }

    sealed class Worksheet : IWorksheet
    {
        internal readonly List<Range> Tables = new List<Range>();
        internal readonly List<Range> Autofits = new List<Range>();

        public string Name { get; set; }

        public IRange Range
        {
            get { return new Range(this, 1, 1, 1, 1); }
        }

        internal void WriteTo(ISheet sheet, ICellStyle dateStyle)
        {
            foreach (Range range in Tables)
            {
                int rowIndex = range.Row1 - 1;
                if (range.IncludeColumnNames)
                {
                    IRow header = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
                    for (int c = 0; c < range.Table.Columns.Count; c++)
                    {
                        header.CreateCell(range.Col1 - 1 + c).SetCellValue(range.Table.Columns[c].ColumnName);
                    }
                    rowIndex++;
                }

                foreach (DataRow dataRow in range.Table.Rows)
                {
                    IRow row = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
                    for (int c = 0; c < range.Table.Columns.Count; c++)
                    {
                        SetCell(row.CreateCell(range.Col1 - 1 + c), dataRow[c], dateStyle);
                    }
                    rowIndex++;
                }
            }

            foreach (Range range in Autofits)
            {
                for (int c = range.Col1 - 1; c < range.Col2; c++)
                {
                    sheet.AutoSizeColumn(c);
                }
            }
        }

        private static void SetCell(ICell cell, object value, ICellStyle dateStyle)
        {
            if (value == null || value is DBNull)
            {
                return;
            }
            if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
                cell.CellStyle = dateStyle;
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(value.ToString());
            }
        }
    }

    sealed class Range : IRange
    {
        private readonly Worksheet _sheet;
        internal readonly int Row1, Col1, Col2;
        internal DataTable Table;
        internal bool IncludeColumnNames;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            _sheet = sheet;
            Row1 = row1;
            Col1 = col1;
            Col2 = col2;
        }

        public IRange this[int row1, int col1, int row2, int col2]
        {
            get { return new Range(_sheet, row1, col1, row2, col2); }
        }

        public void SetDataTable(DataTable table, bool includeColumnNames)
        {
            Table = table;
            IncludeColumnNames = includeColumnNames;
            _sheet.Tables.Add(this);
        }

        public void Autofit()
        {
            _sheet.Autofits.Add(this);
        }
    }
}
