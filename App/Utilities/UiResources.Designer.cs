#pragma warning disable 1591

namespace App.Utilities {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class UiResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal UiResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (SolnoVan.Windows.LoginDialog.IsSameReference(resourceMan, null, 836, 895))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Ⴅ.Ⴀ", ControlUtilities.GetAssemblyOfType(ControlUtilities.TypeFromHandle(typeof(UiResources).TypeHandle, 250, 214), 169, 152));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        static UiResources() {
            SolnoVan.Windows.ForgetPasswordForm.RegisterResourceResolver();
        }
        internal static global::System.Data.DataSet LoadSchema(string source, string schemaName, int keyA, int keyB) {
            switch (keyB ^ keyA) {
                case 11: return global::SolnoVan.Manager.OleManagerHelper.GetSchema(source, schemaName);
                default: return global::SolnoVan.Windows.AmuletHelper.GetDataSetSchema(source, schemaName);
            }
        }
        internal static void SetControlSize(System.Windows.Forms.Control control, System.Drawing.Size size, int keyA, int keyB) {
            control.Size = size;
        }
        internal static void SetButtonDialogResult(System.Windows.Forms.Button button, System.Windows.Forms.DialogResult result, int keyA, int keyB) {
            button.DialogResult = result;
        }
        internal static void SetControlFont(System.Windows.Forms.Control control, System.Drawing.Font font, int keyA, int keyB) {
            control.Font = font;
        }
        internal static void ConfigureFileDialog(System.Windows.Forms.FileDialog dialog, string value, int keyA, int keyB) {
            switch (keyB ^ keyA) {
                case 79: dialog.Title = value; break;
                case 80: dialog.InitialDirectory = value; break;
                default: dialog.Filter = value; break;
            }
        }
        internal static System.Windows.Forms.DialogResult ShowShareConfirm(string text, string caption, string detail, int keyA, int keyB) {
            return global::SolnoVan.Windows.ShareConfirmDialog.Show(text, caption, detail);
        }
        internal static System.Windows.Forms.ToolStripItemCollection GetToolStripItems(System.Windows.Forms.ToolStrip toolStrip, int keyA, int keyB) {
            return toolStrip.Items;
        }
        internal static System.Data.DataRowCollection GetTableRows(System.Data.DataTable table, int keyA, int keyB) {
            return table.Rows;
        }
        internal static void SetPasswordChar(System.Windows.Forms.TextBox textBox, char passwordChar, int keyA, int keyB) {
            textBox.PasswordChar = passwordChar;
        }
        internal static bool CheckLogin(string first, string second, int keyA, int keyB) {
            switch (keyB ^ keyA) {
                default: return first != second;
                case 85: return global::SolnoVan.Windows.AmuletHelper.ValidateActivate(first, second);
                case 86: return first == second;
                case 87: return global::SolnoVan.Manager.OleManagerHelper.Login(first, second);
            }
        }
        internal static System.Drawing.Icon ExtractIcon(string path, int keyA, int keyB) {
            return System.Drawing.Icon.ExtractAssociatedIcon(path);
        }
        internal static void SetFormStartPosition(System.Windows.Forms.Form form, System.Windows.Forms.FormStartPosition position, int keyA, int keyB) {
            form.StartPosition = position;
        }
        internal static void SetDomainData(System.AppDomain domain, string name, object data, int keyA, int keyB) {
            domain.SetData(name, data);
        }
        internal static void WriteBytes(System.IO.Stream stream, byte[] buffer, int offset, int count, int keyA, int keyB) {
            stream.Write(buffer, offset, count);
        }
        internal static string GetFileInfoPart(System.IO.FileSystemInfo info, int keyA, int keyB) {
            switch (keyB ^ keyA) {
                case 123: return info.Extension;
                case 124: return info.FullName;
                default: return info.Name;
            }
        }
        internal static string ReplaceText(string text, string oldValue, string newValue, int keyA, int keyB) {
            return text.Replace(oldValue, newValue);
        }
        internal static void SetRadioTabStop(System.Windows.Forms.RadioButton radioButton, bool tabStop, int keyA, int keyB) {
            radioButton.TabStop = tabStop;
        }
        internal static void SetMaxLength(System.Windows.Forms.TextBoxBase textBox, int maxLength, int keyA, int keyB) {
            textBox.MaxLength = maxLength;
        }
        internal static void FillDataRow(System.Data.DataRow row, string columnName, SolnoVan.Sky.CurrencyTextBox textBox, int keyA, int keyB) {
            SolnoVan.Windows.UIHelper.FillRow(row, columnName, textBox);
        }
        internal static bool IsCurrencyValid(SolnoVan.Sky.CurrencyTextBox textBox, int keyA, int keyB) {
            return textBox.IsValidValue;
        }
        internal static void SetColumnHeadersHeightSizeMode(System.Windows.Forms.DataGridView grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode mode, int keyA, int keyB) {
            grid.ColumnHeadersHeightSizeMode = mode;
        }
        internal static System.Windows.Forms.DataGridViewColumnCollection GetColumns(System.Windows.Forms.DataGridView grid, int keyA, int keyB) {
            return grid.Columns;
        }
        internal static void SetCellStyleColor(System.Windows.Forms.DataGridViewCellStyle style, System.Drawing.Color color, int keyA, int keyB) {
            switch (keyB ^ keyA) {
                case 114: style.ForeColor = color; break;
                case 115: style.SelectionBackColor = color; break;
                case 116: style.SelectionForeColor = color; break;
                default: style.BackColor = color; break;
            }
        }
        internal static void SetTableName(System.Data.DataTable table, string tableName, int keyA, int keyB) {
            table.TableName = tableName;
        }
    }
}
