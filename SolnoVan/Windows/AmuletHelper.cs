/*
 * Checks licensing and provides general helpers for the Windows forms. It builds a machine product
 * code from management (WMI) properties, hashes it with MD5 and writes it as hex. It checks an
 * activation code stored through RegHelper against a code computed from a product code setting.
 * When no activation code is stored, ValidateDatabase and ValidatePrintDatabase instead allow work
 * only while each named table's row count stays within a session value. Other methods build padded
 * sequence numbers and reference codes from OLE DB scalar queries, set up local ReportViewer
 * reports, change folder access rules, and size or close MDI child forms.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Management;
using App.Forms.Resources;
using SolnoVan;
using SolnoVan.Media;
using SolnoVan.Sky;
using Microsoft.Reporting.WinForms;

namespace SolnoVan.Windows
{
    /// <summary>
    /// All members are static and the class holds no fields, so every call works only from its
    /// arguments, the session and the stored activation code.
    /// </summary>
    public static class AmuletHelper
    {   
        public static bool ValidateActivate(AppSession session)
        {
            return ValidateActivate(session, true);
        }
        /// <summary>
        /// Returns false without any message when RegHelper.GetAC is empty; the error dialog
        /// appears only when a stored code exists but does not match and isShowError is set.
        /// </summary>
        public static bool ValidateActivate(AppSession session, bool isShowError)
        {
            bool isValidate = false;

            if (RegHelper.GetAC().Length > 0)
            {
                isValidate = ValidateActivate(session, RegHelper.GetAC());
                if (!isValidate && isShowError)
                {
                    ShowActivationError();
                }
            }

            return isValidate;
        }
        /// <summary>
        /// Gives the same result as ValidateActivate(session, false): false when no code is stored,
        /// otherwise the match result, and never shows a dialog.
        /// </summary>
        public static bool ValidateActivateError(AppSession session)
        {
            bool isValidate = false;

            if (RegHelper.GetAC().Length > 0)
            {
                isValidate = ValidateActivate(session, RegHelper.GetAC());
            }

            return isValidate;
        }
        /// <summary>
        /// Reads the product code from the session setting and hands both codes to the string
        /// overload, which does the actual comparison.
        /// </summary>
        public static bool ValidateActivate(AppSession session, string activateCode)
        {
            string productCode = MediaDialog.GetSessionSetting(session, 495, 386);

            return ValidateActivate(productCode, activateCode);
        }
        /// <summary>
        /// Derives the expected activation code from the product code by running
        /// ShareDialog.ReplaceText with two fixed strings and then ShareMessageDialog.ConvertString
        /// on the result, so the same product code always yields the same expected code.
        /// </summary>
        public static bool ValidateActivate(string productCode, string activateCode)
        {
            string actCode = ShareMessageDialog.ConvertString(
                ShareDialog.ReplaceText(UIHelper.DecryptString(375271831), productCode, UIHelper.DecryptString(375271830), 227, 244),
                541, 634);
            
            // string.Equals is ordinal and case-sensitive, so a code that differs only in letter
            // case is rejected; a null activateCode also gives false.
            return actCode.Equals(activateCode);
        }
        public static void ShowActivationError()
        {
            ShareMessageDialog.Show(
                UIHelper.DecryptString(375271833),
                UIHelper.DecryptString(375271832),
                null,
                null,
                UIHelper.DecryptString(375271835));
        }
        public static bool ValidateDatabase(AppSession session, params string[] tableNames)
        {
            return ValidateDatabase(session, true, tableNames);
        }
        /// <summary>
        /// Returns true for an empty tableNames list when no activation code is stored, because the
        /// loop never runs.
        /// </summary>
        public static bool ValidateDatabase(AppSession session, bool isShowError, params string[] tableNames)
        {
            bool isValidate = true;

            // A stored activation code decides the result alone: a match allows everything, and a
            // mismatch fails without looking at any table.
            if (RegHelper.GetAC().Length > 0)
            {
                if (ValidateActivate(session, RegHelper.GetAC()))
                {
                    return true;
                }

                if (isShowError)
                {
                    ShowActivationError();
                }
                return false;
            }

            foreach (string tableName in tableNames)
            {                                
                // The session value must be strictly greater than the table's row count, so a
                // table whose count equals that value already fails.
                if (SplashForm.GetSessionWidth(session, 494, 470) >
                    AmuletDialog.CountRows(MediaDialog.GetSessionSetting(session, 201, 165), tableName, 866, 872))
                {
                    continue;
                }

                if (isShowError)
                {
                    // The number in the message is read again from the session with its own keys,
                    // so it is not necessarily the value used in the comparison above.
                    int maxRecords = SplashForm.GetSessionWidth(session, 78, 118);
                    ShareMessageDialog.Show(
                        UIHelper.DecryptString(375271834),
                        string.Format(UIHelper.DecryptString(375271837), maxRecords.ToString(UIHelper.DecryptString(375271836))),
                        null,
                        null,
                        UIHelper.DecryptString(375271835));
                }

                // The loop stops at the first table over the limit, so at most one message is
                // shown per call.
                isValidate = false;
                break;
            }            

            return isValidate;
        }
        public static bool ValidatePrintDatabase(AppSession session, params string[] tableNames)
        {
            return ValidatePrintDatabase(session, true, tableNames);
        }
        /// <summary>
        /// Follows the same steps as ValidateDatabase, with its own session keys and messages.
        /// </summary>
        public static bool ValidatePrintDatabase(AppSession session, bool isShowError, params string[] tableNames)
        {
            bool isValidate = true;

            if (RegHelper.GetAC().Length > 0)
            {
                if (ValidateActivate(session, RegHelper.GetAC()))
                {
                    return true;
                }

                if (isShowError)
                {
                    ShowActivationError();
                }
                return false;
            }

            foreach (string tableName in tableNames)
            {
                // Unlike ValidateDatabase this uses greater-or-equal, so a table whose row count
                // equals the session value still passes.
                if (SplashForm.GetSessionWidth(session, 300, 276) >=
                    AmuletDialog.CountRows(MediaDialog.GetSessionSetting(session, 1012, 920), tableName, 461, 455))
                {
                    continue;
                }

                if (isShowError)
                {
                    int maxRecords = SplashForm.GetSessionWidth(session, 879, 855);
                    ShareMessageDialog.Show(
                        UIHelper.DecryptString(375271839),
                        string.Format(UIHelper.DecryptString(375271838), maxRecords.ToString(UIHelper.DecryptString(375271836))),
                        null,
                        null,
                        UIHelper.DecryptString(375271835));
                }

                isValidate = false;
                break;
            }

            return isValidate;
        }        
        /// <summary>
        /// Splits the code into four-character groups joined by the separator string, after a fixed
        /// prefix; for example a 12-character code gives three groups and two separators.
        /// </summary>
        public static string SetProductCodeView(string productCode)
        {
            string productCodeView = UIHelper.DecryptString(375271840);
            string dot = UIHelper.DecryptString(375271841);

            // Substring(i, 4) expects the length to be a multiple of four; a shorter final group
            // makes Substring throw ArgumentOutOfRangeException.
            for (int i = 0; i < productCode.Length; i += 4)
            {
                productCodeView += productCode.Substring(i, 4);

                if (i + 4 < productCode.Length)
                {
                    productCodeView += dot;
                }
            }

            return productCodeView;
        }
        /// <summary>
        /// Builds an empty DataSet whose single table has one column for each schema row, named
        /// from one field of that row and typed by Type.GetType of another field.
        /// </summary>
        public static DataSet GetDataSetSchema(string connStr, string tableName)
        {
            DataSet dsMain = new DataSet();
            dsMain = ShareConfirmDialog.LoadSchema(connStr, tableName, 738, 694);

            DataSet dsSchema = new DataSet();
            dsSchema.Tables.Add(new DataTable(tableName));

            string setType = string.Empty;
            // LoadSchema must return a table named exactly tableName, or this lookup fails; schema
            // row order becomes column order.
            foreach (DataRow row in dsMain.Tables[tableName].Rows)
            {
                setType = AmuletDialog.ToText(row[UIHelper.DecryptString(375271843)], 3, 116);

                dsSchema.Tables[tableName].Columns.Add(new DataColumn(row[UIHelper.DecryptString(375271842)].ToString(),
                    System.Type.GetType(setType)));
            }

            return dsSchema;
        }
        /// <summary>
        /// Returns the table's scalar result plus one, left-padded to seven characters with a fixed
        /// padding piece.
        /// </summary>
        public static string GetSequence(OleDbConnection connection, string tableName)
        {
            string sequence = string.Empty;
            int length = 7;
            string strCommand = string.Format(UIHelper.DecryptString(375271845), tableName);

            int max = ImageFullSizeDialog.ToInt32Value(
                MediaHelper.ExecuteOleScalar(connection, strCommand, CommandType.Text, new OleDbParameter[0], 326, 276), 159, 250);
            max++;

            // Each pass adds one padding piece until the padding plus the number's digits reach
            // seven, then appends the number and sets i to seven to end the loop. With a
            // one-character piece and a scalar of 41, the number 42 follows five pieces. A number
            // with more than seven digits never matches, so the result is only padding.
            for (int i = 0; i < length; i++)
            {
                if (sequence.Length + max.ToString().Length == length)
                {
                    sequence += max.ToString();
                    i = sequence.Length;
                }
                else
                {
                    sequence += UIHelper.DecryptString(375271844);
                }
            }

            return sequence;
        }
        /// <summary>
        /// Unlike the connection overload, this opens and disposes its own connection, and it adds
        /// addKey before the increment, so a scalar of 10 with addKey 2 gives 13 before padding.
        /// </summary>
        public static string GetSequence(string connStr, string tableName, int addKey)
        {
            int length = 7;
            string sequence = string.Empty;
            int recordKey = 0;
            using (OleDbConnection connection = new OleDbConnection(connStr))
            {
                connection.Open();

                string strCommand = string.Format(UIHelper.DecryptString(375271847), tableName);
                recordKey = ImageFullSizeDialog.ToInt32Value(
                    MediaHelper.ExecuteOleScalar(connection, strCommand, CommandType.Text, new OleDbParameter[0], 492, 446), 703, 730) + addKey;
            }

            recordKey++;

            for (int i = 0; i < length; i++)
            {
                if (sequence.Length + recordKey.ToString().Length == length)
                {
                    sequence += recordKey.ToString();
                    i = sequence.Length;
                }
                else
                {
                    sequence += UIHelper.DecryptString(375271844);
                }
            }

            return sequence;
        }
        /// <summary>
        /// The query text starts from the table name and then gets one of two clauses depending on
        /// tableKey.
        /// </summary>
        public static string GetRefCode(OleDbConnection connection, string tableName, int tableKey)
        {
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            int max = 0;

            string selectCmd = string.Format(UIHelper.DecryptString(375271846), tableName);

            // A non-zero key adds a parameterised clause and the scalar is returned unchanged; a
            // zero key uses a different clause and one is added to the scalar.
            if (tableKey != 0)
            {
                selectCmd += string.Format(UIHelper.DecryptString(375271849), tableName);
                parameters.Add(new OleDbParameter(UIHelper.DecryptString(375271848), tableKey));
            }
            else
            {
                selectCmd += string.Format(UIHelper.DecryptString(375271851), tableName);
            }

            // Convert.ToInt32 turns the scalar into a number, and the result is returned as its
            // decimal string without padding.
            max = Convert.ToInt32(OleDataHelper.ExecuteScalar(connection, selectCmd, CommandType.Text, parameters.ToArray()));
            
            if (tableKey == 0)
            {
                max = max + 1;
            }

            return max.ToString();
        }
        /// <summary>
        /// The report is refreshed or reset first, then its display mode and zoom mode are applied.
        /// </summary>
        public static void InitializeReport(ReportViewer rpvMain, DisplayMode diaplayMode, ZoomMode zoomMode)
        {
            ResourceAccessor.RefreshOrResetReport(rpvMain, 144, 228);
            rpvMain.SetDisplayMode(diaplayMode);
            rpvMain.ZoomMode = zoomMode;
        }
        /// <summary>
        /// Does nothing when the DataSet has no tables, leaving the viewer as it was.
        /// </summary>
        public static void ReportViewer(ReportViewer rpvMain, DataSet dasMain, string reportFolder, string reportFileName)
        {
            if (dasMain.Tables.Count <= 0)
            {
                return;
            }

            // Local processing mode is set before the report path so the .rdlc file is loaded
            // locally. External images are enabled so the report can show images from outside its
            // own file.
            ResourceAccessor.RefreshOrResetReport(rpvMain, 59, 78);
            rpvMain.ProcessingMode = ProcessingMode.Local;
            rpvMain.LocalReport.EnableExternalImages = true;
            rpvMain.LocalReport.ReportPath = string.Format(UIHelper.DecryptString(375271826), reportFolder, reportFileName);

            // Each table becomes a data source whose name is formatted from its index, so the
            // report's dataset names must follow that index order.
            for (int i = 0; i < dasMain.Tables.Count; i++)
            {
                rpvMain.LocalReport.DataSources.Add(new ReportDataSource(string.Format(UIHelper.DecryptString(375271850), i), dasMain.Tables[i]));
            }

            rpvMain.RefreshReport();
        }
        /// <summary>
        /// Makes sure the directory exists, then adds one access rule for the given identity and
        /// rights.
        /// </summary>
        public static void CreateFolderAndSecurity(string folderPath, IdentityReference identity, FileSystemRights fileSystemRights, AccessControlType accesControlType)
        {
            DirectoryInfo info = new DirectoryInfo(folderPath);
            HtmlHelper.EnsureDirectory(info, 247, 230);

            // GetAccessControl returns a security object that is not tied to the folder; the added
            // rule takes effect only when SetAccessControl writes it back.
            DirectorySecurity security = info.GetAccessControl();
            FileSystemAccessRule frule = new FileSystemAccessRule(identity, fileSystemRights, accesControlType);
            security.AddAccessRule(frule);
            
            info.SetAccessControl(security);
        }
        /// <summary>
        /// Before deleting, an Allow rule giving Modify rights to the Everyone (World) SID is
        /// applied through SplashForm.ApplyAccessRule and written back.
        /// </summary>
        public static void DeleteFolder(string folderPath)
        {
            DirectoryInfo info = new DirectoryInfo(folderPath);
            DirectorySecurity security = info.GetAccessControl();

            FileSystemAccessRule fsrule = new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow);
            SplashForm.ApplyAccessRule(security, fsrule, 433, 396);

            info.SetAccessControl(security);
            // Delete(true) removes the folder together with all its files and subfolders.
            info.Delete(true);
        }
        /// <summary>
        /// Acts only when the item's name matches one of four fixed names; any other item leaves
        /// the menu colours unchanged.
        /// </summary>
        public static void SetMenuBackColorItem(ToolStripItem toolStripItem, MenuStrip menuStrip)
        {
            if (!RegHelper.TextMatches(toolStripItem.Name, UIHelper.DecryptString(375271853), 373, 305)
                && !RegHelper.TextMatches(toolStripItem.Name, UIHelper.DecryptString(375271852), 743, 675)
                && !RegHelper.TextMatches(toolStripItem.Name, UIHelper.DecryptString(375271855), 618, 558)
                && !RegHelper.TextMatches(toolStripItem.Name, UIHelper.DecryptString(375271854), 211, 151))
            {
                return;
            }

            // Every top-level item is reset first, so after the call only the chosen item keeps
            // the highlight colour.
            foreach (ToolStripItem menuItem in menuStrip.Items)
            {
                menuItem.BackColor = SystemColors.ControlLightLight;
            }

            toolStripItem.BackColor = Color.LightSkyBlue;
        }
        /// <summary>
        /// Sizes the child form relative to the MDI parent: each dimension is a base value plus how
        /// far the parent's current size differs from another stored value. For example,
        /// ChildHeight 500, parent height 800 and MainHeight 700 give a height of 600.
        /// </summary>
        public static void SetFormSize(AppSession session, Form formSize)
        {
            ImageFullSizeDialog.ApplyControlSize(formSize,
                SplashForm.GetSessionWidth(session, 425, 400) + session.MdiParent.Width - SplashForm.GetSessionWidth(session, 977, 1003),
                109, 65);

            formSize.Height = session.ChildHeight + session.MdiParent.Height - session.MainHeight;
        }
        public static void CloseAllForm(AppSession session)
        {
            // MdiChildren returns an array copy, so closing forms does not disturb this loop; a
            // form whose closing is cancelled stays open.
            Form[] forms = session.MdiParent.MdiChildren;
            for (int i = 0; i < forms.Length; i++)
            {
                forms[i].Close();
            }
        }
        /// <summary>
        /// Only names with exactly one dot are formatted; "report.rdlc" gives base "report" and
        /// extension "rdlc", while "a.b.c" or a name without a dot returns an empty string.
        /// </summary>
        public static string GetFileNameTB(string fileName)
        {
            string fileNameTB = string.Empty;

            string[] temp = fileName.Split('.');
            if (temp.Length == 2)
            {
                string baseFile = temp[0];
                string extFile = temp[temp.Length - 1];
                fileNameTB = string.Format(UIHelper.DecryptString(375271857), baseFile, extFile);
            }

            return fileNameTB;
        }
        /// <summary>
        /// The three parts are joined in a fixed order before hashing, so the same machine
        /// properties always yield the same 32-character uppercase hex code.
        /// </summary>
        public static string GetProductCode()
        {
            string text = string.Empty;

            text = GetProductCodeCatanoDP();
            text += GetMacProductCode();
            text += GetDriverProductCode();

            return ConvertMD5(text);
        }
        /// <summary>
        /// Reads one property from the instances of a management class. The value starts empty. For
        /// each instance, the property is read only when ShareMessageDialog.TestPath accepts the
        /// current value. The first read that does not throw ends the loop. A failing read is
        /// caught so the next instance is tried, and the result stays empty if no read succeeds.
        /// </summary>
        private static string GetManagementProperty(string ValueType, string Service)
        {
            string elValue = string.Empty;

            ManagementClass mc = new ManagementClass(ValueType);
            ManagementObjectCollection windowsListIni = mc.GetInstances();
            foreach (ManagementObject win in windowsListIni)
            {
                if (ShareMessageDialog.TestPath(elValue, 335, 326))
                {
                    try
                    {
                        elValue = AmuletDialog.ToText(win[Service], 956, 971);
                        break;
                    }
                    catch { }
                }
            }

            return elValue;
        }
        /// <summary>
        /// Tries three properties of one class in turn and returns the first whose value does not
        /// match a fixed string. An early return skips the property appended at the end.
        /// </summary>
        private static string GetProductCodeCatanoDP()
        {
            string text = GetManagementProperty(UIHelper.DecryptString(375271856), UIHelper.DecryptString(375271859));
            if (!RegHelper.TextMatches(text, UIHelper.DecryptString(375271858), 81, 21))
            {
                return text;
            }

            text = GetManagementProperty(UIHelper.DecryptString(375271856), UIHelper.DecryptString(375271861));
            if (!RegHelper.TextMatches(text, UIHelper.DecryptString(375271858), 471, 403))
            {
                return text;
            }

            text = GetManagementProperty(UIHelper.DecryptString(375271856), UIHelper.DecryptString(375271860));
            // When the third property also matches the fixed string, a fourth property replaces it
            // before the final property is appended.
            if (RegHelper.TextMatches(text, UIHelper.DecryptString(375271858), 48, 116))
            {
                text = GetManagementProperty(UIHelper.DecryptString(375271856), UIHelper.DecryptString(375271863));
            }

            text += GetManagementProperty(UIHelper.DecryptString(375271856), UIHelper.DecryptString(375271862));
            return text;
        }
        /// <summary>
        /// Reads three properties of a second class and combines them with ShareDialog.ReplaceText.
        /// </summary>
        private static string GetMacProductCode()
        {
            return ShareDialog.ReplaceText(
                GetManagementProperty(UIHelper.DecryptString(375271865), UIHelper.DecryptString(375271863)),
                GetManagementProperty(UIHelper.DecryptString(375271865), UIHelper.DecryptString(375271864)),
                GetManagementProperty(UIHelper.DecryptString(375271865), UIHelper.DecryptString(375271867)),
                850, 837);
        }
        /// <summary>
        /// Joins four properties of a third class in a fixed order, with no separators.
        /// </summary>
        private static string GetDriverProductCode()
        {
            return
                GetManagementProperty(UIHelper.DecryptString(375271866), UIHelper.DecryptString(375271869)) +
                GetManagementProperty(UIHelper.DecryptString(375271866), UIHelper.DecryptString(375271863)) +
                GetManagementProperty(UIHelper.DecryptString(375271866), UIHelper.DecryptString(375271860)) +
                GetManagementProperty(UIHelper.DecryptString(375271866), UIHelper.DecryptString(375271867));
        }
        private static string ConvertMD5(string text)
        {
            MD5 md5 = new MD5CryptoServiceProvider();

            // convert the input text to array of bytes
            ASCIIEncoding ascii = new ASCIIEncoding();
            // ASCIIEncoding turns any character outside ASCII into '?', so values that differ only
            // in such characters hash the same.
            byte[] toEncryptArray = ascii.GetBytes(text);

            // hash the input text
            byte[] encimen = md5.ComputeHash(toEncryptArray);

            // concat the hash bytes into one long String
            return ToString(encimen);
        }
        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first; a 16-byte MD5 hash
        /// gives 32 characters. For example, byte 0xAF gives upper 10 as 'A' and lower 15 as 'F',
        /// so "AF", and byte 0x07 gives "07".
        /// </summary>
        private static string ToString(byte[] data)
        {
            string resultText = string.Empty;

            for (int i = 0; i < data.Length; i++)
            {
                byte toEncode = data[i];
                // lower 4 bit
                int lower = toEncode & 15;

                // upper 4 bit
                int upper = (toEncode >> 4) & 15;

                if (upper > 9)
                {
                    resultText = resultText + (char)(upper - 10 + (int)'A');
                }
                else
                {
                    // Appending the int adds its single decimal digit, since values up to 9 reach
                    // this branch.
                    resultText = resultText + upper;
                }

                if (lower > 9)
                {
                    resultText = resultText + (char)(lower - 10 + (int)'A');
                }
                else
                {
                    resultText = resultText + lower;
                }
            }

            return resultText;
        }
        internal static void SetControlMargin(Control control, Padding margin, int key1, int key2)
        {
            control.Margin = margin;
        }
        internal static void SetControlFont(Control control, Font font, int key1, int key2)
        {
            control.Font = font;
        }
        /// <summary>
        /// The string indexer of DataTableCollection returns null when no table has that name.
        /// </summary>
        internal static DataTable GetDataTable(DataTableCollection tables, string tableName, int key1, int key2)
        {
            return tables[tableName];
        }
        /// <summary>
        /// Parses the string only when key2 XOR key1 equals 90; any other pair returns the string's
        /// length instead.
        /// </summary>
        internal static int ParseStringToInt(string value, int key1, int key2)
        {
            if ((key2 ^ key1) == 90)
            {
                return int.Parse(value);
            }

            return value.Length;
        }
        internal static Form[] GetMdiChildren(Form form, int key1, int key2)
        {
            return form.MdiChildren;
        }
        /// <summary>
        /// Adds the handler without removing earlier ones, so attaching twice makes it run twice on
        /// each change.
        /// </summary>
        internal static void AttachCheckedChanged(CheckBox checkBox, EventHandler handler, int key1, int key2)
        {
            checkBox.CheckedChanged += handler;
        }
        internal static void ClearLookupValues(SearchLookup lookup, int key1, int key2)
        {
            lookup.ClearValues();
        }
        internal static void SetRadioChecked(RadioButton radioButton, bool isChecked, int key1, int key2)
        {
            radioButton.Checked = isChecked;
        }
        internal static string FormatDateValue(DTType dateType, DateTime value, int key1, int key2)
        {
            return DateTimeHelper.ConvertToString(dateType, value);
        }
        internal static DataGridViewColumnCollection GetGridColumns(DataGridView grid, int key1, int key2)
        {
            return grid.Columns;
        }
        internal static void SetColumnFillWeight(DataGridViewColumn column, float fillWeight, int key1, int key2)
        {
            column.FillWeight = fillWeight;
        }
        /// <summary>
        /// Sets the item's Text when key2 XOR key1 equals 38, and its Name otherwise.
        /// </summary>
        internal static void SetItemNameOrText(ToolStripItem item, string value, int key1, int key2)
        {
            if ((key2 ^ key1) == 38)
            {
                item.Text = value;
            }
            else
            {
                item.Name = value;
            }
        }
        internal static int GetStringLength(string value, int key1, int key2)
        {
            return value.Length;
        }

        // Lookup lists (Code, Name, Value rows) for the amulet list's filters.
        public static DataSet GetAmuletCtgLookup(string connStr)
        {
            return SolnoVan.Manager.OleLookupManager.GetCategoryList(connStr);
        }

        public static DataSet GetAmuletLocLookup(string connStr)
        {
            return SolnoVan.Manager.OleLookupManager.GetLocationList(connStr);
        }

        public static DataSet GetAmuletStsLookup(string connStr)
        {
            return SolnoVan.Manager.OleLookupManager.GetConditionList(connStr);
        }

        /// <summary>
        /// Formats a date by its kind: date only, time only, date with time, or a month/year kind through
        /// UIHelper.CreateDateTimeFormat.
        /// </summary>
        public static string GetDateTimeStringValue(DTType type, DateTime value, string longDateFormat, string shortDateFormat, string longTimeFormat)
        {
            // DateMonthYear uses the long date format. Both time kinds use the long time format.
            // Both date-with-time kinds join the short date and long time formats with a space,
            // for example "dd/MM/yyyy" and "HH:mm:ss" give "dd/MM/yyyy HH:mm:ss".
            string format;
            switch (type)
            {
                case DTType.Date:
                    format = shortDateFormat;
                    break;
                case DTType.DateMonthYear:
                    format = longDateFormat;
                    break;
                case DTType.ShortTime:
                case DTType.LongTime:
                    format = longTimeFormat;
                    break;
                case DTType.DateShortTime:
                case DTType.DateLongTime:
                    format = shortDateFormat + " " + longTimeFormat;
                    break;
                default:
                    format = UIHelper.CreateDateTimeFormat(type);
                    break;
            }
            return value.ToString(format);
        }

        /// <summary>
        /// The picture shown while an amulet has none: a blank image.
        /// </summary>
        public static System.Drawing.Image GetBlankImage()
        {
            // Each call creates a new 1x1 Bitmap; the caller owns it and should dispose it when
            // done.
            return new System.Drawing.Bitmap(1, 1);
        }
    }
}
