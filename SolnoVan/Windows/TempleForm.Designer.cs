namespace SolnoVan.Windows
{
    /// <summary>TempleForm</summary>
    public partial class TempleForm
    {
        void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources =
                new global::System.ComponentModel.ComponentResourceManager(typeof(global::SolnoVan.Windows.TempleForm));
            this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
            this.dgvData = new global::System.Windows.Forms.DataGridView();
            this.bindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
            this.dataSet1 = new global::System.Data.DataSet();
            this.TempleHeader = new global::System.Data.DataTable();
            this.statusStrip1 = new global::System.Windows.Forms.StatusStrip();
            this.tslbCount = new global::System.Windows.Forms.ToolStripStatusLabel();
            this.pnNavigate = new global::System.Windows.Forms.Panel();
            this.btExport = new global::System.Windows.Forms.Button();
            this.btNext = new global::System.Windows.Forms.Button();
            this.btPrevious = new global::System.Windows.Forms.Button();
            this.txtKEYWORD = new global::SolnoVan.Sky.NullTextBox();
            this.pnData = new global::System.Windows.Forms.Panel();
            this.toolStrip1 = new global::System.Windows.Forms.ToolStrip();
            this.tsbMenu = new global::System.Windows.Forms.ToolStripSplitButton();
            this.tsmiCreate = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSave = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new global::System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancel = new global::System.Windows.Forms.ToolStripMenuItem();
            this.txtAWAST_CTRL_ID = new global::System.Windows.Forms.TextBox();
            this.lbAST_CODE = new global::System.Windows.Forms.Label();
            this.pnMenu = new global::System.Windows.Forms.Panel();
            this.btCancel2 = new global::System.Windows.Forms.Button();
            this.btCreate = new global::System.Windows.Forms.Button();
            this.btCancel = new global::System.Windows.Forms.Button();
            this.btDelete = new global::System.Windows.Forms.Button();
            this.btSave = new global::System.Windows.Forms.Button();
            this.dataSet = new global::System.Data.DataSet();
            this.dataTable = new global::System.Data.DataTable();
            this.dataColumn1 = new global::System.Data.DataColumn();
            this.dataColumn = new global::System.Data.DataColumn();
            this.AST_CONTROL_ID = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
            AjarnForm.SuspendLayoutOrReset(this.splitContainer1.Panel1, 631, 610);
            AjarnForm.SuspendLayoutOrReset(this.splitContainer1.Panel2, 180, 161);
            AjarnForm.SuspendLayoutOrReset(this.splitContainer1, 66, 87);
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TempleHeader)).BeginInit();
            AjarnForm.SuspendLayoutOrReset(this.statusStrip1, 393, 412);
            AjarnForm.SuspendLayoutOrReset(this.pnNavigate, 744, 765);
            AjarnForm.SuspendLayoutOrReset(this.pnData, 831, 810);
            AjarnForm.SuspendLayoutOrReset(this.toolStrip1, 291, 310);
            AjarnForm.SuspendLayoutOrReset(this.pnMenu, 117, 96);
            ((global::System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            AjarnForm.SuspendLayoutOrReset(this, 352, 374);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new global::System.Drawing.Point(0, 0);
            this.splitContainer1.Name = TraderForm.LookupString(1944859492);
            this.splitContainer1.Panel1.Controls.Add(this.dgvData);
            this.splitContainer1.Panel1.Controls.Add(this.statusStrip1);
            this.splitContainer1.Panel1.Controls.Add(this.pnNavigate);
            this.splitContainer1.Panel1.Controls.Add(this.txtKEYWORD);
            this.splitContainer1.Panel2.BackColor = TraderForm.GetThemeColor(113, 38);
            this.splitContainer1.Panel2.Controls.Add(this.pnData);
            this.splitContainer1.Panel2.Controls.Add(this.pnMenu);
            this.splitContainer1.Size = new global::System.Drawing.Size(924, 376);
            this.splitContainer1.SplitterDistance = 317;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 62;
            // 
            // dgvData
            // 
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.BackgroundColor = TraderForm.GetThemeColor(355, 315);
            this.dgvData.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] { this.AST_CONTROL_ID });
            this.dgvData.DataSource = this.bindingSource1;
            this.dgvData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new global::System.Drawing.Point(0, 26);
            this.dgvData.Name = TraderForm.LookupString(1944859493);
            this.dgvData.RowHeadersWidth = 25;
            this.dgvData.Size = new global::System.Drawing.Size(315, 293);
            this.dgvData.TabIndex = 5;
            this.dgvData.RowEnter += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_RowEnter);
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = TraderForm.LookupString(1944859510);
            this.bindingSource1.DataSource = this.dataSet1;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = TraderForm.LookupString(1944859490);
            this.dataSet1.Tables.AddRange(new global::System.Data.DataTable[] { this.TempleHeader });
            // 
            // TempleHeader
            // 
            this.TempleHeader.Columns.AddRange(new global::System.Data.DataColumn[] { this.dataColumn });
            this.TempleHeader.TableName = TraderForm.LookupString(1944859510);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.tslbCount });
            this.statusStrip1.Location = new global::System.Drawing.Point(0, 319);
            this.statusStrip1.Name = TraderForm.LookupString(1944859491);
            this.statusStrip1.Padding = new global::System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new global::System.Drawing.Size(315, 23);
            this.statusStrip1.TabIndex = 4;
            // 
            // tslbCount
            // 
            this.tslbCount.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslbCount.Name = TraderForm.LookupString(1944859489);
            this.tslbCount.Size = new global::System.Drawing.Size(298, 18);
            this.tslbCount.Spring = true;
            this.tslbCount.Text = TraderForm.LookupString(1944859502);
            this.tslbCount.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnNavigate
            // 
            this.pnNavigate.BackColor = TraderForm.GetThemeColor(424, 497);
            this.pnNavigate.Controls.Add(this.btExport);
            this.pnNavigate.Controls.Add(this.btNext);
            this.pnNavigate.Controls.Add(this.btPrevious);
            this.pnNavigate.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnNavigate.Location = new global::System.Drawing.Point(0, 342);
            this.pnNavigate.Name = TraderForm.LookupString(1944859503);
            this.pnNavigate.Size = new global::System.Drawing.Size(315, 32);
            this.pnNavigate.TabIndex = 63;
            // 
            // btExport
            // 
            this.btExport.BackColor = TraderForm.GetThemeColor(92, 6);
            this.btExport.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btExport.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btExport.Location = new global::System.Drawing.Point(3, 2);
            this.btExport.Name = TraderForm.LookupString(1944859500);
            this.btExport.Size = new global::System.Drawing.Size(183, 29);
            this.btExport.TabIndex = 1;
            this.btExport.Text = TraderForm.LookupString(1944859501);
            this.btExport.UseVisualStyleBackColor = false;
            MasterWindowsMenuForm.SetControlFlag(this.btExport, false, 166, 209);
            this.btExport.Click += new global::System.EventHandler(this.btExport_Click);
            // 
            // btNext
            // 
            this.btNext.BackColor = TraderForm.GetThemeColor(232, 178);
            this.btNext.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btNext.Location = new global::System.Drawing.Point(264, 2);
            this.btNext.Name = TraderForm.LookupString(1944859498);
            this.btNext.Size = new global::System.Drawing.Size(47, 29);
            this.btNext.TabIndex = 3;
            this.btNext.Text = TraderForm.LookupString(1944859499);
            this.btNext.UseVisualStyleBackColor = false;
            this.btNext.Click += new global::System.EventHandler(this.btNext_Click);
            // 
            // btPrevious
            // 
            this.btPrevious.BackColor = TraderForm.GetThemeColor(313, 355);
            this.btPrevious.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrevious.Location = new global::System.Drawing.Point(211, 2);
            this.btPrevious.Name = TraderForm.LookupString(1944859496);
            this.btPrevious.Size = new global::System.Drawing.Size(47, 29);
            this.btPrevious.TabIndex = 2;
            this.btPrevious.Text = TraderForm.LookupString(1944859497);
            this.btPrevious.UseVisualStyleBackColor = false;
            this.btPrevious.Click += new global::System.EventHandler(this.btPrevious_Click);
            // 
            // txtKEYWORD
            // 
            this.txtKEYWORD.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.txtKEYWORD.Location = new global::System.Drawing.Point(0, 0);
            this.txtKEYWORD.Name = TraderForm.LookupString(1944859478);
            this.txtKEYWORD.NullText = TraderForm.LookupString(1944859479);
            this.txtKEYWORD.Size = new global::System.Drawing.Size(315, 26);
            this.txtKEYWORD.TabIndex = 1;
            this.txtKEYWORD.TextChanged += new global::System.EventHandler(this.txtKEYWORD_TextChanged);
            // 
            // pnData
            // 
            this.pnData.Controls.Add(this.toolStrip1);
            this.pnData.Controls.Add(this.txtAWAST_CTRL_ID);
            this.pnData.Controls.Add(this.lbAST_CODE);
            this.pnData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnData.Location = new global::System.Drawing.Point(0, 32);
            this.pnData.Name = TraderForm.LookupString(1944859476);
            this.pnData.Size = new global::System.Drawing.Size(599, 342);
            this.pnData.TabIndex = 65;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = global::System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.tsbMenu });
            this.toolStrip1.Location = new global::System.Drawing.Point(436, 3);
            this.toolStrip1.Name = TraderForm.LookupString(1944859477);
            this.toolStrip1.Size = new global::System.Drawing.Size(122, 25);
            this.toolStrip1.TabIndex = 68;
            this.toolStrip1.Text = TraderForm.LookupString(1944859474);
            MasterWindowsMenuForm.SetControlFlag(this.toolStrip1, false, 239, 152);
            // 
            // tsbMenu
            // 
            this.tsbMenu.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.tsmiCreate, this.tsmiSave, this.tsmiDelete, this.tsmiCancel });
            this.tsbMenu.Image = ((global::System.Drawing.Image)(resources.GetObject(TraderForm.LookupString(1944859475))));
            this.tsbMenu.ImageTransparentColor = TraderForm.GetThemeColor(780, 855);
            this.tsbMenu.Name = TraderForm.LookupString(1944859472);
            this.tsbMenu.Size = new global::System.Drawing.Size(110, 22);
            this.tsbMenu.Text = TraderForm.LookupString(1944859473);
            // 
            // tsmiCreate
            // 
            this.tsmiCreate.Name = TraderForm.LookupString(1944859486);
            this.tsmiCreate.ShortcutKeys = global::System.Windows.Forms.Keys.F1;
            this.tsmiCreate.Size = new global::System.Drawing.Size(168, 22);
            this.tsmiCreate.Text = TraderForm.LookupString(1944859487);
            this.tsmiCreate.Click += new global::System.EventHandler(this.btCreate_Click);
            // 
            // tsmiSave
            // 
            this.tsmiSave.Name = TraderForm.LookupString(1944859484);
            this.tsmiSave.ShortcutKeys = global::System.Windows.Forms.Keys.F2;
            this.tsmiSave.Size = new global::System.Drawing.Size(168, 22);
            this.tsmiSave.Text = TraderForm.LookupString(1944859485);
            this.tsmiSave.Click += new global::System.EventHandler(this.btSave_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = TraderForm.LookupString(1944859482);
            this.tsmiDelete.ShortcutKeys = global::System.Windows.Forms.Keys.F3;
            this.tsmiDelete.Size = new global::System.Drawing.Size(168, 22);
            this.tsmiDelete.Text = TraderForm.LookupString(1944859483);
            this.tsmiDelete.Click += new global::System.EventHandler(this.btDelete_Click);
            // 
            // tsmiCancel
            // 
            this.tsmiCancel.Name = TraderForm.LookupString(1944859480);
            this.tsmiCancel.ShortcutKeys = global::System.Windows.Forms.Keys.F4;
            this.tsmiCancel.Size = new global::System.Drawing.Size(168, 22);
            this.tsmiCancel.Text = TraderForm.LookupString(1944859481);
            this.tsmiCancel.Click += new global::System.EventHandler(this.btCancel_Click);
            // 
            // txtAWAST_CTRL_ID
            // 
            this.txtAWAST_CTRL_ID.BackColor = TraderForm.GetThemeColor(871, 827);
            this.txtAWAST_CTRL_ID.Location = new global::System.Drawing.Point(141, 56);
            this.txtAWAST_CTRL_ID.Name = TraderForm.LookupString(1944859462);
            this.txtAWAST_CTRL_ID.Size = new global::System.Drawing.Size(446, 26);
            this.txtAWAST_CTRL_ID.TabIndex = 2;
            this.txtAWAST_CTRL_ID.TextChanged += new global::System.EventHandler(this.txtAWAST_CTRL_ID_TextChanged);
            // 
            // lbAST_CODE
            // 
            this.lbAST_CODE.Location = new global::System.Drawing.Point(37, 57);
            this.lbAST_CODE.Name = TraderForm.LookupString(1944859463);
            this.lbAST_CODE.Size = new global::System.Drawing.Size(98, 25);
            this.lbAST_CODE.TabIndex = 29;
            this.lbAST_CODE.Text = TraderForm.LookupString(1944859460);
            this.lbAST_CODE.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnMenu
            // 
            this.pnMenu.BackColor = global::System.Drawing.SystemColors.GradientActiveCaption;
            this.pnMenu.Controls.Add(this.btCancel2);
            this.pnMenu.Controls.Add(this.btCreate);
            this.pnMenu.Controls.Add(this.btCancel);
            this.pnMenu.Controls.Add(this.btDelete);
            this.pnMenu.Controls.Add(this.btSave);
            this.pnMenu.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnMenu.Location = new global::System.Drawing.Point(0, 0);
            this.pnMenu.Name = TraderForm.LookupString(1944859461);
            this.pnMenu.Size = new global::System.Drawing.Size(599, 32);
            this.pnMenu.TabIndex = 62;
            // 
            // btCancel2
            // 
            this.btCancel2.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btCancel2.Location = new global::System.Drawing.Point(663, 4);
            this.btCancel2.Name = TraderForm.LookupString(1944859458);
            this.btCancel2.Size = new global::System.Drawing.Size(46, 34);
            this.btCancel2.TabIndex = 40;
            this.btCancel2.TabStop = false;
            this.btCancel2.UseVisualStyleBackColor = true;
            this.btCancel2.Click += new global::System.EventHandler(this.btCancel2_Click);
            // 
            // btCreate
            // 
            this.btCreate.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.btCreate.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreate.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btCreate.Location = new global::System.Drawing.Point(12, 2);
            this.btCreate.Name = TraderForm.LookupString(1944859459);
            this.btCreate.Size = new global::System.Drawing.Size(123, 29);
            this.btCreate.TabIndex = 1;
            this.btCreate.Text = TraderForm.LookupString(1944859456);
            this.btCreate.UseVisualStyleBackColor = false;
            this.btCreate.Click += new global::System.EventHandler(this.btCreate_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.btCancel.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btCancel.Location = new global::System.Drawing.Point(404, 2);
            this.btCancel.Name = TraderForm.LookupString(1944859457);
            this.btCancel.Size = new global::System.Drawing.Size(183, 29);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = TraderForm.LookupString(1944859470);
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new global::System.EventHandler(this.btCancel_Click);
            // 
            // btDelete
            // 
            this.btDelete.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.btDelete.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btDelete.Location = new global::System.Drawing.Point(283, 2);
            this.btDelete.Name = TraderForm.LookupString(1944859471);
            this.btDelete.Size = new global::System.Drawing.Size(115, 29);
            this.btDelete.TabIndex = 2;
            this.btDelete.Text = TraderForm.LookupString(1944859468);
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new global::System.EventHandler(this.btDelete_Click);
            // 
            // btSave
            // 
            this.btSave.BackColor = global::System.Drawing.SystemColors.ControlLightLight;
            this.btSave.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 9.75F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSave.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btSave.Location = new global::System.Drawing.Point(141, 2);
            this.btSave.Name = TraderForm.LookupString(1944859469);
            this.btSave.Size = new global::System.Drawing.Size(136, 29);
            this.btSave.TabIndex = 3;
            this.btSave.Text = TraderForm.LookupString(1944859466);
            this.btSave.UseVisualStyleBackColor = false;
            this.btSave.Click += new global::System.EventHandler(this.btSave_Click);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = TraderForm.LookupString(1944859490);
            this.dataSet.Tables.AddRange(new global::System.Data.DataTable[] { this.dataTable });
            // 
            // dataTable
            // 
            this.dataTable.Columns.AddRange(new global::System.Data.DataColumn[] { this.dataColumn1 });
            this.dataTable.TableName = TraderForm.LookupString(1944859510);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = TraderForm.LookupString(1944859516);
            // 
            // dataColumn
            // 
            this.dataColumn.ColumnName = TraderForm.LookupString(1944859516);
            // 
            // AST_CONTROL_ID
            // 
            this.AST_CONTROL_ID.DataPropertyName = TraderForm.LookupString(1944859516);
            this.AST_CONTROL_ID.HeaderText = TraderForm.LookupString(1944859460);
            this.AST_CONTROL_ID.Name = TraderForm.LookupString(1944859467);
            // 
            // TempleForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel2;
            this.ClientSize = new global::System.Drawing.Size(924, 376);
            this.Controls.Add(this.splitContainer1);
            this.Font = new global::System.Drawing.Font(TraderForm.LookupString(1944859488), 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new global::System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new global::System.Drawing.Size(930, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new global::System.Drawing.Size(930, 400);
            this.Name = TraderForm.LookupString(1944859464);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = TraderForm.LookupString(1944859464);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.TempleControlForm_FormClosing);
            this.Shown += new global::System.EventHandler(this.TempleControlForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TempleHeader)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pnNavigate.ResumeLayout(false);
            this.pnData.ResumeLayout(false);
            this.pnData.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnMenu.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.ResumeLayout(false);
        }

        #region Field

        private global::System.ComponentModel.IContainer components;

        private global::System.Windows.Forms.SplitContainer splitContainer1;
        private global::System.Windows.Forms.DataGridView dgvData;

        private global::System.Windows.Forms.BindingSource bindingSource1;

        private global::System.Data.DataSet dataSet1;
        private global::System.Data.DataTable TempleHeader;

        private global::System.Windows.Forms.StatusStrip statusStrip1;
        private global::System.Windows.Forms.ToolStripStatusLabel tslbCount;

        private global::SolnoVan.Sky.NullTextBox txtKEYWORD;

        private global::System.Windows.Forms.Panel pnNavigate;
        private global::System.Windows.Forms.Button btExport;
        private global::System.Windows.Forms.Button btNext;
        private global::System.Windows.Forms.Button btPrevious;

        private global::System.Windows.Forms.Panel pnData;

        private global::System.Windows.Forms.ToolStrip toolStrip1;
        private global::System.Windows.Forms.ToolStripSplitButton tsbMenu;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiCreate;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiSave;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private global::System.Windows.Forms.ToolStripMenuItem tsmiCancel;

        private global::System.Windows.Forms.TextBox txtAWAST_CTRL_ID;
        private global::System.Windows.Forms.Label lbAST_CODE;

        private global::System.Windows.Forms.Panel pnMenu;
        private global::System.Windows.Forms.Button btCancel2;
        private global::System.Windows.Forms.Button btCreate;
        private global::System.Windows.Forms.Button btCancel;
        private global::System.Windows.Forms.Button btDelete;
        private global::System.Windows.Forms.Button btSave;

        private global::System.Data.DataSet dataSet;
        private global::System.Data.DataTable dataTable;
        private global::System.Data.DataColumn dataColumn;
        private global::System.Data.DataColumn dataColumn1;

        private global::System.Windows.Forms.DataGridViewTextBoxColumn AST_CONTROL_ID;

        #endregion
    }
}
