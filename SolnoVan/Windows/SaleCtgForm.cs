/*
 * Edits sale categories in a master–detail layout. The left grid lists categories from dsMaster
 * through bsMaster, and the filter box narrows it; the right side shows the selected category's
 * name and its amulet rows from dsDetail. Selecting a master row sets _currentKey, and
 * RefreshDetail then reloads dsDetail for that key. SaveAll passes dsDetail with the manager to
 * Ⴗ.Ⴀ.UpdateRecord, takes the id from the returned header table as _currentKey, and reloads both
 * sides. _isLoading is raised around programmatic text and selection changes, and EditMode drives
 * the buttons and the discard prompt; GetInstance keeps a single form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SolnoVan.Sky;
using SolnoVan.Manager;

namespace SolnoVan.Windows
{
	public class SaleCtgForm : Form
	{
		#region Controls
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer;
		private StatusStrip statusMaster;
		private ToolStripStatusLabel lblMasterCount;
		private DataGridView dgvMaster;
		private SolnoVan.Sky.NullTextBox txtFilter;
		private Panel pnlEdit;
		private ToolStrip tsDetail;
		private ToolStripButton btnAddAmulet;
		private ToolStripButton btnDeleteAmulet;
		private TextBox txtName;
		private Label lblName;
		private ToolStripLabel lblDetailTitle;
		private ToolStripSeparator sepDetail;
		private StatusStrip statusDetail;
		private ToolStripStatusLabel lblDetailCount;
		/// <summary>
		/// Holds only dtMaster; bsMaster sits between it and dgvMaster, so filtering and counting
		/// on the left go through bsMaster.
		/// </summary>
		private DataSet dsMaster;
		private Button btnPrint;
		private Button btnSave;
		private DataTable dtMaster;
		private DataColumn dcMasterId;
		private DataColumn dcMasterName;
		private BindingSource bsMaster;
		private Panel pnlButtons;
		private Button btnNew;
		private Button btnDelete;
		private Button btnCancel;
		private ToolStrip tsShortcut;
		private ToolStripSplitButton btnShortcut;
		private ToolStripMenuItem mnuNew;
		private ToolStripMenuItem mnuSave;
		private ToolStripMenuItem mnuDelete;
		private ToolStripMenuItem mnuCancel;
		private ToolStripSeparator mnuSeparator;
		private ToolStripMenuItem mnuPrint;
		private DataGridView dgvDetail;
		/// <summary>
		/// Holds dtDetail and dtHeader together, so dsDetail.Clear, Merge, AcceptChanges and
		/// RejectChanges act on the amulet rows and the name row at once.
		/// </summary>
		private DataSet dsDetail;
		private DataTable dtDetail;
		private DataColumn dcDetailKey;
		private DataColumn dcDetailCode;
		private DataColumn dcDetailName;
		private DataColumn dcDetailInfo1;
		private DataColumn dcDetailInfo2;
		private DataColumn dcDetailInfo3;
		private DataColumn dcDetailNumber;
		private DataColumn dcDetailInfo4;
		private DataColumn dcDetailDate;
		private DataColumn dcDetailInfo5;
		private DataColumn dcDetailPrice;
		private DataColumn dcDetailAmuletId;
		/// <summary>
		/// Shares its table name with dtMaster, which is why dsDetail.Tables is indexed by the same
		/// name when the code reads or fills the category's single name row.
		/// </summary>
		private DataTable dtHeader;
		private DataColumn dcDetailSaleCtgId;
		private DataColumn dcHeaderId;
		private DataColumn dcHeaderName;
		private DataGridViewTextBoxColumn colMasterName;
		private DataGridViewTextBoxColumn colMasterId;
		private DataGridViewButtonColumn colMasterButton;
		private Label lblNameNote;
		private DataGridViewButtonColumn colShowAmulet;
		private DataGridViewTextBoxColumn colAmuletCode;
		private DataGridViewTextBoxColumn colAmuletName;
		private DataGridViewTextBoxColumn colAmuletInfo1;
		private DataGridViewTextBoxColumn colAmuletInfo2;
		private DataGridViewTextBoxColumn colAmuletInfo3;
		private DataGridViewTextBoxColumn colAmuletNumber;
		private DataGridViewTextBoxColumn colAmuletInfo4;
		private DataGridViewTextBoxColumn colAmuletDate;
		private DataGridViewTextBoxColumn colAmuletInfo5;
		private DataGridViewTextBoxColumn colAmuletPrice;
		private DataGridViewTextBoxColumn colAmuletId;
		private DataGridViewTextBoxColumn colSaleCtgId;
		#endregion

		#region Fields
		/// <summary>
		/// Passed to every dialog and slip manager this form creates, and also supplies the rights
		/// check, images, config key and connection text.
		/// </summary>
		private AppSession _session;
		/// <summary>
		/// Read once in the constructor. It builds the category manager and a new OleAmuletManager
		/// for each amulet added in AddAmulets.
		/// </summary>
		private string _connectionString;
		/// <summary>
		/// The id of the category shown on the right. Null means an unsaved new category:
		/// FillHeaderRow then adds a fresh header row, btnSave_Click checks a right, and AddAmulets
		/// copies the amulet data into the rows itself.
		/// </summary>
		private int? _currentKey;

		/// <summary>
		/// Public and static. GetInstance replaces it when it is null or disposed.
		/// </summary>
		public static SaleCtgForm _instance;

		private OleSaleCtgManager _oleSaleCtgManager;

		/// <summary>
		/// Replaced in btnNew_Click, so a new record gets a fresh selection dialog rather than the
		/// one used before.
		/// </summary>
		private AmuletDialog _amuletDialog;
		private OleSlipManager _oleSlipManager;
		private AmuletShowDialog _amuletShowDialog;

		/// <summary>
		/// True only while txtFilter_TextChanged runs, so FocusName leaves the caret in the filter
		/// box. ClearCurrent also resets it.
		/// </summary>
		private bool _isFiltering;
		/// <summary>
		/// Starts true, but the constructor sets EditMode to false before the form is shown, which
		/// also sets the initial button states.
		/// </summary>
		private bool isEditMode = true;
		/// <summary>
		/// Guard flag checked by txtName_TextChanged and dgvMaster_RowEnter. Code that fills
		/// controls or rebinds grids sets it to true first and back to false afterwards.
		/// </summary>
		private bool _isLoading = true;
		#endregion

		/// <summary>
		/// Runs once per type, before any instance is created.
		/// </summary>
		static SaleCtgForm()
		{
			CollectionForm.RegisterResourceStrings();
		}

		/// <summary>
		/// _isLoading starts true, so text set during construction does not trip
		/// txtName_TextChanged into edit mode. It is cleared only after EditMode has been set to
		/// false.
		/// </summary>
		public SaleCtgForm(AppSession session)
		{
			// Must run first, since every later step touches controls created here.
			this.InitializeComponent();
			this._session = session;
			// The connection text has to exist before InitializeManagers, which hands it to
			// OleSaleCtgManager.
			this._connectionString = SaleDialog.GetSessionText(session, 577, 542);
			this.InitializeManagers();
			this.SetButtonImages();
			this.SetGridSettings();
			// Reads the layout through _oleSaleCtgManager, so it can only run after
			// InitializeManagers.
			this.SetNameMaxLength();
			this.EditMode = false;
			this._isLoading = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// dgvMaster binds through bsMaster, while dgvDetail binds straight to dsDetail using the
		/// detail table's name. tsShortcut is hidden, yet its menu items carry the F1 to F5
		/// shortcut keys and share the handlers of the visible buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleCtgForm));
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.dgvMaster = new System.Windows.Forms.DataGridView();
			this.colMasterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMasterId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colMasterButton = new System.Windows.Forms.DataGridViewButtonColumn();
			this.bsMaster = new System.Windows.Forms.BindingSource(this.components);
			this.dsMaster = new System.Data.DataSet();
			this.dtMaster = new System.Data.DataTable();
			this.dcMasterId = new System.Data.DataColumn();
			this.dcMasterName = new System.Data.DataColumn();
			this.txtFilter = new SolnoVan.Sky.NullTextBox();
			this.statusMaster = new System.Windows.Forms.StatusStrip();
			this.lblMasterCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.dgvDetail = new System.Windows.Forms.DataGridView();
			this.colShowAmulet = new System.Windows.Forms.DataGridViewButtonColumn();
			this.colAmuletCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletInfo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletInfo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletInfo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletInfo4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletInfo5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colAmuletId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colSaleCtgId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dsDetail = new System.Data.DataSet();
			this.dtDetail = new System.Data.DataTable();
			this.dcDetailKey = new System.Data.DataColumn();
			this.dcDetailCode = new System.Data.DataColumn();
			this.dcDetailName = new System.Data.DataColumn();
			this.dcDetailInfo1 = new System.Data.DataColumn();
			this.dcDetailInfo2 = new System.Data.DataColumn();
			this.dcDetailInfo3 = new System.Data.DataColumn();
			this.dcDetailNumber = new System.Data.DataColumn();
			this.dcDetailInfo4 = new System.Data.DataColumn();
			this.dcDetailDate = new System.Data.DataColumn();
			this.dcDetailInfo5 = new System.Data.DataColumn();
			this.dcDetailPrice = new System.Data.DataColumn();
			this.dcDetailAmuletId = new System.Data.DataColumn();
			this.dcDetailSaleCtgId = new System.Data.DataColumn();
			this.dtHeader = new System.Data.DataTable();
			this.dcHeaderId = new System.Data.DataColumn();
			this.dcHeaderName = new System.Data.DataColumn();
			this.statusDetail = new System.Windows.Forms.StatusStrip();
			this.lblDetailCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsDetail = new System.Windows.Forms.ToolStrip();
			this.lblDetailTitle = new System.Windows.Forms.ToolStripLabel();
			this.sepDetail = new System.Windows.Forms.ToolStripSeparator();
			this.btnAddAmulet = new System.Windows.Forms.ToolStripButton();
			this.btnDeleteAmulet = new System.Windows.Forms.ToolStripButton();
			this.pnlEdit = new System.Windows.Forms.Panel();
			this.tsShortcut = new System.Windows.Forms.ToolStrip();
			this.btnShortcut = new System.Windows.Forms.ToolStripSplitButton();
			this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCancel = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblNameNote = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMaster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMaster)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtMaster)).BeginInit();
			this.statusMaster.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtHeader)).BeginInit();
			this.statusDetail.SuspendLayout();
			this.tsDetail.SuspendLayout();
			this.pnlEdit.SuspendLayout();
			this.tsShortcut.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = TradeHistosyForm.LookupString(182639989);
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.dgvMaster);
			this.splitContainer.Panel1.Controls.Add(this.txtFilter);
			this.splitContainer.Panel1.Controls.Add(this.statusMaster);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.dgvDetail);
			this.splitContainer.Panel2.Controls.Add(this.statusDetail);
			this.splitContainer.Panel2.Controls.Add(this.tsDetail);
			this.splitContainer.Panel2.Controls.Add(this.pnlEdit);
			this.splitContainer.Size = new System.Drawing.Size(897, 687);
			this.splitContainer.SplitterDistance = 211;
			this.splitContainer.SplitterWidth = 6;
			this.splitContainer.TabIndex = 0;
			// 
			// dgvMaster
			// 
			this.dgvMaster.AllowUserToAddRows = false;
			this.dgvMaster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvMaster.BackgroundColor = AwardDialog.GetDesignerColor(830, 827);
			this.dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colMasterName,
				this.colMasterId,
				this.colMasterButton});
			this.dgvMaster.DataSource = this.bsMaster;
			this.dgvMaster.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvMaster.Location = new System.Drawing.Point(0, 26);
			this.dgvMaster.Name = TradeHistosyForm.LookupString(182639988);
			this.dgvMaster.RowHeadersWidth = 25;
			this.dgvMaster.Size = new System.Drawing.Size(211, 638);
			this.dgvMaster.TabIndex = 3;
			global::Ⴗ.Ⴀ.AddCellHandler(this.dgvMaster, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaster_CellClick), 95, 116);
			global::Ⴗ.Ⴀ.AddCellHandler(this.dgvMaster, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMaster_RowEnter), 767, 723);
			// 
			// colMasterName
			// 
			this.colMasterName.DataPropertyName = TradeHistosyForm.LookupString(182640031);
			this.colMasterName.HeaderText = TradeHistosyForm.LookupString(182639995);
			this.colMasterName.Name = TradeHistosyForm.LookupString(182639994);
			// 
			// colMasterId
			// 
			this.colMasterId.DataPropertyName = TradeHistosyForm.LookupString(182639993);
			this.colMasterId.HeaderText = TradeHistosyForm.LookupString(182639993);
			this.colMasterId.Name = TradeHistosyForm.LookupString(182639992);
			this.colMasterId.Visible = false;
			// 
			// colMasterButton
			// 
			this.colMasterButton.FillWeight = 15F;
			this.colMasterButton.HeaderText = TradeHistosyForm.LookupString(182639853);
			this.colMasterButton.Name = TradeHistosyForm.LookupString(182639999);
			this.colMasterButton.ReadOnly = true;
			this.colMasterButton.Visible = false;
			// 
			// bsMaster
			// 
			this.bsMaster.DataMember = TradeHistosyForm.LookupString(182639998);
			this.bsMaster.DataSource = this.dsMaster;
			// 
			// dsMaster
			// 
			this.dsMaster.DataSetName = TradeHistosyForm.LookupString(182639997);
			this.dsMaster.Tables.AddRange(new System.Data.DataTable[] {
				this.dtMaster});
			// 
			// dtMaster
			// 
			this.dtMaster.Columns.AddRange(new System.Data.DataColumn[] {
				this.dcMasterId,
				this.dcMasterName});
			this.dtMaster.TableName = TradeHistosyForm.LookupString(182639998);
			// 
			// dcMasterId
			// 
			this.dcMasterId.ColumnName = TradeHistosyForm.LookupString(182639993);
			this.dcMasterId.DataType = typeof(int);
			// 
			// dcMasterName
			// 
			this.dcMasterName.ColumnName = TradeHistosyForm.LookupString(182640031);
			// 
			// txtFilter
			// 
			this.txtFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFilter.Location = new System.Drawing.Point(0, 0);
			this.txtFilter.Name = TradeHistosyForm.LookupString(182639996);
			this.txtFilter.NullText = TradeHistosyForm.LookupString(182639853);
			this.txtFilter.Size = new System.Drawing.Size(211, 26);
			this.txtFilter.TabIndex = 2;
			this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
			// 
			// statusMaster
			// 
			this.statusMaster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblMasterCount});
			this.statusMaster.Location = new System.Drawing.Point(0, 664);
			this.statusMaster.Name = TradeHistosyForm.LookupString(182639971);
			this.statusMaster.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusMaster.Size = new System.Drawing.Size(211, 23);
			this.statusMaster.TabIndex = 1;
			// 
			// lblMasterCount
			// 
			this.lblMasterCount.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMasterCount.Name = TradeHistosyForm.LookupString(182639970);
			this.lblMasterCount.Size = new System.Drawing.Size(194, 18);
			this.lblMasterCount.Spring = true;
			this.lblMasterCount.Text = TradeHistosyForm.LookupString(182639724);
			this.lblMasterCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dgvDetail
			// 
			this.dgvDetail.AllowUserToAddRows = false;
			this.dgvDetail.BackgroundColor = AwardDialog.GetDesignerColor(961, 964);
			this.dgvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.colShowAmulet,
				this.colAmuletCode,
				this.colAmuletName,
				this.colAmuletInfo1,
				this.colAmuletInfo2,
				this.colAmuletInfo3,
				this.colAmuletNumber,
				this.colAmuletInfo4,
				this.colAmuletDate,
				this.colAmuletInfo5,
				this.colAmuletPrice,
				this.colAmuletId,
				this.colSaleCtgId});
			this.dgvDetail.DataMember = TradeHistosyForm.LookupString(182639969);
			this.dgvDetail.DataSource = this.dsDetail;
			this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvDetail.Location = new System.Drawing.Point(0, 144);
			this.dgvDetail.Name = TradeHistosyForm.LookupString(182639968);
			this.dgvDetail.RowHeadersWidth = 25;
			this.dgvDetail.Size = new System.Drawing.Size(680, 520);
			this.dgvDetail.TabIndex = 8;
			global::Ⴗ.Ⴀ.AddCellHandler(this.dgvDetail, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellClick), 749, 710);
			global::Ⴗ.Ⴀ.AddCellHandler(this.dgvDetail, new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetail_CellEvent), 123, 86);
			// 
			// colShowAmulet
			// 
			this.colShowAmulet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colShowAmulet.FillWeight = 40F;
			this.colShowAmulet.HeaderText = TradeHistosyForm.LookupString(182639975);
			this.colShowAmulet.Name = TradeHistosyForm.LookupString(182639974);
			this.colShowAmulet.Width = 35;
			// 
			// colAmuletCode
			// 
			this.colAmuletCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletCode.DataPropertyName = TradeHistosyForm.LookupString(182640024);
			this.colAmuletCode.HeaderText = TradeHistosyForm.LookupString(182639973);
			this.colAmuletCode.Name = TradeHistosyForm.LookupString(182639972);
			this.colAmuletCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colAmuletName
			// 
			this.colAmuletName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletName.DataPropertyName = TradeHistosyForm.LookupString(182639979);
			this.colAmuletName.HeaderText = TradeHistosyForm.LookupString(182640041);
			this.colAmuletName.Name = TradeHistosyForm.LookupString(182639978);
			this.colAmuletName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAmuletName.Width = 150;
			// 
			// colAmuletInfo1
			// 
			this.colAmuletInfo1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletInfo1.DataPropertyName = TradeHistosyForm.LookupString(182639977);
			this.colAmuletInfo1.HeaderText = TradeHistosyForm.LookupString(182639685);
			this.colAmuletInfo1.Name = TradeHistosyForm.LookupString(182639976);
			this.colAmuletInfo1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAmuletInfo1.Width = 140;
			// 
			// colAmuletInfo2
			// 
			this.colAmuletInfo2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletInfo2.DataPropertyName = TradeHistosyForm.LookupString(182640008);
			this.colAmuletInfo2.HeaderText = TradeHistosyForm.LookupString(182640039);
			this.colAmuletInfo2.Name = TradeHistosyForm.LookupString(182639983);
			this.colAmuletInfo2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAmuletInfo2.Width = 120;
			// 
			// colAmuletInfo3
			// 
			this.colAmuletInfo3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletInfo3.DataPropertyName = TradeHistosyForm.LookupString(182640015);
			this.colAmuletInfo3.HeaderText = TradeHistosyForm.LookupString(182639982);
			this.colAmuletInfo3.Name = TradeHistosyForm.LookupString(182639981);
			this.colAmuletInfo3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAmuletInfo3.Width = 130;
			// 
			// colAmuletNumber
			// 
			this.colAmuletNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletNumber.DataPropertyName = TradeHistosyForm.LookupString(182640014);
			this.colAmuletNumber.HeaderText = TradeHistosyForm.LookupString(182640037);
			this.colAmuletNumber.Name = TradeHistosyForm.LookupString(182639980);
			this.colAmuletNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colAmuletInfo4
			// 
			this.colAmuletInfo4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletInfo4.DataPropertyName = TradeHistosyForm.LookupString(182639891);
			this.colAmuletInfo4.HeaderText = TradeHistosyForm.LookupString(182639653);
			this.colAmuletInfo4.Name = TradeHistosyForm.LookupString(182639890);
			this.colAmuletInfo4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAmuletInfo4.Width = 120;
			// 
			// colAmuletDate
			// 
			this.colAmuletDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletDate.DataPropertyName = TradeHistosyForm.LookupString(182640056);
			this.colAmuletDate.HeaderText = TradeHistosyForm.LookupString(182639713);
			this.colAmuletDate.Name = TradeHistosyForm.LookupString(182639889);
			this.colAmuletDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colAmuletInfo5
			// 
			this.colAmuletInfo5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletInfo5.DataPropertyName = TradeHistosyForm.LookupString(182639888);
			this.colAmuletInfo5.HeaderText = TradeHistosyForm.LookupString(182639703);
			this.colAmuletInfo5.Name = TradeHistosyForm.LookupString(182639895);
			this.colAmuletInfo5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAmuletInfo5.Width = 150;
			// 
			// colAmuletPrice
			// 
			this.colAmuletPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletPrice.DataPropertyName = TradeHistosyForm.LookupString(182639756);
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = TradeHistosyForm.LookupString(182639846);
			this.colAmuletPrice.DefaultCellStyle = dataGridViewCellStyle1;
			this.colAmuletPrice.HeaderText = TradeHistosyForm.LookupString(182639805);
			this.colAmuletPrice.Name = TradeHistosyForm.LookupString(182639894);
			this.colAmuletPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colAmuletId
			// 
			this.colAmuletId.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.colAmuletId.DataPropertyName = TradeHistosyForm.LookupString(182639857);
			this.colAmuletId.HeaderText = TradeHistosyForm.LookupString(182639857);
			this.colAmuletId.Name = TradeHistosyForm.LookupString(182639893);
			this.colAmuletId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colAmuletId.Visible = false;
			// 
			// colSaleCtgId
			// 
			this.colSaleCtgId.DataPropertyName = TradeHistosyForm.LookupString(182639993);
			this.colSaleCtgId.HeaderText = TradeHistosyForm.LookupString(182639993);
			this.colSaleCtgId.Name = TradeHistosyForm.LookupString(182639892);
			this.colSaleCtgId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colSaleCtgId.Visible = false;
			// 
			// dsDetail
			// 
			this.dsDetail.DataSetName = TradeHistosyForm.LookupString(182639997);
			this.dsDetail.Tables.AddRange(new System.Data.DataTable[] {
				this.dtDetail,
				this.dtHeader});
			// 
			// dtDetail
			// 
			this.dtDetail.Columns.AddRange(new System.Data.DataColumn[] {
				this.dcDetailKey,
				this.dcDetailCode,
				this.dcDetailName,
				this.dcDetailInfo1,
				this.dcDetailInfo2,
				this.dcDetailInfo3,
				this.dcDetailNumber,
				this.dcDetailInfo4,
				this.dcDetailDate,
				this.dcDetailInfo5,
				this.dcDetailPrice,
				this.dcDetailAmuletId,
				this.dcDetailSaleCtgId});
			this.dtDetail.TableName = TradeHistosyForm.LookupString(182639969);
			// 
			// dcDetailKey
			// 
			this.dcDetailKey.ColumnName = TradeHistosyForm.LookupString(182639899);
			// 
			// dcDetailCode
			// 
			this.dcDetailCode.ColumnName = TradeHistosyForm.LookupString(182640024);
			// 
			// dcDetailName
			// 
			this.dcDetailName.ColumnName = TradeHistosyForm.LookupString(182639979);
			// 
			// dcDetailInfo1
			// 
			this.dcDetailInfo1.ColumnName = TradeHistosyForm.LookupString(182639977);
			// 
			// dcDetailInfo2
			// 
			this.dcDetailInfo2.ColumnName = TradeHistosyForm.LookupString(182640008);
			// 
			// dcDetailInfo3
			// 
			this.dcDetailInfo3.ColumnName = TradeHistosyForm.LookupString(182640015);
			// 
			// dcDetailNumber
			// 
			this.dcDetailNumber.ColumnName = TradeHistosyForm.LookupString(182640014);
			this.dcDetailNumber.DataType = typeof(short);
			// 
			// dcDetailInfo4
			// 
			this.dcDetailInfo4.ColumnName = TradeHistosyForm.LookupString(182639891);
			// 
			// dcDetailDate
			// 
			this.dcDetailDate.ColumnName = TradeHistosyForm.LookupString(182640056);
			this.dcDetailDate.DataType = typeof(System.DateTime);
			// 
			// dcDetailInfo5
			// 
			this.dcDetailInfo5.ColumnName = TradeHistosyForm.LookupString(182639888);
			// 
			// dcDetailPrice
			// 
			this.dcDetailPrice.ColumnName = TradeHistosyForm.LookupString(182639756);
			this.dcDetailPrice.DataType = typeof(double);
			// 
			// dcDetailAmuletId
			// 
			this.dcDetailAmuletId.ColumnName = TradeHistosyForm.LookupString(182639857);
			this.dcDetailAmuletId.DataType = typeof(int);
			// 
			// dcDetailSaleCtgId
			// 
			this.dcDetailSaleCtgId.ColumnName = TradeHistosyForm.LookupString(182639993);
			this.dcDetailSaleCtgId.DataType = typeof(int);
			// 
			// dtHeader
			// 
			this.dtHeader.Columns.AddRange(new System.Data.DataColumn[] {
				this.dcHeaderId,
				this.dcHeaderName});
			this.dtHeader.TableName = TradeHistosyForm.LookupString(182639998);
			// 
			// dcHeaderId
			// 
			this.dcHeaderId.ColumnName = TradeHistosyForm.LookupString(182639993);
			this.dcHeaderId.DataType = typeof(int);
			// 
			// dcHeaderName
			// 
			this.dcHeaderName.ColumnName = TradeHistosyForm.LookupString(182640031);
			// 
			// statusDetail
			// 
			this.statusDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblDetailCount});
			this.statusDetail.Location = new System.Drawing.Point(0, 664);
			this.statusDetail.Name = TradeHistosyForm.LookupString(182639898);
			this.statusDetail.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.statusDetail.Size = new System.Drawing.Size(680, 23);
			this.statusDetail.TabIndex = 2;
			this.statusDetail.Text = TradeHistosyForm.LookupString(182639897);
			// 
			// lblDetailCount
			// 
			this.lblDetailCount.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDetailCount.Name = TradeHistosyForm.LookupString(182639896);
			this.lblDetailCount.Size = new System.Drawing.Size(663, 18);
			this.lblDetailCount.Spring = true;
			this.lblDetailCount.Text = TradeHistosyForm.LookupString(182639724);
			this.lblDetailCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tsDetail
			// 
			this.tsDetail.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsDetail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblDetailTitle,
				this.sepDetail,
				this.btnAddAmulet,
				this.btnDeleteAmulet});
			this.tsDetail.Location = new System.Drawing.Point(0, 119);
			this.tsDetail.Name = TradeHistosyForm.LookupString(182639903);
			this.tsDetail.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.tsDetail.Size = new System.Drawing.Size(680, 25);
			this.tsDetail.TabIndex = 1;
			// 
			// lblDetailTitle
			// 
			this.lblDetailTitle.BackColor = AwardDialog.GetDesignerColor(897, 909);
			this.lblDetailTitle.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDetailTitle.ForeColor = AwardDialog.GetDesignerColor(429, 424);
			this.lblDetailTitle.Name = TradeHistosyForm.LookupString(182639902);
			this.lblDetailTitle.Size = new System.Drawing.Size(101, 22);
			this.lblDetailTitle.Text = TradeHistosyForm.LookupString(182639901);
			// 
			// sepDetail
			// 
			this.sepDetail.Name = TradeHistosyForm.LookupString(182639633);
			this.sepDetail.Size = new System.Drawing.Size(6, 25);
			// 
			// btnAddAmulet
			// 
			this.btnAddAmulet.Image = ((System.Drawing.Image)(resources.GetObject(TradeHistosyForm.LookupString(182639900))));
			this.btnAddAmulet.ImageTransparentColor = AwardDialog.GetDesignerColor(186, 183);
			this.btnAddAmulet.Name = TradeHistosyForm.LookupString(182639875);
			this.btnAddAmulet.Size = new System.Drawing.Size(83, 22);
			this.btnAddAmulet.Text = TradeHistosyForm.LookupString(182639874);
			this.btnAddAmulet.Click += new System.EventHandler(this.btnAddAmulet_Click);
			// 
			// btnDeleteAmulet
			// 
			this.btnDeleteAmulet.Image = ((System.Drawing.Image)(resources.GetObject(TradeHistosyForm.LookupString(182639873))));
			this.btnDeleteAmulet.ImageTransparentColor = AwardDialog.GetDesignerColor(198, 203);
			this.btnDeleteAmulet.Name = TradeHistosyForm.LookupString(182639872);
			this.btnDeleteAmulet.Size = new System.Drawing.Size(76, 22);
			this.btnDeleteAmulet.Text = TradeHistosyForm.LookupString(182639879);
			this.btnDeleteAmulet.Click += new System.EventHandler(this.btnDeleteAmulet_Click);
			// 
			// pnlEdit
			// 
			this.pnlEdit.Controls.Add(this.tsShortcut);
			this.pnlEdit.Controls.Add(this.pnlButtons);
			this.pnlEdit.Controls.Add(this.txtName);
			this.pnlEdit.Controls.Add(this.lblNameNote);
			this.pnlEdit.Controls.Add(this.lblName);
			this.pnlEdit.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlEdit.Location = new System.Drawing.Point(0, 0);
			this.pnlEdit.Name = TradeHistosyForm.LookupString(182639835);
			this.pnlEdit.Size = new System.Drawing.Size(680, 119);
			this.pnlEdit.TabIndex = 0;
			// 
			// tsShortcut
			// 
			this.tsShortcut.Dock = System.Windows.Forms.DockStyle.None;
			this.tsShortcut.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.btnShortcut});
			this.tsShortcut.Location = new System.Drawing.Point(5, 84);
			this.tsShortcut.Name = TradeHistosyForm.LookupString(182639809);
			this.tsShortcut.Size = new System.Drawing.Size(132, 25);
			this.tsShortcut.TabIndex = 68;
			this.tsShortcut.Text = TradeHistosyForm.LookupString(182639815);
			this.tsShortcut.Visible = false;
			// 
			// btnShortcut
			// 
			this.btnShortcut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuNew,
				this.mnuSave,
				this.mnuDelete,
				this.mnuCancel,
				this.mnuSeparator,
				this.mnuPrint});
			this.btnShortcut.Image = ((System.Drawing.Image)(resources.GetObject(TradeHistosyForm.LookupString(182639814))));
			this.btnShortcut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnShortcut.Name = TradeHistosyForm.LookupString(182639813);
			this.btnShortcut.Size = new System.Drawing.Size(120, 22);
			this.btnShortcut.Text = TradeHistosyForm.LookupString(182639819);
			// 
			// mnuNew
			// 
			this.mnuNew.Name = TradeHistosyForm.LookupString(182639878);
			this.mnuNew.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.mnuNew.Size = new System.Drawing.Size(171, 22);
			this.mnuNew.Text = TradeHistosyForm.LookupString(182639877);
			this.mnuNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// mnuSave
			// 
			this.mnuSave.Name = TradeHistosyForm.LookupString(182639876);
			this.mnuSave.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.mnuSave.Size = new System.Drawing.Size(171, 22);
			this.mnuSave.Text = TradeHistosyForm.LookupString(182639796);
			this.mnuSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Name = TradeHistosyForm.LookupString(182639883);
			this.mnuDelete.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.mnuDelete.Size = new System.Drawing.Size(171, 22);
			this.mnuDelete.Text = TradeHistosyForm.LookupString(182639882);
			this.mnuDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// mnuCancel
			// 
			this.mnuCancel.Name = TradeHistosyForm.LookupString(182639881);
			this.mnuCancel.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.mnuCancel.Size = new System.Drawing.Size(171, 22);
			this.mnuCancel.Text = TradeHistosyForm.LookupString(182639880);
			// 
			// mnuSeparator
			// 
			this.mnuSeparator.Name = TradeHistosyForm.LookupString(182639887);
			this.mnuSeparator.Size = new System.Drawing.Size(168, 6);
			// 
			// mnuPrint
			// 
			this.mnuPrint.Name = TradeHistosyForm.LookupString(182639886);
			this.mnuPrint.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.mnuPrint.Size = new System.Drawing.Size(171, 22);
			this.mnuPrint.Text = TradeHistosyForm.LookupString(182639885);
			this.mnuPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// pnlButtons
			// 
			this.pnlButtons.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Controls.Add(this.btnPrint);
			this.pnlButtons.Controls.Add(this.btnDelete);
			this.pnlButtons.Controls.Add(this.btnNew);
			this.pnlButtons.Controls.Add(this.btnSave);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Location = new System.Drawing.Point(0, 0);
			this.pnlButtons.Name = TradeHistosyForm.LookupString(182639675);
			this.pnlButtons.Size = new System.Drawing.Size(680, 48);
			this.pnlButtons.TabIndex = 16;
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btnCancel.ForeColor = System.Drawing.Color.Red;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(389, 1);
			this.btnCancel.Name = TradeHistosyForm.LookupString(182639884);
			this.btnCancel.Size = new System.Drawing.Size(161, 45);
			this.btnCancel.TabIndex = 15;
			this.btnCancel.Text = TradeHistosyForm.LookupString(182639923);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnPrint.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold);
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.Location = new System.Drawing.Point(556, 1);
			this.btnPrint.Name = TradeHistosyForm.LookupString(182639922);
			this.btnPrint.Size = new System.Drawing.Size(118, 45);
			this.btnPrint.TabIndex = 3;
			this.btnPrint.Text = TradeHistosyForm.LookupString(182639921);
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btnDelete.ForeColor = System.Drawing.Color.Red;
			this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(266, 1);
			this.btnDelete.Name = TradeHistosyForm.LookupString(182639920);
			this.btnDelete.Size = new System.Drawing.Size(117, 45);
			this.btnDelete.TabIndex = 15;
			this.btnDelete.Text = TradeHistosyForm.LookupString(182639927);
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btnNew.ForeColor = System.Drawing.Color.Blue;
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(3, 1);
			this.btnNew.Name = TradeHistosyForm.LookupString(182639926);
			this.btnNew.Size = new System.Drawing.Size(117, 45);
			this.btnNew.TabIndex = 15;
			this.btnNew.Text = TradeHistosyForm.LookupString(182639925);
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btnSave.ForeColor = System.Drawing.Color.Blue;
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(126, 1);
			this.btnSave.Name = TradeHistosyForm.LookupString(182639869);
			this.btnSave.Size = new System.Drawing.Size(134, 45);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = TradeHistosyForm.LookupString(182639924);
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtName
			// 
			this.txtName.BackColor = System.Drawing.Color.Azure;
			this.txtName.Location = new System.Drawing.Point(172, 51);
			this.txtName.Name = TradeHistosyForm.LookupString(182639931);
			this.txtName.Size = new System.Drawing.Size(450, 26);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblNameNote
			// 
			this.lblNameNote.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblNameNote.ForeColor = System.Drawing.Color.Red;
			this.lblNameNote.Location = new System.Drawing.Point(172, 75);
			this.lblNameNote.Name = TradeHistosyForm.LookupString(182639804);
			this.lblNameNote.Size = new System.Drawing.Size(450, 42);
			this.lblNameNote.TabIndex = 14;
			this.lblNameNote.Text = TradeHistosyForm.LookupString(182639930);
			this.lblNameNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lblName.Location = new System.Drawing.Point(22, 51);
			this.lblName.Name = TradeHistosyForm.LookupString(182639929);
			this.lblName.Size = new System.Drawing.Size(144, 26);
			this.lblName.TabIndex = 14;
			this.lblName.Text = TradeHistosyForm.LookupString(182639928);
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// SaleCtgForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(897, 687);
			this.Controls.Add(this.splitContainer);
			this.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize = new System.Drawing.Size(897, 687);
			this.Name = TradeHistosyForm.LookupString(182639935);
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = TradeHistosyForm.LookupString(182639935);
			this.Activated += new System.EventHandler(this.SaleCtgForm_Activated);
			this.Shown += new System.EventHandler(this.SaleCtgForm_Shown);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsMaster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsMaster)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtMaster)).EndInit();
			this.statusMaster.ResumeLayout(false);
			this.statusMaster.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtHeader)).EndInit();
			this.statusDetail.ResumeLayout(false);
			this.statusDetail.PerformLayout();
			this.tsDetail.ResumeLayout(false);
			this.tsDetail.PerformLayout();
			this.pnlEdit.ResumeLayout(false);
			this.pnlEdit.PerformLayout();
			this.tsShortcut.ResumeLayout(false);
			this.tsShortcut.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region SaleCtgForm function

		/// <summary>
		/// Keeps one form per process. A new form is built only on first use or after the previous
		/// one was disposed. Otherwise the existing form is returned, and the session argument is
		/// ignored.
		/// </summary>
		public static SaleCtgForm GetInstance(AppSession session)
		{
			if (_instance == null)
			{
				_instance = new SaleCtgForm(session);
			}
			else if (_instance.IsDisposed)
			{
				_instance = new SaleCtgForm(session);
			}

			return _instance;
		}

		/// <summary>
		/// Delete and Print are enabled only outside edit mode and only while a category key is
		/// set. Assign _currentKey before this setter, or those two buttons take the wrong state.
		/// </summary>
		private bool EditMode
		{
			get { return isEditMode; }
			set
			{
				isEditMode = value;
				btnNew.Enabled = true;
				// Worked case: after a saved category is loaded, isEditMode is false and the key
				// is set, so Delete and Print are enabled; once the user types a name, both are
				// disabled.
				btnDelete.Enabled = !isEditMode && this._currentKey.HasValue;
				btnSave.Enabled = isEditMode;
				btnCancel.Enabled = isEditMode;
				btnPrint.Enabled = !isEditMode && this._currentKey.HasValue;
			}
		}

		private void InitializeManagers()
		{
			// Only this manager is built from the connection text; the other managers and dialogs
			// take the session.
			this._oleSaleCtgManager = new OleSaleCtgManager(this._connectionString);
			this._amuletDialog = new AmuletDialog(this._session);
			this._oleSlipManager = new OleSlipManager(this._session);
			this._amuletShowDialog = new AmuletShowDialog(this._session);
		}

		private void SetButtonImages()
		{
			// The first four buttons take their images from TextViewlDialog.GetShortcutImages.
			// Print and the two amulet toolbar buttons take theirs from the session's image lists.
			btnNew.Image = TextViewlDialog.GetShortcutImages(this._session, 49, 98).Images[TradeHistosyForm.LookupString(182639934)];
			btnSave.Image = TextViewlDialog.GetShortcutImages(this._session, 27, 72).Images[TradeHistosyForm.LookupString(182639751)];
			btnDelete.Image = TextViewlDialog.GetShortcutImages(this._session, 473, 394).Images[TradeHistosyForm.LookupString(182639933)];
			btnCancel.Image = TextViewlDialog.GetShortcutImages(this._session, 576, 531).Images[TradeHistosyForm.LookupString(182639932)];
			btnPrint.Image = this._session.ImageList.Images[TradeHistosyForm.LookupString(182639907)];
			btnAddAmulet.Image = this._session.ImageList2.Images[TradeHistosyForm.LookupString(182639906)];
			btnDeleteAmulet.Image = this._session.ImageList2.Images[TradeHistosyForm.LookupString(182639933)];
		}

		private void SetGridSettings()
		{
			//setting datagridview
			TradeHistosyForm.SetGridHeadersVisible(dgvMaster, true, true, 878, 867);
			TradeHistosyForm.SetGridHeadersVisible(dgvDetail, true, true, 114, 127);

			dgvMaster.ColumnHeadersHeight = 44;
			dgvDetail.ColumnHeadersHeight = 44;
			// Overrides the designer setting. This creates the placeholder new row at the bottom
			// of dgvDetail, which dgvDetail_CellClick and RemoveEmptyDetailRows take into account.
			dgvDetail.AllowUserToAddRows = true;
		}

		/// <summary>
		/// A negative length from the layout is clamped to 0. A TextBox MaxLength of 0 means no
		/// limit. If several layout rows match the name column, the last one wins.
		/// </summary>
		private void SetNameMaxLength()
		{
			DataSet layout = AmuletListForm.GetSaleCtgSchemaOrList(this._oleSaleCtgManager, 416, 471);
			int maxLength = 0;

			foreach (DataRow row in layout.Tables[TradeHistosyForm.LookupString(182639998)].Rows)
			{
				// The length is recomputed for every layout row but applied only when the row's
				// column name matches the name column. For example, a matching row with length 40
				// sets MaxLength to 40.
				maxLength = Convert.ToInt32(row[TradeHistosyForm.LookupString(182639905)]) < 0 ? 0 : Convert.ToInt32(row[TradeHistosyForm.LookupString(182639905)]);

				string columnName = row[TradeHistosyForm.LookupString(182639904)].ToString();
				if (columnName != null && columnName == TradeHistosyForm.LookupString(182640031))
				{
					txtName.MaxLength = maxLength;
				}
			}
		}

		/// <summary>
		/// _isLoading blocks dgvMaster_RowEnter while the grid rebinds, so rebinding does not load
		/// rows or prompt to discard.
		/// </summary>
		private void RefreshMaster()
		{
			try
			{
				this._isLoading = true;
				// Clearing before Merge drops categories that no longer exist in the store; Merge
				// alone would keep them.
				this.dsMaster.Clear();
				this.dsMaster.Merge(AmuletListForm.GetSaleCtgSchemaOrList(this._oleSaleCtgManager, 768, 888));
				// Marks the merged rows unchanged, so the master set holds no pending edits.
				this.dsMaster.AcceptChanges();

				// Counted through bsMaster, so the active filter applies. With 10 categories of
				// which 3 match the filter, the label shows 3.
				int count = this.bsMaster.Count;
				this.lblMasterCount.Text = string.Format(MessageSystem.ListCount, count.ToString(TradeHistosyForm.LookupString(182640000)));

				// Reselects the category held in _currentKey after the reload. Callers must set
				// the key first.
				this.SelectCurrentMasterRow();
				this._isLoading = false;
			}
			catch (Exception ex) { ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, (string[])null, ex, this.Text, TradeHistosyForm.LookupString(182639911)); }
		}

		private void RefreshDetail()
		{
			try
			{
				// With no current key, the detail set is left as it is rather than cleared.
				if (!this._currentKey.HasValue) { return; }

				// Clearing both tables first means rows from the previously shown category do not
				// survive the merge.
				this.dsDetail.Clear();
				this.dsDetail.Merge(AmuletListForm.GetSaleCtgRecord(this._oleSaleCtgManager, this._currentKey.Value, 25, 74));
				// Sets the baseline that btnCancel_Click later returns to through RejectChanges.
				this.dsDetail.AcceptChanges();

				// Counted on the table, not the grid, so the placeholder new row is not included.
				int count = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639969)].Rows.Count;
				this.lblDetailCount.Text = string.Format(MessageSystem.ListCount, count.ToString(TradeHistosyForm.LookupString(182640000)));
			}
			catch (Exception ex) { ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, (string[])null, ex, this.Text, TradeHistosyForm.LookupString(182639910)); }
		}

		/// <summary>
		/// Selects the name cell of the row whose id equals _currentKey. A row that is already
		/// selected is skipped. Conversion errors on odd cell values are swallowed.
		/// </summary>
		private void SelectCurrentMasterRow()
		{
			if (!this._currentKey.HasValue) { return; }

			try
			{
				// Walks the grid rows, so a row hidden by the filter cannot be selected.
				foreach (DataGridViewRow row in this.dgvMaster.Rows)
				{
					if (Convert.ToInt32(row.Cells[colMasterId.Name].Value) != this._currentKey.Value)
					{
						continue;
					}
					// A row already showing its name cell as selected is passed over, and the scan
					// goes on to the next row.
					if (row.Cells[colMasterName.Name].Selected)
					{
						continue;
					}
					row.Cells[colMasterName.Name].Selected = true;
					break;
				}
			}
			catch { }
		}

		private void ClearCurrent()
		{
			// With the key null, RefreshDetail and SelectCurrentMasterRow do nothing until a
			// category is picked or saved.
			this._currentKey = null;
			this._isFiltering = false;
			// Empties both the amulet rows and the header row, so DisplayName then finds no row to
			// show.
			this.dsDetail.Clear();
		}

		private void DisplayHeader()
		{
			this.DisplayName();
			this.FocusName();
		}

		private void DisplayName()
		{
			this.ClearName();

			DataTable header = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639998)];
			// Exactly one header row exists only after a saved category is loaded. With zero rows,
			// or more than one, the name stays blank.
			if (header.Rows.Count != 1) { return; }

			DataRow row = header.Rows[0];
			UIHelper.FillControl(txtName, row[TradeHistosyForm.LookupString(182640031)]);
		}

		/// <summary>
		/// For a saved category the single existing header row is updated in place, so it is saved
		/// as a modification. For a new category the table is cleared and one fresh row is added.
		/// </summary>
		private void FillHeaderRow()
		{
			DataTable header = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639998)];
			DataRow row = null;

			if (this._currentKey.HasValue && header.Rows.Count == 1)
			{
				row = header.Rows[0];
			}
			else
			{
				// Clearing first makes sure the table holds just the row added below when the
				// category is new.
				header.Clear();
				row = header.NewRow();
			}

			UIHelper.FillRow(row, TradeHistosyForm.LookupString(182640031), txtName);

			// An existing row is already in the table; only a row made by NewRow still has to be
			// added.
			if (!this._currentKey.HasValue)
			{
				header.Rows.Add(row);
			}
		}

		/// <summary>
		/// No focus change while the filter is being applied, so typing in the filter box keeps its
		/// focus.
		/// </summary>
		private void FocusName()
		{
			if (this._isFiltering) { return; }

			txtName.Focus();
			// Puts the caret after the last character, so further typing appends to the name.
			txtName.SelectionStart = txtName.Text.Length;
		}

		private void ClearName()
		{
			txtName.Clear();
		}

		/// <summary>
		/// Returns true only when the form is in edit mode and the user chose Cancel on the discard
		/// prompt. Callers then abort and keep the unsaved edits.
		/// </summary>
		private bool IsDiscardCancelled()
		{
			if (!this.EditMode) { return false; }

			// Any answer other than Cancel lets the caller go on and throw the edits away.
			if (AmuletForm.ConfirmCancelEdit(594, 630) != DialogResult.Cancel) { return false; }

			this.FocusName();
			return true;
		}

		private bool CheckRight(string right)
		{
			AppSession session = this._session;
			string[] rights = new string[1];
			rights[0] = right;
			// The single right is wrapped in a one-element array; the result of AmuletForm.ႥႣ is
			// returned unchanged.
			return AmuletForm.ႥႣ(session, rights, 371, 315);
		}

		/// <summary>
		/// Uses the same blank-name check as ValidateBeforeSave. Because of Trim, a name made only
		/// of spaces counts as missing. Messages are collected in a list and shown together in one
		/// dialog.
		/// </summary>
		private bool ValidateHeader()
		{
			bool status = true;
			List<string> messages = new List<string>();

			//Check must have filed
			if (txtName.Text.Trim().Length == 0) { messages.Add(string.Format(MessageSystem.MissData, lblName.Text)); }

			if (messages.Count > 0)
			{
				ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, messages.ToArray(), (System.Exception)null, this.Text);
				status = false;
			}

			return status;
		}

		/// <summary>
		/// btnSave_Click runs this before SaveAll, and SaveAll then runs ValidateHeader, so a blank
		/// name is stopped at the first check.
		/// </summary>
		private bool ValidateBeforeSave()
		{
			bool status = true;
			List<string> messages = new List<string>();

			//Check must have filed
			if (txtName.Text.Trim().Length == 0) { messages.Add(string.Format(MessageSystem.MissData, lblName.Text)); }

			if (messages.Count > 0)
			{
				ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, messages.ToArray(), (System.Exception)null, this.Text);
				status = false;
			}

			return status;
		}

		/// <summary>
		/// The name is cleared while the key is null, and EditMode is set to false afterwards. As a
		/// result, a new record starts out of edit mode until the user types a name.
		/// </summary>
		private void NewRecord()
		{
			this.ClearCurrent();
			this.ClearName();
			this.EditMode = false;
			this.FocusName();

			// After ClearCurrent the detail table is empty, so the label shows a count of 0.
			int count = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639969)].Rows.Count;
			this.lblDetailCount.Text = string.Format(MessageSystem.ListCount, count.ToString(TradeHistosyForm.LookupString(182640000)));
		}

		/// <summary>
		/// Loading runs under _isLoading, so filling txtName does not switch the form into edit
		/// mode.
		/// </summary>
		private void LoadMasterRow(DataGridViewRow row)
		{
			// The id is read from the hidden id column. A DBNull there would make Convert.ToInt32
			// throw before any state changes.
			int id = Convert.ToInt32(row.Cells[colMasterId.Name].Value);

			this._currentKey = id;
			this._isLoading = true;

			if (this._currentKey.HasValue)
			{
				this.RefreshDetail();
				this.DisplayHeader();
				// Set after DisplayHeader, which fills txtName, so the loaded name leaves the form
				// out of edit mode.
				this.EditMode = false;
			}

			this._isLoading = false;
		}

		/// <summary>
		/// The whole detail set, header and amulet rows together, is handed to the manager in one
		/// call.
		/// </summary>
		private bool SaveAll()
		{
			bool status = true;

			AwardDialog.ValidateControls(this, 487, 442);

			if (!this.ValidateHeader()) { return false; }

			this.FillHeaderRow();

			try
			{
				// Keeps txtName_TextChanged and dgvMaster_RowEnter quiet while the reloads below
				// rewrite the name and rebind the master grid.
				this._isLoading = true;

				DataSet result = global::Ⴗ.Ⴀ.UpdateRecord(this._oleSaleCtgManager, this.dsDetail, 473, 479);
				// The id is read from the first header row of the result. It is assigned before
				// RefreshMaster so the saved category is reselected, and so that a new category
				// becomes a saved one.
				this._currentKey = (int)result.Tables[TradeHistosyForm.LookupString(182639998)].Rows[0][TradeHistosyForm.LookupString(182639993)];

				// Reloads the master first, so the new or renamed category shows in the list and
				// is reselected by its id.
				this.RefreshMaster();
				// Reloads the detail from the store, which brings in the full row data for amulets
				// that were stored by id only.
				this.RefreshDetail();
				this.DisplayHeader();
				this.EditMode = false;
				this.FocusName();

				this._isLoading = false;
			}
			catch (Exception ex)
			{
				ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, (string[])null, ex, this.Text, TradeHistosyForm.LookupString(182639751));
				status = false;
			}

			return status;
		}

		#endregion

		#region Master Events

		/// <summary>
		/// The master list is loaded lazily, only when it is empty, on activation. The first row is
		/// then opened.
		/// </summary>
		private void SaleCtgForm_Activated(object sender, EventArgs e)
		{
			// This condition also holds after the last category is deleted, so the next activation
			// reloads the list.
			if (this.dtMaster.Rows.Count == 0)
			{
				this.RefreshMaster();

				if (this.dgvMaster.Rows.Count > 0)
				{
					this.LoadMasterRow(this.dgvMaster.Rows[0]);
				}
			}

			// Runs on every activation, not only the first one.
			AmuletHelper.SetFormSize(this._session, this);
		}

		private void SaleCtgForm_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Only a user edit, outside loading, switches the form into edit mode.
		/// </summary>
		private void txtName_TextChanged(object sender, EventArgs e)
		{
			if (this._isLoading) { return; }
			// Already in edit mode, so further keystrokes need no button updates.
			if (this.EditMode) { return; }

			this.EditMode = true;
		}

		/// <summary>
		/// Clicks on the header row (index -1) are ignored.
		/// </summary>
		private void dgvMaster_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex <= -1) { return; }
			if (this.IsDiscardCancelled()) { return; }

			// The key is set before RefreshDetail, which reads it. If RowEnter has already loaded
			// this row and left EditMode false, the discard check here passes without a prompt,
			// and the same category is reloaded.
			this._currentKey = Convert.ToInt32(this.dgvMaster.Rows[e.RowIndex].Cells[colMasterId.Name].Value);

			this.RefreshDetail();
			this.DisplayHeader();
			this.EditMode = false;
			this.FocusName();
		}

		private void dgvMaster_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Rebinding in RefreshMaster raises RowEnter; this check stops it from loading rows or
			// prompting.
			if (this._isLoading) { return; }
			if (e.RowIndex <= -1) { return; }
			if (this.IsDiscardCancelled()) { return; }

			this.LoadMasterRow(this.dgvMaster.Rows[e.RowIndex]);
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			// When this check succeeds, the filter is left unchanged.
			if (SaleDialog.IsBlankOrFilterError(txtFilter.Text, 965, 899)) { return; }

			// Set before the filter changes, so any focus request during rebinding leaves the
			// caret in the filter box.
			this._isFiltering = true;

			// An empty string removes the bsMaster filter, which shows every category again.
			string filterText = string.Empty;
			if (txtFilter.Text.Trim().Length > 0)
			{
				// Single quotes are doubled so that the typed text stays a literal inside the
				// DataView filter expression. For example, O'Neil becomes O''Neil.
				filterText = string.Format(TradeHistosyForm.LookupString(182639908), txtFilter.Text.Replace("'", "''"));
			}

			// A filter expression the DataView rejects is ignored, and the previous filter stays
			// in place.
			try { this.bsMaster.Filter = filterText; }
			catch { }

			int count = this.bsMaster.Count;
			this.lblMasterCount.Text = string.Format(MessageSystem.ListCount, count.ToString(TradeHistosyForm.LookupString(182640000)));

			this._isFiltering = false;
		}

		#endregion

		#region Button Events

		private void btnNew_Click(object sender, EventArgs e)
		{
			if (this.IsDiscardCancelled()) { return; }

			// Created before NewRecord, so the next amulet selection starts from a new dialog.
			this._amuletDialog = new AmuletDialog(this._session);
			this.NewRecord();
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// The right is checked only when creating a new category. Saving an existing one needs
			// no check here.
			if (!this._currentKey.HasValue && !this.CheckRight(TradeHistosyForm.LookupString(182639998))) { return; }

			if (!this.ValidateBeforeSave()) { return; }

			// The result is not checked: the filter is cleared whether or not the save succeeded.
			this.SaveAll();
			// Clearing the filter shows every category again after the save.
			txtFilter.Text = string.Empty;
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (this.dgvMaster.CurrentRow == null) { return; }

			// The id comes from the master grid's current row, not from _currentKey.
			this.DeleteRecord(Convert.ToInt32(this.dgvMaster.CurrentRow.Cells[colMasterId.Name].Value));
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (this.IsDiscardCancelled()) { return; }

			// The same AwardDialog.ValidateControls call is made before SaveAll.
			AwardDialog.ValidateControls(this, 862, 771);

			// Raised so that the name restored by DisplayHeader does not switch the form back into
			// edit mode.
			this._isLoading = true;
			// Restores the detail set to its state at the last AcceptChanges, then redisplays the
			// stored name.
			this.dsDetail.RejectChanges();
			this.DisplayHeader();
			this._isLoading = false;

			// Set after _isLoading is cleared; this only updates the button states.
			this.EditMode = false;
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			AppSession session = this._session;
			string[] rights = new string[1];
			rights[0] = TradeHistosyForm.LookupString(182639998);
			// Uses the same right string that btnSave_Click checks for a new category.
			if (!AmuletForm.ႥႣ(session, rights, 364, 293)) { return; }

			try
			{
				// Uses _currentKey.Value. The print button is enabled only while a key is set.
				using (PreviewDocDialog previewDialog = new PreviewDocDialog(this._session, TextViewlDialog.GetSlip(this._oleSlipManager, this._session.ConfigKey, this._currentKey.Value, 493, 417), TradeHistosyForm.LookupString(182639915)))
				{
					// Shown modally, and disposed by the using block when it closes.
					previewDialog.ShowDialog();
				}
			}
			catch (Exception ex) { UIHelper.PrintException(ex); }
		}

		#endregion

		#region delete
		/// <summary>
		/// Returns true when the user declines the prompt. False is returned only when the delete
		/// itself throws.
		/// </summary>
		private bool DeleteRecord(int id)
		{
			bool status = true;

			// The prompt shows the name in txtName, which belongs to the displayed category and
			// may differ from the master grid's current row.
			if (TextViewlDialog.ShowConfirm(MessageSystem.DeleteDataHeader, string.Format(MessageSystem.DeleteData, txtName.Text), this.Text, 292, 329) != DialogResult.OK)
			{
				return status;
			}

			try
			{
				// The key and name are cleared under _isLoading, so clearing the name does not
				// start edit mode.
				this._isLoading = true;
				// The id is the one btnDelete_Click read from the master grid's current row.
				TextViewlDialog.DeleteSaleCtgRecord(this._oleSaleCtgManager, id, 118, 98);
				this.ClearCurrent();
				this.ClearName();
				this._isLoading = false;

				// _currentKey is null at this point, so SelectCurrentMasterRow selects nothing
				// during the reload.
				this.RefreshMaster();
				this.FocusName();

				// dsDetail was emptied by ClearCurrent, so this shows 0 until a category is opened
				// below.
				int count = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639969)].Rows.Count;
				this.lblDetailCount.Text = string.Format(MessageSystem.ListCount, count.ToString(TradeHistosyForm.LookupString(182640000)));

				this.EditMode = false;

				// After the delete, the first remaining category is opened, if any.
				if (this.dgvMaster.Rows.Count > 0)
				{
					this.LoadMasterRow(this.dgvMaster.Rows[0]);
				}
			}
			catch (Exception ex)
			{
				ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, (string[])null, ex, this.Text, TradeHistosyForm.LookupString(182639909));
				status = false;
			}

			return status;
		}
		#endregion

		#region detail events

		private void btnAddAmulet_Click(object sender, EventArgs e)
		{
			// -1 means append new detail rows rather than overwrite an existing one.
			this.AddAmulets(-1);
		}

		private void btnDeleteAmulet_Click(object sender, EventArgs e)
		{
			if (this.dgvDetail.CurrentRow == null) { return; }

			// Passes the grid row index; DeleteDetailRow reads that row's id columns.
			this.DeleteDetailRow(this.dgvDetail.CurrentRow.Index);
		}

		private void dgvDetail_CellEvent(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex <= -1) { return; }
			// With user row-adding enabled, a grid holding one row holds only the placeholder new
			// row, so there is nothing to show.
			if (this.dgvDetail.Rows.Count <= 1) { return; }

			int amuletId = 0;
			// Only the show column opens the amulet; clicks on other columns leave amuletId at 0.
			if (e.ColumnIndex == colShowAmulet.Index)
			{
				// A row without an amulet id yields 0, and nothing is shown.
				amuletId = this.dgvDetail.Rows[e.RowIndex].Cells[colAmuletId.Name].Value == DBNull.Value ? 0 : Convert.ToInt32(this.dgvDetail.Rows[e.RowIndex].Cells[colAmuletId.Name].Value);
			}

			if (amuletId != 0)
			{
				this.ShowAmulet(amuletId);
			}
		}

		private void AddAmulets(int rowIndex)
		{
			// Closing the dialog without OK leaves the detail and the count label as they were.
			if (this._amuletDialog.ShowDialog() != DialogResult.OK) { return; }

			DataTable selectedItems = AmuletWindowMenuForm.GetSelectedRows(this._amuletDialog, 921, 902);
			DataTable detail = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639969)];

			// Only a selection that contains rows triggers a save or edit mode.
			if (selectedItems.Rows.Count > 0)
			{
				foreach (DataRow row in selectedItems.Rows)
				{
					//skip amulets already in the detail
					if (detail.Select(string.Format(TradeHistosyForm.LookupString(182639914), row[TradeHistosyForm.LookupString(182639857)])).Length == 1)
					{
						continue;
					}

					// A new amulet manager is built for each selected row, from the connection
					// text kept in the constructor.
					DataSet amulet = AwardDialog.GetAmuletRecord(new OleAmuletManager(this._connectionString), Convert.ToInt32(row[TradeHistosyForm.LookupString(182639857)]), 604, 732);
					DataTable amuletTable = amulet.Tables[TradeHistosyForm.LookupString(182639858)];
					// An amulet whose lookup does not return exactly one row is skipped.
					if (amuletTable.Rows.Count != 1)
					{
						continue;
					}

					// A negative rowIndex appends a new row; any other value overwrites the amulet
					// id in the existing row at that index.
					DataRow newRow = rowIndex < 0 ? detail.NewRow() : detail.Rows[rowIndex];
					newRow[TradeHistosyForm.LookupString(182639857)] = row[TradeHistosyForm.LookupString(182639857)];

					if (rowIndex < 0)
					{
						detail.Rows.Add(newRow);
					}

					// For a saved category only the amulet id is set here. SaveAll below stores it
					// and reloads the full row data.
					if (this._currentKey.HasValue)
					{
						continue;
					}

					//Clone amulet data as detail row
					DataRow amuletRow = amuletTable.Rows[0];
					// Code is assigned directly, while the other columns go through
					// UIHelper.FillRow.
					newRow[TradeHistosyForm.LookupString(182640024)] = amuletRow[TradeHistosyForm.LookupString(182640024)];
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182639979), amuletRow[TradeHistosyForm.LookupString(182639979)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182639977), amuletRow[TradeHistosyForm.LookupString(182639977)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182640008), amuletRow[TradeHistosyForm.LookupString(182640008)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182640015), amuletRow[TradeHistosyForm.LookupString(182640015)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182640014), amuletRow[TradeHistosyForm.LookupString(182640014)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182639891), amuletRow[TradeHistosyForm.LookupString(182639891)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182640056), amuletRow[TradeHistosyForm.LookupString(182640056)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182639888), amuletRow[TradeHistosyForm.LookupString(182639888)]);
					UIHelper.FillRow(newRow, TradeHistosyForm.LookupString(182639756), amuletRow[TradeHistosyForm.LookupString(182639756)]);
				}

				// Existing categories are saved at once. A new category only enters edit mode and
				// waits for Save.
				if (this._currentKey.HasValue)
				{
					// SaveAll stores the rows and reloads the detail; its result is not checked
					// here.
					this.SaveAll();
				}
				else
				{
					// A new category keeps the copied rows in memory until Save, and its Cancel
					// button stays enabled.
					this.EditMode = true;
				}
			}

			// Strips rows the id check rejects, such as the placeholder row, before the count is
			// shown.
			this.RemoveEmptyDetailRows();

			int count = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639969)].Rows.Count;
			this.lblDetailCount.Text = string.Format(MessageSystem.ListCount, count.ToString(TradeHistosyForm.LookupString(182640000)));
		}

		private void RemoveEmptyDetailRows()
		{
			foreach (DataGridViewRow row in this.dgvDetail.Rows)
			{
				// Rows whose amulet id AwardDialog.IsNotNull accepts are kept; any other row is
				// removed from the grid.
				if (AwardDialog.IsNotNull(row.Cells[colAmuletId.Name].Value, 762, 703))
				{
					continue;
				}

				// Passes the code column index and a null value; the removal itself is done by
				// UIHelper.DeleteRowDataGridView.
				UIHelper.DeleteRowDataGridView(this.dgvDetail, row.Index, this.dgvDetail.Columns[colAmuletCode.Name].Index, (int?)null);
			}
		}

		/// <summary>
		/// A detail row with a category id greater than 0 is stored, so it is deleted through the
		/// manager and the detail is reloaded. Otherwise it exists only in the grid and is just
		/// removed from it. Rows with no amulet id get no prompt.
		/// </summary>
		private bool DeleteDetailRow(int rowIndex)
		{
			bool status = true;

			DataGridViewRow row = this.dgvDetail.Rows[rowIndex];
			if (row == null) { return status; }

			// DBNull maps to 0, and 0 fails the check below, so a row with no amulet id gets no
			// prompt.
			int amuletId = row.Cells[colAmuletId.Name].Value == DBNull.Value ? 0 : Convert.ToInt32(row.Cells[colAmuletId.Name].Value);
			// A detail row that is not stored yet has no category id, which maps to 0 and sends it
			// to the grid-only branch.
			int saleCtgId = row.Cells[colSaleCtgId.Name].Value == DBNull.Value ? 0 : Convert.ToInt32(row.Cells[colSaleCtgId.Name].Value);
			string amuletCode = Convert.ToString(row.Cells[colAmuletCode.Name].Value);

			if (amuletId > 0
				&& ShareConfirmDialog.Show(MessageSystem.DeleteDataHeader, string.Format(TradeHistosyForm.LookupString(182639913), amuletCode), this.Text) == DialogResult.OK)
			{
				if (saleCtgId > 0)
				{
					try
					{
						// Removes the pair by both ids; RefreshDetail then reloads the remaining
						// rows from the store.
						this._oleSaleCtgManager.DeleteSaleCtgAmuletRecord(saleCtgId, amuletId);
						this.RefreshDetail();
						this.DisplayHeader();
						this.EditMode = false;
					}
					catch (Exception ex)
					{
						ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, (string[])null, ex, this.Text, TradeHistosyForm.LookupString(182639912));
						status = false;
					}
				}
				else
				{
					// Removes the row at the current cell, which btnDeleteAmulet_Click passes as
					// rowIndex.
					UIHelper.DeleteRowDataGridView(this.dgvDetail, this.dgvDetail.CurrentCell.RowIndex, this.dgvDetail.Columns[colAmuletCode.Name].Index, (int?)null);
				}
			}

			// Refreshed even when the prompt is declined or the delete fails, so the label matches
			// the table.
			int count = this.dsDetail.Tables[TradeHistosyForm.LookupString(182639969)].Rows.Count;
			this.lblDetailCount.Text = string.Format(MessageSystem.ListCount, count.ToString(TradeHistosyForm.LookupString(182640000)));

			return status;
		}

		private void ShowAmulet(int amuletId)
		{
			try
			{
				// The dialog's icon is taken from the session's MDI parent, and the icon and title
				// are set again on every call.
				TradeHistosyForm.SetIcon(this._amuletShowDialog, AwardDialog.GetIcon(AwardDialog.GetMdiParent(this._session, 951, 921), 267, 353), 931, 969);
				this._amuletShowDialog.Text = TradeHistosyForm.LookupString(182639985);
				// The dialog is kept in a field and reused for each amulet shown.
				this._amuletShowDialog.ShowDialog(amuletId);
			}
			catch (Exception ex) { ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, (string[])null, ex, this.Text, TradeHistosyForm.LookupString(182639991)); }
		}

		#endregion

		#region shared helpers

		/// <summary>
		/// Like the four setters after it, this ignores key1 and key2 and assigns one property.
		/// </summary>
		internal static void SetTabStop(PictureBox pictureBox, bool value, int key1, int key2)
		{
			pictureBox.TabStop = value;
		}

		internal static void SetLookupValue(SolnoVan.Sky.SmartLookup lookup, object value, int key1, int key2)
		{
			lookup.LookupValue = value;
		}

		internal static void SetUseVisualStyleBackColor(TabPage tabPage, bool value, int key1, int key2)
		{
			tabPage.UseVisualStyleBackColor = value;
		}

		internal static void SetBorderStyle(Panel panel, BorderStyle value, int key1, int key2)
		{
			panel.BorderStyle = value;
		}

		internal static void SetEnabled(ToolStripItem item, bool value, int key1, int key2)
		{
			item.Enabled = value;
		}

		/// <summary>
		/// Picks the session value by key2 XOR key1: 0 gives TBWidth, 1 gives TBHeight, anything
		/// else gives ConfigKey. For example, key1 = 5 and key2 = 4 give 1, so TBHeight is
		/// returned.
		/// </summary>
		internal static int GetSessionNumber(AppSession session, int key1, int key2)
		{
			switch (key2 ^ key1)
			{
				case 0:
					return session.TBWidth;
				case 1:
					return session.TBHeight;
				default:
					return session.ConfigKey;
			}
		}

		internal static string ToText(object value, int key1, int key2)
		{
			// ToString is called directly on value, so a null value throws NullReferenceException.
			return value.ToString();
		}

		/// <summary>
		/// When key2 XOR key1 is 16, this tests inequality; any other value tests equality. For
		/// example, key1 = 3 and key2 = 19 give 16, so this returns first != second.
		/// </summary>
		internal static bool CompareText(string first, string second, int key1, int key2)
		{
			return (key2 ^ key1) == 16 ? first != second : first == second;
		}

		internal static bool IsAutoSequence(AppSession session, int key1, int key2)
		{
			// Ignores both keys and returns the session flag.
			return session.IsAutoSequnce;
		}

		internal static string[] SplitText(string text, char[] separators, int key1, int key2)
		{
			// Ignores both keys. With an empty separators array, String.Split splits on white
			// space.
			return text.Split(separators);
		}

		internal static void SetDropDownWidth(ComboBox comboBox, int value, int key1, int key2)
		{
			comboBox.DropDownWidth = value;
		}

		/// <summary>
		/// When key2 XOR key1 is 69, the value is filled into the combo box as a selection.
		/// Otherwise it becomes the DataSource. For example, key1 = 64 and key2 = 5 give 69.
		/// </summary>
		internal static void FillComboBox(ComboBox comboBox, object value, int key1, int key2)
		{
			if ((key2 ^ key1) == 69)
			{
				UIHelper.FillControl(comboBox, value);
				return;
			}
			// Reached for every key pair whose XOR is not 69.
			comboBox.DataSource = value;
		}

		internal static void FillRowFromLookup(DataRow row, string columnName, SolnoVan.Sky.SmartLookup lookup, int key1, int key2)
		{
			// Ignores both keys and passes the lookup to UIHelper.FillRow, as FillRowFromComboBox
			// does with a combo box.
			UIHelper.FillRow(row, columnName, lookup);
		}

		internal static void FillRowFromComboBox(DataRow row, string columnName, ComboBox comboBox, int key1, int key2)
		{
			UIHelper.FillRow(row, columnName, comboBox);
		}

		internal static void SetFillWeight(DataGridViewColumn column, float value, int key1, int key2)
		{
			// This setter and the five after it ignore key1 and key2 and assign a single value.
			column.FillWeight = value;
		}

		internal static void SetNullText(SolnoVan.Sky.NullTextBox textBox, string value, int key1, int key2)
		{
			textBox.NullText = value;
		}

		internal static void SetSpring(ToolStripStatusLabel label, bool value, int key1, int key2)
		{
			label.Spring = value;
		}

		internal static void SetSortMode(DataGridViewTextBoxColumn column, DataGridViewColumnSortMode value, int key1, int key2)
		{
			column.SortMode = value;
		}

		internal static void SetAlignment(DataGridViewCellStyle style, DataGridViewContentAlignment value, int key1, int key2)
		{
			style.Alignment = value;
		}

		internal static void SetDomainData(AppDomain domain, string name, object data, int key1, int key2)
		{
			// Stores data under name in the given domain, where AppDomain.GetData with the same
			// name can read it back.
			domain.SetData(name, data);
		}

		#endregion

		/// <summary>
		/// Whether record codes are numbered by the program (the session's auto-sequence setting).
		/// </summary>
		internal static bool GetTradeOptionForm(AppSession session, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				// Reached when key2 XOR key1 is 118. For example, key1 = 100 and key2 = 18 give
				// 118.
				case 118:
					return session.IsAutoSequnce;
				default:
					while (true) { }
			}
		}
	}
}
