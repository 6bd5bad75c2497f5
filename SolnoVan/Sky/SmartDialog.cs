/*
 * A modal lookup dialog that lets the user pick one code/name row by typing a prefix.
 * ShowDialog(char) seeds the text box with the opening character. That fires TextChanged, which
 * raises RefreshData while the table is empty and then filters the shared binding source on code
 * or name. The grid and the text box both drive that binding source, so arrow keys in the text box
 * move the grid's current row. Enter, Escape or a double-click sets DialogResult. A RefreshData
 * handler can fill rows by assigning DataTable, and SelectedRow reads the current row afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Sky {
    public class SmartDialog : Form {
        #region "Public Interface"
        /// <summary>
        /// Empty title or header texts keep the designer defaults. Assigning Keyword fires
        /// TextChanged and applies the filter; no RefreshData handler can be attached yet, so none
        /// is raised here.
        /// </summary>
        public SmartDialog(string title, string codeHeaderText, string nameHeaderText, string keyword) {
            InitializeComponent();
            if (!string.IsNullOrEmpty(title)) Text = title;
            if (!string.IsNullOrEmpty(codeHeaderText)) dataGridView.Columns[codeColumn.Name].HeaderText = codeHeaderText;
            if (!string.IsNullOrEmpty(nameHeaderText)) dataGridView.Columns[nameColumn.Name].HeaderText = nameHeaderText;
            Keyword = keyword;
            Parameters = new List<object>();
        }

        /// <summary>
        /// With AlwaysClosedOnEnter false, pressing Enter when no rows match leaves the dialog
        /// open.
        /// </summary>
        public DialogResult ShowDialog(char keyChar) {
            return ShowDialog(keyChar, false);
        }

        public DialogResult ShowDialog(char keyChar, bool alwaysClosedOnEnter) {
            var result = DialogResult.Cancel;

            // A rejected character never opens the dialog and the result is Cancel.
            if (ValidateChar(keyChar)) {
                AlwaysClosedOnEnter = alwaysClosedOnEnter;
                // Setting the text fires TextChanged, so data is requested and filtered before the
                // form appears.
                textBox.Text = keyChar.ToString();
                result = base.ShowDialog();
            }

            return result;
        }

        [System.ComponentModel.Category("SolnoVan")]
        public event EventHandler RefreshData;

        public bool AlwaysClosedOnEnter {
            get { return _AlwaysClosedOnEnter; }
            // The text box turns Azure while the flag is set and returns to the window colour when
            // it is cleared.
            set { _AlwaysClosedOnEnter = value; textBox.BackColor = _AlwaysClosedOnEnter ? Color.Azure : SystemColors.Window; }
        }

        public bool DisplayCode {
            get { return codeColumn.Visible; }
            set {
                codeColumn.Visible = value;
                // Removing and reinserting the column moves it: first when shown, after the name
                // column when hidden.
                dataGridView.Columns.Remove(codeColumn);
                // Unfreezing the column before inserting it after the name column keeps frozen
                // columns contiguous from the left edge, as DataGridView requires.
                codeColumn.Frozen = value;
                dataGridView.Columns.Insert(value ? 0 : nameColumn.Index + 1, codeColumn);
            }
        }

        public DataTable DataTable {
            get { return dataTable; }
            set {
                // The grid is bound to this table, so rows are merged into it rather than
                // replacing it. If the merge fails, the table is left empty.
                dataTable.Clear();
                if (value != null) {
                    try {
                        // Merge matches columns by name and, by default, adds any extra source
                        // columns; AcceptChanges marks the merged rows as unchanged.
                        dataTable.Merge(value);
                        dataTable.AcceptChanges();
                    } catch { dataTable.Clear(); }
                }
            }
        }

        public string Keyword {
            // Returns the text currently typed, not the constructor value; setting it fires
            // TextChanged and refilters.
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public DataRow SelectedRow {
            get {
                // Current follows both grid selection and the arrow keys in the text box, since
                // both use this binding source.
                var view = bindingSource.Current as DataRowView;
                // Throws when no row is current, for example when the filter matched nothing.
                if (view == null) throw new Exception(Resources.MsgDataNotFound);
                return view.Row;
            }
        }

        public string DialogCodeText {
            get { return dataGridView.Columns[codeColumn.Name].HeaderText; }
            set { dataGridView.Columns[codeColumn.Name].HeaderText = value; }
        }
        public string DialogNameText {
            get { return dataGridView.Columns[nameColumn.Name].HeaderText; }
            set { dataGridView.Columns[nameColumn.Name].HeaderText = value; }
        }

        /// <summary>
        /// Raises RefreshData even when the table already has rows, unlike the load and typing
        /// paths.
        /// </summary>
        public void PerformRefreshData() {
            if (RefreshData != null)
            RefreshData(this, EventArgs.Empty);
        }

        /// <summary>
        /// The constructor sets this to an empty list; the setter accepts any list, including null.
        /// </summary>
        public List<Object> Parameters {
            get { return _Parameters; }
            set { _Parameters = value; }
        }
        #endregion

        /// <summary>
        /// Attached to Load, so it runs once before the form is first shown.
        /// </summary>
        private void RefreshDataHandler(Object sender, EventArgs e) {
            // Data is requested only while the table is empty, here and when typing. The refresh
            // button always requests it.
            if (dataTable.Rows.Count == 0) {
                if (RefreshData != null)
                RefreshData(this, EventArgs.Empty);
            }
        }

        private void SmartDialog_Shown(Object sender, EventArgs e) {
            textBox.Focus();
            // Put the caret after the opening character so the next keystroke appends to it.
            textBox.SelectionStart = textBox.Text.Length;
        }

        private void Textbox_TextChanged(Object sender, EventArgs e) {
            // Saved before the refresh and the filter change so the catch can step back from it.
            var selectionStart = textBox.SelectionStart;
            if (dataTable.Rows.Count == 0) {
                if (RefreshData != null)
                RefreshData(this, EventArgs.Empty);
            }
            // Restoring the text in the catch fires this handler again, which reapplies the filter
            // with the accepted text before the caret is moved.
            try {
                // Filter on typed text as a prefix of either code or name. Some typed characters
                // make the expression invalid and throw, so the catch restores the last text that
                // filtered without error.
                bindingSource.Filter = "code like '" + textBox.Text + "%' or name like '" + textBox.Text + "%'";
                // For the text ab the filter reads code like 'ab%' or name like 'ab%'; a typed
                // quote closes the literal early, which is one way the expression throws.
                textBox.Tag = textBox.Text;
            } catch {
                // Tag holds the last text that filtered without error; it starts as an empty
                // string, so a first bad character empties the box.
                textBox.Text = textBox.Tag == null ? string.Empty : textBox.Tag.ToString();
                // Step the caret back over the rejected character, never below zero: a caret at 4
                // goes to 3, and 0 stays at 0.
                textBox.SelectionStart = selectionStart - 1 < 0 ? 0 : selectionStart - 1;
            }
        }

        private void Textbox_Enter(Object sender, EventArgs e) {
            if (bindingSource.Count == 0) {
                textBox.Focus();
            }
        }

        /// <summary>
        /// Keys not listed pass through to the text box as normal typing.
        /// </summary>
        private void TextBox_KeyDown(Object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Return:
                case Keys.Escape:
                    // Enter and Escape in the text box act as they do in the grid; suppressing the
                    // key press keeps them out of the text box.
                    DataGridView_KeyDown(dataGridView, e);
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Up:
                    // Arrow keys move the grid row while focus stays in the text box.
                    bindingSource.MovePrevious();
                    e.Handled = true;
                    break;
                case Keys.Down:
                    bindingSource.MoveNext();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Also called by TextBox_KeyDown with the text box's key event, so both controls follow
        /// these rules.
        /// </summary>
        private void DataGridView_KeyDown(Object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Return:
                    // Enter confirms only when the filter leaves at least one row. With no rows it
                    // returns Ignore when AlwaysClosedOnEnter is set; otherwise the dialog stays
                    // open.
                    if (bindingSource.Count > 0) {
                        // Setting DialogResult on a modal form closes it, and that value becomes
                        // ShowDialog's result.
                        DialogResult = DialogResult.OK;
                        e.SuppressKeyPress = true;
                    } else if (AlwaysClosedOnEnter) {
                        DialogResult = DialogResult.Ignore;
                        e.Handled = true;
                    }
                    break;
                case Keys.Escape:
                    // Escape cancels whether or not any rows match.
                    DialogResult = DialogResult.Cancel;
                    e.Handled = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Decides whether the opening key may start the dialog. For example, 97 passes, 13 fails
        /// the first test, and 200 fails the second because it lies above 126 and outside both
        /// upper ranges.
        /// </summary>
        private bool ValidateChar(Char keyChar) {
            var key = (Int32)keyChar;
            if (key < 32) return false;
            // Accepts codes 32 to 126 and the ranges 3585 to 3642 and 3647 to 3673; a tab (9) or
            // DEL (127) is rejected.
            if (key > 126 && (key < 3585 || key > 3642) && (key < 3647 || key > 3673)) return false;

            return true;
        }

        /// <summary>
        /// Defaults to false until ShowDialog(char, bool) assigns it.
        /// </summary>
        private bool _AlwaysClosedOnEnter;
        /// <summary>
        /// Double-click confirms the current row only when the filtered view has rows; otherwise
        /// nothing happens.
        /// </summary>
        private void DataGridView_CellDoubleClick(Object sender, DataGridViewCellEventArgs e) {
            if (bindingSource.Count > 0) {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Raises RefreshData even when rows exist, then returns focus to the text box so typing
        /// continues.
        /// </summary>
        private void Button_Click(Object sender, EventArgs e) {
            if (RefreshData != null)
            RefreshData(this, EventArgs.Empty);
            textBox.Focus();
        }

        /// <summary>
        /// Null until the constructor assigns the empty list.
        /// </summary>
        private List<Object> _Parameters;

        #region "Designer"
        private IContainer components;
        private DataSet dataSet;
        /// <summary>
        /// The grid shows this table through bindingSource. The DataTable setter merges into it,
        /// and its code and name columns are the ones the filter expression names.
        /// </summary>
        private DataTable dataTable;
        private BindingSource bindingSource;
        private DataColumn codeDataColumn;
        private DataColumn nameDataColumn;
        private TextBox textBox;
        private DataGridView dataGridView;
        private Panel panel;
        private Button button;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewTextBoxColumn nameColumn;

        /// <summary>
        /// components owns bindingSource, so disposing it releases that binding before the base
        /// form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the panel with the text box and refresh button at the top and lets the grid fill
        /// the rest. It wires Load to RefreshDataHandler and Shown to caret placement. Tag starts
        /// as an empty string for the filter's fallback.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(SmartDialog));
            bindingSource = new BindingSource(components);
            dataSet = new DataSet();
            dataTable = new DataTable();
            codeDataColumn = new DataColumn();
            nameDataColumn = new DataColumn();
            textBox = new TextBox();
            dataGridView = new DataGridView();
            codeColumn = new DataGridViewTextBoxColumn();
            nameColumn = new DataGridViewTextBoxColumn();
            panel = new Panel();
            button = new Button();
            ((ISupportInitialize)bindingSource).BeginInit();
            ((ISupportInitialize)dataSet).BeginInit();
            ((ISupportInitialize)dataTable).BeginInit();
            ((ISupportInitialize)dataGridView).BeginInit();
            panel.SuspendLayout();
            SuspendLayout();
            // bindingSource
            bindingSource.DataMember = "dataTable";
            bindingSource.DataSource = dataSet;
            // dataSet
            dataSet.DataSetName = "dataSet";
            dataSet.Tables.AddRange(new DataTable[] { dataTable });
            // dataTable
            dataTable.Columns.AddRange(new DataColumn[] { codeDataColumn, nameDataColumn });
            dataTable.TableName = "dataTable";
            // codeDataColumn
            codeDataColumn.ColumnName = "code";
            // nameDataColumn
            nameDataColumn.ColumnName = "name";
            // textBox
            textBox.Dock = DockStyle.Fill;
            textBox.Location = new Point(0, 0);
            textBox.Name = "textBox";
            textBox.Size = new Size(367, 20);
            textBox.TabIndex = 0;
            textBox.Tag = "";
            textBox.TextChanged += new EventHandler(Textbox_TextChanged);
            textBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            textBox.Enter += new EventHandler(Textbox_Enter);
            // dataGridView
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToOrderColumns = true;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridView.BackgroundColor = SystemColors.Window;
            dataGridView.BorderStyle = BorderStyle.None;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Columns.AddRange(new DataGridViewColumn[] { codeColumn, nameColumn });
            dataGridView.DataSource = bindingSource;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.Location = new Point(0, 20);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.ReadOnly = true;
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowHeadersWidth = 15;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new Size(392, 354);
            dataGridView.TabIndex = 1;
            dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(DataGridView_CellDoubleClick);
            dataGridView.KeyDown += new KeyEventHandler(DataGridView_KeyDown);
            // codeColumn
            codeColumn.DataPropertyName = "code";
            codeColumn.Frozen = true;
            codeColumn.HeaderText = "code";
            codeColumn.Name = "codeColumn";
            codeColumn.ReadOnly = true;
            codeColumn.Width = 110;
            // nameColumn
            nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameColumn.DataPropertyName = "name";
            nameColumn.HeaderText = "name";
            nameColumn.Name = "nameColumn";
            nameColumn.ReadOnly = true;
            // panel
            panel.Controls.Add(textBox);
            panel.Controls.Add(button);
            panel.Dock = DockStyle.Top;
            panel.Location = new Point(0, 0);
            panel.Name = "panel";
            panel.Size = new Size(392, 20);
            panel.TabIndex = 3;
            // button
            button.Dock = DockStyle.Right;
            button.FlatStyle = FlatStyle.Flat;
            button.Image = (Image)resources.GetObject("button.Image");
            button.Location = new Point(367, 0);
            button.Margin = new Padding(0);
            button.Name = "button";
            button.Size = new Size(25, 20);
            button.TabIndex = 2;
            button.TabStop = false;
            button.UseVisualStyleBackColor = true;
            button.Click += new EventHandler(Button_Click);
            // SmartDialog
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(392, 374);
            Controls.Add(dataGridView);
            Controls.Add(panel);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 400);
            Name = "SmartDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "SmartDialog";
            Load += new EventHandler(RefreshDataHandler);
            Shown += new EventHandler(SmartDialog_Shown);
            ((ISupportInitialize)bindingSource).EndInit();
            ((ISupportInitialize)dataSet).EndInit();
            ((ISupportInitialize)dataTable).EndInit();
            ((ISupportInitialize)dataGridView).EndInit();
            panel.ResumeLayout(false);
            panel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Applies the style only when key1 XOR key2 equals 121.
        /// </summary>
        internal static void SetCellBorderStyle(DataGridView grid, DataGridViewCellBorderStyle style, int key1, int key2)
        {
            // For example, keys 100 and 29 give 1100100 XOR 0011101 = 1111001, which is 121, so
            // the style is set and the method returns.
            switch ((key2 ^ key1))
            {
                case 121:
                    grid.CellBorderStyle = style;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Unlike DisplayCode, this only toggles visibility and never moves or unfreezes the
        /// column.
        /// </summary>
        public bool DisplayName {
            get { return nameColumn.Visible; }
            set { nameColumn.Visible = value; }
        }
    }
}
