/*
 * Keeps the trader master list: a read-only grid of traders on the left and an editing panel for
 * one trader on the right, kept in step through primaryKey. Selecting a grid row sets primaryKey,
 * and ReadRecord loads that row into recordSet and into the text boxes listed in fields. Add
 * clears primaryKey, so ReadRecord yields an empty table to add to. Save writes the boxes into
 * that table, pushes it through TraderOleDbData, then refreshes the grid and rereads the record.
 * Delete removes the key through OleTraderManager and moves to the first row, while changeValue
 * guards every fill done in code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using SolnoVan.Data;
using SolnoVan.Manager;

namespace SolnoVan.Windows
{
    /// <summary>
    /// The trader master window: the list of traders on the left, the selected trader on the
    /// right. OleTraderManager's own queries and table name are hidden strings, so the list and the
    /// record are read here by their own SQL, saved through TraderOleDbData and deleted through
    /// OleTraderManager.
    /// </summary>
    public class TraderForm : Form
    {
        /// <summary>
        /// TableName names both the table in recordSet and the table queried. KeyColumn and
        /// NameColumn are bound to the two grid columns, and NameColumn also keys the required name
        /// field.
        /// </summary>
        private const string TableName = "trader";
        private const string KeyColumn = "trader_key";
        private const string NameColumn = "trad_full_name";

        /// <summary>
        /// The shared window handed out by GetInstance.
        /// </summary>
        private static TraderForm instance;

        private AppSession appSession;
        private OleTraderManager dataManager;
        private DataSet recordSet;
        /// <summary>
        /// Key of the trader on screen. It is null while a new trader is being entered, which also
        /// disables Delete.
        /// </summary>
        private int? primaryKey;
        /// <summary>
        /// True while the list or the record is filled in code, so RowEnter does not load a record.
        /// </summary>
        private bool changeValue = true;

        private SplitContainer splitContainer;
        private DataGridView gridTrader;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblCount;
        private Panel pnMenu;
        private Panel pnData;
        private Button btnAdd;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;
        private Label lblName;
        private TextBox txtName;
        private TextBox txtCommonName;
        private TextBox txtOwner;
        private TextBox txtTele;
        private TextBox txtEmail;
        private TextBox txtAddress;
        private TextBox txtMemo;
        /// <summary>
        /// Maps each column name to its text box. ReadRecord and SaveData walk it to copy values
        /// both ways, so a column added here is read and saved with no other change.
        /// </summary>
        private Dictionary<string, TextBox> fields;

        public static TraderForm GetInstance(AppSession session)
        {
            // A disposed window cannot be shown again, so a new one replaces it.
            if (instance == null || instance.IsDisposed)
            {
                instance = new TraderForm(session);
            }
            return instance;
        }

        public TraderForm(AppSession session)
        {
            this.InitializeComponent();
            this.appSession = session;
            // Held only for deleting traders.
            this.dataManager = OleTraderManager.GetInstance(session.ConnectionString);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.gridTrader = new DataGridView();
            this.statusStrip = new StatusStrip();
            this.lblCount = new ToolStripStatusLabel();
            this.pnMenu = new Panel();
            this.pnData = new Panel();
            this.btnAdd = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.txtCommonName = new TextBox();
            this.txtOwner = new TextBox();
            this.txtTele = new TextBox();
            this.txtEmail = new TextBox();
            this.txtAddress = new TextBox();
            this.txtMemo = new TextBox();

            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Panel1.Controls.Add(this.gridTrader);
            this.splitContainer.Panel1.Controls.Add(this.statusStrip);
            this.splitContainer.Panel2.Controls.Add(this.pnData);
            this.splitContainer.Panel2.Controls.Add(this.pnMenu);

            this.gridTrader.AutoGenerateColumns = false;
            this.gridTrader.AllowUserToAddRows = false;
            this.gridTrader.ReadOnly = true;
            this.gridTrader.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTrader.Dock = DockStyle.Fill;
            this.gridTrader.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = KeyColumn, HeaderText = MessageSystem.Code, FillWeight = 25F });
            this.gridTrader.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = NameColumn, HeaderText = MessageSystem.Name, FillWeight = 75F });
            this.gridTrader.RowEnter += new DataGridViewCellEventHandler(this.gridTrader_RowEnter);

            this.statusStrip.Items.Add(this.lblCount);

            this.pnMenu.Dock = DockStyle.Top;
            this.pnMenu.Height = 34;
            this.pnMenu.Controls.AddRange(new Control[] { this.btnAdd, this.btnSave, this.btnDelete, this.btnClose });
            this.btnAdd.SetBounds(8, 2, 100, 29);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnSave.SetBounds(112, 2, 100, 29);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.SetBounds(216, 2, 100, 29);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.SetBounds(320, 2, 100, 29);
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;

            this.pnData.Dock = DockStyle.Fill;
            this.lblName.Text = MessageSystem.NameLabel;
            this.fields = new Dictionary<string, TextBox>();
            this.AddField(this.lblName, NameColumn, this.txtName);
            this.AddField(new Label { Text = "Common name" }, "trad_common_name", this.txtCommonName);
            this.AddField(new Label { Text = "Owner" }, "owner", this.txtOwner);
            this.AddField(new Label { Text = "Telephone" }, "tele1", this.txtTele);
            this.AddField(new Label { Text = "E-mail" }, "email", this.txtEmail);
            this.AddField(new Label { Text = "Address" }, "address", this.txtAddress);
            this.AddField(new Label { Text = "Memo" }, "memo", this.txtMemo);

            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(924, 376);
            this.Controls.Add(this.splitContainer);
            // Set once the container has the window's size, so the grid keeps 300 pixels and the record side the rest.
            this.splitContainer.SplitterDistance = 300;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.TraderForm_Shown);
        }

        private void AddField(Label label, string column, TextBox textBox)
        {
            // Each field sits 30 pixels under the last: the third field added finds 2 entries in
            // the dictionary and sits at 8 + 2 * 30 = 68. Adding the same column twice makes
            // Dictionary.Add throw.
            int top = 8 + this.fields.Count * 30;
            label.SetBounds(8, top, 110, 26);
            label.TextAlign = ContentAlignment.MiddleRight;
            textBox.SetBounds(124, top, 460, 26);
            this.pnData.Controls.Add(label);
            this.pnData.Controls.Add(textBox);
            this.fields.Add(column, textBox);
        }

        private void TraderForm_Shown(object sender, EventArgs e)
        {
            // The list is filled first; an empty list opens straight into adding a trader.
            this.RefreshGrid();
            if (this.gridTrader.Rows.Count > 0)
            {
                this.ChoiceRow(this.gridTrader.Rows[0]);
            }
            else
            {
                this.btnAdd_Click(this, EventArgs.Empty);
            }
        }

        private void RefreshGrid()
        {
            try
            {
                // Binding a new DataSource and moving CurrentCell raise RowEnter. The flag keeps
                // those events from reading a record, and the finally block clears it even when
                // the read fails.
                this.changeValue = true;
                DataTable list = OleManagerHelper.GetRecord(this.appSession.ConnectionString, "SELECT * FROM trader ORDER BY trad_full_name", 0, string.Empty, TableName).Tables[0];
                this.gridTrader.DataSource = list;
                this.lblCount.Text = string.Format(MessageSystem.ListCount, list.Rows.Count);
                foreach (DataGridViewRow row in this.gridTrader.Rows)
                {
                    // Puts the cursor back on the current trader. When primaryKey is null or its
                    // row is gone, the grid keeps whatever row binding left current, and no record
                    // is loaded.
                    if (this.primaryKey.HasValue && Convert.ToInt32(((DataRowView)row.DataBoundItem)[KeyColumn]) == this.primaryKey.Value)
                    {
                        this.gridTrader.CurrentCell = row.Cells[0];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, "DataAdaptorExec.Master.Trader.TraderForm");
            }
            finally
            {
                this.changeValue = false;
            }
        }

        /// <summary>
        /// Reads the current trader into recordSet and the fields. Without a key, id 0 is read,
        /// which gives the empty table a new trader is added to.
        /// </summary>
        private void ReadRecord()
        {
            this.changeValue = true;
            this.recordSet = OleManagerHelper.GetRecord(this.appSession.ConnectionString, "SELECT * FROM trader WHERE trader_key = ?", (object)(this.primaryKey ?? 0), KeyColumn, TableName);
            DataTable table = this.recordSet.Tables[TableName];
            foreach (KeyValuePair<string, TextBox> field in this.fields)
            {
                // When the table holds anything other than exactly one row, each box is given null
                // in place of a column value.
                UIHelper.FillControl(field.Value, table.Rows.Count == 1 ? table.Rows[0][field.Key] : null);
            }
            this.btnDelete.Enabled = this.primaryKey.HasValue;
            this.changeValue = false;
        }

        private void gridTrader_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.changeValue)
            {
                // Only rows the user moves to load a record; rows entered during fills are skipped
                // through changeValue.
                this.ChoiceRow(this.gridTrader.Rows[e.RowIndex]);
            }
        }

        private void ChoiceRow(DataGridViewRow gridRow)
        {
            DataRowView row = gridRow.DataBoundItem as DataRowView;
            // Rows with no bound data or no key are ignored, leaving the current record as it is.
            if (row == null || row[KeyColumn] == DBNull.Value)
                return;
            this.primaryKey = Convert.ToInt32(row[KeyColumn]);
            this.ReadRecord();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.primaryKey = null;
            this.ReadRecord();
            // After the empty read, the cursor goes to the name, the only field CheckInput
            // demands.
            this.txtName.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeleteData();
        }

        private bool CheckInput()
        {
            // Only the name is required. Text made only of spaces counts as empty.
            if (this.txtName.Text.Trim().Length > 0)
                return true;
            ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, new string[] { string.Format(MessageSystem.MissData, this.lblName.Text) }, null, this.Text);
            return false;
        }

        private bool SaveData()
        {
            // Validate first commits the focused box's pending edit, so the check and the save
            // both see it.
            this.Validate();
            if (!this.CheckInput())
                return false;

            // An existing trader is edited in its loaded row; otherwise one new row is added.
            DataTable table = this.recordSet.Tables[TableName];
            // If a key is set but its row was not found, a new row is built instead, so the save
            // inserts rather than updates.
            DataRow row = this.primaryKey.HasValue && table.Rows.Count == 1 ? table.Rows[0] : table.NewRow();
            foreach (KeyValuePair<string, TextBox> field in this.fields)
            {
                UIHelper.FillRow(row, field.Key, field.Value);
            }
            // NewRow returns a detached row, which the update would not see until it is added to
            // the table.
            if (row.RowState == DataRowState.Detached)
                table.Rows.Add(row);

            try
            {
                using (OleDbConnection connection = new OleDbConnection(this.appSession.ConnectionString))
                {
                    connection.Open();
                    new TraderOleDbData(connection).UpdateRecord(table);
                }
                // The insert writes the new key into the row, so a new trader becomes the current one.
                this.primaryKey = Convert.ToInt32(row[KeyColumn]);
                // The grid is refreshed before the record so the new or renamed trader is listed
                // and selected. ReadRecord then replaces recordSet with rows freshly read from the
                // database.
                this.RefreshGrid();
                this.ReadRecord();
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, ex, this.Text, "DataAdaptorExec.Master.Trader.TraderForm");
                return false;
            }
            return true;
        }

        private bool DeleteData()
        {
            // 6 ^ 32 = 38 is the case that shows the confirmation. With no key, the check stops
            // before any dialog, and any answer but OK cancels.
            if (!this.primaryKey.HasValue || ShowConfirmDialog(MessageSystem.DeleteDataHeader, string.Format(MessageSystem.DeleteData, this.txtName.Text), this.Text, 6, 32) != DialogResult.OK)
                return false;
            try
            {
                this.dataManager.DeleteRecord(this.primaryKey.Value);
                // The key is cleared before refreshing so the deleted trader is not searched for.
                // The first remaining trader then becomes current, or an empty new record if none
                // is left.
                this.primaryKey = null;
                this.RefreshGrid();
                if (this.gridTrader.Rows.Count > 0)
                    this.ChoiceRow(this.gridTrader.Rows[0]);
                else
                    this.ReadRecord();
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, null, ex, this.Text, "DataAdaptorExec.Master.Trader.TraderForm");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A hidden string of the master forms. None is held here, so every one is empty.
        /// </summary>
        internal static string LookupString(int id)
        {
            return string.Empty;
        }

        internal static Color GetThemeColor(int key1, int key2)
        {
            // Pairs whose XOR is 87 to 92 pick one colour each; 87 gives the system control
            // colour.
            switch ((key2 ^ key1))
            {
                case 87:
                    return SystemColors.Control;
                case 88:
                    return SystemColors.AppWorkspace;
                case 89:
                    return SystemColors.GradientActiveCaption;
                case 90:
                    return SystemColors.ControlLightLight;
                case 91:
                    return Color.Magenta;
                case 92:
                    return SystemColors.Info;
                default:
                    while (true) { }
            }
        }

        internal static void ResetDataSet(DataSet dataSet, int key1, int key2)
        {
            // 55 empties every table, 56 keeps pending edits as the new original values, and 57
            // undoes them.
            switch ((key2 ^ key1))
            {
                case 55:
                    dataSet.Clear();
                    return;
                case 56:
                    dataSet.AcceptChanges();
                    return;
                case 57:
                    dataSet.RejectChanges();
                    return;
                default:
                    while (true) { }
            }
        }

        internal static DialogResult ShowConfirmDialog(string headerText, string text, string caption, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 38:
                    return ShareConfirmDialog.Show(headerText, text, caption);
                default:
                    while (true) { }
            }
        }

        internal static string ToStringValue(object value, int key1, int key2)
        {
            // Only 52 converts, with Convert.ToString; for example, keys 50 and 6 give 52.
            switch ((key2 ^ key1))
            {
                case 52:
                    return Convert.ToString(value);
                default:
                    while (true) { }
            }
        }

        internal static int DeleteRecordById(OleAjarnManager manager, int key, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 73:
                    // Returns whatever DeleteRecord reports for the ajarn key, for an XOR of 73.
                    return manager.DeleteRecord(key);
                default:
                    while (true) { }
            }
        }

        internal static DataSet GetRecordData(OleTempleManager manager, string name, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 98:
                    return manager.GetRecord(name);
                default:
                    while (true) { }
            }
        }
    }
}
