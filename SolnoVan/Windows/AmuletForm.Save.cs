namespace SolnoVan.Windows {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;
    using SolnoVan.Sky;
    using SolnoVan.Helper;
    using SolnoVan.Manager;

    public partial class AmuletForm : Form {
        #region event Method
        #region Button Method
        /// <summary>Check the required input.</summary>
        private bool ValidateInput()
        {
            bool result = true;
            List<string> errors = new List<string>();
            {
                // When _HaveFrontOffice is set the code is generated on save, so an empty code box is accepted.
                if (!_HaveFrontOffice) {
                    if (purchaseCodeTextBox.Text.Trim().Length == 0) {
                        errors.Add(string.Format(
                            MessageSystem.MissData,
                            purchaseCodeLabel.Text));
                    }
                }

                // A lookup counts as filled if either an item is selected or a lookup name is set.
                if (materialLookup.LookupValue == null && materialLookup.LookupName == null) {
                    errors.Add(string.Format(
                        MessageSystem.MissData,
                        materialLabel.Text));
                }

                if (amuletDetailLookup.LookupValue == null && amuletDetailLookup.LookupName == null) {
                    errors.Add(string.Format(
                        MessageSystem.MissData,
                        amuletDetailLabel.Text));
                }

                // All missing fields are gathered first so the user sees them in one dialog
                // instead of one per attempt.
                if (errors.Count > 0) {
                    ShareMessageDialog.Show(
                        MessageSystem.FailToSaveHeader,
                        MessageSystem.FailToValidate,
                        errors.ToArray(),
                        null,
                        this.Text);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>Save the data to database.</summary>
        private bool SaveData(bool checkInput)
        {
            bool result = true;
            // Form.Validate pushes the focused control's pending edit into its binding before
            // anything is read.
            base.Validate();

            // A save without input checks, as done by SaveAsNew, skips validation and SetHeaderRow but still
            // runs SaveData().
            if (checkInput) {
                if (!this.ValidateInput()) {
                    return false;
                }
                this.SaveData();
                this.SetHeaderRow();
            }
            else {
                this.SaveData();
            }

            try {
                // _IsLoading stays true while the saved record is reloaded into the controls; it is reset
                // only on success, so a failing save leaves it true.
                this._IsLoading = true;
                string code;
                if (_HaveFrontOffice) {
                    code = oleAmuletManager.GetSequence();
                }
                else {
                    code = purchaseCodeTextBox.Text.Trim();
                }

                // The duplicate check runs only on a validated save whose code text differs from
                // msg, so re-saving a record under its unchanged code never reports itself as a
                // duplicate; a generated code (_HaveFrontOffice) is checked too when the text changed.
                if (checkInput && msg != purchaseCodeTextBox.Text && oleAmuletManager.IsCodeDuplicate(code)) {
                    this.ShowDuplicateCodeMessage();
                    return false;
                }

                // The saved DataSet returns the stored row, whose key becomes the current record
                // id itemId before reloading.
                DataSet saved = oleAmuletManager.UpdateRecord(reportDataSet);
                DataRow row = saved.Tables[TradeHistosyForm.LookupString(182639858)].Rows[0];
                itemId = (int)row[TradeHistosyForm.LookupString(182639857)];
                this.LoadAmulet();
                this.RefreshData();
                this.SetEditState(false);
                saved = null;
                this._IsLoading = false;
            }
            catch (OleDbException ex) when (ex.ErrorCode == -2147217900) {
                // -2147217900 is the HRESULT the OLE DB provider returns here; only that code
                // shows the duplicate-code message, and every other OleDbException falls to the
                // failed-save message below.
                this.ShowDuplicateCodeMessage();

                result = false;
            }
            catch (Exception ex) {
                ShareMessageDialog.Show(
                    MessageSystem.FailToSaveHeader,
                    MessageSystem.FailToSave,
                    null,
                    ex,
                    this.Text,
                    TradeHistosyForm.LookupString(182640321));

                result = false;
            }

            return result;
        }

        /// <summary>Display failure message.</summary>
        private void ShowDuplicateCodeMessage()
        {
            string message;
            if (_HaveFrontOffice) {
                message = MessageSystem.FailToAmuletCodeDuplicate2;
            }
            else {
                message = MessageSystem.FailToAmuletCodeDuplicate;
            }

            ShareMessageDialog.Show(
                MessageSystem.FailToSaveHeader,
                message,
                null,
                null,
                this.Text,
                TradeHistosyForm.LookupString(182640061));
        }

        private bool DeleteData()
        {
            bool result = true;
            // A stored record is refused for deletion while _IsAllowEditRecordOnly is set, and no confirmation is
            // shown.
            if (itemId.HasValue && _IsAllowEditRecordOnly) {
                ShareMessageDialog.Show(
                    TradeHistosyForm.LookupString(182640320),
                    TradeHistosyForm.LookupString(182640327),
                    null,
                    null,
                    this.Text);
                return false;
            }

            if (itemId.HasValue) {
                if (ShareMessageDialog.ShowConfirm(
                    MessageSystem.DeleteDataHeader,
                    string.Format(MessageSystem.DeleteData, purchaseCodeTextBox.Text),
                    this.Text) == DialogResult.OK) {
                    try {
                        int nextId = 0;
                        // The following id is fetched before the delete, since the deleted id can
                        // no longer be used to find its neighbour.
                        nextId = oleAmuletManager.GetRecord(itemId.Value, true);
                        oleAmuletManager.DeleteRecord(itemId.Value, session.MediaFolder);
                        // editButton is clicked after deletion, and the next record is loaded only if ItemHighlight
                        // returns false.
                        editButton.PerformClick();

                        // Zero or less means no further record exists, so the form is left as editButton
                        // left it.
                        if (nextId > 0) {
                            if (!this.ItemHighlight()) {
                                this.ActivateForm();
                                itemId = nextId;
                                this._IsLoading = true;
                                this.LoadAmulet();
                                this.RefreshData();
                                this.SetEditState(false);
                                this._IsLoading = false;
                            }
                        }
                    }
                    catch (Exception ex) {
                        ShareMessageDialog.Show(
                            MessageSystem.FailToDeleteHeader,
                            MessageSystem.FailToDelete,
                            null,
                            ex,
                            this.Text,
                            TradeHistosyForm.LookupString(182639933));
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>Save the current record as a new one.</summary>
        private bool SaveAsNew()
        {
            bool result = true;
            // Only a record that has been stored can be copied; with no id nothing happens.
            if (itemId.HasValue) {
                if (ShareMessageDialog.ShowConfirm(
                    TradeHistosyForm.LookupString(182640326),
                    TradeHistosyForm.LookupString(182640325),
                    this.Text) == DialogResult.OK) {
                    try {
                        DataRow row = reportDataSet.Tables[TradeHistosyForm.LookupString(182639858)].Rows[0];
                        // These columns are cleared in the loaded row so the copy is saved without
                        // them, and SaveData then reads the new id back into itemId.
                        row[TradeHistosyForm.LookupString(182639749)] = DBNull.Value;
                        row[TradeHistosyForm.LookupString(182639748)] = DBNull.Value;
                        row[TradeHistosyForm.LookupString(182639755)] = DBNull.Value;
                        row[TradeHistosyForm.LookupString(182639753)] = DBNull.Value;
                        row[TradeHistosyForm.LookupString(182639752)] = DBNull.Value;
                        row[TradeHistosyForm.LookupString(182639759)] = DBNull.Value;
                        row[TradeHistosyForm.LookupString(182639758)] = DBNull.Value;
                        row[TradeHistosyForm.LookupString(182639757)] = DBNull.Value;

                        // Its result is ignored, so a failed save still returns true here;
                        // SaveData shows its own message.
                        this.SaveData(false);
                        row = null;
                    }
                    catch (Exception ex) {
                        ShareMessageDialog.Show(
                            MessageSystem.FailToSaveHeader,
                            MessageSystem.FailToSave,
                            null,
                            ex,
                            this.Text,
                            TradeHistosyForm.LookupString(182640324));
                        result = false;
                    }
                }
            }

            return result;
        }

        private void ProcessingRateTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CalculateTotal();

            // When the second amount is empty it is filled with session.DfltBankCost, which raises
            // the change events again.
            if (!principalTextBox.IsValidValue) {
                UIHelper.FillControl(principalTextBox,
                    session.DfltBankCost);
            }

            this.Control_ValueChanged(sender, e);
        }

        private void PrincipalTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CalculateTotal();
            this.Control_ValueChanged(sender, e);
        }

        private void PaymentMethodTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CalculateTotal();
            this.Control_ValueChanged(sender, e);
        }

        private void AmountTextBox_TextChanged(object sender, EventArgs e)
        {
            this.CalculateTotal();
            this.Control_ValueChanged(sender, e);
        }

        /// <summary>
        /// Empty or invalid amount boxes count as zero; for example 100, empty, 50 and 25 give a
        /// total of 175.
        /// </summary>
        private void CalculateTotal()
        {
            decimal total = 0;
            total = (total + ((processingRateTextBox.IsValidValue) ? processingRateTextBox.Value : 0));
            total = (total + ((principalTextBox.IsValidValue) ? principalTextBox.Value : 0));
            total = (total + ((paymentMethodTextBox.IsValidValue) ? paymentMethodTextBox.Value : 0));
            total = (total + ((amountTextBox.IsValidValue) ? amountTextBox.Value : 0));
            remarkAmountTextBox.Value = total;
        }

        private void RevertButton_Click(object sender, EventArgs e)
        {
            this.MoveRecord(false);
        }

        private void SaveFinalButton_Click(object sender, EventArgs e)
        {
            this.MoveRecord(true);
        }

        private void MoveRecord(bool forward)
        {
            int targetId;

            if (itemId.HasValue) {
                try {
                    targetId = oleAmuletManager.GetRecord(itemId.Value, forward);
                    // A target of zero or less, or ItemHighlight returning true, leaves the current record
                    // loaded and runs RunCallD3Button forward or RunDiscardButton backward.
                    if (targetId > 0 && !this.ItemHighlight()) {
                        this.ActivateForm();
                        itemId = targetId;
                        this._IsLoading = true;
                        this.LoadAmulet();
                        this.RefreshData();
                        this.SetEditState(false);
                        this._IsLoading = false;
                    }
                    else {
                        if (forward) {
                            this.RunCallD3Button();
                        }
                        else {
                            this.RunDiscardButton();
                        }
                    }
                }
                catch (Exception ex) {
                    ShareMessageDialog.Show(
                    MessageSystem.FailToReadHeader,
                    MessageSystem.FailToRead,
                    null,
                    ex,
                    this.Text,
                    TradeHistosyForm.LookupString(182640331));
                }
            }
            else {
                // With no stored record there is nothing to step from, so the same end-of-list
                // action runs.
                if (forward) {
                    this.RunCallD3Button();
                }
                else {
                    this.RunDiscardButton();
                }
            }
        }

        private void MiddleMenuItem_Click(object sender, EventArgs e)
        {
            editButton.PerformClick();
        }

        private void EarlyMenuItem_Click(object sender, EventArgs e)
        {
            cancelButton.PerformClick();
        }

        private void MoreMenuItem_Click(object sender, EventArgs e)
        {
            addButton.PerformClick();
        }

        private void CancelResultMenuItem_Click(object sender, EventArgs e)
        {
            confirmButton.PerformClick();
        }

        private void NotPassedMenuItem_Click(object sender, EventArgs e)
        {
            sellerBuyerButton.PerformClick();
        }

        #region Print Button
        private void OpenConfirmFormMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowPreview(TradeHistosyForm.LookupString(182640330));
        }

        private void ConfirmMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowPreview(TradeHistosyForm.LookupString(182640329));
        }

        private void OpenConfirmHistoryFormMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowPreview(TradeHistosyForm.LookupString(182640328));
        }

        private void ConfirmHistoryMenuItem_Click(object sender, EventArgs e)
        {
            this.ShowPreview(TradeHistosyForm.LookupString(182640335));
        }
        #endregion Print Button

        #endregion Button Method

        #region Other Method
        private void CoinRRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePaymentControls();
            this.Control_ValueChanged(sender, e);
        }

        private void CoinMRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdatePaymentControls();

            // Today's date is filled in only for a new record whose date box is still empty, so a
            // stored date is never overwritten.
            if (coinMRadioButton.Checked && !itemId.HasValue && !documentDateTextBox.IsValidValue) {
                documentDateTextBox.Value = DateTime.Today;
            }

            this.Control_ValueChanged(sender, e);
        }

        /// <summary>
        /// Every payment control is cleared whenever the payment type changes, so entered values
        /// are lost on each toggle; while coinRRadioButton is checked they are disabled and shown in the
        /// read-only colour.
        /// </summary>
        private void UpdatePaymentControls()
        {
            Color backColor;
            if (coinRRadioButton.Checked) {
                backColor = UIHelper.ReadOnlyColor;
            }
            else {
                backColor = SystemColors.Window;
            }

            costLookup.Clear();
            costLookup.Enabled = !coinRRadioButton.Checked;
            costLookup.BackColor = backColor;

            processingRateTextBox.Clear();
            processingRateTextBox.Enabled = !coinRRadioButton.Checked;
            processingRateTextBox.BackColor = backColor;

            documentDateTextBox.Clear();
            documentDateTextBox.Enabled = !coinRRadioButton.Checked;
            documentDateTextBox.BackColor = backColor;

            ctsCodeTextBox.Clear();
            ctsCodeTextBox.Enabled = !coinRRadioButton.Checked;
            ctsCodeTextBox.BackColor = backColor;

            principalTextBox.Clear();
            principalTextBox.Enabled = !coinRRadioButton.Checked;
            principalTextBox.BackColor = backColor;

            paymentMethodTextBox.Clear();
            paymentMethodTextBox.Enabled = !coinRRadioButton.Checked;
            paymentMethodTextBox.BackColor = backColor;
        }

        /// <summary>Show the print preview of the current record.</summary>
        private void ShowPreview(string title)
        {
            // The preview opens only when Ⴍ accepts the table name, and it reads itemId.Value.
            if (!this.Ⴍ(TradeHistosyForm.LookupString(182639858))) {
                return;
            }

            try {
                PreviewDocDialog previewDialog = new PreviewDocDialog(
                    session,
                    oleSlipManager.GetAmuletSlip(itemId.Value),
                    title);
                try {
                    previewDialog.ShowDialog();
                }
                finally {
                    // Dispose in finally releases the dialog even when ShowDialog throws.
                    if (previewDialog != null) {
                        previewDialog.Dispose();
                    }
                }
            }
            catch (Exception ex) {
                UIHelper.PrintException(ex);
            }
        }
        #endregion Other Method
        #endregion event Method
    }
}
