namespace SolnoVan.Windows
{
    #region Namespaces
    using System;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using SolnoVan.Common;
    using SolnoVan.Report;
    using SolnoVan.Windows;    
    using SolnoVan.Sky;

    using SolnoVan.Helper;
    using SolnoVan.Session;

    using SolnoVan.Manager;

    using SolnoVan.ShareWindows;
    #endregion Namespaces

    public partial class AmuletForm : Form
    {
        /// <summary>
        /// Copies the entry controls into the single header row: reuses the loaded row when editing
        /// an existing record, otherwise starts a fresh row that is added at the end.
        /// </summary>
        private void SetHeaderRow()
        {
            #region Initialize Parameter
            DataRow rowHeader = null;
            #endregion Initialize Parameter

            #region Get Data Row
            // Editing is taken as a non-zero key with exactly one loaded header row; any other
            // state, including a zero key, falls through to building a new row.
            if (this.oa.HasValue
                && this.oa.Value != 0
                && this.rl.Tables[TradeHistosyForm.GetString(182639858)].Rows.Count == 1)
            {
                rowHeader = this.rl.Tables[TradeHistosyForm.GetString(182639858)].Rows[0];
            }
            else
            {
                // The table is cleared first so the new row becomes its only row, keeping the
                // one-row rule that the edit branch depends on.
                this.rl.Tables[TradeHistosyForm.GetString(182639858)].Clear();
                rowHeader = this.rl.Tables[TradeHistosyForm.GetString(182639858)].NewRow();
            }
            #endregion Get Data Row

            #region Fill Row
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640024), this.rs);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640054), this.ph);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640053), this.oo);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640008), this.pj.LookupName);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640015), this.ok);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640337), this.tq);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640012), this.oi);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640052), this.ov);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640059), this.ou);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640340), this.tn);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640058), this.ot);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640014), this.pb);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640013), this.pa);

            // The buy and sale radio buttons map to one column; if neither is checked, that column
            // keeps whatever the row already held.
            if (this.qv.Checked)
            {
                UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640057), BuyType.Buy);
            }
            else if (this.qu.Checked)
            {
                UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640057), BuyType.Sale);
            }

            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640056), this.pe);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640063), this.pd);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639756), this.qp);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639795), this.qo);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639794), this.qn);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640051), this.qq);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640062), this.sc);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182639793), this.tf);
            UIHelper.FillRow(rowHeader, TradeHistosyForm.GetString(182640338), this.th);
            #endregion Fill Row

            #region Add Row
            // Only a new row is added here; a row taken from the table is already attached, and
            // adding it again would throw.
            if (!this.oa.HasValue || this.oa.Value == 0)
            {
                this.rl.Tables[TradeHistosyForm.GetString(182639858)].Rows.Add(rowHeader);
            }
            #endregion Add Row

            rowHeader = null;
        }

        /// <summary>
        /// Reads the trade option once and drives read-only state from it, so the text box and the
        /// code box always agree on whether the code can be typed.
        /// </summary>
        private void SetUIGenuineType()
        {
            this.og = SaleCtgForm.GetTradeOptionForm(this.nn, 430, 472);

            this.tm.ReadOnly = this.og;

            // When the option is set, the text box is read-only and shows a fixed text instead of
            // user input.
            if (this.og == true)
            {
                this.tm.Text = TradeHistosyForm.GetString(182640344);
            }

            this.rs.ReadOnly = this.og;
            // The grey control colour marks the code box as read-only; azure marks it as editable.
            this.rs.BackColor = this.og ? SystemColors.Control : Color.Azure;
        }

        /// <summary>
        /// Moves focus to the field the user should edit for the code, which depends on the option
        /// read in SetUIGenuineType.
        /// </summary>
        private void EditAmuletCode()
        {
            #region Edit Amulet ID Set
            if (this.og == true)
            {
                this.ph.Focus();

                // The caret is placed after the looked-up name only when a value is resolved, so
                // focus does not select the whole name.
                if (this.ph.LookupValue != null)
                {
                    ((TextBoxBase)this.ph).SelectionStart = this.ph.LookupName.Length;
                }
                return;
            }
            #endregion Edit Amulet ID Set

            this.rs.Focus();
        }

        /// <summary>
        /// The flag is raised while defaults are loaded and lowered at the end, so change handlers
        /// can ignore the programmatic updates.
        /// </summary>
        private void ReadData()
        {
            this.oe = true;

            #region Populate
            TradeHistosyForm.Populate(this.qh, 102, 120);

            TradeHistosyForm.Populate(this.qh, 965, 984);

            TradeHistosyForm.Populate(this.se, 18, 12);
            #endregion Populate

            #region InitializeForm()
            TradeHistosyForm.Populate(this.se, 814, 819);

            SaveAllConfirmDialog.FillComboBox(this.pa, GenuineType.BuySal, 257, 324);

            // Buy is the default, so a new header always has one of the two radio buttons checked.
            this.qv.Checked = true;

            // The date defaults to the database clock rather than the local machine clock.
            this.pe.Value = UIHelper.GetCurrentDBDateTime();

            this.pi.Image = (Image)AmuletHelper.GetBlankImage();

            this.sq.Image = (Image)AmuletHelper.GetBlankImage();

            this.oe = false;
            #endregion InitializeForm()
        }

        /// <summary>
        /// Returns true when the user cancels discarding unsaved changes, meaning the caller should
        /// stop; with no changes it returns false without asking.
        /// </summary>
        private bool ItemHighlight()
        {
            #region Validate
            if (this.IsDataChanged() == true)
            {
                if (this.ShowConfirmDialog(1014, 978) == DialogResult.Cancel)
                {
                    return true;
                }
            }
            #endregion Validate

            return false;
        }

        /// <summary>
        /// For each lookup box where text was typed but not matched to a master entry, a new master
        /// record is created from that text and the box is refilled with the stored key and name.
        /// </summary>
        private void SaveData()
        {
            #region Initialize Parameter
            DataSet tblHeader = new DataSet();

            DataRow rowHeader = null;
            #endregion Initialize Parameter

            #region ph
            // A resolved value means the entry already exists, so nothing is created; a null,
            // empty or whitespace-only name is skipped as well.
            if (this.ph.LookupValue == null)
            {
                if (this.ph.LookupName != null)
                {
                    if (this.ph.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        tblHeader = MasterInterfaceManager.MasterManager(this.np, MasterType.Temple).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.np, TradeHistosyForm.GetString(182640351)),
                                        this.ph.LookupName);

                        // Only the first returned row is read, so the update call must return at
                        // least one row or this throws.
                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640351)].Rows[0];
                        #endregion Get Master Data def & data

                        // The key column is passed as both the value and the third argument, and
                        // the other column supplies the display name.
                        UIHelper.FillControl(this.ph,
                                                rowHeader[TradeHistosyForm.GetString(182640054)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640054)]);
                    }
                }
            }
            #endregion ph

            #region ov
            if (this.ov.LookupValue == null)
            {
                if (this.ov.LookupName != null)
                {
                    if (this.ov.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        tblHeader = MasterInterfaceManager.MasterManager(this.np, MasterType.Group).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.np, TradeHistosyForm.GetString(182640350)),
                                        this.ov.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640350)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.ov,
                                                rowHeader[TradeHistosyForm.GetString(182640052)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640052)]);
                    }
                }
            }
            #endregion ov

            #region oo
            if (this.oo.LookupValue == null)
            {
                if (this.oo.LookupName != null)
                {
                    if (this.oo.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        tblHeader = this.nx.UpdateAjarnRecord(
                                        AmuletHelper.GetDataSetSchema(this.np, TradeHistosyForm.GetString(182640349)),
                                        this.oo.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640349)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.oo,
                                                rowHeader[TradeHistosyForm.GetString(182640053)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640053)]);
                    }
                }
            }
            #endregion oo

            #region pj
            // Unlike the other boxes, this one is not tested for a resolved value, so any
            // non-blank name is sent to the update even if it already matched an entry.
            if (this.pj.LookupName != null)
            {
                if (this.pj.LookupName != null)
                {
                    if (this.pj.LookupName.Trim().Length > 0)
                    {
                        this.nv.UpdateLookupRecord(this.pj.LookupName);
                    }
                }
            }
            #endregion pj

            #region ot
            if (this.ot.LookupValue == null)
            {
                if (this.ot.LookupName != null)
                {
                    if (this.ot.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        tblHeader = MasterInterfaceManager.MasterManager(this.np, MasterType.Material).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.np, TradeHistosyForm.GetString(182640348)),
                                        this.ot.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640348)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.ot,
                                                rowHeader[TradeHistosyForm.GetString(182640058)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640058)]);
                    }
                }
            }
            #endregion ot

            #region ou
            if (this.ou.LookupValue == null)
            {
                if (this.ou.LookupName != null)
                {
                    if (this.ou.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        tblHeader = MasterInterfaceManager.MasterManager(this.np, MasterType.Category).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.np, TradeHistosyForm.GetString(182640323)),
                                        this.ou.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640323)].Rows[0];
                        #endregion Get Master Data def & data

                        UIHelper.FillControl(this.ou,
                                                rowHeader[TradeHistosyForm.GetString(182640059)],
                                                rowHeader[TradeHistosyForm.GetString(182640031)],
                                                rowHeader[TradeHistosyForm.GetString(182640059)]);
                    }
                }
            }
            #endregion ou

            #region Trader
            if (this.pd.LookupValue == null)
            {
                if (this.pd.LookupName != null)
                {
                    if (this.pd.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // Traders use their own manager and their own key and name columns instead
                        // of the shared master manager.
                        tblHeader = new OleTraderManager(this.np).UpdateTraderRecord(
                                        AmuletHelper.GetDataSetSchema(this.np, TradeHistosyForm.GetString(182639792)),
                                        this.pd.LookupName);

                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182639792)].Rows[0];
                        #endregion Get Master Data def & data

                        #region Fill Trader
                        UIHelper.FillControl(this.pd,
                                                rowHeader[TradeHistosyForm.GetString(182639799)],
                                                rowHeader[TradeHistosyForm.GetString(182639798)],
                                                rowHeader[TradeHistosyForm.GetString(182639799)]);
                        #endregion Fill Trader
                    }
                }
            }
            #endregion Trader

            #region Location
            if (this.tn.LookupValue == null)
            {
                if (this.tn.LookupName != null)
                {
                    if (this.tn.LookupName.Trim().Length > 0)
                    {
                        #region Get Master Data def & data
                        // The location manager is called through its base type, so the same update
                        // path as the other master types is used.
                        tblHeader = ((MasterAbstractManager)new OleLocationManager(this.np)).UpdateMasterRecord(
                                        AmuletHelper.GetDataSetSchema(this.np, TradeHistosyForm.GetString(182640322)),
                                        this.tn.LookupName);

                        #region Get Data Row
                        rowHeader = tblHeader.Tables[TradeHistosyForm.GetString(182640322)].Rows[0];
                        #endregion Get Data Row
                        #endregion Get Master Data def & data

                        #region Fill Location
                        UIHelper.FillControl(
                                    this.tn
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
        /// Each Leave handler reloads the lookup source, so entries created during save appear in
        /// the list next time.
        /// </summary>
        private void ph_Leave(object sender, EventArgs e)
        {
            this.ph.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 269, 319).Tables[0];
        }

        private void ov_Leave(object sender, EventArgs e)
        {
            this.ov.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 630, 581).Tables[0];
        }

        private void oo_Leave(object sender, EventArgs e)
        {
            this.oo.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 483, 471).Tables[0];
        }

        private void pj_Leave(object sender, EventArgs e)
        {
            this.pj.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 473, 492).Tables[0];
        }

        private void ot_Leave(object sender, EventArgs e)
        {
            this.ot.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 370, 324).Tables[0];
        }

        private void ou_Leave(object sender, EventArgs e)
        {
            this.ou.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 455, 496).Tables[0];
        }

        private void pd_Leave(object sender, EventArgs e)
        {
            this.pd.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 290, 275).Tables[0];
        }

        private void tn_Leave(object sender, EventArgs e)
        {
            this.tn.DataTable = TextViewlDialog.GetMasterFormSession(this.np, 785, 809).Tables[0];
        }

        /// <summary>
        /// Reloads the stored record for the current key, replacing all loaded data, then marks the
        /// data unchanged so the change check starts clean.
        /// </summary>
        private void cmdOK_Click()
        {
            try
            {
                if (this.oa.HasValue)
                {
                    #region Read Table Schema
                    // Clearing before the merge stops rows from a previous record from mixing with
                    // the new one.
                    this.rl.Clear();
                    this.rl.Merge(this.nv.ReadAmuletRecord(this.oa.Value));
                    #endregion Read Table Schema

                    // After this, loaded rows count as unmodified, so IsDataChanged does not
                    // report the reload as an edit.
                    this.rl.AcceptChanges();

                    #region Get Data Row
                    // With no rows returned, the detail view is left as it was.
                    if (this.qg.Rows.Count > 0)
                    {
                        this.ShowRowDetail(this.qg.Rows[0]);
                    }
                    #endregion Get Data Row
                }
            }
            catch (Exception exp)
            {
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
        /// Wraps the single code in a one-element array for ValidSave.
        /// </summary>
        private bool ShowRecord(string code)
        {
            return this.ValidSave(this.nn, new string[] { code }, 43, 99);
        }
    }
}
