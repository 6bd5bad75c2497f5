using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace App.Forms.Resources
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class ResourceAccessor
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal ResourceAccessor()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("App.Forms.Resources.ResourceAccessor", typeof(ResourceAccessor).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The splash logo. No picture ships in ResourceAccessor.resx, so this is null.
        /// </summary>
        internal static Bitmap GetLogo()
        {
            return (Bitmap)ResourceManager.GetObject("Logo", resourceCulture);
        }

        internal static void SuspendControlLayout(Control control, int code1, int code2)
        {
            control.SuspendLayout();
        }

        internal static void SetControlLocation(Control control, Point location, int code1, int code2)
        {
            control.Location = location;
        }

        internal static string[] SplitText(string text, char[] separators, int code1, int code2)
        {
            return text.Split(separators);
        }

        internal static string GetFileName(FileDialog dialog, int code1, int code2)
        {
            return dialog.FileName;
        }

        internal static IEnumerator GetCollectionEnumerator(InternalDataCollectionBase collection, int code1, int code2)
        {
            return collection.GetEnumerator();
        }

        internal static object GetRowValue(DataRow row, string columnName, int code1, int code2)
        {
            return row[columnName];
        }

        internal static void RefreshOrResetReport(ReportViewer viewer, int code1, int code2)
        {
            switch (code2 ^ code1)
            {
                case 0x75:
                    viewer.Reset();
                    break;

                case 0x74:
                    viewer.RefreshReport();
                    break;
            }
        }

        internal static void ApplyDisplayMode(ReportViewer viewer, DisplayMode mode, int code1, int code2)
        {
            viewer.SetDisplayMode(mode);
        }

        internal static void SetCheckedState(CheckBox checkBox, bool value, int code1, int code2)
        {
            checkBox.Checked = value;
        }

        internal static int GetRowCount(DataGridViewRowCollection rows, int code1, int code2)
        {
            return rows.Count;
        }

        internal static void SetTimerInterval(System.Windows.Forms.Timer timer, int interval, int code1, int code2)
        {
            timer.Interval = interval;
        }

        internal static void ApplyBandFlags(DataGridViewBand band, bool value, int code1, int code2)
        {
            switch (code2 ^ code1)
            {
                case 0x69:
                    band.Selected = value;
                    break;

                case 0x68:
                    band.ReadOnly = value;
                    break;

                case 0x6a:
                    band.Visible = value;
                    break;
            }
        }

        internal static void ApplyGridFlags(DataGridView grid, bool value, int code1, int code2)
        {
            switch (code2 ^ code1)
            {
                case 0x57:
                    grid.AutoGenerateColumns = value;
                    break;

                case 0x58:
                    grid.RowHeadersVisible = value;
                    break;

                case 0x56:
                    grid.AllowUserToAddRows = value;
                    break;
            }
        }

        internal static Keys GetKeyCode(KeyEventArgs args, int code1, int code2)
        {
            return args.KeyCode;
        }

        internal static DataGridViewRow GetCurrentRow(DataGridView grid, int code1, int code2)
        {
            return grid.CurrentRow;
        }

        internal static int GetFirstDisplayedRowIndex(DataGridView grid, int code1, int code2)
        {
            return grid.FirstDisplayedScrollingRowIndex;
        }

        internal static void AddColumns(DataGridViewColumnCollection columns, DataGridViewColumn[] newColumns, int code1, int code2)
        {
            columns.AddRange(newColumns);
        }

        internal static void SetFormBorderStyle(Form form, FormBorderStyle style, int code1, int code2)
        {
            form.FormBorderStyle = style;
        }

        internal static string ConcatenateStrings(string[] values, int code1, int code2)
        {
            return string.Concat(values);
        }

        internal static Point ToScreenPoint(Control control, Point point, int code1, int code2)
        {
            return control.PointToScreen(point);
        }
    }
}
