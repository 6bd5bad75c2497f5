/*
 * Edits one simple master list at a time. SetMaster asks MasterInterfaceManager for a manager and
 * reads its schema to find the key and name columns. RefreshGrid then loads the list, and
 * ChoiceRow or ReadRecord loads the current entry into the name box. The current entry's key is
 * held in primaryKey, and every read, save and delete goes through it; a null key means a new,
 * unsaved entry. Save and delete both end by refreshing the list and rereading the entry, so the
 * grid and the name box stay in step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolnoVan.Common;
using SolnoVan.Manager;

namespace SolnoVan.Windows
{
    /// <summary>
    /// One window for the simple master lists: the MasterType given to ShowDialog picks the manager
    /// (MasterInterfaceManager.MasterManager), and the manager's schema gives the table, its key
    /// column and the name column (the first text column) that the window edits.
    /// </summary>
    public class DynamicMasterForm : Form
    {
        /// <summary>
        /// Shared window handed out by GetInstance, so every master list opened from the menu
        /// reuses the same form object.
        /// </summary>
        private static DynamicMasterForm instance;

        private AppSession appSession;
        private MasterAbstractManager dataManager;
        private string topic;
        private DataTable schema;
        private string keyColumn;
        private string nameColumn;
        private DataSet recordSet;
        /// <summary>
        /// Key of the entry shown in the name box. It is null while a new entry is being typed,
        /// which also keeps Delete disabled.
        /// </summary>
        private int? primaryKey;
        /// <summary>
        /// True while the list or the record is filled in code, so RowEnter does not load a record.
        /// </summary>
        private bool changeValue = true;

        private SplitContainer splitContainer;
        private DataGridView gridMaster;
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

        /// <summary>
        /// Creates the window only when none exists yet or the last one has been disposed;
        /// otherwise the same object is returned and SetMaster retargets it.
        /// </summary>
        public static DynamicMasterForm GetInstance(AppSession session)
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new DynamicMasterForm(session);
            }
            return instance;
        }

        public DynamicMasterForm(AppSession session)
        {
            this.InitializeComponent();
            this.appSession = session;
        }

        /// <summary>
        /// Opens the list that masterType names. A type without a manager throws, and the menu
        /// shows that as a failure to open the window.
        /// </summary>
        public DialogResult ShowDialog(string moduleName, string title, MasterType masterType)
        {
            this.SetMaster(moduleName, title, masterType);
            return this.ShowDialog();
        }

        private void SetMaster(string moduleName, string title, MasterType masterType)
        {
            // A null manager stops the window here with a NotSupportedException whose message is
            // the title and the type, e.g. "Country: Country".
            this.dataManager = MasterInterfaceManager.MasterManager(this.appSession.ConnectionString, masterType);
            if (this.dataManager == null)
                throw new NotSupportedException(string.Format("{0}: {1}", title, masterType));
            this.Name = moduleName;
            this.topic = title;

            // Each schema row describes one column through its ColumnName, DataType and
            // IsPrimaryKey values.
            this.schema = this.dataManager.GetSchema().Tables[0];
            this.keyColumn = null;
            this.nameColumn = null;
            // The first row flagged as key becomes keyColumn; otherwise the first string-typed row
            // becomes nameColumn. Example: rows (Id, Int32, key), (Code, String), (Name, String)
            // give keyColumn Id and nameColumn Code, so Name is never edited.
            foreach (DataRow row in this.schema.Rows)
            {
                if (this.keyColumn == null && Equals(row["IsPrimaryKey"], true))
                    this.keyColumn = row["ColumnName"].ToString();
                else if (this.nameColumn == null && row["DataType"].ToString() == typeof(string).ToString())
                    this.nameColumn = row["ColumnName"].ToString();
            }
            // When no row is flagged as key, the first schema column is used as the key.
            if (this.keyColumn == null)
                this.keyColumn = this.schema.Rows[0]["ColumnName"].ToString();

            // Clearing the key first means RefreshGrid selects no row by key, and the entry shown
            // is then the first grid row, or an empty new entry when the list is empty.
            this.primaryKey = null;
            this.RefreshGrid();
            if (this.gridMaster.Rows.Count > 0)
                this.ChoiceRow(this.gridMaster.Rows[0]);
            else
                this.ReadRecord();
        }

        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.gridMaster = new DataGridView();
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

            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Panel1.Controls.Add(this.gridMaster);
            this.splitContainer.Panel1.Controls.Add(this.statusStrip);
            this.splitContainer.Panel2.Controls.Add(this.pnData);
            this.splitContainer.Panel2.Controls.Add(this.pnMenu);

            this.gridMaster.AllowUserToAddRows = false;
            this.gridMaster.ReadOnly = true;
            this.gridMaster.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.gridMaster.Dock = DockStyle.Fill;
            this.gridMaster.RowEnter += new DataGridViewCellEventHandler(this.gridMaster_RowEnter);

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
            this.lblName.SetBounds(8, 8, 110, 26);
            this.lblName.Text = MessageSystem.NameLabel;
            this.lblName.TextAlign = ContentAlignment.MiddleRight;
            this.txtName.SetBounds(124, 8, 460, 26);
            this.pnData.Controls.Add(this.lblName);
            this.pnData.Controls.Add(this.txtName);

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
        }

        /// <summary>
        /// Rebinds the grid to a fresh list and moves the current cell to the row whose key equals
        /// primaryKey. changeValue is raised so that the DataSource and CurrentCell changes do not
        /// fire ChoiceRow. The finally block lowers it even when the read fails, and then the grid
        /// keeps its old data.
        /// </summary>
        private void RefreshGrid()
        {
            try
            {
                this.changeValue = true;
                DataTable list = this.dataManager.GetListRecord().Tables[0];
                this.gridMaster.DataSource = list;
                this.lblCount.Text = string.Format(MessageSystem.ListCount, list.Rows.Count);
                foreach (DataGridViewRow row in this.gridMaster.Rows)
                {
                    // Keys are compared after Convert.ToInt32, so the key column must hold values
                    // convertible to int. A null primaryKey matches no row, and the grid keeps its
                    // default current row.
                    if (this.primaryKey.HasValue && Convert.ToInt32(((DataRowView)row.DataBoundItem)[this.keyColumn]) == this.primaryKey.Value)
                    {
                        this.gridMaster.CurrentCell = row.Cells[0];
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, this.topic);
            }
            finally
            {
                this.changeValue = false;
            }
        }

        /// <summary>
        /// Reads the current entry. Without a key, an empty table is built from the schema for a
        /// new entry.
        /// </summary>
        private void ReadRecord()
        {
            // Raised for the whole fill, so focus or grid events during it do not start another
            // read.
            this.changeValue = true;
            if (this.primaryKey.HasValue)
            {
                this.recordSet = this.dataManager.GetRecord(this.primaryKey.Value);
            }
            else
            {
                // A new entry gets an empty DataSet with one table named like the schema table and
                // one column per schema row, typed with Type.GetType on the DataType text. The
                // table has no rows, so the name box is cleared.
                this.recordSet = new DataSet();
                DataTable table = this.recordSet.Tables.Add(this.schema.TableName);
                foreach (DataRow row in this.schema.Rows)
                {
                    table.Columns.Add(row["ColumnName"].ToString(), Type.GetType(row["DataType"].ToString()));
                }
            }
            DataTable record = this.recordSet.Tables[this.schema.TableName];
            // The box is filled only when the table holds exactly one row; zero or several rows
            // clear it.
            UIHelper.FillControl(this.txtName, record.Rows.Count == 1 ? record.Rows[0][this.nameColumn] : null);
            this.btnDelete.Enabled = this.primaryKey.HasValue;
            this.changeValue = false;
        }

        /// <summary>
        /// Fires for user moves and for rebinding alike; only the first kind, seen while
        /// changeValue is false, loads a record.
        /// </summary>
        private void gridMaster_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.changeValue)
            {
                this.ChoiceRow(this.gridMaster.Rows[e.RowIndex]);
            }
        }

        private void ChoiceRow(DataGridViewRow gridRow)
        {
            DataRowView row = gridRow.DataBoundItem as DataRowView;
            // A row with no bound item or a DBNull key is ignored, and the entry already shown
            // stays loaded.
            if (row == null || row[this.keyColumn] == DBNull.Value)
                return;
            this.primaryKey = Convert.ToInt32(row[this.keyColumn]);
            this.ReadRecord();
        }

        /// <summary>
        /// Starts a new entry: a null key makes ReadRecord build the empty table and disable
        /// Delete.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.primaryKey = null;
            this.ReadRecord();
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

        private bool SaveData()
        {
            // Commits any pending edit of the focused control before the text is read.
            this.Validate();
            // Only the name is required. Text made only of spaces counts as empty.
            if (this.txtName.Text.Trim().Length == 0)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, new string[] { string.Format(MessageSystem.MissData, this.lblName.Text) }, null, this.Text);
                return false;
            }

            // An existing entry is edited in its loaded row; otherwise one new row is added.
            DataTable table = this.recordSet.Tables[this.schema.TableName];
            DataRow row = this.primaryKey.HasValue && table.Rows.Count == 1 ? table.Rows[0] : table.NewRow();
            UIHelper.FillRow(row, this.nameColumn, this.txtName);
            // NewRow returns a detached row, so only a new row is added here. The loaded row of an
            // existing entry is already in the table and is edited in place.
            if (row.RowState == DataRowState.Detached)
                table.Rows.Add(row);

            try
            {
                // The saved rows come back with their key, so a new entry becomes the current one.
                DataSet saved = this.dataManager.UpdateRecord(this.recordSet);
                // The key is read from the first row of the returned table. RefreshGrid then
                // selects that row, and ReadRecord reloads the entry from the store.
                this.primaryKey = Convert.ToInt32(saved.Tables[this.schema.TableName].Rows[0][this.keyColumn]);
                this.RefreshGrid();
                this.ReadRecord();
            }
            catch (Exception ex)
            {
                // On failure the key and the grid are left as they were, and false is returned.
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, ex, this.Text, this.topic);
                return false;
            }
            return true;
        }

        private bool DeleteData()
        {
            // Nothing is deleted without a saved key and an OK from the confirm dialog. The two
            // numbers are passed to TraderForm.ShowConfirmDialog as they stand.
            if (!this.primaryKey.HasValue || TraderForm.ShowConfirmDialog(MessageSystem.DeleteDataHeader, string.Format(MessageSystem.DeleteData, this.txtName.Text), this.Text, 276, 306) != DialogResult.OK)
                return false;
            try
            {
                this.dataManager.DeleteRecord(this.primaryKey.Value);
                // After the delete the key is cleared, so the refreshed grid selects nothing. The
                // first remaining row is then loaded, or an empty new entry when the list is
                // empty.
                this.primaryKey = null;
                this.RefreshGrid();
                if (this.gridMaster.Rows.Count > 0)
                    this.ChoiceRow(this.gridMaster.Rows[0]);
                else
                    this.ReadRecord();
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, null, ex, this.Text, this.topic);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the session's image list when key1 XOR key2 is 110, e.g. 100 and 10.
        /// </summary>
        internal static ImageList GetImageList(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 110:
                    return session.ImageList;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the DataRow behind the view when key1 XOR key2 is 66, e.g. 64 and 2.
        /// </summary>
        internal static DataRow GetDataRow(DataRowView rowView, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 66:
                    return rowView.Row;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Converts with Convert.ToInt32 when key1 XOR key2 is 116, e.g. 100 and 16.
        /// </summary>
        internal static int ToInt32(object value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 116:
                    return Convert.ToInt32(value);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Passes the DataSet to the temple manager's UpdateRecord and returns its result when key1
        /// XOR key2 is 112, e.g. 96 and 16.
        /// </summary>
        internal static DataSet UpdateRecordFromManager(OleTempleManager manager, DataSet dataSet, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 112:
                    return manager.UpdateRecord(dataSet);
                default:
                    while (true) { }
            }
        }
    }
}
