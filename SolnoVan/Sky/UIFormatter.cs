/*
 * Static helpers that give DataGridView controls a fixed look, plus thin wrappers that set or read
 * one property of a WinForms or ADO.NET object. SetDataGridViewFormat styles a general list grid,
 * and SetDataGridViewDisplayDetail turns a grid into a two-column detail view. Both mix direct
 * property writes with calls to helpers that take a pair of integer keys. Each keyed wrapper in
 * this class loops until key2 XOR key1 equals its constant, or one of its switch cases, and only
 * then touches the property, so a pair that never matches leaves the calling thread spinning. The
 * static constructor calls NullTextBox.RegisterResourceStrings once, before the first use of any
 * member.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace SolnoVan.Sky
{
    public static class UIFormatter
    {
        static UIFormatter()
        {
            NullTextBox.RegisterResourceStrings();
        }

        /// <summary>
        /// Passes true for isAllColumnsSetFill, so callers of this overload always get Fill column
        /// sizing.
        /// </summary>
        public static void SetDataGridViewFormat(DataGridView grid, bool isReadOnly, bool rowHeaderVisible)
        {
            SetDataGridViewFormat(grid, isReadOnly, rowHeaderVisible, true);
        }

        /// <summary>
        /// The direct property writes from GridColor onward run after every helper call, so they
        /// win over any earlier call that touches the same property.
        /// </summary>
        public static void SetDataGridViewFormat(DataGridView grid, bool isReadOnly, bool rowHeaderVisible, bool isAllColumnsSetFill)
        {
            CurrencyTextBox.SetGridFlag(grid, rowHeaderVisible, 765, 730);
            ToolStripNullTextBox.SetColumnHeadersHeight(grid, 24, 542, 524);
            CurrencyTextBox.SetGridFlag(grid, isReadOnly, 892, 858);

            // Read-only grids select whole rows, while editable grids keep per-cell selection.
            if (isReadOnly)
            {
                SolnoVan.Windows.SCRichTextBox.SetSelectionMode(grid, DataGridViewSelectionMode.FullRowSelect, 268, 355);
                CurrencyTextBox.SetGridFlag(grid, false, 430, 399);
            }
            else
            {
                SolnoVan.Windows.SCRichTextBox.SetSelectionMode(grid, DataGridViewSelectionMode.CellSelect, 242, 157);
            }

            SCButtonTextBox.SetHeaderBorderStyle(grid, DataGridViewHeaderBorderStyle.Raised, 361, 332);
            CurrencyTextBox.SetWrapMode(SolnoVan.Windows.SCRichTextBox.GetColumnHeadersStyle(grid, 865, 796), DataGridViewTriState.False, 486, 464);
            SCButtonTextBox.SetHeaderBorderStyle(grid, DataGridViewHeaderBorderStyle.Raised, 895, 857);
            SCBrowser.SetColumnHeadersHeightSizeMode(grid, DataGridViewColumnHeadersHeightSizeMode.DisableResizing, 216, 128);
            // Worked keys: 263 XOR 308 is 51, which matches the constant SetBorderStyle waits for,
            // so the call returns at once and sets BorderStyle.None.
            SetBorderStyle(grid, BorderStyle.None, 263, 308);
            CurrencyTextBox.SetGridColor(grid, SmartLookup.GetLookupBackColor(775, 889), 990, 913);

            // When false, AutoSizeColumnsMode is not touched, so the grid keeps whatever column
            // sizing it already had.
            if (isAllColumnsSetFill)
            {
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }

            grid.GridColor = Color.Silver;
            // Together with the selection mode above, only one row or cell can be selected at a
            // time.
            grid.MultiSelect = false;
            // A light gray selection with normal window text replaces the system highlight, so
            // selected rows stay readable.
            grid.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
            grid.RowsDefaultCellStyle.SelectionForeColor = SystemColors.WindowText;

            // A new 8.25-point Font is built on every call, with its family name taken from
            // LookupString.
            grid.RowsDefaultCellStyle.Font = new Font(ToolStripNullTextBox.LookupString(1049483691), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            grid.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        }

        /// <summary>
        /// Each call adds two more columns, so it is meant for a grid that does not hold them yet.
        /// Selection colors end up equal to the normal cell colors, so a selected row looks like
        /// any other row.
        /// </summary>
        public static void SetDataGridViewDisplayDetail(DataGridView grid)
        {
            CurrencyTextBox.SetGridColor(grid, SmartLookup.GetLookupBackColor(233, 151), 492, 419);
            SetBorderStyle(grid, BorderStyle.None, 538, 553);
            SmartDialog.SetCellBorderStyle(grid, DataGridViewCellBorderStyle.SingleHorizontal, 845, 820);

            CurrencyTextBox.SetWrapMode(SolnoVan.Windows.SCRichTextBox.GetColumnHeadersStyle(grid, 127, 2), DataGridViewTriState.True, 451, 501);
            CurrencyTextBox.SetGridFlag(grid, false, 397, 421);

            SCBrowser.SetColumnHeadersHeightSizeMode(grid, DataGridViewColumnHeadersHeightSizeMode.DisableResizing, 594, 522);
            CurrencyTextBox.SetGridFlag(grid, false, 366, 329);
            CurrencyTextBox.SetGridFlag(grid, true, 432, 406);

            SolnoVan.Windows.SCRichTextBox.SetSelectionMode(grid, DataGridViewSelectionMode.FullRowSelect, 313, 342);
            CurrencyTextBox.SetGridFlag(grid, false, 223, 254);
            CurrencyTextBox.SetGridColor(grid, SmartLookup.GetLookupBackColor(5, 125), 839, 791);

            // 331 XOR 264 is 67, which Ⴍ.GetDefaultCellStyle requires, so this reads and updates
            // grid.DefaultCellStyle.
            ToolStripNullTextBox.SetBackColor(global::Ⴍ.Ⴍ.GetDefaultCellStyle(grid, 331, 264), SmartLookup.GetLookupBackColor(189, 195), 320, 261);
            global::Ⴍ.Ⴍ.GetDefaultCellStyle(grid, 724, 663).ForeColor = SystemColors.WindowText;

            // Color is a struct, so the current values are copied. This must run after the
            // BackColor and ForeColor writes above, or the selection would keep the old colors.
            grid.DefaultCellStyle.SelectionBackColor = grid.DefaultCellStyle.BackColor;
            grid.DefaultCellStyle.SelectionForeColor = grid.DefaultCellStyle.ForeColor;
            grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            // Both columns get their header text from the same lookup. Only their names differ,
            // and those names are the keys used below.
            grid.Columns.Add(ToolStripNullTextBox.LookupString(1049483688), ToolStripNullTextBox.LookupString(1049483756));
            grid.Columns.Add(ToolStripNullTextBox.LookupString(1049483689), ToolStripNullTextBox.LookupString(1049483756));

            // The first column sizes to its displayed content, and the second takes all remaining
            // width.
            grid.Columns[ToolStripNullTextBox.LookupString(1049483688)].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            grid.Columns[ToolStripNullTextBox.LookupString(1049483689)].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Key XOR 65 sets Width and 64 sets TabIndex. Any other result never leaves the loop.
        /// </summary>
        internal static void SetWidthOrTabIndex(Control control, int value, int key1, int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 65:
                        control.Width = value;
                        return;

                    case 64:
                        control.TabIndex = value;
                        return;
                }
            }
        }

        /// <summary>
        /// The keys must XOR to 42.
        /// </summary>
        internal static void SetAutoScaleDimensions(ContainerControl container, SizeF dimensions, int key1, int key2)
        {
            while ((key2 ^ key1) != 42)
            {
            }

            container.AutoScaleDimensions = dimensions;
        }

        internal static void AddColumn(DataColumnCollection columns, DataColumn column, int key1, int key2)
        {
            while ((key2 ^ key1) != 127)
            {
            }

            columns.Add(column);
        }

        /// <summary>
        /// 77 sets Modified. Both 78 and 79 set ReadOnly.
        /// </summary>
        internal static void SetModifiedOrReadOnly(TextBoxBase box, bool flag, int key1, int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 77:
                        box.Modified = flag;
                        return;

                    case 78:
                        box.ReadOnly = flag;
                        return;

                    case 79:
                        box.ReadOnly = flag;
                        return;
                }
            }
        }

        /// <summary>
        /// AddRange adds the columns in array order. The keys must XOR to 10.
        /// </summary>
        internal static void AddColumns(DataColumnCollection columns, DataColumn[] newColumns, int key1, int key2)
        {
            while ((key2 ^ key1) != 10)
            {
            }

            columns.AddRange(newColumns);
        }

        internal static void SetBorderStyle(DataGridView grid, BorderStyle style, int key1, int key2)
        {
            while ((key2 ^ key1) != 51)
            {
            }

            grid.BorderStyle = style;
        }

        /// <summary>
        /// Returns the grid's own collection, so changes made through it apply to the grid.
        /// </summary>
        internal static DataGridViewColumnCollection GetColumns(DataGridView grid, int key1, int key2)
        {
            while ((key2 ^ key1) != 93)
            {
            }

            return grid.Columns;
        }

        /// <summary>
        /// 60 returns ForeColor and 61 returns BackColor.
        /// </summary>
        internal static Color GetForeOrBackColor(Control control, int key1, int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 60:
                        return control.ForeColor;

                    case 61:
                        return control.BackColor;
                }
            }
        }

        /// <summary>
        /// 60 tests for null or empty, 61 for an existing file and 62 for an existing directory. A
        /// directory path gives false under 61.
        /// </summary>
        internal static bool CheckPath(string path, int key1, int key2)
        {
            while (true)
            {
                switch (key2 ^ key1)
                {
                    case 60:
                        return string.IsNullOrEmpty(path);

                    case 61:
                        return System.IO.File.Exists(path);

                    case 62:
                        return System.IO.Directory.Exists(path);
                }
            }
        }

        /// <summary>
        /// An XOR of zero means key1 must equal key2.
        /// </summary>
        internal static string GetFamilyName(FontFamily family, int key1, int key2)
        {
            while ((key2 ^ key1) != 0)
            {
            }

            return family.Name;
        }

        internal static void SetDialogResult(Form form, DialogResult result, int key1, int key2)
        {
            while ((key2 ^ key1) != 74)
            {
            }

            form.DialogResult = result;
        }

        /// <summary>
        /// DataSet.Clone copies the schema (tables, columns, relations, constraints) but no rows.
        /// </summary>
        internal static DataSet CloneDataSet(DataSet dataSet, int key1, int key2)
        {
            while ((key2 ^ key1) != 47)
            {
            }

            return dataSet.Clone();
        }

        /// <summary>
        /// Returns the column's type as it is now. It changes if DataType is later set on a column
        /// with no data.
        /// </summary>
        internal static Type GetDataType(DataColumn column, int key1, int key2)
        {
            while ((key2 ^ key1) != 74)
            {
            }

            return column.DataType;
        }
    }
}
