/*
 * Runs a single-table edit screen: a searchable, filterable list on the left and a detail panel on
 * the right for one key field, loaded and saved through an OleTempleManager. Two data sets are
 * kept apart: dataSet1 holds the whole list bound to the grid, and dataSet holds the single record
 * being edited. Entering a grid row loads that record into dataSet and then into the text box, and
 * Save copies the text box back into dataSet before the manager writes it and both sets are
 * reloaded. The isIint flag is raised during every programmatic reload so that RowEnter and
 * TextChanged events fired by rebinding neither load details nor mark the record as changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using FormHelpers;
using SolnoVan.Helper;
using StringResources = FormHelpers.StringResources;
using SolnoVan.Manager;

namespace SolnoVan.Windows
{
    /// <summary>TempleForm</summary>
    public partial class TempleForm : Form
    {
        /// <summary>
        /// Cached form returned by GetInstance.
        /// </summary>
        static TempleForm instance = null;

        private AppSession session;
        /// <summary>
        /// Both data sets' tables and bindingSource1.DataMember are built with the same
        /// LookupString argument, so this one name indexes the list table and the detail table
        /// alike.
        /// </summary>
        string tableName = TraderForm.LookupString(1944859510);

        /// <summary>
        /// Backing field of IsSave; it is true only until the constructor assigns IsSave = false.
        /// </summary>
        private bool isChanged = true;
        /// <summary>
        /// While true, dgvData_RowEnter and txtAWAST_CTRL_ID_TextChanged do nothing, so reloads are
        /// not taken as user actions.
        /// </summary>
        private bool isIint = true;
        /// <summary>
        /// Set by the previous and next buttons around their row change, so KeepEditing does not
        /// ask a second time when the resulting RowEnter reaches UpdateDetail.
        /// </summary>
        bool isMoving;
        /// <summary>
        /// Raised while the keyword filter is applied, so FocusKeyField leaves focus in the search
        /// box.
        /// </summary>
        bool isSearching;

        /// <summary>
        /// RowID is the key of the record loaded in the detail panel; selectedRowID is the key of
        /// the grid row last entered, even when loading it was refused.
        /// </summary>
        string RowID;
        string selectedRowID;

        OleTempleManager manager;

        SaveFileDialog dlgSaveFile;

        #region Property

        /// <summary>
        /// True while the detail panel holds unsaved edits.
        /// </summary>
        bool IsSave
        {
            get { return isChanged; }
            set
            {
                // Assigning the flag also refreshes the buttons: Save and Cancel follow it, and
                // Delete is enabled only when nothing is unsaved and RowID passes the blank check.
                isChanged = value;
                MasterWindowsMenuForm.SetControlFlag(btCreate, true, 925, 1003);
                MasterWindowsMenuForm.SetControlFlag(btDelete, !isChanged && !MasterWindowsMenuForm.IsBlankOrFilterError(RowID, 142, 153), 105, 31);
                btSave.Enabled = isChanged;
                btCancel.Enabled = isChanged;
            }
        }

        #endregion

        #region Constructor

        static TempleForm()
        {
            AjarnForm.EnsureResolverRegistered();
        }

        /// <summary>
        /// Builds a new form when none is cached or when TryFocusControl on the cached one returns
        /// true; otherwise the cached form is returned unchanged.
        /// </summary>
        public static TempleForm GetInstance(AppSession session)
        {
            if (instance == null || MasterWindowsMenuForm.TryFocusControl(instance, 580, 611))
                instance = new TempleForm(session);

            return instance;
        }

        public TempleForm(AppSession session)
        {
            // Controls must exist before Init, LoadImage and RefreshUI touch them.
            this.InitializeComponent();

            this.session = session;

            this.Init();
            this.LoadImage();
            this.RefreshUI();

            // Runs the IsSave setter once to put the buttons into their unchanged state; isIint is
            // cleared only afterwards so that no earlier text change counts as an edit.
            IsSave = false;
            isIint = false;
        }

        #endregion

        private void ResetKeyword()
        {
            AjarnForm.ClearText(txtKEYWORD, 994, 1003);
            txtKEYWORD.NullText = TraderForm.LookupString(1944859511);
        }

        /// <summary>Initialize component</summary>
        private void Init()
        {
            // The manager gets its connection string from the session and is used for every later
            // read, save and delete.
            this.manager = StringResources.GetOleTempleManager(MasterWindowsMenuForm.GetConnectionString(this.session, 755, 761), 168, 153);
            this.dlgSaveFile = new SaveFileDialog();
        }

        private void LoadImage()
        {
            // Button images are taken by key from the session's image lists.
            this.btCreate.Image = DynamicMasterForm.GetImageList(this.session, 880, 798).Images[TraderForm.LookupString(1944859508)];
            this.btDelete.Image = DynamicMasterForm.GetImageList(this.session, 658, 764).Images[TraderForm.LookupString(1944859509)];
            this.btSave.Image = DynamicMasterForm.GetImageList(this.session, 506, 404).Images[TraderForm.LookupString(1944859506)];
            this.btCancel.Image = this.session.ImageList2.Images[TraderForm.LookupString(1944859507)];
            this.btExport.Image = this.session.ImageList.Images[TraderForm.LookupString(1944859504)];
            this.btCancel2.Image = this.session.ImageList2.Images[TraderForm.LookupString(1944859505)];
        }

        /// <summary>Refresh UI</summary>
        private void RefreshUI()
        {
            MasterWindowsMenuForm.SetGridFormat(dgvData, true, true, 47, 90);
        }

        #region GetData

        /// <summary>
        /// Reads the table schema and caps the key text box at the length stored for the column
        /// whose name matches the key column.
        /// </summary>
        private void SetLength()
        {
            int length = 0;
            foreach (DataRow row in this.manager.GetSchema().Tables[tableName].Rows)
            {
                // A negative length is stored as 0, for example -1 gives 0; the value is applied
                // only on the row whose name column matches.
                if (DynamicMasterForm.ToInt32(row[TraderForm.LookupString(1944859518)], 602, 558) >= 0)
                    length = DynamicMasterForm.ToInt32(row[TraderForm.LookupString(1944859518)], 571, 591);
                else
                    length = 0;

                if (row[TraderForm.LookupString(1944859519)].ToString() == TraderForm.LookupString(1944859516))
                    txtAWAST_CTRL_ID.MaxLength = length;
            }
        }

        /// <summary>
        /// Returns true unconditionally, so the blank-RowID check in SaveData never leads to an
        /// early return.
        /// </summary>
        private bool CheckUpdate()
        {
            return true;
        }

        /// <summary>Load data</summary>
        private void GetData()
        {
            try
            {
                // The data set is reset before and after the merge, and rebinding fires RowEnter,
                // which isIint suppresses.
                isIint = true;
                TraderForm.ResetDataSet(this.dataSet1, 170, 157);
                this.dataSet1.Merge(this.manager.GetListRecord());
                TraderForm.ResetDataSet(this.dataSet1, 796, 804);

                // The count shown comes from the binding source, so it reflects the current
                // keyword filter.
                tslbCount.Text = string.Format(MessageSystem.ListCount, bindingSource1.Count.ToString(TraderForm.LookupString(1944859517)));

                // Reselects the row of the loaded record after the list is rebuilt.
                this.UpdateData();
                isIint = false;
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, TraderForm.LookupString(1944859514));
            }
        }

        /// <summary>Update data</summary>
        private void UpdateData()
        {
            // Nothing is selected when RowID fails the blank check; otherwise the first grid row
            // whose key cell equals RowID has that cell selected.
            if (MasterWindowsMenuForm.IsBlankOrFilterError(RowID, 141, 154))
                return;

            foreach (DataGridViewRow item in dgvData.Rows)
            {
                if (AjarnForm.AreEqual(TraderForm.ToStringValue(item.Cells[AST_CONTROL_ID.Name].Value, 925, 937), RowID, 35, 87))
                {
                    item.Cells[AST_CONTROL_ID.Name].Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Replaces dataSet with the single record for RowID; a blank RowID leaves dataSet as it
        /// is.
        /// </summary>
        private void LoadRecord()
        {
            if (!MasterWindowsMenuForm.IsBlankOrFilterError(RowID, 67, 84))
            {
                try
                {
                    TraderForm.ResetDataSet(this.dataSet, 259, 308);
                    this.dataSet.Merge(TraderForm.GetRecordData(this.manager, RowID, 100, 6));
                    TraderForm.ResetDataSet(this.dataSet, 870, 862);
                }
                catch (Exception ex)
                {
                    ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, TraderForm.LookupString(1944859515));
                }
            }
        }

        /// <summary>ClearData</summary>
        private void ClearData()
        {
            // Forgets the current record, so later saves start from a new row.
            RowID = null;
            selectedRowID = null;
            isSearching = false;
        }

        /// <summary>
        /// Exports all rows of dataSet1 to a file chosen by the user; an empty list shows no
        /// dialog.
        /// </summary>
        private void ExportData()
        {
            if (TempleHeader.Rows.Count <= 0)
                return;

            StringResources.ConfigureSaveDialog(dlgSaveFile, this.Text, 172, 229);
            if (dlgSaveFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The keyword filter sits on the binding source's view, not on the table, so
                    // rows hidden by it are still exported.
                    SolnoVan.Sky.SCExporter.ExportToExcel(this.dataSet1, dlgSaveFile.FileName);
                    ShareDialog.SuccessExportExcel(dlgSaveFile.FileName, this.Text);
                }
                catch (Exception ex)
                {
                    ShareMessageDialog.Show(MessageSystem.FailToExportHeader, MessageSystem.FailToExport, null, ex, this.Text, TraderForm.LookupString(1944859512));
                }
            }
        }

        #endregion

        #region UpdateDetail

        private void RefreshDetail()
        {
            this.UpdateTextBox();
        }

        /// <summary>
        /// The text box is filled only when dataSet holds exactly one row; with none it stays as
        /// ClearControls left it.
        /// </summary>
        private void UpdateTextBox()
        {
            this.ClearControls();

            if (this.dataSet.Tables[tableName].Rows.Count == 1)
            {
                DataRow row = this.dataSet.Tables[tableName].Rows[0];
                UIHelper.FillControl(txtAWAST_CTRL_ID, row[TraderForm.LookupString(1944859516)]);
            }
        }

        /// <summary>CreateRow</summary>
        private void CreateRow()
        {
            // An existing loaded record is updated in place; otherwise the table is emptied and a
            // fresh detached row is made, so dataSet never holds more than one row.
            DataRow row;

            if (!MasterWindowsMenuForm.IsBlankOrFilterError(RowID, 42, 61) && this.dataSet.Tables[tableName].Rows.Count == 1)
            {
                row = this.dataSet.Tables[tableName].Rows[0];
            }
            else
            {
                this.dataSet.Tables[tableName].Clear();
                row = this.dataSet.Tables[tableName].NewRow();
            }

            UIHelper.FillRow(row, TraderForm.LookupString(1944859516), txtAWAST_CTRL_ID);

            // Only a new row still needs to be added to the table; a reused row is already in it.
            if (row.RowState == DataRowState.Detached)
                this.dataSet.Tables[tableName].Rows.Add(row);
        }

        /// <summary>
        /// isIint is held around the calls on pnData so that any text change they cause does not
        /// mark the record as changed.
        /// </summary>
        private void ClearControls()
        {
            isIint = true;
            AjarnForm.SuspendLayoutOrReset(pnData, 678, 689);
            AjarnForm.SuspendLayoutOrReset(pnData, 664, 640);
            isIint = false;
        }

        /// <summary>
        /// Returns true when the user chooses to stay on unsaved edits. With no edits, or during
        /// previous/next navigation, it returns false without a dialog; otherwise only a Cancel
        /// answer returns true.
        /// </summary>
        private bool KeepEditing()
        {
            if (isMoving || !IsSave)
                return false;

            return ShareDialog.ShowCancelUpdateDialog() == DialogResult.Cancel;
        }

        private void FocusKeyField()
        {
            // Focus is not moved while a keyword search is being applied.
            if (!isSearching)
            {
                MasterWindowsMenuForm.TryFocusControl(txtAWAST_CTRL_ID, 407, 447);
                txtAWAST_CTRL_ID.SelectionStart = txtAWAST_CTRL_ID.Text.Length;
            }
        }

        /// <summary>
        /// Loads the grid row's record into the detail panel unless its key is blank or the user
        /// keeps editing.
        /// </summary>
        private void UpdateDetail(DataGridViewRow row)
        {
            DataRow detailRow = null;
            if (row != null && row.DataBoundItem != null)
                detailRow = DynamicMasterForm.GetDataRow(row.DataBoundItem as DataRowView, 480, 418);

            // A missing bound row or a DBNull key gives an empty key, which the next check
            // rejects.
            selectedRowID = detailRow != null && !Convert.IsDBNull(detailRow[TraderForm.LookupString(1944859516)])
                ? TraderForm.ToStringValue(detailRow[TraderForm.LookupString(1944859516)], 598, 610)
                : string.Empty;

            if (MasterWindowsMenuForm.IsBlankOrFilterError(selectedRowID, 796, 779) || this.KeepEditing())
                return;

            // RowID changes only after the checks pass, so a refused move leaves the loaded record
            // in place.
            isIint = true;
            RowID = selectedRowID;

            this.LoadRecord();
            this.RefreshDetail();
            this.IsSave = false;
            this.FocusKeyField();

            isIint = false;
        }

        #endregion

        #region Validation

        /// <summary>
        /// Fails and shows one message when the key text is empty or only spaces; the message names
        /// the field by its label text.
        /// </summary>
        private bool ValidateForm()
        {
            bool result = true;
            List<string> txt = new List<string>();

            if (txtAWAST_CTRL_ID.Text.Trim().Length == 0)
                txt.Add(string.Format(MessageSystem.MissData, lbAST_CODE.Text));

            if (txt.Count > 0)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, txt.ToArray(), null, this.Text);
                result = false;
            }

            return result;
        }

        #endregion

        #region UpdateData

        /// <summary>
        /// Saves the detail panel and reloads everything; checkInput false skips validation and
        /// CreateRow and saves dataSet as it is.
        /// </summary>
        private bool SaveData(bool checkInput)
        {
            var result = true;

            if (MasterWindowsMenuForm.IsBlankOrFilterError(RowID, 668, 651) && !this.CheckUpdate())
                return false;

            // Form.Validate lets the control with focus finish its own validation before the text
            // box is read.
            this.Validate();

            if (checkInput)
            {
                if (!this.ValidateForm())
                    return false;

                this.CreateRow();
            }

            try
            {
                isIint = true;

                DataSet saved = DynamicMasterForm.UpdateRecordFromManager(this.manager, this.dataSet, 23, 103);
                // The key is taken back from the first row the manager returns, so a newly created
                // record becomes the loaded one.
                RowID = TraderForm.ToStringValue(saved.Tables[tableName].Rows[0][TraderForm.LookupString(1944859516)], 98, 86);

                // Reloads the list, then the record, then the panel, and clears the unsaved flag.
                this.GetData();
                this.LoadRecord();
                this.RefreshDetail();
                this.IsSave = false;

                isIint = false;
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, ex, this.Text, TraderForm.LookupString(1944859513));
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Deletes the loaded record after the user confirms, then reloads the list and shows its
        /// first row. The result is true also when no record is loaded or the user declines; false
        /// only when the delete throws.
        /// </summary>
        private bool DeleteData()
        {
            bool result = true;

            if (!MasterWindowsMenuForm.IsBlankOrFilterError(RowID, 929, 950))
            {
                if (TraderForm.ShowConfirmDialog(MessageSystem.DeleteDataHeader, string.Format(MessageSystem.DeleteData, txtAWAST_CTRL_ID.Text), this.Text, 276, 306) == DialogResult.OK)
                {
                    try
                    {
                        this.isIint = true;
                        StringResources.DeleteRecord(this.manager, RowID, 453, 398);

                        // State and controls are cleared before the reload so that the deleted key
                        // is not reselected.
                        this.ClearData();
                        this.ClearControls();

                        this.GetData();
                        this.IsSave = false;

                        if (dgvData.Rows.Count > 0)
                            this.UpdateDetail(dgvData.Rows[0]);

                        this.isIint = false;
                    }
                    catch (Exception ex)
                    {
                        ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, null, ex, this.Text, TraderForm.LookupString(1944859494));
                        result = false;
                    }
                }
            }

            return result;
        }

        #endregion

        #region Event

        /// <summary>
        /// Fills the list on first display, applies the schema length limit, and loads the first
        /// row's record.
        /// </summary>
        private void TempleControlForm_Shown(object sender, EventArgs e)
        {
            this.ResetKeyword();
            this.GetData();
            this.SetLength();

            if (dgvData.Rows.Count > 0)
                this.UpdateDetail(dgvData.Rows[0]);
        }

        private void dgvData_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Programmatic row changes are ignored; only user navigation loads details.
            if (!isIint)
                this.UpdateDetail(dgvData.Rows[e.RowIndex]);
        }

        private void txtKEYWORD_TextChanged(object sender, EventArgs e)
        {
            // Apart from this early return, an empty or space-only keyword clears the filter.
            if (MasterWindowsMenuForm.IsBlankOrFilterError(txtKEYWORD.Text, 292, 316))
                return;

            isSearching = true;

            string filter = string.Empty;
            if (txtKEYWORD.Text.Trim().Length > 0)
                filter = string.Format(TraderForm.LookupString(1944859495), txtKEYWORD.Text.Replace("'", "''"));

            try
            {
                // An exception from an invalid filter is ignored and the count below is still
                // refreshed.
                this.bindingSource1.Filter = filter;
            }
            catch
            {
            }

            tslbCount.Text = string.Format(MessageSystem.ListCount, bindingSource1.Count.ToString(TraderForm.LookupString(1944859517)));
            isSearching = false;
        }

        private void btCancel2_Click(object sender, EventArgs e)
        {
            // Closes the form with a Cancel result; the Designer also sets this button as the
            // form's CancelButton, so the Escape key reaches it.
            AjarnForm.SetDialogResult(this, DialogResult.Cancel, 859, 800);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        private void txtAWAST_CTRL_ID_TextChanged(object sender, EventArgs e)
        {
            // Only the first user edit sets IsSave; later keystrokes skip the setter.
            if (!isIint && !isChanged)
                IsSave = true;
        }

        private void btCreate_Click(object sender, EventArgs e)
        {
            // Clears the loaded record and the detail data so the next save creates a new row,
            // then focuses the key field with the caret at its end.
            isIint = true;
            this.ClearData();
            TraderForm.ResetDataSet(this.dataSet, 29, 42);
            this.ClearControls();
            this.RefreshDetail();
            IsSave = false;

            MasterWindowsMenuForm.TryFocusControl(txtAWAST_CTRL_ID, 204, 228);
            txtAWAST_CTRL_ID.SelectionStart = txtAWAST_CTRL_ID.Text.Length;

            isIint = false;
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            this.DeleteData();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            this.SaveData(true);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Reverts the detail panel by emptying dataSet and refreshing, unless the user keeps
            // editing.
            if (this.KeepEditing())
                return;

            this.Validate();
            isIint = true;
            TraderForm.ResetDataSet(this.dataSet, 960, 1017);
            this.RefreshDetail();

            isIint = false;
            IsSave = false;
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            this.ExportData();
        }

        private void btPrevious_Click(object sender, EventArgs e)
        {
            // Does nothing with no current row or at the first row; an edit prompt is shown here,
            // and isMoving stops UpdateDetail from showing it again.
            if (dgvData.CurrentRow == null || dgvData.CurrentRow.Index == 0 || this.KeepEditing())
                return;

            isMoving = true;
            dgvData.CurrentCell = dgvData[AST_CONTROL_ID.Index, dgvData.CurrentRow.Index - 1];
            isMoving = false;
        }

        private void btNext_Click(object sender, EventArgs e)
        {
            // Same as the previous button, but it stops at the last row.
            if (dgvData.CurrentRow == null || dgvData.CurrentRow.Index == dgvData.Rows.Count - 1 || this.KeepEditing())
                return;

            isMoving = true;
            dgvData.CurrentCell = dgvData[AST_CONTROL_ID.Index, dgvData.CurrentRow.Index + 1];
            isMoving = false;
        }

        private void TempleControlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused only while edits are unsaved and the user chooses to keep
            // editing.
            if (IsSave && this.KeepEditing())
                e.Cancel = true;
        }

        internal static void ExportToExcel(DataSet dataSet, string fileName, int key1, int key2)
        {
            // The XOR of the two keys picks the branch; for example 100 and 36 give 64, which runs
            // the export.
            switch ((key2 ^ key1))
            {
                case 64:
                    SolnoVan.Sky.SCExporter.ExportToExcel(dataSet, fileName);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static DialogResult ShowCancelUpdateDialog(int key1, int key2)
        {
            // A key XOR of 92 shows the cancel-update dialog and returns its result.
            switch ((key2 ^ key1))
            {
                case 92:
                    return ShareDialog.ShowCancelUpdateDialog();
                default:
                    while (true) { }
            }
        }

        internal static void ValidateControls(Form form, int key1, int key2)
        {
            // Equal keys give an XOR of 0, which validates the form.
            switch ((key2 ^ key1))
            {
                case 0:
                    form.Validate();
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void AddLookupHandler(SolnoVan.Sky.SmartLookup lookup, EventHandler handler, int key1, int key2)
        {
            // An XOR of 101 attaches the handler to ValueChanged, and 102 attaches it to
            // RefreshData.
            switch ((key2 ^ key1))
            {
                case 101:
                    lookup.ValueChanged += handler;
                    return;
                case 102:
                    lookup.RefreshData += handler;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static DataSet UpdateAjarnRecord(OleAjarnManager manager, DataSet dataSet, int key1, int key2)
        {
            // An XOR of 83 saves the data set through the manager and returns what it gives back.
            switch ((key2 ^ key1))
            {
                case 83:
                    return manager.UpdateRecord(dataSet);
                default:
                    while (true) { }
            }
        }

        internal static DataSet GetAjarnSchemaOrList(OleAjarnManager manager, int key1, int key2)
        {
            // An XOR of 53 returns the schema, and 54 returns the record list.
            switch ((key2 ^ key1))
            {
                case 53:
                    return manager.GetSchema();
                case 54:
                    return manager.GetListRecord();
                default:
                    while (true) { }
            }
        }
    }
}
