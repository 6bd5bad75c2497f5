/*
 * Static Windows Forms helpers for input screens. They clear or fill lookup controls and build
 * numeric format strings, mask strings and date format strings, with date formats taken from
 * SessionHelper defaults. They apply column or config-row limits to text boxes, reset a
 * container's child controls and renumber a line-number column after a row is removed. They also
 * screen typed characters and keys and validate 13-digit ID numbers. The methods keep no state of
 * their own and can be called in any order. SetCurrencyTextBoxFormat builds its format through
 * CreateDecimalFormat.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
    public static partial class UIHelper
    {
        /// <summary>
        /// A null or DBNull value empties the lookup; any other value sets code, name and value
        /// together.
        /// </summary>
        public static void FillControl(SmartLookup lookupTextBox, string lookupCode, string lookupName, object lookupValue)
        {
            if (lookupValue == null || lookupValue == DBNull.Value)
                lookupTextBox.Clear();
            else
                lookupTextBox.SetValues(lookupCode, lookupName, lookupValue);
        }

        #region Control Helper

        /// <summary>
        /// Builds the format as "#", an optional group separator, then "0", then scale copies of
        /// the decimal character. For example, scale 2, comma on and '0' give "#,0.00", and scale 0
        /// gives "#0".
        /// </summary>
        public static string CreateDecimalFormat(byte scale, bool useComma, char decimalPointFormat)
        {
            string result = "#";
            result += useComma ? "," : "";
            result += "0";
            result += scale > 0 ? "." + new string(decimalPointFormat, scale) : "";

            return result;
        }

        public static string CreateDecimalMaskFormat(byte precision, byte scale)
        {
            return CreateDecimalMaskFormat(precision, scale, false);
        }

        /// <summary>
        /// Each 'n' is one digit slot. For example, precision 5, scale 2 and negatives allowed give
        /// "-nnn.nn". If precision is less than scale, PadRight gets a negative width and throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string CreateDecimalMaskFormat(byte precision, byte scale, bool isAllowNegative)
        {
            string result = "";

            result += isAllowNegative ? "-" : "";
            result += "".PadRight(precision - scale, 'n');
            result += scale > 0 ? "." + "".PadRight(scale, 'n') : "";

            return result;
        }

        /// <summary>
        /// Date and DateMonthYear share DefDateFormat. Year and any value not listed fall through
        /// to DefYearFormat.
        /// </summary>
        public static string CreateDateTimeFormat(DTType dtType)
        {
            string result = null;

            switch (dtType)
            {
                case DTType.Date:
                    result = SessionHelper.DefDateFormat;
                    break;
                case DTType.DateMonth:
                    result = SessionHelper.Def2DigitFormat + SessionHelper.DefDateDivider + SessionHelper.Def3AbrMonthFormat;
                    break;
                case DTType.DateMonthYear:
                    result = SessionHelper.DefDateFormat;
                    break;
                case DTType.MonthYear:
                    result = SessionHelper.Def3AbrMonthFormat + SessionHelper.DefDateDivider + SessionHelper.DefYearFormat;
                    break;
                case DTType.Month:
                    result = SessionHelper.Def3AbrMonthFormat;
                    break;
                case DTType.Year:
                default:
                    result = SessionHelper.DefYearFormat;
                    break;
            }

            return result;
        }

        public static void SetCurrencyTextBoxFormat(CurrencyTextBox textBox, byte scale, bool useComma, char decimalPointFormat)
        {
            textBox.CurrencyFormat = UIHelper.CreateDecimalFormat(scale, useComma, decimalPointFormat);
        }

        /// <summary>
        /// Only "Scale" is read from the row, and it must hold a boxed byte or the cast throws. The
        /// decimal character is always '0'. A null row leaves the current format unchanged.
        /// </summary>
        public static void SetCurrencyTextBoxFormat(CurrencyTextBox ctb, DataRow configRow, bool useComma)
        {
            if (configRow != null)
                ctb.CurrencyFormat = UIHelper.CreateDecimalFormat((byte)configRow["Scale"], useComma, '0');
        }

        public static void SetTextBoxMaxLength(TextBox textBox, DataColumn column)
        {
            // DataColumn.MaxLength is -1 for no limit, so negatives map to 0.
            textBox.MaxLength = column.MaxLength < 0 ? 0 : column.MaxLength;
        }

        public static void SetTextBoxMaxLength(TextBox textBox, DataRow configRow)
        {
            // "MaxValue" must hold a boxed int. A null row leaves MaxLength unchanged.
            if (configRow != null)
                textBox.MaxLength = (int)configRow["MaxValue"] < 0 ? 0 : (int)configRow["MaxValue"];
        }

        public static void SetDateTimeTextBoxDTType(DateTimeTextBox dtb, DataRow configRow)
        {
            if (configRow != null)
                dtb.DateTimeType = (DTType)configRow["DTType"];
        }

        #endregion

        #region Control Method

        /// <summary>
        /// Only direct children are visited, so text boxes inside nested panels keep their Modified
        /// flag.
        /// </summary>
        public static void ClearTextBoxModify(Control container)
        {
            foreach (Control ctl in container.Controls)
            {
                if (ctl is TextBox)
                    ((TextBox)ctl).Modified = false;
            }
        }

        /// <summary>
        /// Only direct children are reset. An already unchecked CheckBox falls into the else-if
        /// chain, which matches none of its branches. Lookups are tested before TextBox in that
        /// chain.
        /// </summary>
        public static void FillBlank(Control container)
        {
            foreach (Control item in container.Controls)
            {
                if (item is RadioButton)
                    ((RadioButton)item).Checked = false;

                if (item is CheckBox && ((CheckBox)item).Checked)
                    ((CheckBox)item).Checked = false;
                else if (item is SmartLookup)
                    ((SmartLookup)item).Clear();
                else if (item is SearchLookup)
                    ((SearchLookup)item).Clear();
                else if (item is TextBox)
                    ((TextBox)item).Clear();
            }
        }

        #endregion

        #region DataTable

        /// <summary>
        /// Shifts every later line number down by one to close the gap. For example, if LineNum 3
        /// is removed from rows 1 to 5, rows 4 and 5 become 3 and 4. Nothing happens if the table
        /// lacks the column or deleteRow is null or has no number.
        /// </summary>
        public static void ReorderLineNum(DataTable dataTable, DataRow deleteRow)
        {
            if (dataTable.Columns.Contains("LineNum"))
            {
                if (deleteRow != null && deleteRow.Table.Columns.Contains("LineNum") && deleteRow["LineNum"] != DBNull.Value)
                {
                    // CurrentRows skips rows already marked Deleted, so only live rows are
                    // renumbered.
                    foreach (DataRow dataRow in dataTable.Select(null, null,DataViewRowState.CurrentRows))
                    {
                        if (dataRow["LineNum"] != DBNull.Value &&
                            Convert.ToInt32(dataRow["LineNum"]) > Convert.ToInt32(deleteRow["LineNum"]))
                        {
                            dataRow["LineNum"] = Convert.ToInt32(dataRow["LineNum"]) - 1;
                            // EndEdit commits each row's change as soon as it is made.
                            dataRow.EndEdit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same renumbering as the overload above, using the given column name in place of
        /// "LineNum".
        /// </summary>
        public static void ReorderLineNum(DataTable dataTable, DataRow deleteRow, string lineNumColName)
        {
            if (dataTable.Columns.Contains(lineNumColName))
            {
                if (deleteRow != null && deleteRow.Table.Columns.Contains(lineNumColName) && deleteRow[lineNumColName] != DBNull.Value)
                {
                    foreach (DataRow dataRow in dataTable.Select(null, null, DataViewRowState.CurrentRows))
                    {
                        if (dataRow[lineNumColName] != DBNull.Value &&
                            Convert.ToInt32(dataRow[lineNumColName]) > Convert.ToInt32(deleteRow[lineNumColName]))
                        {
                            dataRow[lineNumColName] = Convert.ToInt32(dataRow[lineNumColName]) - 1;
                            dataRow.EndEdit();
                        }
                    }
                }
            }
        }

        #endregion

        #region For Input Data

        public static bool IsNotNull(object value)
        {
            // Treats DBNull like null, so database nulls count as absent.
            return value != null && value != DBNull.Value;
        }

        /// <summary>
        /// A null cid throws at the Length check.
        /// </summary>
        public static bool IsValidCIDNumber(string cid)
        {
            if (cid.Length != 13)
            {
                return false;
            }

            long lvalue;
            // NumberStyles.None rejects signs, spaces and separators, so only 13 plain digits
            // pass.
            if (!long.TryParse(cid, NumberStyles.None, CultureInfo.InvariantCulture, out lvalue))
            {
                return false;
            }

            int sum = 0;
            char[] cids = cid.ToCharArray();
            for (int index = 0; index < 12; index++)
            {
                // The weights run from 13 down to 2 across the first twelve digits.
                sum = sum + Int32.Parse(cids[index].ToString()) * (13 - index);
            }

            // Worked case: twelve 1s give a sum of 90, and 90 % 11 is 2. Then 11 - 2 is 9, and 9 %
            // 10 is 9, so "1111111111119" is valid.
            return Int32.Parse(cids[12].ToString()) == ((11 - (sum % 11)) % 10);
        }

        public static bool IsInputCharForSmartLookup(char inputChar)
        {
            int charValue = Convert.ToInt32(inputChar);

            // 32 to 126 is printable ASCII. The two further code-point ranges are inclusive.
            if (charValue >= 32 && charValue <= 126)
                return true;
            else if (charValue >= 3585 && charValue <= 3642)
                return true;
            else if (charValue >= 3647 && charValue <= 3673)
                return true;

            return false;
        }

        public static bool IsInputKeyForSmartLookup(int keyValue)
        {
            // Bounds are exclusive, so 108 itself is rejected between the two neighbouring ranges.
            if ((keyValue == 32) // Space Bar
            || (keyValue == 41)
            || (keyValue > 47 && keyValue < 58) // 0 - 9
            || (keyValue > 64 && keyValue < 91) // A - Z, a - z
            || (keyValue > 95 && keyValue < 108)
            || (keyValue > 108 && keyValue < 112)
            || (keyValue > 185 && keyValue < 192)
            || (keyValue > 218 && keyValue < 223)
                )
                return true;

            return false;
        }

        public static bool IsInputErrorTextForFilterGrid(string keyword)
        {
            string reservedWords = string.Empty;

            // Only the last character of keyword is compared. An empty keyword leaves an empty
            // string, which matches nothing.
            if (keyword.Length > 0)
                reservedWords = keyword.Substring(keyword.Length - 1, 1);

            if (reservedWords.Equals("И") ||
                reservedWords.Equals("у") ||
                reservedWords == "Approved" ||
                reservedWords == "Closed" ||
                reservedWords == "Active")

                return true;

            return false;
        }
        #endregion
    }
}
