/*
 * Handles the amulet form's button, grid and field events, and loads one amulet record into the
 * form's controls, pictures and award list. ActivateForm(int) resets the form's state, stores the
 * key in itemId, then runs LoadAmulet followed by RefreshData, which fills the detail controls,
 * history, media and genuine-type UI from reportDataSet. The _IsLoading flag, shared with the grid
 * click handler, makes clicks be ignored while tables are cleared and refilled. rowCurrent and
 * rowIndex hold the grid row last clicked, so the edit button can reopen it in the award dialog.
 * The sale and award dialogs write their results back into reportDataSet tables.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolnoVan.Manager;
using SolnoVan.Media;
using SolnoVan.Common;
using System.Data;
using SolnoVan.Sky;
using SolnoVan.Model;

namespace SolnoVan.Windows
{
    public partial class AmuletForm : Form
    {
        #region Form Events

        private void EditButton_Click(object sender, EventArgs e)
        {
            // _IsLoading stops the RowEnter handler from tracking the selected award row while the
            // grid is being filled.
            this._IsLoading = true;

            // ActivateForm clears itemId, so after this click the form holds no loaded amulet and
            // LoadBlankAmulet resets the controls to empty values.
            this.ActivateForm();
            this.reportDataSet.Clear();
            this.LoadBlankAmulet();
            this.SetEditState(false);
            this.InitCboGenuine();
            this.SetUIGenuineType();

            this._IsLoading = false;
        }

        #endregion

        #region Control Events

        private void btnRent_Click(object sender, EventArgs e)
        {
            this.ShowAmuletUnitRent();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            this.SaveAmuletSaleList();
        }

        private void DetailToolStripButton_Click(object sender, EventArgs e)
        {
            // A new detached row from the award list table and index -1 open the award dialog for
            // a fresh entry. ShowAmuletAwardUpdate uses the index only when the dialog's returned
            // row carries a SEQ value, and otherwise adds a new row.
            this.ShowAmuletAwardUpdate(this.reportDataSet.Tables[Constant.TABLE_AWARD_LIST].NewRow(), -1);
        }

        private void ShowTimeToolStripButton_Click(object sender, EventArgs e)
        {
            // Nothing happens without a current cell. The confirm text is built from the current
            // row's statusColumn value, and the row is removed only when the user answers OK.
            if (this.certifyGridView.CurrentCell != null)
            {
                string message = string.Format(Constant.PATTERN_DELETE_CONFIRM, this.certifyGridView.CurrentRow.Cells[this.statusColumn.Name].Value);

                if (ShareMessageDialog.ShowConfirm(Constant.MSG_DELETE_CONFIRM, message, this.ctsCodeLabel.Text) == DialogResult.OK)
                {
                    // UIHelper receives the current row's index and the status column's index.
                    // Edit state is then set to false.
                    UIHelper.DeleteRowDataGridView(this.certifyGridView, this.certifyGridView.CurrentCell.RowIndex, this.certifyGridView.Columns[this.statusColumn.Name].Index, null);
                    this.SetEditState(false);
                }
            }
        }

        private void btnEdtAmuletData_Click(object sender, EventArgs e)
        {
            // These two fields come from the last CellClick. If no bound row was clicked,
            // rowCurrent is null and rowIndex is -1, or 0 right after ActivateForm, and the dialog
            // receives exactly those values.
            this.ShowAmuletAwardUpdate(this.rowCurrent, this.rowIndex);
        }

        private void RefreshToolStripButton_Click(object sender, EventArgs e)
        {
            // The refresh runs only when ItemHighlight returns false. Validate runs validation on
            // the focused control before the data set is cleared and reloaded.
            if (this.ItemHighlight() == false)
            {
                this.Validate();
                // Clearing and refilling the data set causes grid row-enter events, and _IsLoading
                // makes them be ignored during the refresh.
                this._IsLoading = true;

                this.reportDataSet.Clear();
                this.LoadAmulet();
                this.RefreshData();

                this._IsLoading = false;
                this.SetEditState(false);
            }
        }

        private void Field_ModifiedChanged(object sender, EventArgs e)
        {
            // A field change marks the form as edited only when an amulet is loaded (itemId has a
            // value) or the award table reports changes. On a blank, unchanged form it is ignored.
            if (this.itemId.HasValue || this.IsTableChanged(Constant.TABLE_AWARD))
            {
                this.SetEditState(true);
            }
        }

        private void CertifyGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks that arrive while _IsLoading is set do not change the tracked row.
            if (!this._IsLoading)
            {
                this.LoadAmuletTradeHistory(this.certifyGridView.Rows[e.RowIndex]);
            }
        }

        private void LoadAmuletTradeHistory(DataGridViewRow row)
        {
            // The selection is reset first, so an unbound row or a null row leaves no stale row
            // for the edit button. When nothing is selected, rowIndex is -1.
            this.rowCurrent = null;
            this.rowIndex = -1;

            if (row != null)
            {
                if (row.DataBoundItem != null)
                {
                    // The DataRowView behind the grid row gives the underlying DataRow. rowIndex
                    // keeps the grid's own row index.
                    this.rowCurrent = (row.DataBoundItem as DataRowView).Row;
                    this.rowIndex = row.Index;
                }
            }
        }

        private void CertifyGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header cell reports RowIndex -1 and is skipped. The row handed to the dialog is
            // taken from requestCertifyResultTable at the grid's row index.
            if (e.RowIndex > -1)
            {
                this.ShowAmuletAwardUpdate(this.requestCertifyResultTable.Rows[e.RowIndex], e.RowIndex);
            }
        }

        #endregion

        #region Private Events

        private void ActivateForm()
        {
            // Resets every per-record field. Here rowIndex becomes 0, while LoadAmuletTradeHistory
            // uses -1 for no selection. Both picture boxes are emptied.
            this.itemId = null;
            this.hasSaleType = false; 

            this.rowCurrent = null;
            this.rowIndex = 0;
            this.msg = string.Empty;

            this.dsAmuletCode.Clear();
            this.reportDataSet.Clear();

            this.frontPictureBox.Image = null;
            this.backPictureBox.Image = null;
        }

        public void ActivateForm (int key)
        {
            // When ItemHighlight returns true, nothing is reset and the current record stays.
            // RefreshData reads the award table of reportDataSet, so it runs after LoadAmulet and
            // before edit state is cleared.
            if (this.ItemHighlight() == false)
            {
                this.ActivateForm();

                this.itemId = key;

                this.LoadAmulet();
                this.RefreshData();
                this.SetEditState(false);
            }
        }

        public void ActivateSaleForm(int key)
        {
            // hasSaleType is set by LoadAmuletListDetail during activation. It stays false when
            // the award table has no single row or the sale type column is DBNull, and then the
            // sale dialog opens at once. If activation was blocked by ItemHighlight, the earlier
            // value of hasSaleType decides.
            this.ActivateForm(key);

            if (!this.hasSaleType)
            {
                this.ShowAmuletUnitRent();
            }
        }

        /// <summary>
        /// load ข้อมูล ฟอร์ม
        /// </summary>
        private void RefreshData()
        {
            this.LoadAmuletListDetail();  // Load ข้อมูล รายละเอียด พระ
            this.LoadAmuletListHistory();
            this.LoadAmuletMedia();
            this.SetUIGenuineType();
        }

        /// <summary>
        /// Load ข้อมูลใน region รายละเอียดพระ
        /// </summary>
        private void LoadAmuletListDetail()
        {
            // The controls are reset first, so when the award table holds zero rows or more than
            // one row, the form stays blank.
            this.LoadBlankAmulet();

            if (this.reportDataSet.Tables[Constant.TABLE_AWARD].Rows.Count == 1)
            {
                DataRow amulet = this.reportDataSet.Tables[Constant.TABLE_AWARD].Rows[0];

                // msg takes the award code of the loaded row and stays empty when no single row
                // is found.
                this.msg = amulet[AmuletData.TABLE_AWARD_FIELD_AWD_CD].ToString();
                UIHelper.FillControl(this.purchaseCodeTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_AWD_CD]);

                // amulet ctg
                UIHelper.FillControl(this.originRateLookup, amulet[AmuletData.TABLE_AWARD_FIELD_CTG_CD], amulet[AmuletData.TABLE_AWARD_FIELD_CTG_NM], amulet[AmuletData.TABLE_AWARD_FIELD_CTG_CD]);

                // temple
                UIHelper.FillControl(this.materialLookup, amulet[AmuletData.TABLE_AWARD_FIELD_TMP_SEQ], amulet[AmuletData.TABLE_AWARD_FIELD_TMP_NM], amulet[AmuletData.TABLE_AWARD_FIELD_TMP_SEQ]);

                UIHelper.FillControl(this.patternLookup, amulet[AmuletData.TABLE_AWARD_FIELD_SIZ_CD], amulet[AmuletData.TABLE_AWARD_FIELD_SIZ_CD], amulet[AmuletData.TABLE_AWARD_FIELD_SIZ_CD]);
                UIHelper.FillControl(this.descriptionTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_AWD_INFO]);
                UIHelper.FillControl(this.ctsCodeTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_BHV]);
                UIHelper.FillControl(this.teacherTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_PLN]);

                UIHelper.FillControl(this.costLookup, amulet[AmuletData.TABLE_AWARD_FIELD_DONOR_SEQ], amulet[AmuletData.TABLE_AWARD_FIELD_DONOR_NM], amulet[AmuletData.TABLE_AWARD_FIELD_DONOR_SEQ]);
                UIHelper.FillControl(this.typeLookup, amulet[AmuletData.TABLE_AWARD_FIELD_CRMNL_SEQ], amulet[AmuletData.TABLE_AWARD_FIELD_CRMNL_NM], amulet[AmuletData.TABLE_AWARD_FIELD_CRMNL_SEQ]);
                UIHelper.FillControl(this.amuletDetailLookup, amulet[AmuletData.TABLE_AWARD_FIELD_GRP_CRMNL_SEQ], amulet[AmuletData.TABLE_AWARD_FIELD_GRP_CRMNL_NM], amulet[AmuletData.TABLE_AWARD_FIELD_GRP_CRMNL_SEQ]);
                UIHelper.FillControl(this.participantLookup, amulet[AmuletData.TABLE_AWARD_FIELD_HCLTR_CTG_CD], amulet[AmuletData.TABLE_AWARD_FIELD_HCLTR_CTG_NM], amulet[AmuletData.TABLE_AWARD_FIELD_HCLTR_CTG_CD]);

                UIHelper.FillControl(this.flawTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_RCMNDT_RING_AMOUNT]);
                UIHelper.SelectValue(this.pieceDetailComboBox, amulet[AmuletData.TABLE_AWARD_FIELD_AWD_TYPE]);

                // buy
                this.coinMRadioButton.Checked = amulet[AmuletData.TABLE_AWARD_FIELD_BUY_TYPE] != DBNull.Value && (SolnoVan.Common.BuyType)amulet[AmuletData.TABLE_AWARD_FIELD_BUY_TYPE] == BuyType.Buy;
                // Each buy-type radio button is checked only when the column is not DBNull and
                // equals its enum value, so DBNull unchecks both. Unboxing the column value to the
                // enum needs the column to hold the enum's underlying type, or an
                // InvalidCastException is thrown.
                this.coinRRadioButton.Checked = amulet[AmuletData.TABLE_AWARD_FIELD_BUY_TYPE] != DBNull.Value && (SolnoVan.Common.BuyType)amulet[AmuletData.TABLE_AWARD_FIELD_BUY_TYPE] == BuyType.Rent;
                UIHelper.FillControl(this.documentDateTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_BUY_DT]);

                UIHelper.FillControl(this.weightLookup, amulet[AmuletData.TABLE_AWARD_FIELD_TRIL_CTG], amulet[AmuletData.TABLE_AWARD_FIELD_TRIL_CTG_NM], amulet[AmuletData.TABLE_AWARD_FIELD_TRIL_CTG]);

                // cost
                UIHelper.FillControl(this.processingRateTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_BUY_PRCE_AMT]);
                UIHelper.FillControl(this.principalTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_REPAIR_AMT]);
                UIHelper.FillControl(this.paymentMethodTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_CERT_AMT]);

                UIHelper.FillControl(this.normalRateTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_RMRK]);

                // sale
                this.hasSaleType = !(amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TYPE] == DBNull.Value);
                // hasSaleType is true for any non-null sale type, even one that matches none of
                // the three radio buttons below.
                this.lumpSumRadioButton.Checked = amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TYPE] != DBNull.Value && (SolnoVan.Common.SaleType)amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TYPE] == SaleType.Rent;
                this.noRadioButton.Checked = amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TYPE] != DBNull.Value && (SolnoVan.Common.SaleType)amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TYPE] == SaleType.Exchange;
                this.silkRadioButton.Checked = amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TYPE] != DBNull.Value && (SolnoVan.Common.SaleType)amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TYPE] == SaleType.Sell;

                UIHelper.FillControl(this.ageDateTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_SALE_DT]);
                UIHelper.FillControl(this.amuletNumberLookup, amulet[AmuletData.TABLE_AWARD_FIELD_CUST_SEQ], amulet[AmuletData.TABLE_AWARD_FIELD_CUST_NM], amulet[AmuletData.TABLE_AWARD_FIELD_CUST_SEQ]);

                UIHelper.FillControl(this.ceremonyTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_SALE_PRCE_AMT]);
                UIHelper.FillControl(this.yearTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_SALE_FEE_AMT]);
                UIHelper.FillControl(this.templeTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TAX_AMT]);
                UIHelper.FillControl(this.branchTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_SALE_OTHER_AMT]);
                UIHelper.FillControl(this.amuletTypeTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_SALE_RMRK]);
                UIHelper.FillControl(this.shopPriceTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_ESTM_PRCE_AMT]);

                UIHelper.FillControl(this.amountTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_OTHER_AMT]);
                UIHelper.FillControl(this.annualNoteTextBox, amulet[AmuletData.TABLE_AWARD_FIELD_COST_RMRK]);

                // Profit is computed only for a sold record. Cost is buy price plus repair,
                // certificate and other amounts, and expense is sale fee plus tax plus other sale
                // amount. DBNull counts as 0 in both sums. Example: 1000+200+100+0 gives cost
                // 1300, and 50+20+30 gives expense 100.
                if (this.hasSaleType)
                {
                    decimal cost = new decimal(0);
                    decimal expense = new decimal(0);

                    cost += amulet[AmuletData.TABLE_AWARD_FIELD_BUY_PRCE_AMT] != DBNull.Value ? Convert.ToDecimal(amulet[AmuletData.TABLE_AWARD_FIELD_BUY_PRCE_AMT]) : new decimal(0);
                    cost += amulet[AmuletData.TABLE_AWARD_FIELD_REPAIR_AMT] != DBNull.Value ? Convert.ToDecimal(amulet[AmuletData.TABLE_AWARD_FIELD_REPAIR_AMT]) : new decimal(0);
                    cost += amulet[AmuletData.TABLE_AWARD_FIELD_CERT_AMT] != DBNull.Value ? Convert.ToDecimal(amulet[AmuletData.TABLE_AWARD_FIELD_CERT_AMT]) : new decimal(0);
                    cost += amulet[AmuletData.TABLE_AWARD_FIELD_OTHER_AMT] != DBNull.Value ? Convert.ToDecimal(amulet[AmuletData.TABLE_AWARD_FIELD_OTHER_AMT]) : new decimal(0);

                    this.remarkAmountTextBox.Value = cost;

                    expense += amulet[AmuletData.TABLE_AWARD_FIELD_SALE_FEE_AMT] != DBNull.Value ? Convert.ToDecimal(amulet[AmuletData.TABLE_AWARD_FIELD_SALE_FEE_AMT]) : new decimal(0);
                    expense += amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TAX_AMT] != DBNull.Value ? Convert.ToDecimal(amulet[AmuletData.TABLE_AWARD_FIELD_SALE_TAX_AMT]) : new decimal(0);
                    expense += amulet[AmuletData.TABLE_AWARD_FIELD_SALE_OTHER_AMT] != DBNull.Value ? Convert.ToDecimal(amulet[AmuletData.TABLE_AWARD_FIELD_SALE_OTHER_AMT]) : new decimal(0);

                    // The sale price is read back from ceremonyTextBox and the cost from
                    // remarkAmountTextBox, with 0 used when a box holds no valid value. With a
                    // sale price of 2000 and the example above, the result is 2000-1300-100 = 600.
                    this.contractTextBox.Value = (this.ceremonyTextBox.IsValidValue ? this.ceremonyTextBox.Value : new decimal(0))
                        - (this.remarkAmountTextBox.IsValidValue ? this.remarkAmountTextBox.Value : new decimal(0))
                        - expense;
                }

                amulet = null;
            }
        }

        private void LoadAmuletMedia()
        {
            try
            {
                this.frontPictureBox.Image = null;
                this.backPictureBox.Image = null;

                // When no amulet is loaded, both lookups use key 0. The front image comes from the
                // default-image query and the back image from the media folder data.
                DataSet amuletMedia = new OleMediaManager(this.conn).GetDefaulfImageByKey(this.itemId.HasValue ? this.itemId.Value : 0);
                DataSet otherMedia = MediaHelper.GetMediaData(this.session.MediaFolder, (object)(this.itemId.HasValue ? this.itemId.Value : 0));

                // An image is set only when its table returns exactly one row. Because both boxes
                // were cleared first, zero or several rows leave that box empty.
                if (amuletMedia.Tables[Constant.TABLE_MEDIA].Rows.Count == 1)
                {
                    DataRow media = amuletMedia.Tables[Constant.TABLE_MEDIA].Rows[0];

                    this.frontPictureBox.Image = MediaHelper.GetMediaFormFileSystem(string.Format(Constant.PATTERN_MEDIA_PATH, this.session.MediaFolder, AmuletHelper.GetFileNameTB(media[AmuletData.TABLE_MEDIA_FIELD_FILE_NM].ToString())));

                    media = null;
                }

                if (otherMedia.Tables[Constant.TABLE_MEDIA].Rows.Count == 1)
                {
                    DataRow media = otherMedia.Tables[Constant.TABLE_MEDIA].Rows[0];

                    this.backPictureBox.Image = MediaHelper.GetMediaFormFileSystem(string.Format(Constant.PATTERN_MEDIA_PATH, this.session.MediaFolder, AmuletHelper.GetFileNameTB(media[AmuletData.TABLE_MEDIA_FIELD_FILE_NM].ToString())));

                    media = null;
                }

                otherMedia = null;
                amuletMedia = null;
            }
            catch (Exception exception)
            {
                // Any failure in either lookup or file load ends here. An image set before the
                // failure stays shown.
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, exception, this.Text, Constant.PATTERN_PARAM);
            }
        }

        #endregion

        #region Control AmuletList Methods

        private void ShowAmuletUnitRent()
        {
            // The sale dialog receives the whole reportDataSet. On OK, the award table is emptied
            // and merged with the dialog's award table, which replaces the loaded row. On cancel,
            // nothing changes.
            if (this.saleDialog.ShowDialog(this.reportDataSet) == DialogResult.OK)
            {
                this.reportDataSet.Tables[Constant.TABLE_AWARD].Clear();
                this.reportDataSet.Tables[Constant.TABLE_AWARD].Merge(this.saleDialog.Data.Tables[Constant.TABLE_AWARD]);
                this.SetEditState(false);
            }
        }

        private void ShowAmuletAwardUpdate(DataRow row, int rowIndex)
        {
            if (this.awardDialog.ShowDialog(row) == DialogResult.OK)
            {
                DataRow rowAward = this.awardDialog.Row;
                DataRow rowTarget = null;

                // A DBNull SEQ in the dialog's row marks a new award, so a new row is created.
                // Otherwise the award list row at rowIndex is overwritten in place, so rowIndex
                // must then be a valid index in that table.
                if (rowAward[AmuletData.TABLE_AWARD_LIST_FIELD_SEQ] == DBNull.Value)
                {
                    rowTarget = this.reportDataSet.Tables[Constant.TABLE_AWARD_LIST].NewRow();
                }
                else
                {
                    rowTarget = this.reportDataSet.Tables[Constant.TABLE_AWARD_LIST].Rows[rowIndex];
                }

                // Only the award name, date and place are copied from the dialog's row.
                rowTarget[AmuletData.TABLE_AWARD_LIST_FIELD_AWD_NM] = rowAward[AmuletData.TABLE_AWARD_LIST_FIELD_AWD_NM];
                rowTarget[AmuletData.TABLE_AWARD_LIST_FIELD_AWD_DT] = rowAward[AmuletData.TABLE_AWARD_LIST_FIELD_AWD_DT];
                rowTarget[AmuletData.TABLE_AWARD_LIST_FIELD_AWD_PLC] = rowAward[AmuletData.TABLE_AWARD_LIST_FIELD_AWD_PLC];

                if (rowAward[AmuletData.TABLE_AWARD_LIST_FIELD_SEQ] == DBNull.Value)
                {
                    // The new row is added after its fields are set, so it enters the table
                    // already filled.
                    this.reportDataSet.Tables[Constant.TABLE_AWARD_LIST].Rows.Add(rowTarget);
                }

                this.SetEditState(false);
                this.SetEditState(false);
            }
        }

        #endregion
    }
}
