namespace SolnoVan.Windows
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using SolnoVan.Common;
    using SolnoVan.Media;
    using SolnoVan.Sky;

    /// <summary>
    /// Class The UIHelper
    /// </summary>
    public static partial class UIHelper
    {
        private static readonly char[] SeparatorChars;

        private static readonly string[] StringTable;

        #region Public Methods
        /// <summary>
        /// Shows the Commission And Comment Detail Control
        /// </summary>
        /// <param name="scbMain">The SMB main.</param>
        /// <param name="row">The row.</param>
        public static void FillCC(SCBrowser scbMain, DataRow row)
        {
            HtmlHelper html = new HtmlHelper();
            // With a null row, only the empty template is written, so the browser is cleared
            // rather than keeping the previous record.
            if (row != null)
            {
                html.InsertTopicValue(DecryptString(375271885), row[DecryptString(375271884)]);
                html.InsertTopicValue(DecryptString(375271887), row[DecryptString(375271886)], row[DecryptString(375271889)]);
                // Optional columns are rendered only when they hold a value, so DBNull fields
                // produce no empty topic. Reading a column absent from the row's table throws
                // ArgumentException.
                if (row[DecryptString(375271888)] != System.DBNull.Value)
                {
                    html.InsertTopicValue(DecryptString(375271891), row[DecryptString(375271888)], row[DecryptString(375271890)]);
                }

                if (row[DecryptString(375271893)] != System.DBNull.Value)
                {
                    html.InsertTopicValue(DecryptString(375271892), row[DecryptString(375271893)], row[DecryptString(375271895)]);
                }

                if (row[DecryptString(375271894)] != System.DBNull.Value)
                {
                    html.InsertTopicValue(DecryptString(375271897), row[DecryptString(375271894)]);
                }
            }

            // The template must be assigned before Write, because Write renders the collected
            // values into that template.
            scbMain.HtmlTemplate = html.HtmlCode;
            scbMain.Write(html.ObjValue);
            html = null;
        }

        /// <summary>
        /// Fills the budg.
        /// </summary>
        /// <param name="scbMain">The SMB main.</param>
        /// <param name="row">The row.</param>
        public static void FillBudg(SCBrowser scbMain, DataRow row)
        {
            HtmlHelper html = new HtmlHelper();
            // A null row leaves the HtmlHelper empty, and the browser is then reset to the blank
            // template.
            if (row != null)
            {
                html.InsertTopicValue(DecryptString(375271896), row[DecryptString(375271899)], row[DecryptString(375271898)]);
                html.InsertTopicValue(DecryptString(375271885), row[DecryptString(375271884)]);
                if (row[DecryptString(375271901)] != System.DBNull.Value)
                {
                    html.InsertTopicValue(DecryptString(375271900), row[DecryptString(375271901)]);
                }
            }

            scbMain.HtmlTemplate = html.HtmlCode;
            scbMain.Write(html.ObjValue);
            html = null;
        }

        /// <summary>
        /// Fills the sc browser def.
        /// </summary>
        /// <param name="scbMain">The SMB main.</param>
        public static void FillSCBrowserDef(SCBrowser scbMain)
        {
            HtmlHelper html;
            // The loop body runs once. This produces the same empty output that FillCC and
            // FillBudg give for a null row.
            do
            {
                html = new HtmlHelper();
                scbMain.HtmlTemplate = html.HtmlCode;
                scbMain.Write(html.ObjValue);
            }
            while (false);
            html = null;
        }

        /// <summary>
        /// Sets the lookup m lang.
        /// </summary>
        /// <param name="sml">The sml.</param>
        /// <param name="name">The name.</param>
        public static void LookupSetMLang(SmartLookup sml, string name)
        {
            // Both format strings take the same name, so the lookup header and the name label
            // refer to the same entity.
            sml.SetMLang(string.Format(MessageSystem.LookupHeader, name), MessageSystem.Code, string.Format(MessageSystem.NameLabel, name));
        }

        /// <summary>
        /// Sets the date filter control.
        /// </summary>
        /// <param name="dfcMain">The DFC main.</param>
        public static void SetDateFilterControl(DateFilterControl dfcMain)
        {
            // Callers that do not choose a mode get FromToCurrentDate.
            SetDateFilterControl(dfcMain, DateFilterMode.FromToCurrentDate);
        }

        /// <summary>
        /// Sets the date filter control.
        /// </summary>
        /// <param name="dfcMain">The DFC main.</param>
        /// <param name="dateFilterMode">The date filter mode.</param>
        public static void SetDateFilterControl(DateFilterControl dfcMain, DateFilterMode dateFilterMode)
        {
            ImageFullSizeDialog.ApplyControlSize(dfcMain, 305, 54, 26);
            ImageFullSizeDialog.ApplyControlSize(dfcMain, 26, 297, 260);
            ShareFreeTextDialog.SetFilterWidths(dfcMain, 100, 76, 116);
            ShareFreeTextDialog.SetFilterWidths(dfcMain, 100, 767, 710);
            dfcMain.FromDateNullText = DecryptString(375271903);
            dfcMain.ToDateNullText = DecryptString(375271902);
            // The default mode is set after the size and null-text setup so that it applies to the
            // configured control.
            dfcMain.DefaultDateFilterMode = dateFilterMode;
            // Sending the control to the back of the z-order lets controls that overlap it draw on
            // top.
            dfcMain.SendToBack();
        }

        /// <summary>
        /// Sets the excel save file dialog.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        /// <param name="titleFile">The title file.</param>
        public static void SetExcelSaveFileDialog(SaveFileDialog dialog, string titleFile)
        {
            // This is the convenience overload, which uses a fixed English dialog title.
            SetExcelSaveFileDialog(dialog, titleFile, "Export To Excel");
        }

        /// <summary>
        /// Sets the excel save file dialog.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        /// <param name="titleFile">The title file.</param>
        /// <param name="titleDialog">The title dialog.</param>
        public static void SetExcelSaveFileDialog(SaveFileDialog dialog, string titleFile, string titleDialog)
        {
            // Both .xls and .xlsx are offered, but CreateExcelFileName always proposes an .xls
            // name.
            dialog.Filter = "Excel Files|*.xls;*.xlsx";
            dialog.Title = titleDialog;
            dialog.FileName = CreateExcelFileName(titleFile);
        }

        /// <summary>
        /// Creates the name of the excel file.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <returns>System.String.</returns>
        public static string CreateExcelFileName(string title)
        {
            // The timestamp keeps repeated exports from colliding, except within the same second.
            // For example, "Sales" gives "Sales_dd_MM_yyyy_hh_mm_ss.xls". "hh" is the 12-hour
            // clock hour and no AM/PM marker is added.
            return string.Format("{0}_{1}.xls", title, DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss"));
        }

        /// <summary>
        /// Sets the image save file dialog.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        /// <param name="titleFile">The title file.</param>
        /// <param name="titleDialog">The title dialog.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="isDefaultName">if set to <c>true</c> [is default name].</param>
        public static void SetImageSaveFileDialog(SaveFileDialog dialog, string titleFile, string titleDialog, ImageDataType filter, bool isDefaultName)
        {
            // The do/while(false) runs exactly once. It lets each matched type break out to the
            // shared title and file name code below. The first matching type wins.
            do
            {
                if (filter == ImageDataType.Bmp)
                {
                    dialog.Filter = "Bitmap Files|*.bmp";
                    break;
                }

                if (filter == ImageDataType.Jpeg)
                {
                    dialog.Filter = "JPEG Files|*.jpg;*.jpeg";
                    break;
                }

                if (filter == ImageDataType.Png)
                {
                    dialog.Filter = "Portable Network Graphics|*.png";
                    break;
                }

                if (filter == ImageDataType.Gif)
                {
                    dialog.Filter = "Graphics Interchange Format|*.gif";
                    break;
                }

                if (filter == ImageDataType.Tiff)
                {
                    dialog.Filter = "Tagged Image File Format|*.tif;*.tiff;*.TIF;*.TIFF";
                    break;
                }

                // Any other ImageDataType gets the combined filter. Its first entry, icons, is
                // what the dialog preselects at the default FilterIndex of 1.
                dialog.Filter = "Icon Files|*.ico|Bitmap Files|*.bmp|JPEG Files|*.jpg;*.jpeg|Portable Network GraphicsI|*.png|Graphics Interchange Format|*.gif|Tagged Image File Format|*.tif;*.tiff";
            }
            while (false);
            dialog.Title = titleDialog;
            // When isDefaultName is false, FileName is reset to empty, so a name left from an
            // earlier use of the same dialog is not shown.
            dialog.FileName = isDefaultName ? CreateImageFileName(titleFile) : string.Empty;
        }

        /// <summary>
        /// Creates the name of the image file.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <returns>System.String.</returns>
        public static string CreateImageFileName(string title)
        {
            // No extension is appended. The saved name takes its extension from the filter the
            // user picks, when the dialog's AddExtension is on. For example, "Chart" gives
            // "Chart_dd_MM_yyyy_hh_mm_ss" with the current time filled in.
            return string.Format("{0}_{1}", title, DateTime.Now.ToString("dd_MM_yyyy_hh_mm_ss"));
        }

        /// <summary>
        /// Prints the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        public static void PrintException(Exception ex)
        {
            string title = "Exception";
            string caption = "Found unexpected error!";
            List<string> inform = new List<string>();
            // The leading newline puts a blank line between the caption and the contact lines in
            // the dialog.
            inform.Add("\n");
            inform.Add("Please contact your system administrative!");
            inform.Add("Contact with IT Support!");
            // The title is also passed as the fourth text argument. The last argument names the
            // helper that raised the dialog.
            ShareMessageDialog.Show(title, caption, inform.ToArray(), ex, title, "Exception::PrintException");
        }

        /// <summary>
        /// Reports the exception.
        /// </summary>
        /// <param name="ex">The ex.</param>
        public static void ReportException(Exception ex)
        {
            string title = "Information";
            string caption = "Unexpected Error";
            List<string> inform = new List<string>();
            inform.Add("Contact with IT Support!");
            // This is the softer variant of PrintException, with an Information title and a single
            // contact line.
            ShareMessageDialog.Show(title, caption, inform.ToArray(), ex, title, "Exception::ReportException");
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="targetRow">The target row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="lookupTextBox">The lookup text box.</param>
        public static void FillRow(DataRow targetRow, string columnName, SearchLookup lookupTextBox)
        {
            // Null and DBNull are treated alike and written as DBNull. An empty or null columnName
            // skips the write entirely, so the row is left untouched.
            if (lookupTextBox.LookupValue == null || lookupTextBox.LookupValue == System.DBNull.Value)
            {
                if (!string.IsNullOrEmpty(columnName))
                {
                    targetRow[columnName] = System.DBNull.Value;
                }

                return;
            }

            if (!string.IsNullOrEmpty(columnName))
            {
                targetRow[columnName] = lookupTextBox.LookupValue;
            }
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="targetRow">The target row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="lookupTextBox">The lookup text box.</param>
        public static void FillRow(DataRow targetRow, string columnName, SmartLookup lookupTextBox)
        {
            // Same rule as the SearchLookup overload. A missing lookup value clears the column
            // unless columnName is empty.
            if (lookupTextBox.LookupValue == null || lookupTextBox.LookupValue == System.DBNull.Value)
            {
                if (!string.IsNullOrEmpty(columnName))
                {
                    targetRow[columnName] = System.DBNull.Value;
                }

                return;
            }

            if (!string.IsNullOrEmpty(columnName))
            {
                targetRow[columnName] = lookupTextBox.LookupValue;
            }
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="taregetRow">The trageted row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="ctb">The BTB.</param>
        public static void FillRow(DataRow taregetRow, string columnName, CurrencyTextBox ctb)
        {
            // A null Value is stored as DBNull. Both branches are cast to object so the
            // conditional has a single type.
            taregetRow[columnName] = ctb.Value != null ? (object)ctb.Value : (object)System.DBNull.Value;
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="taregetRow">The trageted row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="dtb">The DTB.</param>
        public static void FillRow(DataRow taregetRow, string columnName, DateTimeTextBox dtb)
        {
            // A null Value is written as DBNull, so an empty date box clears the column rather
            // than keeping the old date.
            taregetRow[columnName] = dtb.Value != null ? (object)dtb.Value : (object)System.DBNull.Value;
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="taregetRow">The trageted row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="ntxt">The ntxt.</param>
        public static void FillRow(DataRow taregetRow, string columnName, NullTextBox ntxt)
        {
            // Whitespace-only text counts as empty and is stored as DBNull. Any other text is
            // stored untrimmed, so " ab " is saved with its spaces.
            taregetRow[columnName] = ntxt.Text.Trim().Length == 0 ? System.DBNull.Value : (object)ntxt.Text;
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="taregetRow">The trageted row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="txt">The text.</param>
        public static void FillRow(DataRow taregetRow, string columnName, TextBox txt)
        {
            // Same rule as the NullTextBox overload. The trim is used only for the emptiness test,
            // not for the stored value.
            taregetRow[columnName] = txt.Text.Trim().Length == 0 ? System.DBNull.Value : (object)txt.Text;
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="taregetRow">The trageted row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="cbo">The CBO.</param>
        public static void FillRow(DataRow taregetRow, string columnName, ComboBox cbo)
        {
            // Both null and DBNull selections are stored as DBNull. Any other SelectedValue is
            // stored as is, with no conversion.
            taregetRow[columnName] = cbo.SelectedValue != System.DBNull.Value && cbo.SelectedValue != null ? cbo.SelectedValue : (object)System.DBNull.Value;
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="targetRow">The target row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="chk">The chk.</param>
        public static void FillRow(DataRow targetRow, string columnName, CheckBox chk)
        {
            // Indeterminate is stored as DBNull. SetValueToCheckBox and FillControl turn DBNull
            // back into Indeterminate, so a null column survives a load and save round trip.
            targetRow[columnName] = chk.CheckState == CheckState.Indeterminate ? System.DBNull.Value : (object)chk.Checked;
        }

        /// <summary>
        /// Fills the row.
        /// </summary>
        /// <param name="targetRow">The target row.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="obj">The object.</param>
        public static void FillRow(DataRow targetRow, string columnName, object obj)
        {
            // Null becomes DBNull, because a DataRow column cannot hold a null reference. Every
            // other object is stored unchanged.
            targetRow[columnName] = obj == null || obj == System.DBNull.Value ? System.DBNull.Value : obj;
        }
        #endregion

        #region Set Value Method
        /// <summary>
        /// Sets the value to lookup text box.
        /// </summary>
        /// <param name="lookupTextBox">The lookup text box.</param>
        /// <param name="lookupCode">The lookup code.</param>
        /// <param name="lookupName">Name of the lookup.</param>
        /// <param name="lookupValue">The lookup value.</param>
        public static void SetValueToLookupTextBox(SearchLookup lookupTextBox, string lookupCode, string lookupName, object lookupValue)
        {
            // Null and DBNull clear the control instead of calling SetValues with an empty key.
            if (lookupValue == null || lookupValue == System.DBNull.Value)
            {
                lookupTextBox.Clear();
                return;
            }

            lookupTextBox.SetValues(lookupCode, lookupName, lookupValue);
        }

        /// <summary>
        /// Sets the value to lookup text box.
        /// </summary>
        /// <param name="lookupTextBox">The lookup text box.</param>
        /// <param name="lookupCode">The lookup code.</param>
        /// <param name="lookupName">Name of the lookup.</param>
        /// <param name="lookupValue">The lookup value.</param>
        public static void SetValueToLookupTextBox(SmartLookup lookupTextBox, string lookupCode, string lookupName, object lookupValue)
        {
            if (lookupValue == null || lookupValue == System.DBNull.Value)
            {
                lookupTextBox.Clear();
                return;
            }

            lookupTextBox.SetValues(lookupCode, lookupName, lookupValue);
        }

        /// <summary>
        /// Sets the value to currency text box.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="value">The value.</param>
        public static void SetValueToCurrencyTextBox(CurrencyTextBox textBox, object value)
        {
            if (value == null || value == System.DBNull.Value)
            {
                // Clearing goes through Text, not Value, so the box shows empty rather than zero.
                // Non-null input is converted with Convert.ToDecimal and throws on a non-numeric
                // string.
                textBox.Text = string.Empty;
                return;
            }

            textBox.Value = Convert.ToDecimal(value);
        }

        /// <summary>
        /// Sets the value to currency text box.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="value">The value.</param>
        /// <param name="defaultValue">The default value.</param>
        public static void SetValueToCurrencyTextBox(CurrencyTextBox textBox, object value, decimal? defaultValue)
        {
            if (value == null || value == System.DBNull.Value)
            {
                // The default applies only to a missing value. A stored zero is shown as zero, not
                // replaced by the default.
                if (defaultValue.HasValue)
                {
                    textBox.Value = defaultValue.Value;
                    return;
                }

                textBox.Text = string.Empty;
                return;
            }

            textBox.Value = Convert.ToDecimal(value);
        }

        /// <summary>
        /// Sets the DateTime text box.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="value">The value.</param>
        public static void SetValueToDateTimeTextBox(DateTimeTextBox textBox, object value)
        {
            if (value == null || value == System.DBNull.Value)
            {
                // An empty Text represents no date. Any non-null value must be convertible by
                // Convert.ToDateTime, or it throws.
                textBox.Text = string.Empty;
                return;
            }

            textBox.Value = Convert.ToDateTime(value);
        }

        /// <summary>
        /// Sets the value to check box.
        /// </summary>
        /// <param name="checkBox">The check box.</param>
        /// <param name="value">The value.</param>
        public static void SetValueToCheckBox(CheckBox checkBox, object value)
        {
            if (value == System.DBNull.Value || value == null)
            {
                checkBox.CheckState = CheckState.Indeterminate;
                return;
            }

            // The direct cast requires a boxed bool. A boxed int such as 1, or the string "true",
            // throws InvalidCastException rather than being converted.
            checkBox.CheckState = (bool)value == false ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// Sets the value to text box.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="value">The value.</param>
        public static void SetValueToTextBox(TextBox textBox, object value)
        {
            if (value == System.DBNull.Value || value == null)
            {
                textBox.Text = string.Empty;
                return;
            }

            // ToString uses the current culture, so decimals and dates appear in the user's
            // regional format.
            textBox.Text = value.ToString();
        }

        /// <summary>
        /// Sets the value to combobox.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        /// <param name="value">The value.</param>
        public static void SetValueToCombobox(ComboBox comboBox, object value)
        {
            if (value == System.DBNull.Value || value == null)
            {
                // Assigning DBNull to SelectedValue is how a missing value is shown as no
                // selection. FillRow for ComboBox maps that state back to DBNull.
                comboBox.SelectedValue = System.DBNull.Value;
                return;
            }

            // SelectedValue is set to a boxed int, so a ValueMember column of another numeric
            // type, such as long, may not match any item. A string "12" becomes 12. A non-numeric
            // string throws FormatException.
            comboBox.SelectedValue = Convert.ToInt32(value);
        }
        #endregion

        #region Fill Controls
        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="value">The value.</param>
        public static void FillControl(CurrencyTextBox textBox, object value)
        {
            if (value == null || value == System.DBNull.Value)
            {
                textBox.Text = string.Empty;
                return;
            }

            textBox.Value = Convert.ToDecimal(value);
        }

        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="value">The value.</param>
        public static void FillControl(DateTimeTextBox textBox, object value)
        {
            if (value == null || value == System.DBNull.Value)
            {
                textBox.Text = string.Empty;
                return;
            }

            textBox.Value = Convert.ToDateTime(value);
        }

        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="checkBox">The check box.</param>
        /// <param name="value">The value.</param>
        public static void FillControl(CheckBox checkBox, object value)
        {
            if (value == System.DBNull.Value || value == null)
            {
                checkBox.CheckState = CheckState.Indeterminate;
                return;
            }

            // Like SetValueToCheckBox, this needs a boxed bool and throws InvalidCastException for
            // any other non-null type.
            checkBox.CheckState = (bool)value == false ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="textBox">The text box.</param>
        /// <param name="value">The value.</param>
        public static void FillControl(TextBox textBox, object value)
        {
            if (value == System.DBNull.Value || value == null)
            {
                textBox.Text = string.Empty;
                return;
            }

            textBox.Text = value.ToString();
        }

        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        /// <param name="value">The value.</param>
        public static void FillControl(ComboBox comboBox, object value)
        {
            if (value == System.DBNull.Value || value == null)
            {
                comboBox.SelectedValue = System.DBNull.Value;
                return;
            }

            // Same conversion as SetValueToCombobox: any value is turned into an int before
            // selection, and non-numeric input throws.
            comboBox.SelectedValue = Convert.ToInt32(value);
        }

        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="lookupTextBox">The lookup text box.</param>
        /// <param name="lookupCode">The lookup code.</param>
        /// <param name="lookupName">Name of the lookup.</param>
        /// <param name="lookupValue">The value  value.</param>
        public static void FillControl(SearchLookup lookupTextBox, object lookupCode, object lookupName, object lookupValue)
        {
            // This converts code and name with ToString and passes them to the string overload
            // below. A null lookupCode or lookupName throws NullReferenceException even when
            // lookupValue is DBNull and the control would only be cleared.
            UIHelper.FillControl(lookupTextBox, lookupCode.ToString(), lookupName.ToString(), lookupValue);
        }

        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="lookupTextBox">The lookup text box.</param>
        /// <param name="lookupCode">The lookup code.</param>
        /// <param name="lookupName">Name of the lookup.</param>
        /// <param name="lookupValue">The lookup value.</param>
        public static void FillControl(SearchLookup lookupTextBox, string lookupCode, string lookupName, object lookupValue)
        {
            // This is the same rule as SetValueToLookupTextBox. A missing value clears both code
            // and name, whatever was passed for them.
            if (lookupValue == null || lookupValue == System.DBNull.Value)
            {
                lookupTextBox.Clear();
                return;
            }

            lookupTextBox.SetValues(lookupCode, lookupName, lookupValue);
        }

        /// <summary>
        /// Fills the control.
        /// </summary>
        /// <param name="lookupTextBox">The lookup text box.</param>
        /// <param name="lookupCode">The lookup code.</param>
        /// <param name="lookupName">Name of the lookup.</param>
        /// <param name="lookupValue">The value  value.</param>
        public static void FillControl(SmartLookup lookupTextBox, object lookupCode, object lookupName, object lookupValue)
        {
            // Null or DBNull lookupValue still clears the control, but lookupCode and lookupName
            // must not be null here, because ToString on a null reference throws before the string
            // overload is reached.
            UIHelper.FillControl(lookupTextBox, lookupCode.ToString(), lookupName.ToString(), lookupValue);
        }
        #endregion

        public static void SetVisibleGridView(DataGridView grid, bool rowHeadersVisible, bool columnHeadersVisible)
        {
            grid.RowHeadersVisible = rowHeadersVisible;
            grid.ColumnHeadersVisible = columnHeadersVisible;
        }

        /// <summary>
        /// Puts an MDI child at the top left of the main window, sized as AmuletHelper.SetFormSize does.
        /// </summary>
        public static void SetFormLocation(AppSession session, Form form)
        {
            form.Location = new System.Drawing.Point(0, 0);
            AmuletHelper.SetFormSize(session, form);
        }

        /// <summary>
        /// Clears the text boxes that are direct children of the container.
        /// </summary>
        public static void ClearTextBoxes(Control container)
        {
            foreach (Control item in container.Controls)
            {
                if (item is TextBox)
                    ((TextBox)item).Clear();
            }
        }

        /// <summary>
        /// Clears the selected code, name and value of the lookups that are direct children of the container.
        /// </summary>
        public static void ClearLookups(Control container)
        {
            foreach (Control item in container.Controls)
            {
                if (item is SmartLookup)
                    ((SmartLookup)item).ClearValues();
            }
        }

        /// <summary>
        /// The same check as printing: see AmuletHelper.ValidatePrintDatabase.
        /// </summary>
        public static bool CheckPermission(AppSession session, string[] tableNames)
        {
            return AmuletHelper.ValidatePrintDatabase(session, tableNames);
        }

        #region Helpers
        /// <summary>
        /// Hidden string lookup: the texts are not part of the sources.
        /// </summary>
        internal static string DecryptString(int id)
        {
            return string.Empty;
        }

        /// <summary>
        /// Designer colours: 95 footer panels, 96 text areas, 97 white grounds, 98 cancel and 99 OK
        /// button text, 100 the wait button text, 101 the transparent colour of image lists.
        /// </summary>
        internal static System.Drawing.Color PickColor(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 95:
                    return System.Drawing.SystemColors.GradientActiveCaption;
                case 96:
                    return System.Drawing.SystemColors.Window;
                case 97:
                    return System.Drawing.Color.White;
                case 98:
                    return System.Drawing.Color.DarkRed;
                case 99:
                    return System.Drawing.Color.DarkGreen;
                case 100:
                    return System.Drawing.Color.Navy;
                case 101:
                    return System.Drawing.Color.Transparent;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Asks for one file; an empty string when the user cancels.
        /// </summary>
        public static string GetOpenFileName(string filter)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = filter;
                dialog.Multiselect = false;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }

        internal static void FillRectangleWithBrush(System.Drawing.Graphics graphics, System.Drawing.Brush brush, int x, int y, int width, int height, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 28:
                    graphics.FillRectangle(brush, x, y, width, height);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static System.Drawing.Brush GetDefaultBrush(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 73:
                    return System.Drawing.Brushes.White;
                default:
                    while (true) { }
            }
        }

        internal static string TrimStringFrom(string text, int startIndex, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 76:
                    return text.Substring(startIndex);
                default:
                    while (true) { }
            }
        }
        #endregion

        internal static void AssignControlLabel(Control control, string value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 41:
                    control.Name = value;
                    return;
                case 42:
                    control.Text = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The back colour of an input that cannot be edited.
        /// </summary>
        public static System.Drawing.Color ReadOnlyColor
        {
            get { return System.Drawing.SystemColors.Control; }
        }

        /// <summary>
        /// Selects the item whose value equals the given one (compared as numbers, so a stored int finds
        /// an enum item); DBNull or null clears the selection.
        /// </summary>
        public static void SelectValue(ComboBox comboBox, object value)
        {
            comboBox.SelectedIndex = -1;
            if (value == null || value == System.DBNull.Value)
            {
                return;
            }

            for (int index = 0; index < comboBox.Items.Count; index++)
            {
                comboBox.SelectedIndex = index;
                if (comboBox.SelectedValue != null && Convert.ToInt32(comboBox.SelectedValue) == Convert.ToInt32(value))
                {
                    return;
                }
            }

            comboBox.SelectedIndex = -1;
        }
    }
}
