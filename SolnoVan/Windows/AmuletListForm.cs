/*
 * Lists amulet records in a grid and opens a chosen record, or its sale, in a shared record form.
 * The filters are name, category, place, status, client name, ID number and a three-way purpose
 * choice. SearchAmulet reads the filters, passes them to OleAmuletManager.GetList and merges the
 * result into the designer-built dataset the grid is bound to. Showing, activating, clicking
 * search, clearing and switching purpose all lead into that one search. Export copies the dataset,
 * drops the hidden columns, renames the rest to the grid's header texts and writes them to a
 * spreadsheet file. The session, connection string and manager are set once in the constructor and
 * used by every later step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using SolnoVan.Common;
using SolnoVan.Sky;
using SolnoVan.Manager;
using System.Drawing;

namespace SolnoVan.Windows
{
    /// <summary>
    /// 檔名：AmuletListForm.cs
    /// 功能：瀏覽護身符相關記錄。
    /// </summary>
    public class AmuletListForm : Form
    {
        /// <summary>
        /// 表單實體。
        /// </summary>
        private static AmuletListForm _listForm = null;

        /// <summary>
        /// 初始化實體。
        /// </summary>
        /// <param name="session">AppSession</param>
        /// <returns>Form.</returns>
        public static AmuletListForm GetInstance(AppSession session)
        {
            // Only one list form exists at a time; a fresh one is built when none exists yet or
            // the old one has been closed and disposed, and any later session argument is ignored
            // while the current form is alive.
            if (_listForm == null || _listForm.IsDisposed)
                _listForm = new AmuletListForm(session);

            // Callers share this one instance, so filter values typed earlier are still there when
            // the form is reopened, until it is disposed.
            return _listForm;
        }

        /// <summary>
        /// 應用系統連線。
        /// </summary>
        private AppSession _session;

        /// <summary>
        /// 連線字串
        /// </summary>
        private string _connectionString = String.Empty;

        /// <summary>
        /// 護身符資料表單。
        /// </summary>
        private AmuletForm _openForm;

        /// <summary>
        /// 護身符資料管理。
        /// </summary>
        private OleAmuletManager _amuletManager;

        /// <summary>
        /// 匯出檔案對話盒。
        /// </summary>
        private SaveFileDialog saveFileDialog;

        /// <summary>
        /// 應用系統連線。
        /// </summary>
        /// <param name="session">AppSession</param>
        public AmuletListForm(AppSession session)
        {
            // InitializeComponent must run first, because it creates the lookups, labels, radio
            // buttons and grid that the later setup steps touch.
            InitializeComponent();
            // The session is kept for placement, button images, permission checks, the record form
            // and the flag passed to every search.
            _session = session;
            // The connection string is copied once, and the manager and all three lookup reloads
            // use this copy rather than reading the session again.
            _connectionString = session.ConnectionString;
            // These steps run after the session and connection string are stored, because the data
            // manager and the button images are built from them.
            InitilizeSettings();
            InitilizeGridSettings();
            InitilizeImageSettings();
        }

        /// <summary>
        /// 配置表單。
        /// </summary>
        private void InitilizeSettings()
        {
            // One manager is created per form instance and reused by every search until the form
            // is disposed.
            _amuletManager = new OleAmuletManager(_connectionString);
            // Each lookup is handed its label's text, so the captions set in InitializeComponent
            // must already be in place when this runs.
            UIHelper.LookupSetMLang(smartLookupAmuletCtg, lblAmuletCtg.Text);
            UIHelper.LookupSetMLang(smartLookuplAmuletLoc, lblAmuletLoc.Text);
            UIHelper.LookupSetMLang(smartLookupAmuletSts, lblAmuletSts.Text);
            // All is the starting purpose, so a first search with no other change maps it to
            // AmuletStatus.All.
            rbStsAll.Checked = true;
            // The dialog is built here rather than in the designer and is reused by every export;
            // SaveFileDialogOpen configures it again before each showing.
            saveFileDialog = new SaveFileDialog();
        }

        /// <summary>
        /// 表單啟用時資料進行排序。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void AmuletListForm_Shown(object sender, EventArgs e)
        {
            // Search on first display so the grid is filled before the user touches any filter.
            SearchAmulet();
        }

        /// <summary>
        /// 表單啟用時資料進行排序。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void AmuletListForm_Activated(object sender, EventArgs e)
        {
            // The list is searched again every time the form regains focus, so records edited or
            // sold in the record form show up when the user comes back to this list.
            SearchAmulet();
            // The form has no border and a manual start position, so its place inside the main
            // window is set through the session on each activation.
            UIHelper.SetFormLocation(_session, this);
        }

        /// <summary>
        /// 配置表單。
        /// </summary>
        private void InitilizeGridSettings()
        {
            UIHelper.SetVisibleGridView(dgvTradeHistosy, true, true);
            // The list only shows found records (they are opened in the record form), so it has no new-row line;
            // with one, the rows merged into the bound table don't show under Mono.
            dgvTradeHistosy.AllowUserToAddRows = false;
            dgvTradeHistosy.ColumnHeadersHeight = 44;
        }

        /// <summary>
        /// 配置表單。
        /// </summary>
        private void InitilizeImageSettings()
        {
            // The images come from the session's shared image list by key; a key not in that list
            // leaves the button without an image.
            btnExcel.Image = _session.ImageShortcut.Images["SaveSmall"];
            btnSerch.Image = _session.ImageShortcut.Images["SearchSmall"];
        }

        /// <summary>
        /// 查詢護身符記錄。
        /// </summary>
        private void SearchAmulet()
        {
            // An empty name box sends an empty string, never null, to the manager.
            string name = string.IsNullOrEmpty(txtNameLock.Text) ? string.Empty : txtNameLock.Text;
            // A lookup with nothing selected sends 0 for that filter; the same applies to place
            // and status below.
            int amountAmuletCtg = (smartLookupAmuletCtg.LookupValue != null) ?
                Convert.ToInt32(smartLookupAmuletCtg.LookupValue) : 0;
            // Each conversion runs before the try block below, so a lookup value Convert.ToInt32
            // cannot convert is not caught by that catch.
            int amountAmuletLoc = (smartLookuplAmuletLoc.LookupValue != null) ?
                Convert.ToInt32(smartLookuplAmuletLoc.LookupValue) : 0;
            int amountAmuletSts = (smartLookupAmuletSts.LookupValue != null) ?
                Convert.ToInt32(smartLookupAmuletSts.LookupValue) : 0;
            // The client name and ID number boxes follow the same empty-string rule as the name
            // box.
            string clientName = string.IsNullOrEmpty(txtClientName.Text) ? string.Empty : txtClientName.Text;
            string idNumber = string.IsNullOrEmpty(txtIdNumber.Text) ? string.Empty : txtIdNumber.Text;
            AmuletStatus status = AmuletStatus.All;

            // Exactly one of the three purpose buttons is expected to be checked; anything other
            // than All or the superstition button is treated as collection.
            if (rbStsAll.Checked)
                status = AmuletStatus.All;
            else if (rbStsForSuperstition.Checked)
                status = AmuletStatus.ForSuperStition;
            else
                status = AmuletStatus.ForCollection;
            try
            {
                // Rows are cleared and the result merged into the designer-built table, so the
                // grid keeps its bound columns and column types instead of being rebound to a new
                // table.
                dataSetAmulet.Clear();
                // The session's IsSerchOrdCode flag is passed unchanged as the last argument.
                // Merge adds any result columns the designer table lacks, and a result table with
                // a different name would be added as a separate table that the grid does not show.
                dataSetAmulet.Merge(_amuletManager.GetList(name, amountAmuletCtg, amountAmuletLoc, amountAmuletSts, clientName, idNumber, status, _session.IsSerchOrdCode));
                // Merged rows are marked unchanged so the copy taken for export carries no pending
                // edits.
                dataSetAmulet.AcceptChanges();
            }
            catch
            {
                // Any failure while loading leaves an empty grid rather than stale rows, and the
                // status line then shows a count of 0.
                dataSetAmulet.Clear();
            }

            // The format always prints at least one digit with no grouping, e.g. 0 gives "0" and
            // 1234 gives "1234".
            tsStatus.Text = string.Format(MessageSystem.ListCount, dataTableAmulet.Rows.Count.ToString("######0"));
        }

        /// <summary>
        /// 清除查詢條件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only controls inside panMenuSerch are cleared by these helpers; the purpose radio
            // buttons are reset separately below.
            UIHelper.ClearTextBoxes(panMenuSerch);
            UIHelper.ClearLookups(panMenuSerch);
            // Checking All fires its CheckedChanged handler only when it was not already checked.
            rbStsAll.Checked = true;
            // The explicit click makes sure a search runs even when All was already checked and no
            // CheckedChanged event fired.
            btnSerch.PerformClick();
        }

        /// <summary>
        /// 匯出Excel。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Export is allowed only when the session has permission on the list's table, named
            // "tbl_Amulet_OLE".
            if (UIHelper.CheckPermission(_session, new string[] { dataTableAmulet.TableName }))
                SaveFileDialogOpen();
        }

        /// <summary>
        /// ActivateForm
        /// </summary>
        /// <param name="index">記錄序號</param>
        /// <param name="showSale">是否開啟銷售</param>
        private void ActivateMdiForm(int index, bool showSale)
        {
            try
            {
                // The record form is a shared instance; its MDI parent is set before Show so it
                // opens inside the main window.
                _openForm = AmuletForm.GetInstance(_session);
                _openForm.MdiParent = _session.MdiParent;
                _openForm.Icon = _session.MdiParent.Icon;
                _openForm.Text = "護身符資料";
                // Show and BringToFront run before a record is loaded, so a record form that is
                // already open comes to the front and then switches to the clicked record.
                _openForm.Show();
                _openForm.BringToFront();

                // The sale button opens the sale form for the record, the view button opens the
                // record itself.
                if (showSale)
                    _openForm.ActivateSaleForm(index);
                else
                    _openForm.ActivateForm(index);

                // Highlights the amulet menu entry in the main menu so it matches the form now in
                // front.
                AmuletHelper.SetMenuBackColorItem(_session.MniAmuletAdd, _session.MainMenuStrip);
            }
            catch (Exception ex)
            {
                // Any failure while opening, including one raised while the record form loads the
                // record, is reported in a dialog that passes this form's Text and the method name
                // along with the exception; the list itself stays as it was.
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg,
                    MessageSystem.FailToInitializeForm, null, ex, Text, "ActivateMdiForm");
            }
        }

        /// <summary>
        /// dgvTradeHistosy_CellContentClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvTradeHistosy_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with a row index of -1 and carry no record.
            if (e.RowIndex <= -1)
                return;

            // For example, a click on the view button in a row whose hidden amt_Key is 57 gives
            // index 57 and shown false, so record 57 opens; the same click in the sale column
            // opens that record's sale form instead.
            int index = 0;
            // True only for the sale button column; it decides which form is opened below.
            bool shown = (e.ColumnIndex == saleButtonColumn.Index);

            // Only the two button columns read the hidden serial; clicks in any other column leave
            // the index at 0.
            if ((e.ColumnIndex == viewImageColumn.Index) || shown)
                index = Convert.ToInt32(dgvTradeHistosy.Rows[e.RowIndex].Cells[amuletSerialColumn.Name].Value);

            // An index of 0 means no record to open, whether from a non-button column or a serial
            // stored as 0.
            if (index != 0)
                ActivateMdiForm(index, shown);
        }

        /// <summary>
        /// 變更選取後造作。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void rbStsAll_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the button being unchecked, so the search runs only for
            // the button that became checked, once per switch.
            if (rbStsAll.Checked)
                btnSerch.PerformClick();
        }

        /// <summary>
        /// 變更選取後造作。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void rbStsForSuperstition_CheckedChanged(object sender, EventArgs e)
        {
            // As with All, only the button that has just become checked runs the search.
            if (rbStsForSuperstition.Checked)
                btnSerch.PerformClick();
        }

        /// <summary>
        /// 變更選取後造作。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void rbStsForCollection_CheckedChanged(object sender, EventArgs e)
        {
            if (rbStsForCollection.Checked)
                btnSerch.PerformClick();
        }

        /// <summary>
        /// 查詢。
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void btnSerch_Click(object sender, EventArgs e)
        {
            // Every path that refreshes the list ends here or calls SearchAmulet directly, so the
            // filters are read and mapped in one place only.
            SearchAmulet();
        }

        /// <summary>
        /// SaveFileDialogOpen
        /// </summary>
        private void SaveFileDialogOpen()
        {
            // With no rows nothing is exported and no dialog is shown.
            if (dataTableAmulet.Rows.Count > 0)
            {
                // The dialog is set up for a spreadsheet file, with AmuletList passed as its name,
                // before each showing.
                UIHelper.SetExcelSaveFileDialog(saveFileDialog, "AmuletList");

                // Cancelling the dialog writes nothing and shows no message.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The export works on a copy so removing and renaming columns does not
                        // disturb the table the grid is bound to.
                        DataSet dataSet = dataSetAmulet.Copy();
                        // The copied table keeps dataTableAmulet's name, so it can be found in the
                        // copy by that name.
                        DataTable table = dataSet.Tables[dataTableAmulet.TableName];

                        // Columns are looked up by their original data names, taken from the
                        // designer column objects, so each rename is independent of the others.
                        table.Columns.Remove(dataColumnLockedSerial.ColumnName);
                        // Each exported column is titled with the grid header text the user sees.
                        table.Columns[dataColumnCode.ColumnName].ColumnName = codeColumn.HeaderText;
                        table.Columns[dataColumnAmuletLoc.ColumnName].ColumnName = amuletLocColumn.HeaderText;
                        table.Columns[dataColumnName.ColumnName].ColumnName = nameColumn.HeaderText;
                        table.Columns[dataColumnAmuletCtg.ColumnName].ColumnName = amuletCtgColumn.HeaderText;
                        table.Columns[dataColumnClientName.ColumnName].ColumnName = clientNameColumn.HeaderText;
                        table.Columns[dataColumnQuantity.ColumnName].ColumnName = quantityColumn.HeaderText;
                        table.Columns[dataColumnAmuletSts.ColumnName].ColumnName = amuletStsColumn.HeaderText;
                        table.Columns[dataColumnDateCreated.ColumnName].ColumnName = dateCreatedColumn.HeaderText;
                        table.Columns[dataColumnNote.ColumnName].ColumnName = noteColumn.HeaderText;
                        table.Columns[dataColumnPrice.ColumnName].ColumnName = priceColumn.HeaderText;
                        // The header texts are distinct from each other and from the data names
                        // still in the table; renaming a column to a name the table already holds
                        // would throw and end the export in the catch.
                        table.Columns[dataColumnAmount.ColumnName].ColumnName = amountColumn.HeaderText;
                        // The hidden status code, row number and serial columns are left out of
                        // the file.
                        table.Columns.Remove(dataColumnStatusCode.ColumnName);
                        // RowNumber is left out here even though the grid shows it as its first
                        // column.
                        table.Columns.Remove(dataColumnRowNumber.ColumnName);
                        table.Columns.Remove(dataColumnAmuletSerial.ColumnName);

                        // The exported table is named "AmuletList" instead of the internal
                        // "tbl_Amulet_OLE".
                        table.TableName = "AmuletList";
                        // The exporter receives the whole copied set, which now holds only this
                        // renamed table.
                        SCExporter.ExportToExcel(dataSet, saveFileDialog.FileName);

                        dataSet = null;

                        // The success message appears only after ExportToExcel returns without
                        // throwing.
                        ShareDialog.SuccessExportExcel(saveFileDialog.FileName, this.Text);
                    }
                    catch (Exception ex)
                    {
                        // A failure in the copy, the renames or the write is reported with this
                        // form's Text and the method name.
                        ShareMessageDialog.Show(MessageSystem.FailToExportHeader,
                            MessageSystem.FailToExport, null, ex, Text, "SaveFileDialogOpen");
                    }
                }
            }
        }

        /// <summary>
        /// smartLookupAmuletCtg_TextChanged
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void smartLookupAmuletCtg_TextChanged(object sender, EventArgs e)
        {
            // Every text change reloads the full category list from the database into the lookup;
            // the place and status lookups below do the same.
            smartLookupAmuletCtg.DataTable =
                AmuletHelper.GetAmuletCtgLookup(_connectionString).Tables[0];
        }

        /// <summary>
        /// smartLookupAmuletLoc_TextChanged
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void smartLookupAmuletLoc_TextChanged(object sender, EventArgs e)
        {
            // The designer wires smartLookuplAmuletLoc's TextChanged to this handler, so the
            // handler name and the field name differ.
            smartLookuplAmuletLoc.DataTable =
                AmuletHelper.GetAmuletLocLookup(_connectionString).Tables[0];
        }

        /// <summary>
        /// smartLookupAmuletSts_TextChanged
        /// </summary>
        /// <param name="sender">System.Object</param>
        /// <param name="e">EventArgs</param>
        private void smartLookupAmuletSts_TextChanged(object sender, EventArgs e)
        {
            // Only Tables[0] is used, so the first table the helper returns is the one the lookup
            // offers.
            smartLookupAmuletSts.DataTable =
                AmuletHelper.GetAmuletStsLookup(_connectionString).Tables[0];
        }

        /// <summary>
        /// 釋放資源。
        /// </summary>
        /// <param name="disposing">是否釋放受控資源</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container before the base form disposes its
            // controls.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips its
        /// branch.
        /// </summary>
        private IContainer components = null;
        private Panel panMenuSerch;
        private Button btnSerch;
        private Button btnExcel;
        private Button btnClear;
        private SmartLookup smartLookupAmuletCtg;
        private SmartLookup smartLookuplAmuletLoc;
        /// <summary>
        /// The name filter box, which SearchAmulet reads together with the client name and ID
        /// number boxes.
        /// </summary>
        private NullTextBox txtNameLock;
        private Label lblName;
        private Label lblIdNumber;
        private SmartLookup smartLookupAmuletSts;
        private Label lblAmuletSts;
        private Label lblClientName;
        private Label lblAmuletLoc;
        private Label lblAmuletCtg;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel tsStatus;
        private NullTextBox txtClientName;
        /// <summary>
        /// Bound to the grid and refilled by every search; only its rows change, and the object
        /// itself is never replaced.
        /// </summary>
        private DataSet dataSetAmulet;
        /// <summary>
        /// Named tbl_Amulet_OLE in InitializeComponent; the grid's DataMember, the export table
        /// lookup and the permission check all depend on that name.
        /// </summary>
        private DataTable dataTableAmulet;
        /// <summary>
        /// Bound to a hidden grid column and the first column removed from an export.
        /// </summary>
        private DataColumn dataColumnLockedSerial;
        private DataColumn dataColumnCode;
        private DataColumn dataColumnAmuletLoc;
        private DataColumn dataColumnAmuletCtg;
        private DataColumn dataColumnClientName;
        private DataColumn dataColumnName;
        private DataColumn dataColumnQuantity;
        private DataColumn dataColumnAmuletSts;
        private DataColumn dataColumnDateCreated;
        private DataColumn dataColumnNote;
        private DataColumn dataColumnPrice;
        /// <summary>
        /// Holds amt_Key as an int. The hidden amuletSerialColumn shows it, and cell clicks read it
        /// to choose the record to open.
        /// </summary>
        private DataColumn dataColumnAmuletSerial;
        private NullTextBox txtIdNumber;
        /// <summary>
        /// The three purpose buttons share grpSts, so checking one unchecks the other two, and each
        /// uncheck raises its own CheckedChanged.
        /// </summary>
        private RadioButton rbStsForCollection;
        private RadioButton rbStsForSuperstition;
        private RadioButton rbStsAll;
        private DataColumn dataColumnStatusCode;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        /// <summary>
        /// Columns are declared by hand with AutoGenerateColumns off, so merged result columns with
        /// no matching grid column stay out of view.
        /// </summary>
        private DataGridView dgvTradeHistosy;
        private Panel panButtons;
        private GroupBox grpSts;
        private DataColumn dataColumnRowNumber;
        private DataColumn dataColumnAmount;
        private DataGridViewTextBoxColumn rowNumberColumn;
        /// <summary>
        /// A button column with no data property; CellContentClick treats a click here as opening
        /// the record itself.
        /// </summary>
        private DataGridViewButtonColumn viewImageColumn;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewTextBoxColumn amuletCtgColumn;
        private DataGridViewTextBoxColumn amuletLocColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn amuletStsColumn;
        private DataGridViewTextBoxColumn quantityColumn;
        /// <summary>
        /// A button column whose clicks open the sale form for that row's record.
        /// </summary>
        private DataGridViewButtonColumn saleButtonColumn;
        private DataGridViewTextBoxColumn clientNameColumn;
        private DataGridViewTextBoxColumn dateCreatedColumn;
        private DataGridViewTextBoxColumn noteColumn;
        private DataGridViewTextBoxColumn priceColumn;
        private DataGridViewTextBoxColumn amountColumn;
        private DataGridViewTextBoxColumn lockedSerialColumn;
        private DataGridViewTextBoxColumn statusCodeColumn;
        /// <summary>
        /// A hidden column bound to amt_Key; CellContentClick looks it up by Name to read the
        /// record key.
        /// </summary>
        private DataGridViewTextBoxColumn amuletSerialColumn;

        /// <summary>
        /// 配置表單元件。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowNumberCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle priceCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle amountCellStyle = new DataGridViewCellStyle();
            this.panMenuSerch = new Panel();
            this.grpSts = new GroupBox();
            this.rbStsAll = new RadioButton();
            this.rbStsForCollection = new RadioButton();
            this.rbStsForSuperstition = new RadioButton();
            this.panButtons = new Panel();
            this.btnSerch = new Button();
            this.btnExcel = new Button();
            this.btnClear = new Button();
            this.smartLookupAmuletCtg = new SmartLookup();
            this.smartLookuplAmuletLoc = new SmartLookup();
            this.txtNameLock = new NullTextBox();
            this.lblName = new Label();
            this.txtIdNumber = new NullTextBox();
            this.txtClientName = new NullTextBox();
            this.smartLookupAmuletSts = new SmartLookup();
            this.lblAmuletSts = new Label();
            this.lblIdNumber = new Label();
            this.lblAmuletLoc = new Label();
            this.lblAmuletCtg = new Label();
            this.lblClientName = new Label();
            this.statusStrip = new StatusStrip();
            this.tsStatus = new ToolStripStatusLabel();
            this.dataSetAmulet = new DataSet();
            this.dataTableAmulet = new DataTable();
            this.dataColumnLockedSerial = new DataColumn();
            this.dataColumnCode = new DataColumn();
            this.dataColumnAmuletLoc = new DataColumn();
            this.dataColumnAmuletCtg = new DataColumn();
            this.dataColumnClientName = new DataColumn();
            this.dataColumnName = new DataColumn();
            this.dataColumnQuantity = new DataColumn();
            this.dataColumnAmuletSts = new DataColumn();
            this.dataColumnDateCreated = new DataColumn();
            this.dataColumnNote = new DataColumn();
            this.dataColumnPrice = new DataColumn();
            this.dataColumnAmuletSerial = new DataColumn();
            this.dataColumnStatusCode = new DataColumn();
            this.dataColumnRowNumber = new DataColumn();
            this.dataColumnAmount = new DataColumn();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.dgvTradeHistosy = new DataGridView();
            this.rowNumberColumn = new DataGridViewTextBoxColumn();
            this.viewImageColumn = new DataGridViewButtonColumn();
            this.codeColumn = new DataGridViewTextBoxColumn();
            this.amuletCtgColumn = new DataGridViewTextBoxColumn();
            this.amuletLocColumn = new DataGridViewTextBoxColumn();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.amuletStsColumn = new DataGridViewTextBoxColumn();
            this.quantityColumn = new DataGridViewTextBoxColumn();
            this.saleButtonColumn = new DataGridViewButtonColumn();
            this.clientNameColumn = new DataGridViewTextBoxColumn();
            this.dateCreatedColumn = new DataGridViewTextBoxColumn();
            this.noteColumn = new DataGridViewTextBoxColumn();
            this.priceColumn = new DataGridViewTextBoxColumn();
            this.amountColumn = new DataGridViewTextBoxColumn();
            this.lockedSerialColumn = new DataGridViewTextBoxColumn();
            this.statusCodeColumn = new DataGridViewTextBoxColumn();
            this.amuletSerialColumn = new DataGridViewTextBoxColumn();
            this.panMenuSerch.SuspendLayout();
            this.grpSts.SuspendLayout();
            this.panButtons.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((ISupportInitialize)(this.dataSetAmulet)).BeginInit();
            ((ISupportInitialize)(this.dataTableAmulet)).BeginInit();
            ((ISupportInitialize)(this.dgvTradeHistosy)).BeginInit();
            this.SuspendLayout();
            // 
            // panMenuSerch
            // 
            this.panMenuSerch.Controls.Add(this.grpSts);
            this.panMenuSerch.Controls.Add(this.panButtons);
            this.panMenuSerch.Controls.Add(this.btnClear);
            this.panMenuSerch.Controls.Add(this.smartLookupAmuletCtg);
            this.panMenuSerch.Controls.Add(this.smartLookuplAmuletLoc);
            this.panMenuSerch.Controls.Add(this.txtNameLock);
            this.panMenuSerch.Controls.Add(this.lblName);
            this.panMenuSerch.Controls.Add(this.txtIdNumber);
            this.panMenuSerch.Controls.Add(this.txtClientName);
            this.panMenuSerch.Controls.Add(this.smartLookupAmuletSts);
            this.panMenuSerch.Controls.Add(this.lblAmuletSts);
            this.panMenuSerch.Controls.Add(this.lblIdNumber);
            this.panMenuSerch.Controls.Add(this.lblAmuletLoc);
            this.panMenuSerch.Controls.Add(this.lblAmuletCtg);
            this.panMenuSerch.Controls.Add(this.lblClientName);
            this.panMenuSerch.Dock = DockStyle.Top;
            this.panMenuSerch.Location = new Point(0, 0);
            this.panMenuSerch.Name = "panMenuSerch";
            this.panMenuSerch.Size = new Size(897, 137);
            this.panMenuSerch.TabIndex = 0;
            // 
            // grpSts
            // 
            this.grpSts.Controls.Add(this.rbStsAll);
            this.grpSts.Controls.Add(this.rbStsForCollection);
            this.grpSts.Controls.Add(this.rbStsForSuperstition);
            this.grpSts.Location = new Point(119, 88);
            this.grpSts.Name = "grpSts";
            this.grpSts.Size = new Size(253, 43);
            this.grpSts.TabIndex = 13;
            this.grpSts.TabStop = false;
            this.grpSts.Text = "用途";
            // 
            // rbStsAll
            // 
            this.rbStsAll.AutoSize = true;
            this.rbStsAll.Location = new Point(7, 16);
            this.rbStsAll.Name = "rbStsAll";
            this.rbStsAll.Size = new Size(53, 22);
            this.rbStsAll.TabIndex = 0;
            this.rbStsAll.TabStop = true;
            this.rbStsAll.Text = "全部";
            this.rbStsAll.UseVisualStyleBackColor = true;
            this.rbStsAll.CheckedChanged += new EventHandler(this.rbStsAll_CheckedChanged);
            // 
            // rbStsForCollection
            // 
            this.rbStsForCollection.AutoSize = true;
            this.rbStsForCollection.Location = new Point(170, 16);
            this.rbStsForCollection.Name = "rbStsForCollection";
            this.rbStsForCollection.Size = new Size(72, 22);
            this.rbStsForCollection.TabIndex = 2;
            this.rbStsForCollection.TabStop = true;
            this.rbStsForCollection.Text = "收藏";
            this.rbStsForCollection.UseVisualStyleBackColor = true;
            this.rbStsForCollection.CheckedChanged += new EventHandler(this.rbStsForCollection_CheckedChanged);
            // 
            // rbStsForSuperstition
            // 
            this.rbStsForSuperstition.AutoSize = true;
            this.rbStsForSuperstition.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.rbStsForSuperstition.ForeColor = Color.Red;
            this.rbStsForSuperstition.Location = new Point(65, 18);
            this.rbStsForSuperstition.Name = "rbStsForSuperstition";
            this.rbStsForSuperstition.Size = new Size(99, 20);
            this.rbStsForSuperstition.TabIndex = 1;
            this.rbStsForSuperstition.TabStop = true;
            this.rbStsForSuperstition.Text = "信仰";
            this.rbStsForSuperstition.UseVisualStyleBackColor = true;
            this.rbStsForSuperstition.CheckedChanged += new EventHandler(this.rbStsForSuperstition_CheckedChanged);
            // 
            // panButtons
            // 
            this.panButtons.Controls.Add(this.btnSerch);
            this.panButtons.Controls.Add(this.btnExcel);
            this.panButtons.Dock = DockStyle.Right;
            this.panButtons.Location = new Point(737, 0);
            this.panButtons.Margin = new Padding(3, 4, 3, 4);
            this.panButtons.Name = "panButtons";
            this.panButtons.Size = new Size(160, 137);
            this.panButtons.TabIndex = 1027;
            // 
            // btnSerch
            // 
            this.btnSerch.BackgroundImageLayout = ImageLayout.None;
            this.btnSerch.Dock = DockStyle.Fill;
            this.btnSerch.FlatAppearance.BorderColor = Color.White;
            this.btnSerch.FlatAppearance.BorderSize = 0;
            this.btnSerch.Location = new Point(0, 0);
            this.btnSerch.Margin = new Padding(3, 4, 3, 4);
            this.btnSerch.Name = "btnSerch";
            this.btnSerch.Size = new Size(160, 62);
            this.btnSerch.TabIndex = 0;
            this.btnSerch.Text = "查詢";
            this.btnSerch.TextAlign = ContentAlignment.BottomCenter;
            this.btnSerch.UseVisualStyleBackColor = true;
            this.btnSerch.Click += new EventHandler(this.btnSerch_Click);
            // 
            // btnExcel
            // 
            this.btnExcel.Dock = DockStyle.Bottom;
            this.btnExcel.Location = new Point(0, 62);
            this.btnExcel.Margin = new Padding(3, 8, 3, 4);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(160, 75);
            this.btnExcel.TabIndex = 1;
            this.btnExcel.Text = "匯出Excel";
            this.btnExcel.TextAlign = ContentAlignment.BottomCenter;
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            // 
            // btnClear
            // 
            this.btnClear.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClear.Location = new Point(466, 100);
            this.btnClear.Margin = new Padding(3, 4, 3, 4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(142, 29);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "清除條件";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // smartLookupAmuletCtg
            // 
            this.smartLookupAmuletCtg.AutoSize = true;
            this.smartLookupAmuletCtg.Location = new Point(466, 6);
            this.smartLookupAmuletCtg.Name = "smartLookupAmuletCtg";
            this.smartLookupAmuletCtg.Size = new Size(213, 26);
            this.smartLookupAmuletCtg.TabIndex = 3;
            this.smartLookupAmuletCtg.TextChanged += new EventHandler(this.smartLookupAmuletCtg_TextChanged);
            // 
            // smartLookuplAmuletLoc
            // 
            this.smartLookuplAmuletLoc.AutoSize = true;
            this.smartLookuplAmuletLoc.Location = new Point(126, 34);
            this.smartLookuplAmuletLoc.Name = "smartLookuplAmuletLoc";
            this.smartLookuplAmuletLoc.Size = new Size(204, 26);
            this.smartLookuplAmuletLoc.TabIndex = 5;
            this.smartLookuplAmuletLoc.TextChanged += new EventHandler(this.smartLookupAmuletLoc_TextChanged);
            // 
            // txtNameLock
            // 
            this.txtNameLock.Location = new Point(126, 6);
            this.txtNameLock.Name = "txtNameLock";
            this.txtNameLock.NullText = "";
            this.txtNameLock.Size = new Size(204, 26);
            this.txtNameLock.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.Location = new Point(14, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(106, 26);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "護身符名稱";
            this.lblName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtIdNumber
            // 
            this.txtIdNumber.Location = new Point(466, 62);
            this.txtIdNumber.Name = "txtIdNumber";
            this.txtIdNumber.NullText = "";
            this.txtIdNumber.Size = new Size(213, 26);
            this.txtIdNumber.TabIndex = 11;
            // 
            // txtClientName
            // 
            this.txtClientName.Location = new Point(126, 62);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.NullText = "";
            this.txtClientName.Size = new Size(204, 26);
            this.txtClientName.TabIndex = 9;
            // 
            // smartLookupAmuletSts
            // 
            this.smartLookupAmuletSts.AutoSize = true;
            this.smartLookupAmuletSts.Location = new Point(466, 34);
            this.smartLookupAmuletSts.Name = "smartLookupAmuletSts";
            this.smartLookupAmuletSts.Size = new Size(213, 26);
            this.smartLookupAmuletSts.TabIndex = 7;
            this.smartLookupAmuletSts.TextChanged += new EventHandler(this.smartLookupAmuletSts_TextChanged);
            // 
            // lblAmuletSts
            // 
            this.lblAmuletSts.Location = new Point(339, 35);
            this.lblAmuletSts.Name = "lblAmuletSts";
            this.lblAmuletSts.Size = new Size(121, 25);
            this.lblAmuletSts.TabIndex = 6;
            this.lblAmuletSts.Text = "狀態";
            this.lblAmuletSts.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblIdNumber
            // 
            this.lblIdNumber.Location = new Point(354, 61);
            this.lblIdNumber.Name = "lblIdNumber";
            this.lblIdNumber.Size = new Size(106, 26);
            this.lblIdNumber.TabIndex = 10;
            this.lblIdNumber.Text = "身分證字號";
            this.lblIdNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAmuletLoc
            // 
            this.lblAmuletLoc.Location = new Point(2, 33);
            this.lblAmuletLoc.Name = "lblAmuletLoc";
            this.lblAmuletLoc.Size = new Size(118, 26);
            this.lblAmuletLoc.TabIndex = 4;
            this.lblAmuletLoc.Text = "地點";
            this.lblAmuletLoc.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblAmuletCtg
            // 
            this.lblAmuletCtg.Location = new Point(336, 5);
            this.lblAmuletCtg.Name = "lblAmuletCtg";
            this.lblAmuletCtg.Size = new Size(124, 26);
            this.lblAmuletCtg.TabIndex = 2;
            this.lblAmuletCtg.Text = "類別";
            this.lblAmuletCtg.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblClientName
            // 
            this.lblClientName.Location = new Point(14, 62);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new Size(106, 26);
            this.lblClientName.TabIndex = 8;
            this.lblClientName.Text = "客戶名稱";
            this.lblClientName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.tsStatus});
            this.statusStrip.Location = new Point(0, 664);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new Padding(1, 0, 16, 0);
            this.statusStrip.Size = new Size(897, 23);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip";
            // 
            // tsStatus
            // 
            this.tsStatus.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsStatus.Name = "tsStatus";
            this.tsStatus.Size = new Size(880, 18);
            this.tsStatus.Spring = true;
            this.tsStatus.Text = "";
            this.tsStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dataSetAmulet
            // 
            this.dataSetAmulet.DataSetName = "AmuletDataSet";
            this.dataSetAmulet.Tables.AddRange(new DataTable[] {
            this.dataTableAmulet});
            // 
            // dataTableAmulet
            // 
            this.dataTableAmulet.Columns.AddRange(new DataColumn[] {
            this.dataColumnLockedSerial,
            this.dataColumnCode,
            this.dataColumnAmuletLoc,
            this.dataColumnAmuletCtg,
            this.dataColumnClientName,
            this.dataColumnName,
            this.dataColumnQuantity,
            this.dataColumnAmuletSts,
            this.dataColumnDateCreated,
            this.dataColumnNote,
            this.dataColumnPrice,
            this.dataColumnAmuletSerial,
            this.dataColumnStatusCode,
            this.dataColumnRowNumber,
            this.dataColumnAmount});
            // The table and the code and serial columns carry the names OleAmuletManager.GetList
            // returns, so its rows merge into this table.
            this.dataTableAmulet.TableName = "tbl_Amulet_OLE";
            // 
            // data columns
            // 
            this.dataColumnLockedSerial.ColumnName = "LockedSerial";
            this.dataColumnCode.ColumnName = "amt_Code";
            this.dataColumnAmuletLoc.ColumnName = "AmuletLocName";
            this.dataColumnAmuletCtg.ColumnName = "AmuletCtgName";
            this.dataColumnClientName.ColumnName = "ClientName";
            this.dataColumnName.ColumnName = "Name";
            this.dataColumnQuantity.ColumnName = "Quantity";
            this.dataColumnQuantity.DataType = typeof(short);
            this.dataColumnAmuletSts.ColumnName = "AmuletStsName";
            this.dataColumnDateCreated.ColumnName = "DateCreated";
            this.dataColumnDateCreated.DataType = typeof(DateTime);
            this.dataColumnNote.ColumnName = "Note";
            this.dataColumnPrice.ColumnName = "Price";
            this.dataColumnPrice.DataType = typeof(double);
            this.dataColumnAmuletSerial.ColumnName = "amt_Key";
            this.dataColumnAmuletSerial.DataType = typeof(int);
            this.dataColumnStatusCode.ColumnName = "StatusCode";
            this.dataColumnStatusCode.DataType = typeof(byte);
            this.dataColumnRowNumber.ColumnName = "RowNumber";
            this.dataColumnAmount.ColumnName = "Amount";
            this.dataColumnAmount.DataType = typeof(double);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new Point(793, 58);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(108, 22);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new Point(321, 35);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(108, 22);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // dgvTradeHistosy
            // 
            this.dgvTradeHistosy.AutoGenerateColumns = false;
            this.dgvTradeHistosy.BackgroundColor = Color.White;
            this.dgvTradeHistosy.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTradeHistosy.Columns.AddRange(new DataGridViewColumn[] {
            this.rowNumberColumn,
            this.viewImageColumn,
            this.codeColumn,
            this.amuletCtgColumn,
            this.amuletLocColumn,
            this.nameColumn,
            this.amuletStsColumn,
            this.quantityColumn,
            this.saleButtonColumn,
            this.clientNameColumn,
            this.dateCreatedColumn,
            this.noteColumn,
            this.priceColumn,
            this.amountColumn,
            this.lockedSerialColumn,
            this.statusCodeColumn,
            this.amuletSerialColumn});
            this.dgvTradeHistosy.DataMember = "tbl_Amulet_OLE";
            this.dgvTradeHistosy.DataSource = this.dataSetAmulet;
            this.dgvTradeHistosy.Dock = DockStyle.Fill;
            this.dgvTradeHistosy.Location = new Point(0, 137);
            this.dgvTradeHistosy.Name = "dgvTradeHistosy";
            this.dgvTradeHistosy.RowHeadersWidth = 25;
            this.dgvTradeHistosy.Size = new Size(897, 527);
            this.dgvTradeHistosy.TabIndex = 7;
            this.dgvTradeHistosy.CellContentClick += new DataGridViewCellEventHandler(this.dgvTradeHistosy_CellContentClick);
            // 
            // rowNumberColumn
            // 
            this.rowNumberColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.rowNumberColumn.DataPropertyName = "RowNumber";
            rowNumberCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.rowNumberColumn.DefaultCellStyle = rowNumberCellStyle;
            this.rowNumberColumn.HeaderText = "";
            this.rowNumberColumn.Name = "rowNumberColumn";
            this.rowNumberColumn.ReadOnly = true;
            this.rowNumberColumn.Width = 30;
            // 
            // viewImageColumn
            // 
            this.viewImageColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.viewImageColumn.HeaderText = "檢視";
            this.viewImageColumn.Name = "viewImageColumn";
            this.viewImageColumn.Width = 70;
            // 
            // codeColumn
            // 
            this.codeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.codeColumn.DataPropertyName = "amt_Code";
            this.codeColumn.HeaderText = "編號";
            this.codeColumn.Name = "codeColumn";
            this.codeColumn.Width = 80;
            // 
            // amuletCtgColumn
            // 
            this.amuletCtgColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.amuletCtgColumn.DataPropertyName = "AmuletCtgName";
            this.amuletCtgColumn.HeaderText = "類別";
            this.amuletCtgColumn.Name = "amuletCtgColumn";
            this.amuletCtgColumn.Width = 140;
            // 
            // amuletLocColumn
            // 
            this.amuletLocColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.amuletLocColumn.DataPropertyName = "AmuletLocName";
            this.amuletLocColumn.HeaderText = "地點";
            this.amuletLocColumn.Name = "amuletLocColumn";
            this.amuletLocColumn.Width = 150;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "名稱";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Width = 130;
            // 
            // amuletStsColumn
            // 
            this.amuletStsColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.amuletStsColumn.DataPropertyName = "AmuletStsName";
            this.amuletStsColumn.HeaderText = "狀態";
            this.amuletStsColumn.Name = "amuletStsColumn";
            this.amuletStsColumn.Width = 120;
            // 
            // quantityColumn
            // 
            this.quantityColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.quantityColumn.DataPropertyName = "Quantity";
            this.quantityColumn.HeaderText = "數量";
            this.quantityColumn.Name = "quantityColumn";
            this.quantityColumn.Width = 85;
            // 
            // saleButtonColumn
            // 
            this.saleButtonColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.saleButtonColumn.HeaderText = "銷售";
            this.saleButtonColumn.Name = "saleButtonColumn";
            this.saleButtonColumn.Width = 70;
            // 
            // clientNameColumn
            // 
            this.clientNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.clientNameColumn.DataPropertyName = "ClientName";
            this.clientNameColumn.HeaderText = "客戶名稱";
            this.clientNameColumn.Name = "clientNameColumn";
            this.clientNameColumn.Width = 125;
            // 
            // dateCreatedColumn
            // 
            this.dateCreatedColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.dateCreatedColumn.DataPropertyName = "DateCreated";
            this.dateCreatedColumn.HeaderText = "建立日期";
            this.dateCreatedColumn.Name = "dateCreatedColumn";
            this.dateCreatedColumn.Width = 80;
            // 
            // noteColumn
            // 
            this.noteColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.noteColumn.DataPropertyName = "Note";
            this.noteColumn.HeaderText = "備註";
            this.noteColumn.Name = "noteColumn";
            this.noteColumn.Width = 150;
            // 
            // priceColumn
            // 
            this.priceColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.priceColumn.DataPropertyName = "Price";
            priceCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            priceCellStyle.Format = "N2";
            this.priceColumn.DefaultCellStyle = priceCellStyle;
            this.priceColumn.HeaderText = "價格";
            this.priceColumn.Name = "priceColumn";
            // 
            // amountColumn
            // 
            this.amountColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.amountColumn.DataPropertyName = "Amount";
            amountCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            amountCellStyle.Format = "N2";
            this.amountColumn.DefaultCellStyle = amountCellStyle;
            this.amountColumn.HeaderText = "金額";
            this.amountColumn.Name = "amountColumn";
            // 
            // lockedSerialColumn
            // 
            this.lockedSerialColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.lockedSerialColumn.DataPropertyName = "LockedSerial";
            this.lockedSerialColumn.HeaderText = "LockedSerial";
            this.lockedSerialColumn.Name = "lockedSerialColumn";
            this.lockedSerialColumn.Visible = false;
            // 
            // statusCodeColumn
            // 
            this.statusCodeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.statusCodeColumn.DataPropertyName = "StatusCode";
            this.statusCodeColumn.HeaderText = "StatusCode";
            this.statusCodeColumn.Name = "statusCodeColumn";
            this.statusCodeColumn.Visible = false;
            // 
            // amuletSerialColumn
            // 
            this.amuletSerialColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.amuletSerialColumn.DataPropertyName = "amt_Key";
            this.amuletSerialColumn.HeaderText = "AmuletSerial";
            this.amuletSerialColumn.Name = "amuletSerialColumn";
            this.amuletSerialColumn.Visible = false;
            // 
            // AmuletListForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(897, 687);
            this.Controls.Add(this.dgvTradeHistosy);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panMenuSerch);
            this.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(897, 687);
            this.Name = "AmuletListForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "AmuletListForm";
            this.Activated += new EventHandler(this.AmuletListForm_Activated);
            this.Shown += new EventHandler(this.AmuletListForm_Shown);
            this.panMenuSerch.ResumeLayout(false);
            this.panMenuSerch.PerformLayout();
            this.grpSts.ResumeLayout(false);
            this.grpSts.PerformLayout();
            this.panButtons.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((ISupportInitialize)(this.dataSetAmulet)).EndInit();
            ((ISupportInitialize)(this.dataTableAmulet)).EndInit();
            ((ISupportInitialize)(this.dgvTradeHistosy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 依名稱查詢交易商的 SQL，名稱以參數傳入。
        /// </summary>
        internal static string TraderQuery(string connectionString, string tableName)
        {
            // The trader name column comes from MessageSystem.TraderName, and the value is bound
            // to the single OleDb positional placeholder. For example, table T gives SELECT * FROM
            // [T] WHERE followed by that column name and = ?.
            return "SELECT * FROM [" + tableName + "] WHERE " + MessageSystem.TraderName + " = ?";
        }

        /// <summary>
        /// Picks between the manager's schema and its full list by the XOR of the two keys. For
        /// example, key1 100 and key2 19 give 119 and return the schema, while 100 and 28 give 120
        /// and return the list.
        /// </summary>
        internal static DataSet GetSaleCtgSchemaOrList(OleSaleCtgManager manager, int key1, int key2)
        {
            // XOR is symmetric, so swapping key1 and key2 selects the same case.
            switch ((key2 ^ key1))
            {
                case 119:
                    return manager.GetSchema();
                case 120:
                    return manager.GetList();
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the record for key when key1 XOR key2 is 83, for example 80 and 3. The record
        /// key is separate from the two selector keys.
        /// </summary>
        internal static DataSet GetSaleCtgRecord(OleSaleCtgManager manager, int key, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 83:
                    return manager.GetRecord(key);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Forwards the same connection string and table name to AmuletHelper.GetDataSetSchema when
        /// the keys XOR to 124, for example 120 and 4.
        /// </summary>
        internal static DataSet GetDataSetSchema(string connStr, string tableName, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 124:
                    return AmuletHelper.GetDataSetSchema(connStr, tableName);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Formats the code and name through UIHelper.CodeNameFormat when the keys XOR to 127, for
        /// example 112 and 15.
        /// </summary>
        internal static string FormatCodeName(string code, string name, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 127:
                    return UIHelper.CodeNameFormat(code, name);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets the control's Text when the keys XOR to 45, for example 40 and 5. Setting Text
        /// raises TextChanged, which for the three lookups on this form reloads their lists from
        /// the database.
        /// </summary>
        internal static void SetControlText(Control control, string text, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 45:
                    control.Text = text;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Clears the lookup's values when the keys XOR to 17, for example 16 and 1.
        /// </summary>
        internal static void ClearLookup(SmartLookup lookup, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 17:
                    lookup.ClearValues();
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns tables[index] when the keys XOR to 29, for example 24 and 5; an index outside
        /// the collection throws from the indexer.
        /// </summary>
        internal static DataTable GetTable(DataTableCollection tables, int index, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 29:
                    return tables[index];
                default:
                    while (true) { }
            }
        }
    }
}
