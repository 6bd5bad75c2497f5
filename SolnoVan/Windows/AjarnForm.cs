/*
 * A fixed-size dialog for browsing and editing one kind of master record: a filterable grid on the
 * left lists the records, and a detail panel on the right edits the selected one. DataSet1 holds
 * the list, bound to the grid through BindingSource1. DataSet3 holds the single record being
 * edited. Both are filled through the manager created in CookData. Selecting a row reads the
 * record into DataSet3 and copies it into the controls, and edits mark the form dirty through
 * HotKeys. Saving copies the controls back with LinkToRow, sends DataSet3, then reloads the list
 * and the record. The ChangeValue flag suppresses dirty-marking and row-change handling whenever
 * code fills controls or reloads data, and MoveCurrentRow stops Previous/Next from prompting
 * twice.
 */
using FormHelpers;
using StringResources = FormHelpers.StringResources;
using SolnoVan.Common;
using SolnoVan.Manager;
using SolnoVan.Sky;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    public class AjarnForm : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;
        private SplitContainer SplitContainer2;
        private DataGridView DataGridView1;
        private StatusStrip StatusStrip1;
        private ToolStripStatusLabel ToolStripStatusLabel1;
        private SolnoVan.Sky.NullTextBox NullTextBox1;
        private CheckBox CheckBox1;
        private Label Label8;
        private Label Label7;
        private Label Label1;
        private Panel Panel1;
        private Button ButtonAdd;
        private Button ButtonCancel;
        private Button ButtonDelete;
        private Button ButtonSave;
        private Button ButtonNext;
        private Button ButtonPrevious;
        private Label Label6;
        private SolnoVan.Sky.NullTextBox NullTextBox2;
        private Panel Panel2;
        private Button ButtonExcel;
        private TextBox TextBox4;
        private TextBox TextBox3;
        private TextBox TextBox2;
        /// <summary>
        /// Holds the list shown in the grid. RefreshGrid resets and merges it, and ExportExcel
        /// writes the whole of it out.
        /// </summary>
        private DataSet DataSet1;
        private DataTable DataTable1;
        private DataColumn DataColumn1;
        private DataColumn DataColumn2;
        private DataColumn DataColumn3;
        private DataColumn DataColumn4;
        private DataColumn DataColumn5;
        /// <summary>
        /// Holds the one record being edited. It has the list's columns plus DataColumn6, which
        /// backs the lookup's value.
        /// </summary>
        private DataSet DataSet3;
        private DataTable DataTable3;
        private DataColumn DataColumn11;
        private DataColumn DataColumn13;
        private DataColumn DataColumn14;
        private DataColumn DataColumn15;
        private DataColumn DataColumn16;
        /// <summary>
        /// Connects the grid to DataSet1's table. The search box sets its Filter, and its Count
        /// feeds the status label.
        /// </summary>
        private BindingSource BindingSource1;
        private Panel Panel3;
        private DataGridViewTextBoxColumn IDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn NameDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn IsClosedDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn ShortCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn RemarkDataGridViewTextBoxColumn;
        private Button ButtonClose;
        private ToolStrip ToolStrip1;
        private ToolStripSplitButton ToolStripSplitButton1;
        private ToolStripMenuItem ToolStripMenuItemAdd;
        private ToolStripMenuItem ToolStripMenuItemDelete;
        private ToolStripMenuItem ToolStripMenuItemSave;
        private ToolStripMenuItem ToolStripMenuItemCancel;
        private SmartLookup SmartLookup1;
        private Label Label3;
        private DataColumn DataColumn6;
        /// <summary>
        /// 母会话。
        /// </summary>
        private AppSession appSession;
        /// <summary>
        /// 大师窗口实例。
        /// </summary>
        private static AjarnForm masterform;
        /// <summary>
        /// Id of the record loaded in the detail panel. It is null while a new record is being
        /// added and after a delete. HotKeys and DeleteData read it, and TheBestLink sets it from
        /// the saved row.
        /// </summary>
        private int? primaryKey;
        /// <summary>
        /// Id of the grid row last entered. ChoiceRow sets it before the unsaved-changes prompt,
        /// and it is copied to primaryKey only when that row is actually loaded.
        /// </summary>
        private int? oldPrimaryKey;
        /// <summary>
        /// Record manager created once in CookData. Every record read, save and delete goes through
        /// it.
        /// </summary>
        private OleAjarnManager dataManager;
        private SaveFileDialog SaveFileDialog1;
        /// <summary>
        /// True only while Previous/Next move the current cell, so that CancelByUser returns false
        /// during that move.
        /// </summary>
        private bool MoveCurrentRow;
        /// <summary>
        /// True only while the search filter is being applied, so that FocusFirst leaves focus in
        /// the search box.
        /// </summary>
        private bool okListFilter;
        /// <summary>
        /// Table name used to reach the record table in DataSet3 and the schema table. It is looked
        /// up with the same key that names both designer tables and the binding source's
        /// DataMember.
        /// </summary>
        private string dataMember = TraderForm.LookupString(1944859418);
        /// <summary>
        /// Starts true so the form counts as dirty until the constructor clears it.
        /// </summary>
        private bool okDataChanged = true;
        /// <summary>
        /// Starts true so change events raised during construction are ignored.
        /// </summary>
        private bool ChangeValue = true;

        /// <summary>
        /// Disposes the designer container, which owns BindingSource1. The base call then disposes
        /// the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The split container's left panel holds the search box, grid, status
        /// strip and navigation buttons. The right panel holds the command buttons and the edit
        /// fields. Many property values come from TraderForm.LookupString and theme colours. Event
        /// handlers are wired here, including Control_DataChanged for the text boxes and check box.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AjarnForm));
            this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.IDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IsClosedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ShortCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.DataSet1 = new System.Data.DataSet();
            this.DataTable1 = new System.Data.DataTable();
            this.DataColumn1 = new System.Data.DataColumn();
            this.DataColumn2 = new System.Data.DataColumn();
            this.DataColumn3 = new System.Data.DataColumn();
            this.DataColumn4 = new System.Data.DataColumn();
            this.DataColumn5 = new System.Data.DataColumn();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.ButtonExcel = new System.Windows.Forms.Button();
            this.ButtonNext = new System.Windows.Forms.Button();
            this.ButtonPrevious = new System.Windows.Forms.Button();
            this.NullTextBox1 = new SolnoVan.Sky.NullTextBox();
            this.Panel3 = new System.Windows.Forms.Panel();
            this.SmartLookup1 = new SolnoVan.Sky.SmartLookup();
            this.NullTextBox2 = new SolnoVan.Sky.NullTextBox();
            this.TextBox4 = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ToolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.ToolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.ButtonClose = new System.Windows.Forms.Button();
            this.ButtonAdd = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonDelete = new System.Windows.Forms.Button();
            this.ButtonSave = new System.Windows.Forms.Button();
            this.DataSet3 = new System.Data.DataSet();
            this.DataTable3 = new System.Data.DataTable();
            this.DataColumn11 = new System.Data.DataColumn();
            this.DataColumn13 = new System.Data.DataColumn();
            this.DataColumn14 = new System.Data.DataColumn();
            this.DataColumn15 = new System.Data.DataColumn();
            this.DataColumn16 = new System.Data.DataColumn();
            this.DataColumn6 = new System.Data.DataColumn();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.Panel2.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataTable1)).BeginInit();
            this.StatusStrip1.SuspendLayout();
            this.Panel2.SuspendLayout();
            this.Panel3.SuspendLayout();
            this.ToolStrip1.SuspendLayout();
            this.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataTable3)).BeginInit();
            this.SuspendLayout();
            // 
            // SplitContainer2
            // 
            this.SplitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer2.Name = TraderForm.LookupString(1944859492);
            // 
            // SplitContainer2.Panel1
            // 
            this.SplitContainer2.Panel1.Controls.Add(this.DataGridView1);
            this.SplitContainer2.Panel1.Controls.Add(this.StatusStrip1);
            this.SplitContainer2.Panel1.Controls.Add(this.Panel2);
            this.SplitContainer2.Panel1.Controls.Add(this.NullTextBox1);
            // 
            // SplitContainer2.Panel2
            // 
            this.SplitContainer2.Panel2.BackColor = TraderForm.GetThemeColor(346, 269);
            this.SplitContainer2.Panel2.Controls.Add(this.Panel3);
            this.SplitContainer2.Panel2.Controls.Add(this.Panel1);
            this.SplitContainer2.Size = new System.Drawing.Size(924, 376);
            this.SplitContainer2.SplitterDistance = 319;
            this.SplitContainer2.SplitterWidth = 6;
            this.SplitContainer2.TabIndex = 62;
            // 
            // DataGridView1
            // 
            this.DataGridView1.AutoGenerateColumns = false;
            this.DataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataGridView1.BackgroundColor = TraderForm.GetThemeColor(990, 902);
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IDDataGridViewTextBoxColumn,
            this.NameDataGridViewTextBoxColumn,
            this.IsClosedDataGridViewCheckBoxColumn,
            this.ShortCodeDataGridViewTextBoxColumn,
            this.RemarkDataGridViewTextBoxColumn});
            this.DataGridView1.DataSource = this.BindingSource1;
            this.DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridView1.Location = new System.Drawing.Point(0, 26);
            this.DataGridView1.Name = TraderForm.LookupString(1944859493);
            this.DataGridView1.RowHeadersWidth = 25;
            this.DataGridView1.Size = new System.Drawing.Size(317, 293);
            this.DataGridView1.TabIndex = 5;
            this.DataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_RowEnter);
            // 
            // IDDataGridViewTextBoxColumn
            // 
            this.IDDataGridViewTextBoxColumn.DataPropertyName = TraderForm.LookupString(1944859410);
            this.IDDataGridViewTextBoxColumn.FillWeight = 25F;
            this.IDDataGridViewTextBoxColumn.HeaderText = TraderForm.LookupString(1944859411);
            this.IDDataGridViewTextBoxColumn.Name = TraderForm.LookupString(1944859409);
            // 
            // NameDataGridViewTextBoxColumn
            // 
            this.NameDataGridViewTextBoxColumn.DataPropertyName = TraderForm.LookupString(1944859516);
            this.NameDataGridViewTextBoxColumn.FillWeight = 60F;
            this.NameDataGridViewTextBoxColumn.HeaderText = TraderForm.LookupString(1944859413);
            this.NameDataGridViewTextBoxColumn.Name = TraderForm.LookupString(1944859467);
            // 
            // IsClosedDataGridViewCheckBoxColumn
            // 
            this.IsClosedDataGridViewCheckBoxColumn.DataPropertyName = TraderForm.LookupString(1944859444);
            this.IsClosedDataGridViewCheckBoxColumn.FillWeight = 35F;
            this.IsClosedDataGridViewCheckBoxColumn.HeaderText = TraderForm.LookupString(1944859445);
            this.IsClosedDataGridViewCheckBoxColumn.Name = TraderForm.LookupString(1944859442);
            // 
            // ShortCodeDataGridViewTextBoxColumn
            // 
            this.ShortCodeDataGridViewTextBoxColumn.DataPropertyName = TraderForm.LookupString(1944859422);
            this.ShortCodeDataGridViewTextBoxColumn.HeaderText = TraderForm.LookupString(1944859422);
            this.ShortCodeDataGridViewTextBoxColumn.Name = TraderForm.LookupString(1944859423);
            this.ShortCodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // RemarkDataGridViewTextBoxColumn
            // 
            this.RemarkDataGridViewTextBoxColumn.DataPropertyName = TraderForm.LookupString(1944859420);
            this.RemarkDataGridViewTextBoxColumn.HeaderText = TraderForm.LookupString(1944859420);
            this.RemarkDataGridViewTextBoxColumn.Name = TraderForm.LookupString(1944859421);
            this.RemarkDataGridViewTextBoxColumn.Visible = false;
            // 
            // BindingSource1
            // 
            this.BindingSource1.DataMember = TraderForm.LookupString(1944859418);
            this.BindingSource1.DataSource = this.DataSet1;
            // 
            // DataSet1
            // 
            this.DataSet1.DataSetName = TraderForm.LookupString(1944859490);
            this.DataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.DataTable1});
            // 
            // DataTable1
            // 
            this.DataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.DataColumn1,
            this.DataColumn2,
            this.DataColumn3,
            this.DataColumn4,
            this.DataColumn5});
            this.DataTable1.TableName = TraderForm.LookupString(1944859418);
            // 
            // DataColumn1
            // 
            this.DataColumn1.ColumnName = TraderForm.LookupString(1944859410);
            this.DataColumn1.DataType = typeof(int);
            // 
            // DataColumn2
            // 
            this.DataColumn2.ColumnName = TraderForm.LookupString(1944859516);
            // 
            // DataColumn3
            // 
            this.DataColumn3.ColumnName = TraderForm.LookupString(1944859422);
            // 
            // DataColumn4
            // 
            this.DataColumn4.ColumnName = TraderForm.LookupString(1944859420);
            // 
            // DataColumn5
            // 
            this.DataColumn5.ColumnName = TraderForm.LookupString(1944859444);
            this.DataColumn5.DataType = typeof(bool);
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel1});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 319);
            this.StatusStrip1.Name = TraderForm.LookupString(1944859491);
            this.StatusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.StatusStrip1.Size = new System.Drawing.Size(317, 23);
            this.StatusStrip1.TabIndex = 4;
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolStripStatusLabel1.Name = TraderForm.LookupString(1944859489);
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(300, 18);
            this.ToolStripStatusLabel1.Spring = true;
            this.ToolStripStatusLabel1.Text = TraderForm.LookupString(1944859502);
            this.ToolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Panel2
            // 
            this.Panel2.BackColor = TraderForm.GetThemeColor(733, 644);
            this.Panel2.Controls.Add(this.ButtonExcel);
            this.Panel2.Controls.Add(this.ButtonNext);
            this.Panel2.Controls.Add(this.ButtonPrevious);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel2.Location = new System.Drawing.Point(0, 342);
            this.Panel2.Name = TraderForm.LookupString(1944859503);
            this.Panel2.Size = new System.Drawing.Size(317, 32);
            this.Panel2.TabIndex = 63;
            // 
            // ButtonExcel
            // 
            this.ButtonExcel.BackColor = TraderForm.GetThemeColor(721, 651);
            this.ButtonExcel.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ButtonExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonExcel.Location = new System.Drawing.Point(11, 1);
            this.ButtonExcel.Name = TraderForm.LookupString(1944859500);
            this.ButtonExcel.Size = new System.Drawing.Size(172, 29);
            this.ButtonExcel.TabIndex = 57;
            this.ButtonExcel.Text = TraderForm.LookupString(1944859501);
            this.ButtonExcel.UseVisualStyleBackColor = false;
            this.ButtonExcel.Visible = false;
            this.ButtonExcel.Click += new System.EventHandler(this.ButtonExcel_Click);
            // 
            // ButtonNext
            // 
            this.ButtonNext.BackColor = TraderForm.GetThemeColor(534, 588);
            this.ButtonNext.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ButtonNext.Location = new System.Drawing.Point(260, 2);
            this.ButtonNext.Name = TraderForm.LookupString(1944859498);
            this.ButtonNext.Size = new System.Drawing.Size(47, 29);
            this.ButtonNext.TabIndex = 55;
            this.ButtonNext.Text = TraderForm.LookupString(1944859499);
            this.ButtonNext.UseVisualStyleBackColor = false;
            this.ButtonNext.Click += new System.EventHandler(this.ButtonNext_Click);
            // 
            // ButtonPrevious
            // 
            this.ButtonPrevious.BackColor = TraderForm.GetThemeColor(340, 270);
            this.ButtonPrevious.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ButtonPrevious.Location = new System.Drawing.Point(207, 2);
            this.ButtonPrevious.Name = TraderForm.LookupString(1944859496);
            this.ButtonPrevious.Size = new System.Drawing.Size(47, 29);
            this.ButtonPrevious.TabIndex = 56;
            this.ButtonPrevious.Text = TraderForm.LookupString(1944859497);
            this.ButtonPrevious.UseVisualStyleBackColor = false;
            this.ButtonPrevious.Click += new System.EventHandler(this.ButtonPrevious_Click);
            // 
            // NullTextBox1
            // 
            this.NullTextBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.NullTextBox1.Location = new System.Drawing.Point(0, 0);
            this.NullTextBox1.Name = TraderForm.LookupString(1944859478);
            this.NullTextBox1.NullText = TraderForm.LookupString(1944859479);
            this.NullTextBox1.Size = new System.Drawing.Size(317, 26);
            this.NullTextBox1.TabIndex = 1;
            this.NullTextBox1.TextChanged += new System.EventHandler(this.NullTextBox1_TextChanged);
            // 
            // Panel3
            // 
            this.Panel3.Controls.Add(this.SmartLookup1);
            this.Panel3.Controls.Add(this.NullTextBox2);
            this.Panel3.Controls.Add(this.TextBox4);
            this.Panel3.Controls.Add(this.Label1);
            this.Panel3.Controls.Add(this.TextBox3);
            this.Panel3.Controls.Add(this.Label3);
            this.Panel3.Controls.Add(this.Label7);
            this.Panel3.Controls.Add(this.TextBox2);
            this.Panel3.Controls.Add(this.Label8);
            this.Panel3.Controls.Add(this.CheckBox1);
            this.Panel3.Controls.Add(this.Label6);
            this.Panel3.Controls.Add(this.ToolStrip1);
            this.Panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel3.Location = new System.Drawing.Point(0, 32);
            this.Panel3.Name = TraderForm.LookupString(1944859476);
            this.Panel3.Size = new System.Drawing.Size(597, 342);
            this.Panel3.TabIndex = 65;
            // 
            // SmartLookup1
            // 
            this.SmartLookup1.DisplayCode = true;
            this.SmartLookup1.Location = new System.Drawing.Point(133, 117);
            StringResources.ConfigureLookup(this.SmartLookup1, null, 301, 278);
            StringResources.SetLookupDataRow(this.SmartLookup1, null, 493, 389);
            StringResources.ConfigureLookup(this.SmartLookup1, null, 315, 263);
            MasterWindowsMenuForm.SetLookupValue(this.SmartLookup1, null, 139, 197);
            this.SmartLookup1.Name = TraderForm.LookupString(1944859449);
            this.SmartLookup1.Size = new System.Drawing.Size(410, 26);
            this.SmartLookup1.TabIndex = 3;
            TempleForm.AddLookupHandler(this.SmartLookup1, new System.EventHandler(this.SmartLookup1_DataChanged), 991, 954);
            TempleForm.AddLookupHandler(this.SmartLookup1, new System.EventHandler(this.SmartLookup1_DropDown), 220, 186);
            // 
            // NullTextBox2
            // 
            this.NullTextBox2.BackColor = TraderForm.GetThemeColor(793, 846);
            this.NullTextBox2.Location = new System.Drawing.Point(133, 26);
            this.NullTextBox2.Name = TraderForm.LookupString(1944859419);
            this.NullTextBox2.NullText = TraderForm.LookupString(1944859479);
            this.NullTextBox2.ReadOnly = true;
            this.NullTextBox2.Size = new System.Drawing.Size(183, 26);
            this.NullTextBox2.TabIndex = 64;
            this.NullTextBox2.TabStop = false;
            // 
            // TextBox4
            // 
            this.TextBox4.Location = new System.Drawing.Point(133, 145);
            this.TextBox4.Multiline = true;
            this.TextBox4.Name = TraderForm.LookupString(1944859454);
            this.TextBox4.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TextBox4.Size = new System.Drawing.Size(410, 153);
            this.TextBox4.TabIndex = 4;
            this.TextBox4.TextChanged += new System.EventHandler(this.Control_DataChanged);
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Label1.Location = new System.Drawing.Point(20, 61);
            this.Label1.Name = TraderForm.LookupString(1944859463);
            this.Label1.Size = new System.Drawing.Size(106, 26);
            this.Label1.TabIndex = 22;
            this.Label1.Text = TraderForm.LookupString(1944859413);
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox3
            // 
            this.TextBox3.Location = new System.Drawing.Point(133, 89);
            this.TextBox3.MaxLength = 2;
            this.TextBox3.Name = TraderForm.LookupString(1944859398);
            this.TextBox3.Size = new System.Drawing.Size(410, 26);
            this.TextBox3.TabIndex = 2;
            this.TextBox3.TextChanged += new System.EventHandler(this.Control_DataChanged);
            // 
            // Label3
            // 
            this.Label3.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Label3.Location = new System.Drawing.Point(21, 117);
            this.Label3.Name = TraderForm.LookupString(1944859439);
            this.Label3.Size = new System.Drawing.Size(106, 26);
            this.Label3.TabIndex = 24;
            this.Label3.Text = TraderForm.LookupString(1944859436);
            this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label7
            // 
            this.Label7.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Label7.Location = new System.Drawing.Point(21, 89);
            this.Label7.Name = TraderForm.LookupString(1944859394);
            this.Label7.Size = new System.Drawing.Size(106, 26);
            this.Label7.TabIndex = 24;
            this.Label7.Text = TraderForm.LookupString(1944859392);
            this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox2
            // 
            this.TextBox2.BackColor = TraderForm.GetThemeColor(110, 50);
            this.TextBox2.Location = new System.Drawing.Point(133, 61);
            this.TextBox2.MaxLength = 1;
            this.TextBox2.Name = TraderForm.LookupString(1944859462);
            this.TextBox2.Size = new System.Drawing.Size(410, 26);
            this.TextBox2.TabIndex = 1;
            this.TextBox2.TextChanged += new System.EventHandler(this.Control_DataChanged);
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(21, 146);
            this.Label8.Name = TraderForm.LookupString(1944859429);
            this.Label8.Size = new System.Drawing.Size(106, 26);
            this.Label8.TabIndex = 26;
            this.Label8.Text = TraderForm.LookupString(1944859426);
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Location = new System.Drawing.Point(133, 304);
            this.CheckBox1.Name = TraderForm.LookupString(1944859455);
            this.CheckBox1.Size = new System.Drawing.Size(83, 22);
            this.CheckBox1.TabIndex = 5;
            this.CheckBox1.Text = TraderForm.LookupString(1944859445);
            this.CheckBox1.UseVisualStyleBackColor = true;
            this.CheckBox1.CheckedChanged += new System.EventHandler(this.Control_DataChanged);
            // 
            // Label6
            // 
            this.Label6.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Label6.Location = new System.Drawing.Point(20, 26);
            this.Label6.Name = TraderForm.LookupString(1944859407);
            this.Label6.Size = new System.Drawing.Size(106, 26);
            this.Label6.TabIndex = 63;
            this.Label6.Text = TraderForm.LookupString(1944859411);
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripSplitButton1});
            this.ToolStrip1.Location = new System.Drawing.Point(398, 8);
            this.ToolStrip1.Name = TraderForm.LookupString(1944859477);
            this.ToolStrip1.Size = new System.Drawing.Size(132, 25);
            this.ToolStrip1.TabIndex = 68;
            this.ToolStrip1.Text = TraderForm.LookupString(1944859474);
            this.ToolStrip1.Visible = false;
            // 
            // ToolStripSplitButton1
            // 
            this.ToolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAdd,
            this.ToolStripMenuItemSave,
            this.ToolStripMenuItemDelete,
            this.ToolStripMenuItemCancel});
            this.ToolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject(TraderForm.LookupString(1944859475))));
            this.ToolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripSplitButton1.Name = TraderForm.LookupString(1944859472);
            this.ToolStripSplitButton1.Size = new System.Drawing.Size(120, 22);
            this.ToolStripSplitButton1.Text = TraderForm.LookupString(1944859473);
            // 
            // ToolStripMenuItemAdd
            // 
            this.ToolStripMenuItemAdd.Name = TraderForm.LookupString(1944859486);
            this.ToolStripMenuItemAdd.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.ToolStripMenuItemAdd.Size = new System.Drawing.Size(171, 22);
            this.ToolStripMenuItemAdd.Text = TraderForm.LookupString(1944859487);
            this.ToolStripMenuItemAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // ToolStripMenuItemSave
            // 
            this.ToolStripMenuItemSave.Name = TraderForm.LookupString(1944859484);
            this.ToolStripMenuItemSave.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.ToolStripMenuItemSave.Size = new System.Drawing.Size(171, 22);
            this.ToolStripMenuItemSave.Text = TraderForm.LookupString(1944859485);
            this.ToolStripMenuItemSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = TraderForm.LookupString(1944859482);
            this.ToolStripMenuItemDelete.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(171, 22);
            this.ToolStripMenuItemDelete.Text = TraderForm.LookupString(1944859483);
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // ToolStripMenuItemCancel
            // 
            this.ToolStripMenuItemCancel.Name = TraderForm.LookupString(1944859480);
            this.ToolStripMenuItemCancel.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.ToolStripMenuItemCancel.Size = new System.Drawing.Size(171, 22);
            this.ToolStripMenuItemCancel.Text = TraderForm.LookupString(1944859481);
            this.ToolStripMenuItemCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.Panel1.Controls.Add(this.ButtonClose);
            this.Panel1.Controls.Add(this.ButtonAdd);
            this.Panel1.Controls.Add(this.ButtonCancel);
            this.Panel1.Controls.Add(this.ButtonDelete);
            this.Panel1.Controls.Add(this.ButtonSave);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = TraderForm.LookupString(1944859461);
            this.Panel1.Size = new System.Drawing.Size(597, 32);
            this.Panel1.TabIndex = 62;
            // 
            // ButtonClose
            // 
            this.ButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonClose.Location = new System.Drawing.Point(663, 4);
            this.ButtonClose.Name = TraderForm.LookupString(1944859458);
            this.ButtonClose.Size = new System.Drawing.Size(46, 34);
            this.ButtonClose.TabIndex = 40;
            this.ButtonClose.TabStop = false;
            this.ButtonClose.UseVisualStyleBackColor = true;
            this.ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // ButtonAdd
            // 
            this.ButtonAdd.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonAdd.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ButtonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonAdd.Location = new System.Drawing.Point(8, 1);
            this.ButtonAdd.Name = TraderForm.LookupString(1944859459);
            this.ButtonAdd.Size = new System.Drawing.Size(119, 29);
            this.ButtonAdd.TabIndex = 5;
            this.ButtonAdd.Text = TraderForm.LookupString(1944859456);
            this.ButtonAdd.UseVisualStyleBackColor = false;
            this.ButtonAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonCancel.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ButtonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonCancel.Location = new System.Drawing.Point(407, 0);
            this.ButtonCancel.Name = TraderForm.LookupString(1944859457);
            this.ButtonCancel.Size = new System.Drawing.Size(165, 29);
            this.ButtonCancel.TabIndex = 8;
            this.ButtonCancel.Text = TraderForm.LookupString(1944859470);
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonDelete
            // 
            this.ButtonDelete.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonDelete.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ButtonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonDelete.Location = new System.Drawing.Point(283, 1);
            this.ButtonDelete.Name = TraderForm.LookupString(1944859471);
            this.ButtonDelete.Size = new System.Drawing.Size(118, 29);
            this.ButtonDelete.TabIndex = 6;
            this.ButtonDelete.Text = TraderForm.LookupString(1944859468);
            this.ButtonDelete.UseVisualStyleBackColor = false;
            this.ButtonDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
            // 
            // ButtonSave
            // 
            this.ButtonSave.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ButtonSave.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ButtonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonSave.Location = new System.Drawing.Point(133, 1);
            this.ButtonSave.Name = TraderForm.LookupString(1944859469);
            this.ButtonSave.Size = new System.Drawing.Size(144, 29);
            this.ButtonSave.TabIndex = 7;
            this.ButtonSave.Text = TraderForm.LookupString(1944859466);
            this.ButtonSave.UseVisualStyleBackColor = false;
            this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // DataSet3
            // 
            this.DataSet3.DataSetName = TraderForm.LookupString(1944859490);
            this.DataSet3.Tables.AddRange(new System.Data.DataTable[] {
            this.DataTable3});
            // 
            // DataTable3
            // 
            this.DataTable3.Columns.AddRange(new System.Data.DataColumn[] {
            this.DataColumn11,
            this.DataColumn13,
            this.DataColumn14,
            this.DataColumn15,
            this.DataColumn16,
            this.DataColumn6});
            this.DataTable3.TableName = TraderForm.LookupString(1944859418);
            // 
            // DataColumn11
            // 
            this.DataColumn11.ColumnName = TraderForm.LookupString(1944859410);
            this.DataColumn11.DataType = typeof(int);
            // 
            // DataColumn13
            // 
            this.DataColumn13.ColumnName = TraderForm.LookupString(1944859516);
            // 
            // DataColumn14
            // 
            this.DataColumn14.ColumnName = TraderForm.LookupString(1944859422);
            // 
            // DataColumn15
            // 
            this.DataColumn15.ColumnName = TraderForm.LookupString(1944859420);
            // 
            // DataColumn16
            // 
            this.DataColumn16.ColumnName = TraderForm.LookupString(1944859444);
            this.DataColumn16.DataType = typeof(bool);
            // 
            // DataColumn6
            // 
            this.DataColumn6.ColumnName = TraderForm.LookupString(1944859399);
            this.DataColumn6.DataType = typeof(int);
            // 
            // AjarnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ButtonClose;
            this.ClientSize = new System.Drawing.Size(924, 376);
            this.Controls.Add(this.SplitContainer2);
            this.Font = new System.Drawing.Font(TraderForm.LookupString(1944859488), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(930, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(930, 400);
            this.Name = TraderForm.LookupString(1944859403);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = TraderForm.LookupString(1944859403);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AjarnForm_FormClosing);
            this.Shown += new System.EventHandler(this.AjarnForm_Shown);
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel1.PerformLayout();
            this.SplitContainer2.Panel2.ResumeLayout(false);
            this.SplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataTable1)).EndInit();
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.Panel2.ResumeLayout(false);
            this.Panel3.ResumeLayout(false);
            this.Panel3.PerformLayout();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataSet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataTable3)).EndInit();
            this.ResumeLayout(false);
        }

        //有未保存的修改。
        private bool HotKeys
        {
            // Reads the dirty flag without touching any button.
            get { return okDataChanged; }
            // Every assignment, even of the same value, reapplies the enabling of the four command
            // buttons. Setting it after primaryKey changes therefore keeps Delete in step with the
            // key.
            set
            {
                okDataChanged = value;
                // Add stays available in every state.
                ButtonAdd.Enabled = true;
                // Delete is offered only for a saved record with no pending edits, so a
                // half-edited or new record cannot be deleted.
                ButtonDelete.Enabled = !okDataChanged && primaryKey.HasValue;
                // Save and Cancel are available exactly while there are unsaved edits.
                ButtonSave.Enabled = okDataChanged;
                ButtonCancel.Enabled = okDataChanged;
            }
        }

        /// <summary>
        /// 创建获取单件实例。
        /// </summary>
        /// <param name="session">母会话。</param>
        public static AjarnForm GetInstance(AppSession session)
        {
            // The form is kept as a single instance. After it is closed and disposed, the next
            // call builds a new one.
            if (masterform == null || masterform.IsDisposed)
            {
                masterform = new AjarnForm(session);
            }
            return masterform;
        }

        /// <summary>
        /// 使用母会话缺省构造函数。
        /// </summary>
        public AjarnForm(AppSession session)
        {
            InitializeComponent();
            // appSession is set before CookData and LoadImage, which both read it.
            appSession = session;
            CookData();
            LoadImage();
            LoadGrid();
            // okDataChanged starts true and ChangeValue starts true, so events raised while
            // InitializeComponent sets up the controls cannot mark the form dirty. These two lines
            // leave the form clean and listening for edits.
            HotKeys = false;
            ChangeValue = false;
        }

        /// <summary>
        /// Sets the search box's placeholder text and prepares the lookup, telling it to refresh
        /// every time.
        /// </summary>
        private void CookSelect()
        {
            NullTextBox1.NullText = TraderForm.LookupString(1944859511);
            UIHelper.LookupSetMLang(SmartLookup1, Label3.Text);
            SmartLookup1.IsRefreshAlways = true;
        }

        private void CookData()
        {
            dataManager = StringResources.GetAjarnManager(MasterWindowsMenuForm.GetConnectionString(appSession, 102, 108), 2, 10);
            // Created here once and reused by each export.
            SaveFileDialog1 = new SaveFileDialog();
        }

        private void LoadImage()
        {
            // Button icons are taken by key from the session's image lists.
            ButtonAdd.Image = DynamicMasterForm.GetImageList(appSession, 787, 893).Images[TraderForm.LookupString(1944859508)];
            ButtonDelete.Image = DynamicMasterForm.GetImageList(appSession, 492, 386).Images[TraderForm.LookupString(1944859509)];
            ButtonSave.Image = DynamicMasterForm.GetImageList(appSession, 905, 999).Images[TraderForm.LookupString(1944859506)];
            ButtonCancel.Image = appSession.ImageList2.Images[TraderForm.LookupString(1944859507)];
            ButtonExcel.Image = appSession.ImageList.Images[TraderForm.LookupString(1944859504)];
            ButtonClose.Image = appSession.ImageList2.Images[TraderForm.LookupString(1944859505)];
        }

        private void LoadGrid()
        {
            // Applies the shared grid formatting to the list grid.
            MasterWindowsMenuForm.SetGridFormat(DataGridView1, true, true, 591, 570);
        }

        //按数据结构设置文本框最大长度。
        private void CookSchema()
        {
            // Each row of the returned dataMember table describes one column, giving its name and
            // a length.
            DataSet dataSet = TempleForm.GetAjarnSchemaOrList(dataManager, 276, 289);
            int maxLength = 0;
            foreach (DataRow row in dataSet.Tables[dataMember].Rows)
            {
                // A negative length from the schema becomes 0. A TextBox treats a MaxLength of 0
                // as its largest allowed length rather than as "no input".
                maxLength = Convert.ToInt32(row[TraderForm.LookupString(1944859518)]) < 0 ? 0 : Convert.ToInt32(row[TraderForm.LookupString(1944859518)]);
                // Only three column names are matched, and any other row is skipped. If those rows
                // are missing, TextBox2 keeps its designer limit of 1 and TextBox3 keeps its limit
                // of 2.
                string columnName = row[TraderForm.LookupString(1944859519)].ToString();
                if (columnName == TraderForm.LookupString(1944859516))
                    TextBox2.MaxLength = maxLength;
                else if (columnName == TraderForm.LookupString(1944859422))
                    TextBox3.MaxLength = maxLength;
                else if (columnName == TraderForm.LookupString(1944859420))
                    TextBox4.MaxLength = maxLength;
            }
        }

        private void AjarnForm_Shown(object sender, EventArgs e)
        {
            // CookSelect and RefreshGrid run on Shown rather than in the constructor. CookSchema
            // needs the manager's schema, and the first row is loaded only after the grid has been
            // filled.
            CookSelect();
            RefreshGrid();
            CookSchema();
            // With an empty list, the panel stays blank until Add is used.
            if (DataGridView1.Rows.Count > 0)
            {
                ChoiceRow(DataGridView1.Rows[0]);
            }
        }

        //读数据。
        private void RefreshGrid()
        {
            try
            {
                // ChangeValue stays true for the whole reload, so the RowEnter events raised by
                // resetting and merging DataSet1 are ignored. The finally block always clears it.
                ChangeValue = true;
                TraderForm.ResetDataSet(DataSet1, 329, 382);
                DataSet1.Merge(TempleForm.GetAjarnSchemaOrList(dataManager, 566, 512));
                TraderForm.ResetDataSet(DataSet1, 873, 849);
                // The count shows rows that are visible through the current filter, not the whole
                // table.
                ToolStripStatusLabel1.Text = string.Format(MessageSystem.ListCount, BindingSource1.Count.ToString(TraderForm.LookupString(1944859517)));
                // Highlights the row for primaryKey again, so after a save the grid stays on the
                // saved record.
                SelectCurrentRow();
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, TraderForm.LookupString(1944859514));
            }
            finally
            {
                ChangeValue = false;
            }
        }

        //在列表中选中当前记录。
        private void SelectCurrentRow()
        {
            // There is nothing to highlight while adding or after a delete.
            if (!primaryKey.HasValue)
                return;
            foreach (DataGridViewRow row in DataGridView1.Rows)
            {
                if (Convert.ToInt32(row.Cells[IDDataGridViewTextBoxColumn.Name].Value) == primaryKey.Value)
                {
                    row.Cells[IDDataGridViewTextBoxColumn.Name].Selected = true;
                    // Only the first row with a matching id is selected.
                    break;
                }
            }
        }

        //读当前记录。
        private void ReadRecord()
        {
            try
            {
                TraderForm.ResetDataSet(DataSet3, 149, 162);
                // With no key selected, id 0 is requested.
                DataSet3.Merge(dataManager.GetRecord(primaryKey.HasValue ? primaryKey.Value : 0));
                TraderForm.ResetDataSet(DataSet3, 837, 893);
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, TraderForm.LookupString(1944859515));
            }
        }

        //添加新行。
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // ChangeValue guards the clearing so that it does not mark the form dirty. The new
            // record starts clean and becomes dirty on the first user edit.
            ChangeValue = true;
            ClearKeys();
            TraderForm.ResetDataSet(DataSet3, 811, 796);
            // ClearControls leaves ChangeValue false, so later fills can raise change events that
            // count as edits.
            ClearControls();
            RefreshControls();
            // Setting HotKeys after the fills overrides any dirty mark those events set, so the
            // new record starts clean with Delete disabled.
            HotKeys = false;
            // Moves focus to the name field, ready for typing.
            FocusFirst();
            ChangeValue = false;
        }

        private void ClearKeys()
        {
            // With primaryKey null, the next HotKeys assignment disables Delete, and
            // SelectCurrentRow does nothing.
            primaryKey = null;
            oldPrimaryKey = null;
        }

        //删除行。
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            DeleteData();
        }

        //保存。
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Passing true runs CheckMod and LinkToRow before sending. With false, DataSet3 would
            // be sent without copying the controls into it.
            TheBestLink(true);
        }

        //取消。
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // If the user keeps the edits, the cancel is abandoned. Otherwise the controls are
            // refilled from the last loaded record in DataSet3.
            if (CancelByUser())
                return;
            TempleForm.ValidateControls(this, 315, 315);
            ChangeValue = true;
            TraderForm.ResetDataSet(DataSet3, 411, 418);
            RefreshControls();
            ChangeValue = false;
            // HotKeys is set last, so the form ends clean even though ClearControls cleared
            // ChangeValue midway and a later fill raised change events.
            HotKeys = false;
        }

        private void ButtonExcel_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }

        //上一行。
        private void ButtonPrevious_Click(object sender, EventArgs e)
        {
            // Does nothing at the first row, when there is no current row, or when the user keeps
            // the unsaved edits.
            if (DataGridView1.CurrentRow == null || DataGridView1.CurrentRow.Index == 0 || CancelByUser())
                return;
            MoveCurrentRow = true;
            // MoveCurrentRow is held true around this assignment because changing CurrentCell
            // raises RowEnter, which reaches ChoiceRow and CancelByUser while the flag is still
            // set.
            DataGridView1.CurrentCell = DataGridView1[IDDataGridViewTextBoxColumn.Index, DataGridView1.CurrentRow.Index - 1];
            MoveCurrentRow = false;
        }

        //下一行。
        private void ButtonNext_Click(object sender, EventArgs e)
        {
            // Does nothing at the last row, when there is no current row, or when the user keeps
            // the unsaved edits.
            if (DataGridView1.CurrentRow == null || DataGridView1.CurrentRow.Index == DataGridView1.Rows.Count - 1 || CancelByUser())
                return;
            MoveCurrentRow = true;
            // Same pattern as Previous, one row down. The bound check compares against Rows.Count
            // - 1.
            DataGridView1.CurrentCell = DataGridView1[IDDataGridViewTextBoxColumn.Index, DataGridView1.CurrentRow.Index + 1];
            MoveCurrentRow = false;
        }

        /// <summary>
        /// Writes the list to a file the user picks.
        /// </summary>
        private void ExportExcel()
        {
            // An empty list exports nothing and no file dialog is shown.
            if (DataTable1.Rows.Count <= 0)
                return;
            StringResources.ConfigureSaveDialog(SaveFileDialog1, this.Text, 998, 943);
            // If the dialog is cancelled, nothing is exported.
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    TempleForm.ExportToExcel(DataSet1, SaveFileDialog1.FileName, 387, 451);
                    ShareDialog.SuccessExportExcel(SaveFileDialog1.FileName, this.Text);
                }
                catch (Exception ex)
                {
                    ShareMessageDialog.Show(MessageSystem.FailToExportHeader, MessageSystem.FailToExport, null, ex, this.Text, TraderForm.LookupString(1944859512));
                }
            }
        }

        /// <summary>
        /// Single entry point for reloading the detail panel from DataSet3.
        /// </summary>
        private void RefreshControls()
        {
            LinkToControl();
        }

        //映像到控件。
        private void LinkToControl()
        {
            // Clearing first ensures no value from the previous record remains when the new one is
            // missing or partial.
            ClearControls();
            // Anything other than exactly one row leaves the controls blank, for example after a
            // failed read or when adding a record.
            if (DataSet3.Tables[dataMember].Rows.Count != 1)
                return;
            DataRow Now = DataSet3.Tables[dataMember].Rows[0];

            UIHelper.FillControl(NullTextBox2, Now[TraderForm.LookupString(1944859410)]);
            UIHelper.FillControl(TextBox2, Now[TraderForm.LookupString(1944859516)]);
            UIHelper.FillControl(TextBox3, Now[TraderForm.LookupString(1944859422)]);
            UIHelper.FillControl(TextBox4, Now[TraderForm.LookupString(1944859420)]);
            UIHelper.FillControl(CheckBox1, Now[TraderForm.LookupString(1944859444)]);
            // The lookup is filled from two columns of the record, with the first passed twice.
            UIHelper.FillControl(SmartLookup1, Now[TraderForm.LookupString(1944859399)], Now[TraderForm.LookupString(1944859404)], Now[TraderForm.LookupString(1944859399)]);
        }

        //映像转行。
        private void LinkToRow()
        {
            // Copies the controls into DataSet3 so that TheBestLink can send it.
            DataRow newRow;

            // An existing record is edited in place. Otherwise the table is cleared and a single
            // new row with a null id is built, so exactly one row is sent to the save.
            if (primaryKey.HasValue && DataSet3.Tables[dataMember].Rows.Count == 1)
            {
                newRow = DataSet3.Tables[dataMember].Rows[0];
            }
            else
            {
                DataSet3.Tables[dataMember].Clear();
                newRow = DataSet3.Tables[dataMember].NewRow();
                // The id is left null. The new record's id comes back from the save in
                // TheBestLink.
                newRow[TraderForm.LookupString(1944859410)] = DBNull.Value;
            }

            UIHelper.FillRow(newRow, TraderForm.LookupString(1944859516), TextBox2);
            UIHelper.FillRow(newRow, TraderForm.LookupString(1944859422), TextBox3);
            UIHelper.FillRow(newRow, TraderForm.LookupString(1944859420), TextBox4);
            UIHelper.FillRow(newRow, TraderForm.LookupString(1944859444), CheckBox1);
            UIHelper.FillRow(newRow, TraderForm.LookupString(1944859399), SmartLookup1);

            // Only a new row has to be added. An existing row already belongs to the table.
            if (!primaryKey.HasValue)
                DataSet3.Tables[dataMember].Rows.Add(newRow);
        }

        /// <summary>
        /// Puts the caret after the last character of the name field.
        /// </summary>
        private void FocusFirst()
        {
            if (okListFilter)
                return;
            TextBox2.Focus();
            TextBox2.SelectionStart = TextBox2.Text.Length;
        }

        /// <summary>
        /// ClearControls sets ChangeValue back to false when it finishes. Callers that need the
        /// guard for longer set ChangeValue to true again afterwards.
        /// </summary>
        private void ClearControls()
        {
            ChangeValue = true;
            // Both helpers act on Panel3 only, so the search box and grid keep their contents.
            UIHelper.FillBlank(Panel3);
            UIHelper.ClearTextBoxModify(Panel3);
            ChangeValue = false;
        }

        //有未保存的修改时询问，用户取消返回 true。
        private bool CancelByUser()
        {
            // Returns true only when there are unsaved changes and the user answers Cancel.
            // Previous/Next set MoveCurrentRow after they have already asked, so the RowEnter that
            // their move raises does not ask a second time.
            return !MoveCurrentRow && HotKeys && TempleForm.ShowCancelUpdateDialog(17, 77) == DialogResult.Cancel;
        }

        private void Control_DataChanged(object sender, EventArgs e)
        {
            // Only edits made while ChangeValue is false mark the form dirty. Fills made in code
            // (LinkToControl, ClearControls) raise the same events and must not count as user
            // changes.
            if (!ChangeValue && !HotKeys)
                HotKeys = true;
        }

        //关闭窗体。
        private void AjarnForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Choosing Cancel in the prompt keeps the form open with its edits. Answering
            // otherwise closes it and discards them.
            if (HotKeys && CancelByUser())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Collects all validation messages and shows them together in one dialog. Returns false if
        /// any were collected.
        /// </summary>
        private bool CheckMod()
        {
            bool ok = true;
            List<string> aryStr = new List<string>();
            // Only the name field is required. Text made only of spaces counts as empty.
            if (TextBox2.Text.Trim().Length == 0)
            {
                // The message names the field by its label's text.
                aryStr.Add(string.Format(MessageSystem.MissData, Label1.Text));
            }
            if (aryStr.Count > 0)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, aryStr.ToArray(), null, this.Text);
                ok = false;
            }
            return ok;
        }

        //保存。
        private bool TheBestLink(bool IsValidate)
        {
            bool ok = true;
            DataSet dataSet;

            // Control validation runs first, so values still being edited are committed before
            // they are read.
            TempleForm.ValidateControls(this, 353, 353);
            if (IsValidate)
            {
                // Validation runs before LinkToRow so that invalid input never reaches DataSet3.
                if (!CheckMod())
                    return false;
                LinkToRow();
            }

            try
            {
                ChangeValue = true;
                // The returned dataset's dataMember table must have a first row with a non-null
                // id. An empty result or a null id throws, and the catch below reports it as a
                // failed save.
                dataSet = TempleForm.UpdateAjarnRecord(dataManager, DataSet3, 87, 4);
                // The save returns the stored row with its id, which gives a new record its key.
                // RefreshGrid then uses that key in SelectCurrentRow to highlight the saved row.
                primaryKey = (int)dataSet.Tables[dataMember].Rows[0][TraderForm.LookupString(1944859410)];
                // The grid is refreshed before ReadRecord, so the list shows the saved values.
                // ReadRecord then reloads the record as stored, and RefreshControls displays it.
                RefreshGrid();
                ReadRecord();
                RefreshControls();
                // The form is marked clean only after a successful save and reload. On failure the
                // edits stay dirty and can be saved again.
                HotKeys = false;
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, ex, this.Text, TraderForm.LookupString(1944859513));
                ok = false;
            }
            finally
            {
                ChangeValue = false;
            }
            return ok;
        }

        //删除行。
        private bool DeleteData()
        {
            // Without a loaded record, or when the user does not confirm, nothing is deleted and
            // true is returned.
            bool ok = true;
            if (primaryKey.HasValue && TraderForm.ShowConfirmDialog(MessageSystem.DeleteDataHeader, string.Format(MessageSystem.DeleteData, NullTextBox2.Text), this.Text, 6, 32) == DialogResult.OK)
            {
                try
                {
                    ChangeValue = true;
                    // The record is deleted by id through the manager. A failure goes to the
                    // catch, which leaves the panel and keys unchanged.
                    TraderForm.DeleteRecordById(dataManager, primaryKey.Value, 233, 160);
                    // Keys are cleared before RefreshGrid so that SelectCurrentRow finds nothing
                    // to reselect for the deleted id.
                    ClearKeys();
                    ClearControls();
                    RefreshGrid();
                    HotKeys = false;
                    // After a delete the first remaining row, if any, is loaded so that the panel
                    // is not left empty.
                    if (DataGridView1.Rows.Count > 0)
                    {
                        ChoiceRow(DataGridView1.Rows[0]);
                    }
                }
                catch (Exception ex)
                {
                    ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, null, ex, this.Text, TraderForm.LookupString(1944859494));
                    ok = false;
                }
                finally
                {
                    ChangeValue = false;
                }
            }
            return ok;
        }

        //选择行。
        private void DataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // ChangeValue is true while the grid is being refilled or records are loaded in code.
            // Those RowEnter events must not reload the detail panel or ask about unsaved changes.
            if (!ChangeValue)
            {
                ChoiceRow(DataGridView1.Rows[e.RowIndex]);
            }
        }

        /// <summary>
        /// Loads the record behind a grid row into the panel after asking about unsaved edits.
        /// </summary>
        private void ChoiceRow(DataGridViewRow gridRow)
        {
            DataRow row = null;
            if (gridRow != null && gridRow.DataBoundItem != null)
            {
                // Rows bound through BindingSource1 carry a DataRowView, whose underlying DataRow
                // supplies the id.
                row = (gridRow.DataBoundItem as DataRowView).Row;
            }
            string idColumn = TraderForm.LookupString(1944859410);
            // A row with id 7 gives oldPrimaryKey 7. A null id or no bound row gives null.
            oldPrimaryKey = (row == null || row[idColumn] == DBNull.Value) ? (int?)null : (int)row[idColumn];
            // Rows without an id (for example the grid's blank new row) load nothing.
            // oldPrimaryKey is still overwritten before this return. Declining the prompt also
            // returns here and keeps the current edits.
            if (!oldPrimaryKey.HasValue || CancelByUser())
                return;

            ChangeValue = true;
            primaryKey = oldPrimaryKey;
            ReadRecord();
            RefreshControls();
            FocusFirst();
            ChangeValue = false;
            // HotKeys is cleared after ChangeValue, so change events raised once ClearControls
            // reset the flag do not leave the form dirty.
            HotKeys = false;
        }

        //查询条件。
        private void NullTextBox1_TextChanged(object sender, EventArgs e)
        {
            // When the helper rejects the text, the current filter is left as it is.
            if (MasterWindowsMenuForm.IsBlankOrFilterError(NullTextBox1.Text, 302, 310))
                return;

            // okListFilter stops FocusFirst from taking focus away from the search box while the
            // filter change moves the current grid row.
            okListFilter = true;
            string filter = string.Empty;
            if (NullTextBox1.Text.Trim().Length > 0)
            {
                int number = 0;
                // If the text is not a number, number stays 0 and is used in the filter as 0.
                int.TryParse(NullTextBox1.Text, out number);
                // Single quotes are doubled so that the typed text stays a valid literal inside
                // the filter expression.
                filter = string.Format(TraderForm.LookupString(1944859400), number, NullTextBox1.Text.Replace("'", "''"));
            }
            try
            {
                // If the filter expression is rejected, the exception is swallowed and the
                // previous filter stays in place.
                BindingSource1.Filter = filter;
            }
            catch { }
            // The count reflects the rows left visible after filtering.
            ToolStripStatusLabel1.Text = string.Format(MessageSystem.ListCount, BindingSource1.Count.ToString(TraderForm.LookupString(1944859517)));
            okListFilter = false;
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // On a modal dialog this closes the form. FormClosing then runs, so unsaved edits
            // still trigger the prompt.
            DialogResult = DialogResult.Cancel;
        }

        //装载。
        private void SmartLookup1_DropDown(object sender, EventArgs e)
        {
            // The province list is fetched again on every drop-down, so the lookup reflects the
            // current data.
            SmartLookup1.DataTable = OleLookupManager.GetProvinceList(MasterWindowsMenuForm.GetConnectionString(appSession, 394, 384)).Tables[0];
        }

        private void SmartLookup1_DataChanged(object sender, EventArgs e)
        {
            // The lookup's own change counts like any other edit.
            Control_DataChanged(sender, e);
            // Picking a value counts as an edit and moves focus on to the remark box.
            TextBox4.Focus();
        }

        /// <summary>
        /// Called by the static constructors of the master forms; registers the resource resolver
        /// once, as NullTextBox.Initialize does.
        /// </summary>
        internal static void EnsureResolverRegistered()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }

        /// <summary>
        /// Compares the strings with ordinal == when the two keys XOR to 116. For example, keys 100
        /// and 16 give 116.
        /// </summary>
        internal static bool AreEqual(string value1, string value2, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 116:
                    return value1 == value2;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Clears the box when the two keys XOR to 9.
        /// </summary>
        internal static void ClearText(TextBox textBox, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 9:
                    textBox.Clear();
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns the shared OleCategoryManager for the connection string when the two keys XOR to
        /// 98.
        /// </summary>
        internal static OleCategoryManager GetCategoryManager(string connStr, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 98:
                    return OleCategoryManager.GetInstance(connStr);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets the form's DialogResult when the two keys XOR to 123.
        /// </summary>
        internal static void SetDialogResult(Form form, DialogResult result, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 123:
                    form.DialogResult = result;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The XOR of the two keys picks the action: 21 or 22 suspends layout, 23 blanks the
        /// control's children, and 24 clears their modified state. For example, keys 20 and 3 give
        /// 23.
        /// </summary>
        internal static void SuspendLayoutOrReset(Control control, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 21:
                case 22:
                    control.SuspendLayout();
                    return;
                case 23:
                    UIHelper.FillBlank(control);
                    return;
                case 24:
                    UIHelper.ClearTextBoxModify(control);
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
