/*
 * Shows one record as a template and saves it as a batch of new records with the same data and
 * their own codes. The caller's dataset arrives through the ShowDialog overload, which copies it.
 * When the form is shown, the read-only fields are filled from that copy. On save, the quantity is
 * checked and the user confirms. Every code is then checked for duplicates before any insert
 * happens, and the rows are inserted one at a time while the progress bar advances. Each saved row
 * is merged into _dasAmulet, which is then passed to the image dialog, and the form closes with
 * OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolnoVan;
using SolnoVan.Common;
using SolnoVan.Manager;
using System.Data.OleDb;
using System.Collections.Generic;

namespace SolnoVan.Windows
{
    public partial class SaveAllConfirmDialog : Form
    {
        #region Field
        private AppSession _session;
        private string _connectionString;
        private string _code;
        private string _categoryName;
        private string _materialName;
        private string _ajarnName;
        private string _provinceName;
        private string _conditionName;
        private string _buyFrTrader;
        /// <summary>
        /// Holds the schema built in InitDataSet. It is cleared at the start of each save run and
        /// then collects only the rows inserted in that run, which are what SaveAmuletImage hands
        /// on.
        /// </summary>
        private DataSet _dasAmulet;
        /// <summary>
        /// A private copy of the caller's dataset. The first row of its Amulet table is the
        /// template for every record created.
        /// </summary>
        private DataSet _dasMain;
        private OleCollectionManager _oleAmuletManager;
        private AddImageDialog _detailsDialog;
        /// <summary>
        /// Reset to 0 at the start of each save run. It then holds the SeqId of the most recently
        /// inserted row and is read through LastAmuletKey.
        /// </summary>
        private int _lastAmuletKey;
        /// <summary>
        /// Read from the session on each ShowDialog call. It chooses how CreateAmuletCode builds
        /// codes and which duplicate message is shown.
        /// </summary>
        private bool _autoNumber;
        #endregion

        #region Constructors
        public SaveAllConfirmDialog(AppSession session)
        {
            // This must run before InitGenuineType, because that method binds cboGenuineType,
            // which InitializeComponent creates.
            InitializeComponent();

            _session = session;
            _connectionString = session.ConnectionString;

            this.InitGenuineType();
            this.InitDataSet();
        }
        #endregion

        #region initDataSet
        private void InitDataSet()
        {
            _dasAmulet = new DataSet();
            // The two results merged together form the schema that DoSaveAmuletData clears and
            // copies to build the empty insert dataset.
            _dasAmulet.Merge(new OleCollectionManager(_connectionString).GetAmulet());
            _dasAmulet.Merge(new OleCollectionManager(_connectionString).GetAmuletHistory());

            _oleAmuletManager = new OleCollectionManager(_connectionString);

            // Created once here and reused by SaveAmuletImage after every successful save.
            _detailsDialog = new AddImageDialog(_session);
        }

        private void InitGenuineType()
        {
            DataTable dt = new DataTable();
            // Pairs each GenuineType value with a display label, so that the disabled combo can
            // show the template's type through ValueMember.
            dt.Columns.AddRange(new DataColumn[] { 
                                        new DataColumn("GenuineType", typeof(GenuineType)),
                                        new DataColumn("Name")});

            dt.Rows.Add(new object[] { GenuineType.Avoid, "หลบ" });
            dt.Rows.Add(new object[] { GenuineType.Use, "ใช้" });
            dt.Rows.Add(new object[] { GenuineType.Replica, "ดาบ" });

            cboGenuineType.DataSource = dt;
            cboGenuineType.DisplayMember = "Name";
            cboGenuineType.ValueMember = "GenuineType";
        }
        #endregion

        #region showDialog
        public DialogResult ShowDialog(System.Data.DataSet dasMain, string code, string categoryName, string materialName, string ajarnName, string provinceName, string conditionName, string buyFrTrader)
        {
            // Copying means that the price edits DoSaveAmuletData writes into the template row do
            // not touch the caller's dataset. Only this overload sets _dasMain, which the Shown
            // handler reads, so the form must be opened through it.
            _dasMain = dasMain.Copy();

            _code = code;
            _categoryName = categoryName;
            _materialName = materialName;
            _ajarnName = ajarnName;
            _provinceName = provinceName;
            _conditionName = conditionName;
            _buyFrTrader = buyFrTrader;
            _autoNumber = _session.IsAutoSequnce;

            return base.ShowDialog();
        }
        #endregion

        #region events
        private void AmuletSaveAllDialog_Shown(object sender, EventArgs e)
        {
            this.txtAmount.Value = 1;
            this.prbStatus.Value = 0;
            this.Icon = _session.MainIcon;
            this.LoadData();
        }

        private void LoadData()
        {
            // The fields are filled only when the Amulet table holds exactly one row. With any
            // other count they stay blank.
            if (_dasMain.Tables["Amulet"].Rows.Count == 1)
            {
                DataRow row = _dasMain.Tables["Amulet"].Rows[0];

                this.txtCategoryName.Text = _categoryName;
                this.txtMaterialName.Text = _materialName;
                this.txtAjarnName.Text = _ajarnName;
                this.txtAmuletName.Text = row["Name"].ToString();
                this.txtTemple.Text = row["Temple"].ToString();
                this.txtYear.Text = row["Year"].ToString();
                this.txtProvinceName.Text = _provinceName;
                UIHelper.FillControl(this.txtConditionName, _conditionName);
                // Selects the combo entry whose GenuineType value matches the row's value.
                UIHelper.FillControl(this.cboGenuineType, row["GenuineType"]);
                UIHelper.FillControl(this.txtDescriptionTh, row["DescriptionTh"]);
                UIHelper.FillControl(this.txtBuyFrTrader, _buyFrTrader);
                UIHelper.FillControl(this.txtRemark, row["Remark"]);
                UIHelper.FillControl(this.txtCost, row["Cost"]);
                UIHelper.FillControl(this.txtSalePrice, row["SalePrice"]);
                UIHelper.FillControl(this.txtSalePrice2, row["SalePrice2"]);
            }
        }

        private void txtPlanSaleDate_Validated(object sender, EventArgs e)
        {
            this.txtDescriptionTh.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless the quantity passes validation and the user confirms the
            // prompt.
            if (this.Validate())
            {
                if (ShareMessageDialog.ShowConfirm("Confirm", "Save all records?", this.Text) == DialogResult.OK)
                {
                    this.SaveAmuletData();
                }
            }
        }

        private bool Validate()
        {
            bool valid = true;

            List<string> msg = new List<string>();

            // A blank quantity is reported as missing data. A value of 0 or one above 50 is
            // reported as an error, in line with the "(1 - 50)" hint next to the field. Any
            // message stops the save.
            if (txtAmount.IsTextNull())
            {
                msg.Add(String.Format(MessageSystem.MissData, lblAmount.Text));
            }
            else
            {
                if (txtAmount.Value == 0)
                {
                    msg.Add(String.Format(MessageSystem.ErrorData, lblAmount.Text));
                }
                else if (txtAmount.Value > 50)
                {
                    msg.Add("Quantity must not be more than 50.");
                }
            }

            if (msg.Count > 0)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, msg.ToArray(), null, this.Text);
                valid = false;
            }

            return valid;
        }

        private void SaveAmuletData()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Disabled so that a second click cannot start another batch while this one runs.
                // The finally block turns it back on whatever the outcome.
                this.btnSave.Enabled = false;

                // A false result means the duplicate pre-check found a code already taken, so
                // nothing from this batch was inserted.
                if (this.DoSaveAmuletData(Convert.ToInt32(this.txtAmount.Value)))
                {
                    this.SaveAmuletImage();

                    // Setting DialogResult on the modal form closes it, after the image dialog has
                    // returned.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.ShowMessageIfAmuletCodeIsDuplicated();
                }
            }
            catch (OleDbException ex)
            {
                // A duplicate code that gets past the pre-check, for example one taken by another
                // user in the meantime, comes back from the insert with this error code. Any other
                // OleDb error is caught here and its message is shown.
                if (ex.ErrorCode == -2147217900)
                {
                    this.ShowMessageIfAmuletCodeIsDuplicated();
                }
                else
                {
                    ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, ex.Message, new string[] { }, null, this.Text);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// When auto-numbering is off, the code is the base code plus a two-digit sequence. For
        /// base "A12", idx 0 gives "A1201", idx 9 gives "A1210" and idx 49 gives "A1250".
        /// </summary>
        private string CreateAmuletCode(int idx, int offset)
        {
            // In auto-number mode the code comes from the manager for the Amulet table, shifted by
            // the offset, and idx is not used.
            if (_autoNumber)
                return OleCollectionManager.GetNextCode(_connectionString, "Amulet", offset);

            int seq = idx + 1;
            string number = (seq < 10) ? "0" + seq.ToString() : seq.ToString();

            return String.Format("{0}{1}", _code, number);
        }

        private bool DoSaveAmuletData(int amt)
        {
            bool result = true;
            DataSet dasResult;
            DataRow amuletRow = null;
            DataRow row = null;
            decimal percent = 0;
            string code = string.Empty;

            // Clearing removes rows but keeps tables and columns, so the copy made on the next
            // line is an empty dataset with the insert schema.
            _dasAmulet.Clear();
            dasResult = _dasAmulet.Copy();

            // The values edited in the dialog are written back into the template row, so the copy
            // loop below picks them up together with the rest of the template.
            row = _dasMain.Tables["Amulet"].Rows[0];
            row["Cost"] = this.txtCost.Value;
            row["SalePrice"] = this.txtSalePrice.Value;
            row["SalePrice2"] = this.txtSalePrice2.Value;

            _lastAmuletKey = 0;
            prbStatus.Value = 0;
            // 100 / amt is integer division, so a quantity of 3 adds 33 per row. The bar is set to
            // 100 after the loop.
            percent = Convert.ToDecimal(100 / amt);

            // Every code for the batch is checked before any row is inserted, so a duplicate found
            // here leaves the database untouched. This pass uses offset idx because nothing has
            // been inserted yet.
            for (int idx = 0; idx < amt; idx++)
            {
                Application.DoEvents();

                code = this.CreateAmuletCode(idx, idx);

                if (_oleAmuletManager.IsDuplicateCode(code))
                {
                    return false;
                }
            }

            // The save pass passes offset 0 each time, so in auto-number mode each code is fetched
            // after the previous row has been inserted.
            for (int idx = 0; idx < amt; idx++)
            {
                Application.DoEvents();

                // Each iteration inserts a single row. The dataset returned by the previous
                // UpdateRecord is emptied and reused.
                dasResult.Clear();
                amuletRow = dasResult.Tables["Amulet"].NewRow();

                code = this.CreateAmuletCode(idx, 0);

                amuletRow["Code"] = code;
                amuletRow["CategoryId"] = row["CategoryId"].ToString();
                amuletRow["MaterialId"] = row["MaterialId"].ToString();
                amuletRow["Name"] = row["Name"].ToString();
                amuletRow["Temple"] = row["Temple"].ToString();
                amuletRow["DescriptionTh"] = row["DescriptionTh"].ToString();
                amuletRow["AjarnId"] = row["AjarnId"].ToString();
                amuletRow["ProvinceId"] = row["ProvinceId"].ToString();
                amuletRow["ConditionId"] = row["ConditionId"].ToString();
                amuletRow["Year"] = row["Year"].ToString();
                UIHelper.FillRow(amuletRow, "GenuineType", row["GenuineType"]);
                UIHelper.FillRow(amuletRow, "BuyFrTrader", row["BuyFrTrader"]);
                UIHelper.FillRow(amuletRow, "BuyFrDate", row["BuyFrDate"]);
                UIHelper.FillRow(amuletRow, "Weight", row["Weight"]);
                UIHelper.FillRow(amuletRow, "Cost", row["Cost"]);
                UIHelper.FillRow(amuletRow, "SalePrice", row["SalePrice"]);
                UIHelper.FillRow(amuletRow, "SalePrice2", row["SalePrice2"]);
                UIHelper.FillRow(amuletRow, "Remark", row["Remark"]);
                UIHelper.FillRow(amuletRow, "Note", row["Note"]);

                dasResult.Tables["Amulet"].Rows.Add(amuletRow);

                // The returned dataset replaces the local one, and its first row is read for the
                // new SeqId on the next line.
                dasResult = _oleAmuletManager.UpdateRecord(dasResult);

                _lastAmuletKey = (int)dasResult.Tables["Amulet"].Rows[0]["SeqId"];

                // Merging gathers every row inserted in this run into _dasAmulet for the image
                // dialog.
                _dasAmulet.Merge(dasResult);

                prbStatus.Value += Convert.ToInt32(percent);
            }

            prbStatus.Value = 100;

            return result;
        }

        private void ShowMessageIfAmuletCodeIsDuplicated()
        {
            string txt;
            // The message shown depends on the numbering mode, because auto-numbered and manual
            // codes clash for different reasons.
            if (_autoNumber)
            {
                txt = MessageSystem.FailToAmuletCodeDuplicate2;
            }
            else
            {
                txt = MessageSystem.FailToAmuletCodeDuplicate;
            }

            ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, txt, null, null, this.Text, "Amulet List");
        }

        private void SaveAmuletImage()
        {
            // Receives only the rows saved in this batch, because _dasAmulet was cleared before
            // the inserts began.
            _detailsDialog.ShowDialog(_dasAmulet);
        }
        #endregion

        internal static void FillComboBox(ComboBox comboBox, object value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 69:
                    UIHelper.FillControl(comboBox, value);
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
