/*
 * Shows a modal pick list of amulet records in a grid, where the user ticks rows and confirms the
 * ticked codes. The rows live in one DataTable named Amulet inside a DataSet. A BindingSource over
 * that table feeds the grid, carries the search filter and supplies the count shown in the footer
 * label. When the form is first shown, LoadAmulets fills the table, RefreshDisplaySelection writes
 * the Select All state into each row's IsSelected flag, and the search box is cleared. SelectedRow
 * and SelectedRows expose the result, and the file ends with small static wrappers over control,
 * data, file and culture members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using App.Forms.Resources;
using SolnoVan.Manager;
using SolnoVan.Sky;
using SolnoVan.Media;
using System.IO;
using SolnoVan.Common;

namespace SolnoVan.Windows
{
	public class AmuletDialog : Form
	{
		/// <summary>
		/// Passed to the icon, image-list and setting helpers, so it must be set before
		/// InitializeResources and LoadAmulets run.
		/// </summary>
		private AppSession session;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel searchPanel;
		private SolnoVan.Sky.NullTextBox searchBox;
		private System.Windows.Forms.Button refreshButton;
		private System.Windows.Forms.DataGridView amuletGridView;
		private System.Windows.Forms.BindingSource amuletBindingSource;
		private System.Data.DataSet amuletDataSet;
		private System.Data.DataTable amuletDataTable;
		/// <summary>
		/// Holds the int "AmuletCode" column that SelectedRows copies out and the hidden grid
		/// column binds to.
		/// </summary>
		private System.Data.DataColumn amuletCinemaCodeDataColumn;
		private System.Data.DataColumn divisionDataColumn;
		private System.Data.DataColumn priceListDataColumn;
		private System.Data.DataColumn exchangeRateDataColumn;
		private System.Data.DataColumn storeDataColumn;
		private System.Data.DataColumn descriptionDataColumn;
		private System.Data.DataColumn webAddressDataColumn;
		private System.Data.DataColumn remarkDataColumn;
		private System.Windows.Forms.Panel amuletFooterPanel;
		private System.Windows.Forms.CheckBox checkBoxIsSelected;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Label labelSummaryShown;
		private System.Windows.Forms.DataGridViewCheckBoxColumn isSelectedColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn divisionColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn priceListColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn exchangeRateColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn storeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn webAddressColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn remarkColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn amuletCodeColumn;
		/// <summary>
		/// Bool "IsSelected" column behind the only editable grid column; a row may also hold
		/// DBNull here.
		/// </summary>
		private System.Data.DataColumn isSelectedAmuletDataColumn;

		public DataRow SelectedRow
		{
			// Yields the DataRow behind the first selected grid row, or null when nothing is
			// selected.
			get { return this.amuletGridView.SelectedRows.Count != 0 ? (this.amuletGridView.SelectedRows[0].DataBoundItem as DataRowView).Row : null; }
		}

		/// <summary>
		/// Builds a new one-column int table of the ticked codes on every read.
		/// </summary>
		public DataTable SelectedRows
		{
			get
			{
				DataTable result = new DataTable();

				result.Columns.Add("AmuletCode", typeof(int));

				// Reads from the table itself, not the binding source, so ticked rows hidden by
				// the search filter are still returned.
				DataRow[] rows = this.amuletDataTable.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows);
				foreach (DataRow row in rows)
				{
					// DBNull counts as unticked. For example, rows flagged true, DBNull and false
					// give a one-row result.
					if (row["IsSelected"] != DBNull.Value && Convert.ToBoolean(row["IsSelected"]))
					{
						result.Rows.Add(row["AmuletCode"]);
					}
				}

				return result;
			}
		}

		public AmuletDialog(AppSession session)
		{
			// Must come first, because the calls below read or change the controls it creates.
			InitializeComponent();

			this.session = session;

			InitializeResources();
			InitializeGridView();
			UpdatePath();
		}

		private void InitializeResources()
		{
			this.Icon = RegHelper.GetMainIcon(this.session, 249, 209);
		}

		private void InitializeGridView()
		{
			// Shared formatting runs before the per-column flags, so the ReadOnly settings below
			// are the ones that remain.
			ActivationDialog.ApplyGridFormat(this.amuletGridView, false, false, 675, 647);

			this.isSelectedColumn.ReadOnly = false;
			this.divisionColumn.ReadOnly = true;
			this.priceListColumn.ReadOnly = true;
			this.exchangeRateColumn.ReadOnly = true;
			this.storeColumn.ReadOnly = true;
			this.webAddressColumn.ReadOnly = true;
			this.remarkColumn.ReadOnly = true;

			ResourceAccessor.ApplyGridFlags(this.amuletGridView, false, 759, 673);

			this.amuletGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// Uses the header texts of five columns (not Remark), so they must already be set by
			// InitializeComponent.
			this.searchBox.NullText = string.Format(Resources.AmuletDialog_Dialog_SearchBoxNullText,
				this.divisionColumn.HeaderText,
				this.priceListColumn.HeaderText,
				this.exchangeRateColumn.HeaderText,
				this.storeColumn.HeaderText,
				this.webAddressColumn.HeaderText);
		}

		private void UpdatePath()
		{
			this.refreshButton.Image = MediaHelper.GetImageListImages(ShareMessageDialog.GetImageList(this.session, 675, 675), 532, 550)[ImageSubFile.MediaStandard];
		}

		private void LoadAmulets()
		{
			// Clear before Merge so rows from an earlier load do not remain beside the new ones.
			this.amuletDataSet.Clear();
			this.amuletDataSet.Merge(HtmlHelper.LoadAmuletList(MediaDialog.GetSessionSetting(this.session, 740, 648), 682, 669));

			// Marks the merged rows as unchanged before any IsSelected edits are made.
			this.amuletDataSet.AcceptChanges();

			// Counts through the binding source, so a filter still active from the search box is
			// reflected in the number.
			this.labelSummaryShown.Text = string.Format(Resources.AmuletDialog_Dialog_ShownCount, this.amuletBindingSource.Count.ToString(Resources.DefaultIntegerFormat));
		}

		/// <summary>
		/// Refreshes the selection display.
		/// </summary>
		private void RefreshDisplaySelection()
		{
			// Resetting the box raises CheckedChanged only when it was checked. The grid-side
			// handler then writes false into the grid rows that are currently visible, so the
			// state is kept first and written after it.
			bool isSelected = this.checkBoxIsSelected.Checked;
			// This loop writes to every table row, including rows the filter hides, unlike the
			// grid-side handler.
			this.checkBoxIsSelected.Checked = false;

			foreach (DataRow row in this.amuletDataTable.Rows)
			{
				PreviewDocDialog.ProcessPendingEvents(94, 97);

				row["IsSelected"] = isSelected;
			}
		}

		private void AmuletDialog_Shown(object sender, EventArgs e)
		{
			// Loads before applying the selection, since RefreshDisplaySelection only touches rows
			// that already exist.
			LoadAmulets();
			RefreshDisplaySelection();
			// Any change to the text reaches ApplySearch through searchBox_TextChanged.
			this.searchBox.Clear();
		}

		private void amuletGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex > -1 && this.amuletGridView.Rows.Count > 0)
			{
				// Toggles the first selected row rather than the row at e.RowIndex; full-row
				// selection keeps the two aligned after a click.
				DataRow row = (this.amuletGridView.SelectedRows[0].DataBoundItem as DataRowView).Row;

				// True becomes false and false becomes true, while DBNull becomes false.
				row["IsSelected"] = row["IsSelected"] != DBNull.Value ? !Convert.ToBoolean(row["IsSelected"]) : false;
			}
		}

		private void amuletGridView_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				// Return confirms only when the grid has rows; with none, the dialog stays open.
				case Keys.Return:
					if (this.amuletGridView.Rows.Count > 0)
					{
						this.DialogResult = DialogResult.OK;
						e.Handled = true;
					}
					break;
				case Keys.Escape:
					this.DialogResult = DialogResult.Cancel;
					e.Handled = true;
					break;
			}
		}

		private void searchBox_KeyDown(object sender, KeyEventArgs e)
		{
			int rowIndex = 0;

			switch (e.KeyCode)
			{
				case Keys.Return:
				case Keys.Escape:
					// Forwards Return and Escape so the search box closes the dialog the same way
					// the grid does.
					amuletGridView_KeyDown(this.amuletGridView, e);
					e.Handled = true;
					break;
				case Keys.Up:
					if (this.amuletGridView.CurrentRow != null)
					{
						// Moves up one row and stays on row 0 at the top, then scrolls only when
						// the new row is above the first displayed row.
						rowIndex = this.amuletGridView.SelectedRows[0].Index > 0 ? this.amuletGridView.SelectedRows[0].Index - 1 : 0;
						this.amuletGridView.Rows[rowIndex].Selected = true;

						if (rowIndex < this.amuletGridView.FirstDisplayedScrollingRowIndex)
						{
							this.amuletGridView.FirstDisplayedScrollingRowIndex = rowIndex;
						}

						e.Handled = true;
					}
					break;
				case Keys.Down:
					if (this.amuletGridView.CurrentRow != null)
					{
						// Moves down one row and stays on the last row at the end.
						rowIndex = this.amuletGridView.SelectedRows[0].Index < this.amuletGridView.Rows.Count - 1 ? this.amuletGridView.SelectedRows[0].Index + 1 : this.amuletGridView.Rows.Count - 1;
						this.amuletGridView.Rows[rowIndex].Selected = true;

						int displayedCount = this.amuletGridView.Rows.GetRowCount(DataGridViewElementStates.Displayed);
						// Keeps the selected row clear of the bottom of the view. For example,
						// with the first displayed row 0 and 10 displayed rows, moving to row 9
						// gives 9 > 8, so the view starts at row 1.
						if (rowIndex > this.amuletGridView.FirstDisplayedScrollingRowIndex + displayedCount - 2)
						{
							this.amuletGridView.FirstDisplayedScrollingRowIndex = rowIndex - displayedCount + 2;
						}

						e.Handled = true;
					}
					break;
			}
		}

		private void searchBox_TextChanged(object sender, EventArgs e)
		{
			ApplySearch();
		}

		private void ApplySearch()
		{
			// When the helper rejects the text, the filter is left unchanged, but the count label
			// is still updated below.
			if (!UIHelper.IsInputErrorTextForFilterGrid(this.searchBox.Text))
			{
				string previewSearch = string.Empty;

				// A filter is built only when the parsed value is above zero; otherwise the empty
				// filter shows all rows.
				if (AmuletHelper.ParseStringToInt(ShareMessageDialog.ConvertString(this.searchBox.Text, 805, 845), 366, 311) > 0)
				{
					previewSearch = RegHelper.FormatText(Resources.AmuletDialog_Dialog_SearchFilter, this.searchBox.Text, 288, 363);
				}

				try
				{
					// An expression the DataView cannot parse throws here, and the catch falls
					// back to showing every row.
					this.amuletBindingSource.Filter = previewSearch;
				}
				catch
				{
					this.amuletBindingSource.Filter = string.Empty;
				}

				// Reapplies the Select All state after the filter changes, so a new search
				// overwrites earlier ticks.
				RefreshDisplaySelection();
			}

			// Display the total number of records
			this.labelSummaryShown.Text = string.Format(Resources.AmuletDialog_Dialog_ShownCount, this.amuletBindingSource.Count.ToString(Resources.DefaultIntegerFormat));
		}

		private void refreshButton_Click(object sender, EventArgs e)
		{
			LoadAmulets();
		}

		private void AmuletDialog_Activated(object sender, EventArgs e)
		{
		}

		private void checkBoxIsSelected_CheckedChanged(object sender, EventArgs e)
		{
			// Walks grid rows, which are only the rows passing the current filter, so hidden rows
			// keep their flag.
			foreach (DataGridViewRow row in this.amuletGridView.Rows)
			{
				row.Cells[this.isSelectedColumn.Name].Value = this.checkBoxIsSelected.Checked;
			}
		}

		/// <summary>
		/// The Cancel button closes through its own DialogResult and the form's CancelButton, so
		/// only OK needs a handler.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.searchPanel = new System.Windows.Forms.Panel();
			this.searchBox = new SolnoVan.Sky.NullTextBox();
			this.refreshButton = new System.Windows.Forms.Button();
			this.amuletGridView = new System.Windows.Forms.DataGridView();
			this.isSelectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.divisionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.priceListColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.exchangeRateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.storeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.webAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.remarkColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.amuletCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.amuletBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.amuletDataSet = new System.Data.DataSet();
			this.amuletDataTable = new System.Data.DataTable();
			this.amuletCinemaCodeDataColumn = new System.Data.DataColumn();
			this.divisionDataColumn = new System.Data.DataColumn();
			this.priceListDataColumn = new System.Data.DataColumn();
			this.exchangeRateDataColumn = new System.Data.DataColumn();
			this.storeDataColumn = new System.Data.DataColumn();
			this.descriptionDataColumn = new System.Data.DataColumn();
			this.webAddressDataColumn = new System.Data.DataColumn();
			this.remarkDataColumn = new System.Data.DataColumn();
			this.isSelectedAmuletDataColumn = new System.Data.DataColumn();
			this.amuletFooterPanel = new System.Windows.Forms.Panel();
			this.labelSummaryShown = new System.Windows.Forms.Label();
			this.checkBoxIsSelected = new System.Windows.Forms.CheckBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.searchPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.amuletGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amuletBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amuletDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.amuletDataTable)).BeginInit();
			this.amuletFooterPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// searchPanel
			// 
			this.searchPanel.Controls.Add(this.searchBox);
			this.searchPanel.Controls.Add(this.refreshButton);
			this.searchPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.searchPanel.Location = new System.Drawing.Point(0, 0);
			this.searchPanel.Name = "searchPanel";
			this.searchPanel.Size = new System.Drawing.Size(924, 29);
			this.searchPanel.TabIndex = 0;
			// 
			// searchBox
			// 
			this.searchBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.searchBox.Location = new System.Drawing.Point(0, 0);
			this.searchBox.Name = "searchBox";
			this.searchBox.NullText = "";
			this.searchBox.Size = new System.Drawing.Size(887, 26);
			this.searchBox.TabIndex = 0;
			this.searchBox.TextChanged += new System.EventHandler(this.searchBox_TextChanged);
			this.searchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchBox_KeyDown);
			// 
			// refreshButton
			// 
			this.refreshButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.refreshButton.Location = new System.Drawing.Point(887, 0);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(37, 29);
			this.refreshButton.TabIndex = 1;
			this.refreshButton.UseVisualStyleBackColor = true;
			this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
			// 
			// amuletGridView
			// 
			ResourceAccessor.ApplyGridFlags(this.amuletGridView, false, 19, 68);
			this.amuletGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.amuletGridView.BackgroundColor = UIHelper.PickColor(972, 941);
			this.amuletGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.amuletGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isSelectedColumn,
            this.divisionColumn,
            this.priceListColumn,
            this.exchangeRateColumn,
            this.storeColumn,
            this.webAddressColumn,
            this.remarkColumn,
            this.amuletCodeColumn});
			this.amuletGridView.DataSource = this.amuletBindingSource;
			this.amuletGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amuletGridView.Location = new System.Drawing.Point(0, 29);
			this.amuletGridView.Name = "amuletGridView";
			ResourceAccessor.ApplyGridFlags(this.amuletGridView, false, 742, 702);
			this.amuletGridView.RowHeadersWidth = 25;
			this.amuletGridView.Size = new System.Drawing.Size(924, 315);
			this.amuletGridView.TabIndex = 2;
			this.amuletGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.amuletGridView_CellDoubleClick);
			this.amuletGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.amuletGridView_KeyDown);
			// 
			// isSelectedColumn
			// 
			this.isSelectedColumn.DataPropertyName = "IsSelected";
			this.isSelectedColumn.FillWeight = 20F;
			this.isSelectedColumn.HeaderText = "";
			this.isSelectedColumn.Name = "isSelectedColumn";
			// 
			// divisionColumn
			// 
			this.divisionColumn.DataPropertyName = "Division";
			this.divisionColumn.HeaderText = "Division";
			this.divisionColumn.Name = "divisionColumn";
			// 
			// priceListColumn
			// 
			this.priceListColumn.DataPropertyName = "PriceList";
			this.priceListColumn.HeaderText = "Price List";
			this.priceListColumn.Name = "priceListColumn";
			// 
			// exchangeRateColumn
			// 
			this.exchangeRateColumn.DataPropertyName = "ExchangeRate";
			this.exchangeRateColumn.HeaderText = "Exchange Rate";
			this.exchangeRateColumn.Name = "exchangeRateColumn";
			// 
			// storeColumn
			// 
			this.storeColumn.DataPropertyName = "Store";
			this.storeColumn.HeaderText = "Store";
			this.storeColumn.Name = "storeColumn";
			// 
			// webAddressColumn
			// 
			this.webAddressColumn.DataPropertyName = "WebAddress";
			this.webAddressColumn.HeaderText = "Web Address";
			this.webAddressColumn.Name = "webAddressColumn";
			// 
			// remarkColumn
			// 
			this.remarkColumn.DataPropertyName = "Remark";
			this.remarkColumn.HeaderText = "Remark";
			this.remarkColumn.Name = "remarkColumn";
			// 
			// amuletCodeColumn
			// 
			this.amuletCodeColumn.DataPropertyName = "AmuletCode";
			this.amuletCodeColumn.HeaderText = "AmuletCode";
			this.amuletCodeColumn.Name = "amuletCodeColumn";
			this.amuletCodeColumn.Visible = false;
			// 
			// amuletBindingSource
			// 
			this.amuletBindingSource.DataMember = "Amulet";
			this.amuletBindingSource.DataSource = this.amuletDataSet;
			// 
			// amuletDataSet
			// 
			this.amuletDataSet.DataSetName = "AmuletDataset";
			this.amuletDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.amuletDataTable});
			// 
			// amuletDataTable
			// 
			this.amuletDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.amuletCinemaCodeDataColumn,
            this.divisionDataColumn,
            this.priceListDataColumn,
            this.exchangeRateDataColumn,
            this.storeDataColumn,
            this.descriptionDataColumn,
            this.webAddressDataColumn,
            this.remarkDataColumn,
            this.isSelectedAmuletDataColumn});
			this.amuletDataTable.TableName = "Amulet";
			// 
			// amuletCinemaCodeDataColumn
			// 
			this.amuletCinemaCodeDataColumn.ColumnName = "AmuletCode";
			this.amuletCinemaCodeDataColumn.DataType = typeof(int);
			// 
			// divisionDataColumn
			// 
			this.divisionDataColumn.ColumnName = "Division";
			// 
			// priceListDataColumn
			// 
			this.priceListDataColumn.ColumnName = "PriceList";
			// 
			// exchangeRateDataColumn
			// 
			this.exchangeRateDataColumn.ColumnName = "ExchangeRate";
			// 
			// storeDataColumn
			// 
			this.storeDataColumn.ColumnName = "Store";
			// 
			// descriptionDataColumn
			// 
			this.descriptionDataColumn.ColumnName = "Description";
			// 
			// webAddressDataColumn
			// 
			this.webAddressDataColumn.ColumnName = "WebAddress";
			// 
			// remarkDataColumn
			// 
			this.remarkDataColumn.ColumnName = "Remark";
			// 
			// isSelectedAmuletDataColumn
			// 
			this.isSelectedAmuletDataColumn.ColumnName = "IsSelected";
			this.isSelectedAmuletDataColumn.DataType = typeof(bool);
			// 
			// amuletFooterPanel
			// 
			this.amuletFooterPanel.BackColor = UIHelper.PickColor(1004, 947);
			this.amuletFooterPanel.Controls.Add(this.labelSummaryShown);
			this.amuletFooterPanel.Controls.Add(this.checkBoxIsSelected);
			this.amuletFooterPanel.Controls.Add(this.cancelButton);
			this.amuletFooterPanel.Controls.Add(this.okButton);
			this.amuletFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.amuletFooterPanel.Location = new System.Drawing.Point(0, 344);
			this.amuletFooterPanel.Name = "amuletFooterPanel";
			this.amuletFooterPanel.Size = new System.Drawing.Size(924, 32);
			this.amuletFooterPanel.TabIndex = 7;
			// 
			// labelSummaryShown
			// 
			this.labelSummaryShown.Location = new System.Drawing.Point(495, 3);
			this.labelSummaryShown.Name = "labelSummaryShown";
			this.labelSummaryShown.Size = new System.Drawing.Size(217, 26);
			this.labelSummaryShown.TabIndex = 2;
			this.labelSummaryShown.Text = "Count(AmuletCode)\r\n";
			this.labelSummaryShown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBoxIsSelected
			// 
			this.checkBoxIsSelected.AutoSize = true;
			this.checkBoxIsSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.checkBoxIsSelected.Location = new System.Drawing.Point(6, 6);
			this.checkBoxIsSelected.Name = "checkBoxIsSelected";
			this.checkBoxIsSelected.Size = new System.Drawing.Size(112, 22);
			this.checkBoxIsSelected.TabIndex = 1;
			this.checkBoxIsSelected.Text = "Select All";
			this.checkBoxIsSelected.UseVisualStyleBackColor = true;
			this.checkBoxIsSelected.CheckedChanged += new System.EventHandler(this.checkBoxIsSelected_CheckedChanged);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cancelButton.Location = new System.Drawing.Point(824, 2);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 29);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.okButton.Location = new System.Drawing.Point(718, 2);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(100, 29);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// AmuletDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(924, 376);
			this.Controls.Add(this.amuletGridView);
			this.Controls.Add(this.searchPanel);
			this.Controls.Add(this.amuletFooterPanel);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximumSize = new System.Drawing.Size(930, 400);
			this.MinimumSize = new System.Drawing.Size(930, 400);
			this.Name = "AmuletDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Amulet";
			this.Activated += new System.EventHandler(this.AmuletDialog_Activated);
			this.Shown += new System.EventHandler(this.AmuletDialog_Shown);
			this.searchPanel.ResumeLayout(false);
			this.searchPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.amuletGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amuletBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amuletDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.amuletDataTable)).EndInit();
			this.amuletFooterPanel.ResumeLayout(false);
			this.amuletFooterPanel.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		internal static Control.ControlCollection GetControls(Control control, int first, int second)
		{
			return control.Controls;
		}

		internal static bool FocusControl(Control control, int first, int second)
		{
			// Focuses the control only when first XOR second is 98; otherwise it reports whether
			// the control is disposed.
			return (second ^ first) == 98 ? control.Focus() : control.IsDisposed;
		}

		internal static int CountRows(string first, string second, int key, int check)
		{
			// Delegates to OleManagerHelper.GetRowCount with the two strings.
			return SolnoVan.Manager.OleManagerHelper.GetRowCount(first, second);
		}

		internal static string ConcatStrings(string first, string second, int key, int check)
		{
			return first + second;
		}

		internal static string ToText(object value, int first, int second)
		{
			// A null value throws NullReferenceException.
			return value.ToString();
		}

		internal static void SetDialogText(FileDialog dialog, string text, int first, int second)
		{
			// The XOR of the two ints picks the property. For example, 10 ^ 80 = 90 sets Filter,
			// 91 sets Title, 92 sets FileName, and any other value changes nothing.
			switch (second ^ first)
			{
				case 90:
					dialog.Filter = text;
					break;
				case 91:
					dialog.Title = text;
					break;
				case 92:
					dialog.FileName = text;
					break;
			}
		}

		internal static DateTime GetDefaultDate(int first, int second)
		{
			// Returns the current time only when the XOR is 12; otherwise returns
			// OleDataHelper.GetMinDateTime.
			return (second ^ first) == 12 ? DateTime.Now : SolnoVan.Sky.OleDataHelper.GetMinDateTime;
		}

		internal static DateTime GetDateValue(SolnoVan.Sky.DateTimeTextBox textBox, int first, int second)
		{
			return textBox.Value;
		}

		internal static CheckState GetCheckState(CheckBox checkBox, int first, int second)
		{
			return checkBox.CheckState;
		}

		internal static void ClearLookup(SolnoVan.Sky.SmartLookup lookup, int first, int second)
		{
			lookup.ClearValues();
		}

		internal static void SetCheckState(CheckBox checkBox, CheckState state, int first, int second)
		{
			checkBox.CheckState = state;
		}

		internal static void SetModified(TextBoxBase textBox, bool modified, int first, int second)
		{
			textBox.Modified = modified;
		}

		internal static DataColumnCollection GetColumns(DataTable table, int first, int second)
		{
			return table.Columns;
		}

		internal static bool IsNewGridRow(DataGridViewRow row, int first, int second)
		{
			return row.IsNewRow;
		}

		internal static object GetDataSource(DataGridView gridView, int first, int second)
		{
			return gridView.DataSource;
		}

		internal static DataGridViewCell GetCurrentCell(DataGridView gridView, int first, int second)
		{
			return gridView.CurrentCell;
		}

		internal static void ClearDataSet(DataSet dataSet, int first, int second)
		{
			// An XOR of 84 only accepts pending changes; any other value removes all rows from
			// every table.
			if ((second ^ first) == 84)
			{
				dataSet.AcceptChanges();
			}
			else
			{
				dataSet.Clear();
			}
		}

		internal static void SetBackgroundColor(DataGridView gridView, Color color, int first, int second)
		{
			gridView.BackgroundColor = color;
		}

		internal static void SetDataType(DataColumn column, Type type, int first, int second)
		{
			column.DataType = type;
		}

		internal static void CopyFile(string sourceFileName, string destFileName, bool overwrite, int first, int second)
		{
			// With overwrite false, an existing destination file makes File.Copy throw
			// IOException.
			File.Copy(sourceFileName, destFileName, overwrite);
		}

		internal static void SaveImage(Image image, Stream stream, ImageFormat format, int first, int second)
		{
			image.Save(stream, format);
		}

		internal static object GetResourceObject(ResourceManager resourceManager, string name, int first, int second)
		{
			// ResourceManager.GetObject returns null when no resource has that name.
			return resourceManager.GetObject(name);
		}

	    internal static string CurrentLongDateFormatString
	    {
	        // Read from the current culture on each access, so a culture change takes effect at
	        // the next read.
	        get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern; }
	    }

	    internal static string CurrentShortDateFormatString
	    {
	        get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
	    }

	    internal static string CurrentLongTimeFormatString
	    {
	        get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern; }
	    }
	}
}
