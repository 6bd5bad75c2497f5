/*
 * Moves amulet data between this form's controls and its report data set, and creates master
 * records for names the user typed. LoadAmulet fills reportDataSet from the record for itemId and
 * accepts the changes. SetHeaderRow writes the controls back into that data set's single header
 * row. SaveData turns any lookup that has typed text but no selected value into a new master
 * record and writes the returned key back into the control. SetUIGenuineType stores a trade option
 * in _HaveFrontOffice, which then sets the read-only state of two boxes and decides where
 * EditAmuletCode puts focus.
 */
namespace SolnoVan.Windows
{
    #region Namespaces
    using System;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using SolnoVan.Common;
    using SolnoVan.Windows;    
    using SolnoVan.Sky;

    using SolnoVan.Helper;

    using SolnoVan.Manager;

    #endregion Namespaces

    public partial class AmuletForm : Form
    {
        /// <summary>
        /// Copies every header control into one row of the header table. It reuses the existing row
        /// when editing a saved item and builds a new one otherwise, so the table ends with exactly
        /// one row either way.
        /// </summary>
        private void SetHeaderRow()
        {
            #region Initialize Parameter
            DataRow rowHeader = null;
            #endregion Initialize Parameter

            #region Get Data Row
            // Reuse needs all three checks to pass: itemId has a value, that value is non-zero,
            // and the table holds exactly one row. For example, itemId 0, or a table with two
            // rows, goes to the else branch and the table is wiped.
            if (this.itemId.HasValue
                && this.itemId.Value != 0
                && this.reportDataSet.Tables[TradeHistosyForm.GetString(182639858)].Rows.Count == 1)
            {
                rowHeader = this.reportDataSet.Tables[TradeHistosyForm.GetString(182639858)].Rows[0];
            }
            else
            {
                // Clearing before the new row is added keeps the table at a single header row,
                // even when stray rows were present.
                this.reportDataSet.Tables[TradeHistosyForm.GetString(182639858)].Clear();
                // NewRow gives a row with the table's schema that is not yet in Rows; its Detached
                // state is what the add step at the end checks.
                rowHeader = this.reportDataSet.Tables[TradeHistosyForm.GetString(182639858)].NewRow();
            }
            #endregion Get Data Row

            #region Fill Row
            // Each FillRow call writes one control's current value into the named column of
            // rowHeader.
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640024), this.purchaseCodeTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640054), this.materialLookup);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640053), this.typeLookup);
            // patternLookup passes its LookupName text, where the other lookups pass the control
            // itself.
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640008), this.patternLookup.LookupName);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640015), this.descriptionTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640337), this.teacherTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640012), this.normalRateTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640052), this.amuletDetailLookup);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640059), this.originRateLookup);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640340), this.participantLookup);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640058), this.weightLookup);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640014), this.flawTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640013), this.pieceDetailComboBox);

            // If neither coin radio button is checked, the buy-type column is not written, so a
            // reused row keeps its previous value.
            if (this.coinMRadioButton.Checked)
            {
                UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640057), BuyType.Buy);
            }
            else if (this.coinRRadioButton.Checked)
            {
                UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640057), BuyType.Sale);
            }

            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640056), this.documentDateTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640063), this.costLookup);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639756), this.processingRateTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639795), this.principalTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639794), this.paymentMethodTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640051), this.ctsCodeTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640062), this.shopPriceTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639793), this.amountTextBox);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640338), this.annualNoteTextBox);
            #endregion Fill Row

            #region Add Row
            // Only a row made by NewRow is Detached. A reused row already belongs to the table,
            // and DataRowCollection.Add throws for a row that is already in it.
            if (rowHeader.RowState == DataRowState.Detached)
            {
                this.reportDataSet.Tables[TradeHistosyForm.GetString(182639858)].Rows.Add(rowHeader);
            }
            #endregion Add Row

            rowHeader = null;
        }

        /// <summary>
        /// Reads the trade option into _HaveFrontOffice and applies it to the running-number and
        /// purchase-code boxes; EditAmuletCode relies on this field being set first.
        /// </summary>
        private void SetUIGenuineType()
        {
            this._HaveFrontOffice = SaleCtgForm.GetTradeOptionForm(this.session, 430, 472);

            this.runningNumberTextBox.ReadOnly = this._HaveFrontOffice;

            if (this._HaveFrontOffice == true)
            {
                // When the option is on, the running-number box is locked and shows a fixed text
                // in place of user input.
                this.runningNumberTextBox.Text = TradeHistosyForm.GetString(182640344);
            }

            this.purchaseCodeTextBox.ReadOnly = this._HaveFrontOffice;
            // The grey Control colour goes with the read-only state; Azure marks the box as
            // editable.
            this.purchaseCodeTextBox.BackColor = this._HaveFrontOffice ? SystemColors.Control : Color.Azure;
        }

        /// <summary>
        /// Puts the cursor in the first field the user can edit. With _HaveFrontOffice true the
        /// purchase code box is read-only, so focus goes to materialLookup.
        /// </summary>
        private void EditAmuletCode()
        {
            #region Edit Amulet ID Set
            if (this._HaveFrontOffice == true)
            {
                this.materialLookup.Focus();

                // Once a value is chosen, the caret is moved to the end of the shown name. This
                // uses the TextBoxBase cast, so materialLookup must derive from TextBoxBase.
                if (this.materialLookup.LookupValue != null)
                {
                    ((TextBoxBase)this.materialLookup).SelectionStart = this.materialLookup.LookupName.Length;
                }
                // Returning here skips the focus call on the read-only purchase code box.
                return;
            }
            #endregion Edit Amulet ID Set

            this.purchaseCodeTextBox.Focus();
        }

        /// <summary>
        /// Fills the form's panels and sets the defaults for a new entry. _IsLoading is true while
        /// the controls change and is reset to false at the end.
        /// </summary>
        private void ReadData()
        {
            this._IsLoading = true;

            #region Populate
            TradeHistosyForm.Populate(this.detailPanel, 102, 120);

            TradeHistosyForm.Populate(this.detailPanel, 965, 984);

            TradeHistosyForm.Populate(this.infoPanel, 18, 12);
            #endregion Populate

            #region InitializeForm()
            TradeHistosyForm.Populate(this.infoPanel, 814, 819);

            SaveAllConfirmDialog.FillComboBox(this.pieceDetailComboBox, GenuineType.BuySal, 257, 324);

            // The default selection is coinM, which SetHeaderRow saves as BuyType.Buy.
            this.coinMRadioButton.Checked = true;

            // The document date starts from UIHelper.GetCurrentDBDateTime, not from DateTime.Now.
            this.documentDateTextBox.Value = UIHelper.GetCurrentDBDateTime();

            // Both picture boxes start with a blank image from AmuletHelper, one for the front and
            // one for the back.
            this.frontPictureBox.Image = (Image)AmuletHelper.GetBlankImage();

            this.backPictureBox.Image = (Image)AmuletHelper.GetBlankImage();

            this._IsLoading = false;
            #endregion InitializeForm()
        }

        /// <summary>
        /// Returns true only when IsDataChanged reports edits and the user answers Cancel in the
        /// confirmation. With no edits no dialog is shown, and any other answer also returns false.
        /// </summary>
        private bool ItemHighlight()
        {
            #region Validate
            if (this.IsDataChanged() == true)
            {
                if (AmuletForm.ConfirmCancelEdit(1014, 978) == DialogResult.Cancel)
                {
                    return true;
                }
            }
            #endregion Validate

            return false;
        }

        /// <summary>
        /// Runs the same steps for each lookup: if no value is selected but the trimmed text is not
        /// empty, the matching manager creates a record and FillControl loads the returned key and
        /// name into the control. For example, a LookupName of three spaces trims to length 0 and
        /// is skipped. A controls that already has a LookupValue is never sent again.
        /// </summary>
        private void SaveData()
        {
            #region Initialize Parameter
            // This empty DataSet is only a starting value; each manager call below replaces it
            // with its own result.
            DataSet tblHeader = new DataSet();

            DataRow rowHeader = null;
            #endregion Initialize Parameter

            #region materialLookup
            if (this.materialLookup.LookupValue == null)
            {
                if (this.materialLookup.LookupName != null)
                {
                    if (this.materialLookup.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // The schema passed in and the table read on the next step use the same
                        // table name, so the returned data set is expected to contain that table.
                        tblHeader = MasterInterfaceManager.MasterManager(this.conn, MasterType.Temple).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.conn, TradeHistosyForm.GetString(182640351)),
                                        this.materialLookup.LookupName);

                        // Rows[0] needs the manager to return at least one row. An empty result
                        // table throws here, and nothing in this method catches it.
                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640351)].Rows[0];
                        #endregion Get Master Data def & data

                        // FillControl gets the key column, then the name column, then the key
                        // column again. costLookup is the only lookup below that reads different
                        // columns.
                        UIHelper.FillControl(this.materialLookup,
                                                rowHeader[TradeHistosyForm.GetString(182640054)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640054)]);
                    }
                }
            }
            #endregion materialLookup

            #region amuletDetailLookup
            if (this.amuletDetailLookup.LookupValue == null)
            {
                if (this.amuletDetailLookup.LookupName != null)
                {
                    if (this.amuletDetailLookup.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // amuletDetailLookup goes through MasterManager with MasterType.Group,
                        // while materialLookup uses MasterType.Temple.
                        tblHeader = MasterInterfaceManager.MasterManager(this.conn, MasterType.Group).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.conn, TradeHistosyForm.GetString(182640350)),
                                        this.amuletDetailLookup.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640350)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.amuletDetailLookup,
                                                rowHeader[TradeHistosyForm.GetString(182640052)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640052)]);
                    }
                }
            }
            #endregion amuletDetailLookup

            #region typeLookup
            if (this.typeLookup.LookupValue == null)
            {
                if (this.typeLookup.LookupName != null)
                {
                    if (this.typeLookup.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // typeLookup uses the form's oleAjarnManager and UpdateAjarnRecord, not
                        // MasterInterfaceManager.
                        tblHeader = this.oleAjarnManager.UpdateAjarnRecord(
                                        AmuletHelper.GetDataSetSchema(this.conn, TradeHistosyForm.GetString(182640349)),
                                        this.typeLookup.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640349)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.typeLookup,
                                                rowHeader[TradeHistosyForm.GetString(182640053)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640053)]);
                    }
                }
            }
            #endregion typeLookup

            #region patternLookup
            // Pattern text follows a different path: only the name is sent to
            // UpdateTempleNameRecord. No data set comes back, and the control is not refilled.
            if (this.patternLookup.LookupName != null)
            {
                if (this.patternLookup.LookupName != null)
                {
                    if (this.patternLookup.LookupName.Trim().Length > 0)
                    {
                        this.oleAmuletManager.UpdateTempleNameRecord(this.patternLookup.LookupName);
                    }
                }
            }
            #endregion patternLookup

            #region weightLookup
            if (this.weightLookup.LookupValue == null)
            {
                if (this.weightLookup.LookupName != null)
                {
                    if (this.weightLookup.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // weightLookup uses MasterType.Material and categories use
                        // MasterType.Category. Each lookup is paired with its own master type and
                        // table name.
                        tblHeader = MasterInterfaceManager.MasterManager(this.conn, MasterType.Material).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.conn, TradeHistosyForm.GetString(182640348)),
                                        this.weightLookup.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640348)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.weightLookup,
                                                rowHeader[TradeHistosyForm.GetString(182640058)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640058)]);
                    }
                }
            }
            #endregion weightLookup

            #region originRateLookup
            if (this.originRateLookup.LookupValue == null)
            {
                if (this.originRateLookup.LookupName != null)
                {
                    if (this.originRateLookup.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        tblHeader = MasterInterfaceManager.MasterManager(this.conn, MasterType.Category).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.conn, TradeHistosyForm.GetString(182640323)),
                                        this.originRateLookup.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640323)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.originRateLookup,
                                                rowHeader[TradeHistosyForm.GetString(182640059)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640059)]);
                    }
                }
            }
            #endregion originRateLookup

            #region Trader
            if (this.costLookup.LookupValue == null)
            {
                if (this.costLookup.LookupName != null)
                {
                    if (this.costLookup.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // A new OleTraderManager is built on this.conn for the call. Its result
                        // uses trader-specific key and name columns, unlike the shared name column
                        // the other lookups read.
                        tblHeader = new OleTraderManager(this.conn).UpdateTraderRecord(
                                        AmuletHelper.GetDataSetSchema(this.conn, TradeHistosyForm.GetString(182639792)),
                                        this.costLookup.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182639792)].Rows[0];
                        #endregion Get Master Data def & data

                        #region Fill Trader
                        UIHelper.FillControl(this.costLookup,
                                                rowHeader[TradeHistosyForm.GetString(182639799)],
                                                rowHeader[TradeHistosyForm.GetString(182639798)],
                                                rowHeader[TradeHistosyForm.GetString(182639799)]);
                        #endregion Fill Trader
                    }
                }
            }
            #endregion Trader

            #region Location
            if (this.participantLookup.LookupValue == null)
            {
                if (this.participantLookup.LookupName != null)
                {
                    if (this.participantLookup.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // The location manager is called through its MasterAbstractManager type,
                        // so UpdateMasterRecord is taken from that type.
                        tblHeader = ((MasterAbstractManager)new OleLocationManager(this.conn)).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.conn, TradeHistosyForm.GetString(182640322)),
                                        this.participantLookup.LookupName);

                        #region Get Data Row
                        // Like the other branches, this reads the first row and relies on the
                        // manager returning at least one row.
                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640322)].Rows[0];
                        #endregion Get Data Row
                        #endregion Get Master Data def & data

                        #region Fill Location
                        UIHelper.FillControl(
                                    this.participantLookup
                                    , rowHeader[TradeHistosyForm.GetString(182640340)]
                                    , rowHeader[TradeHistosyForm.GetString(182640031)]
                                    , rowHeader[TradeHistosyForm.GetString(182640340)]);
                        #endregion Fill Location
                    }
                }
            }
            #endregion Location

            tblHeader = null;
            rowHeader = null;
        }

        /// <summary>
        /// Each RefreshData handler replaces its lookup's DataTable with the first table returned
        /// by GetMasterFormSession, using the number pair for that lookup. Any rows loaded earlier
        /// are discarded.
        /// </summary>
        private void MaterialLookup_RefreshData(object sender, EventArgs e)
        {
            this.materialLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 269, 319).Tables[0];
        }

        private void AmuletDetailLookup_RefreshData(object sender, EventArgs e)
        {
            this.amuletDetailLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 630, 581).Tables[0];
        }

        private void TypeLookup_RefreshData(object sender, EventArgs e)
        {
            this.typeLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 483, 471).Tables[0];
        }

        private void PatternLookup_RefreshData(object sender, EventArgs e)
        {
            this.patternLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 473, 492).Tables[0];
        }

        private void WeightLookup_RefreshData(object sender, EventArgs e)
        {
            this.weightLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 370, 324).Tables[0];
        }

        private void OriginRateLookup_RefreshData(object sender, EventArgs e)
        {
            this.originRateLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 455, 496).Tables[0];
        }

        private void CostLookup_RefreshData(object sender, EventArgs e)
        {
            this.costLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 290, 275).Tables[0];
        }

        private void ParticipantLookup_RefreshData(object sender, EventArgs e)
        {
            this.participantLookup.DataTable = TextViewlDialog.GetMasterFormSession(this.conn, 785, 809).Tables[0];
        }

        /// <summary>
        /// Loads the saved record for itemId into reportDataSet. A null itemId leaves the data set
        /// unchanged.
        /// </summary>
        private void LoadAmulet()
        {
            try
            {
                if (this.itemId.HasValue)
                {
                    #region Read Table Schema
                    // Clear removes the rows from every table but keeps the schema, so the merged
                    // record does not mix with rows left from an earlier load.
                    this.reportDataSet.Clear();
                    // Merge copies the manager's returned data into the existing tables by name.
                    this.reportDataSet.Merge(this.oleAmuletManager.GetRecord(this.itemId.Value));
                    #endregion Read Table Schema

                    // AcceptChanges marks the loaded rows as Unchanged, so later edits are
                    // measured against the record as loaded, not against the merge itself.
                    this.reportDataSet.AcceptChanges();

                    #region Get Data Row
                    // Trade history is loaded only for the grid's first row, and only when the
                    // grid has at least one row.
                    if (this.certifyGridView.Rows.Count > 0)
                    {
                        this.LoadAmuletTradeHistory(this.certifyGridView.Rows[0]);
                    }
                    #endregion Get Data Row
                }
            }
            catch (Exception exp)
            {
                // Any failure during loading is shown in ShareMessageDialog with the form's title
                // and is not thrown again, so reportDataSet may be left partly filled.
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader
                                                , MessageSystem.FailToRead
                                                , null
                                                , exp
                                                , this.Text
                                                , TradeHistosyForm.GetString(182639910)
                                                );
            }
        }

        /// <summary>
        /// Wraps the single code in a one-element array for AmuletForm.ႥႣ.
        /// </summary>
        private bool ShowRecord(string code)
        {
            // The result of ႥႣ is returned as is.
            return AmuletForm.ႥႣ(this.session, new string[] { code }, 43, 99);
        }
    }
}
