/*
 * Shows one stored record read-only. The constructor builds the managers, the empty table schema
 * and the value list for the inheritance combo. ShowDialog(Int32) stores the record key, and the
 * Shown handler then loads the record and its photo rows into dsAmulet, fills the detail panel,
 * renders the photo list and selects a starting photo. Selecting a list item sets iSubKey and
 * reads that photo's record again to fill the preview and tmpImage. A double-click on the preview
 * or on the list opens tmpImage full size, but only when an image is loaded and the key is above
 * zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing;
using SolnoVan.Windows;
using SolnoVan.Common;
using SolnoVan.Manager;
using SolnoVan.Media;
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Read-only dialog for one stored item: its detail fields, the photo list, a preview of the
    /// selected photo and a full-size view of it.
    /// </summary>
    public class AmuletShowDialog : Form
    {
        AppSession Session;
        /// <summary>
        /// Connection text read from the session. The constructor sets it before InitialManager and
        /// InitialDataSet, which both use it.
        /// </summary>
        String sMDB;
        /// <summary>
        /// Set by ShowDialog(Int32) and read by LoadAmulet during the Shown handler. A plain
        /// ShowDialog() call leaves it at its previous value.
        /// </summary>
        Int32 iAmuletKey;
        /// <summary>
        /// Photo record key of the selected list item. Zero means none: ClearList, the Shown
        /// handler and every selection change reset it to zero.
        /// </summary>
        Int32 iSubKey;
        /// <summary>
        /// Image handed to the full-size dialog. ShowImage loads it from a different path than the
        /// preview shown in picBoxPopup.
        /// </summary>
        System.Drawing.Image tmpImage;
        
        /// <summary>
        /// Shared by every refresh step. It holds the item table and the photo table, whose schema
        /// is merged once and whose rows are cleared and reloaded on each show.
        /// </summary>
        System.Data.DataSet dsAmulet;
        OleAmuletManager oleMng;
        OleMediaManager oleMedia;
        /// <summary>
        /// Created once in InitialManager and reused for every full-size view.
        /// </summary>
        ImageFullSizeDialog Picdialog;

        #region Windows Designer

        private System.ComponentModel.IContainer components;
        private TextBox txtBoxNo;
        private Label lblCountryCode;
        private Label lblWeight;
        private Label lblGenuine;
        private Label lblSolvent_Paint_Tp;
        private TextBox txtGenuine;
        private SmartLookup smtAmltType;
        private Label lblRitual;
        private SmartLookup smtMatClassType;
        private SmartLookup smtCountryCode;
        private Label lblSolvent_Paint_Mg;
        private Label lblAmltType;
        private TextBox txtRitual;
        private Label lblMat;
        private Label lblTemple;
        private Label lblInherited;
        private Label lblBoxNo;
        private ComboBox cmbInherited;
        private SmartLookup smtTemple;
        private SmartLookup smtSolvent_Paint_Mg;
        private CurrencyTextBox txtWeight;
        private SmartLookup smtSolvent_Paint_Tp;
        private Panel pnl_Footer;
        private Button btnClose;
        private Label lblMoney;
        private CurrencyTextBox txtMoney;
        private SplitContainer spl_Content;
        private ListView lstAmuletInBox;
        private PictureBox picBoxPopup;
        private Panel pnl_Content;
        private Panel pnl_AmuletInBox;
        private Label   lblListAmulet;


        #endregion

        #region Constructor

        /// <summary>
        /// The order of the calls matters. InitializeComponent must run first, because Initial and
        /// InitialGenuineType touch controls. sMDB must be set before InitialManager and
        /// InitialDataSet read it.
        /// </summary>
        public AmuletShowDialog(AppSession session)

        {
            InitializeComponent();
            Session = session;
            sMDB = SaleDialog.GetSessionText(session, 572, 611);
            Initial();
            InitialManager();
            InitialDataSet();
            InitialGenuineType();
        }





        #endregion

        #region Initial

        
        private void Initial()
        {
            // The designer creates this label hidden, so it only appears once the constructor has
            // run.
            lblListAmulet.Visible = true;
        }

        private void InitialManager()
        {
            // Both managers are opened over the same connection text, so item and photo rows come
            // from one source.
            oleMng = new OleAmuletManager(sMDB);
            oleMedia = new OleMediaManager(sMDB);
            Picdialog = new ImageFullSizeDialog(Session);
        }
        /// <summary>
        /// The merged schema defines the item and photo tables before any data arrives, so lookups
        /// by table name work even when a load returns no rows.
        /// </summary>
        private void InitialDataSet()
        {
            dsAmulet = new System.Data.DataSet();
            dsAmulet.Merge(AmuletListForm.GetDataSetSchema(sMDB, TradeHistosyForm.LookupString(182639858), 463, 435));
            // Unlike the first merge, this schema is read through Session.ConnectionString rather
            // than sMDB.
            dsAmulet.Merge(AmuletHelper.GetDataSetSchema(Session.ConnectionString, TradeHistosyForm.LookupString(182639820)));
        }

        /// <summary>
        /// Builds the value/text table for the inheritance combo; the value column is typed as
        /// GenuineType so a row value can match an enum item.
        /// </summary>
        private void InitialGenuineType()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataColumnCollection dc = dt.Columns;
            DataColumn[] dcPk = new DataColumn[2];
            dcPk[0] = new DataColumn(TradeHistosyForm.LookupString(182640073), typeof(GenuineType));
            dcPk[1] = new DataColumn(TradeHistosyForm.LookupString(182640031));
            dc.AddRange(dcPk);
            dt.Rows.Add(new object[] { GenuineType.DlandHgenuine, TradeHistosyForm.LookupString(182640011) });
            dt.Rows.Add(new object[] { GenuineType.DgenuineHnot, TradeHistosyForm.LookupString(182640010) });
            dt.Rows.Add(new object[] { GenuineType.DnotHgenuine, TradeHistosyForm.LookupString(182640009) });
            // DataSource is set before DisplayMember and ValueMember, so both names refer to
            // columns of the table added above.
            cmbInherited.DataSource = dt;
            cmbInherited.DisplayMember = TradeHistosyForm.LookupString(182640031);
            cmbInherited.ValueMember = TradeHistosyForm.LookupString(182640073);
            // Only the local reference is dropped; the combo keeps the table as its DataSource.
            dt = null;
        }
        #endregion

        /// <summary>
        /// Takes the key before showing because the data is loaded only in the Shown handler, which
        /// reads iAmuletKey.
        /// </summary>
        public DialogResult ShowDialog(Int32 amuletKey)
        {
            // The key has to be stored first: base.ShowDialog blocks until the dialog closes and
            // raises Shown while it is open.
            iAmuletKey = amuletKey;
            return base.ShowDialog();
        } 

        /// <summary>
        /// Loads the item row and its photo rows for iAmuletKey into the shared set. RefreshDetail,
        /// SelectFirstItem and SelectItem all read from that set afterwards.
        /// </summary>
        private void LoadAmulet()
        {
            // Clears the previous rows but keeps the schema merged in InitialDataSet, so the table
            // names read later still resolve.
            dsAmulet.Clear();
            dsAmulet.Merge(AwardDialog.GetAmuletRecord(oleMng, this.iAmuletKey, 917, 1000));
            dsAmulet.Merge(oleMedia.GetListRecord(iAmuletKey));
            // Marks the merged rows unchanged, so the set holds loaded data and no pending edits.
            dsAmulet.AcceptChanges();
        }
        /// Get media record by given key.
        private System.Data.DataSet GetMediaRecord(Int32 amuletKey)
        {
            // Local set that shadows the form field; the form's loaded data stays untouched.
            System.Data.DataSet dsAmulet = null;
            try
            {
                dsAmulet = new DataSet();
                dsAmulet.Merge(SaleDialog.GetMediaRecord(oleMedia, amuletKey, 590, 600));
                dsAmulet.AcceptChanges();
            }
            catch (Exception ex)
            {
                // The read error is reported here rather than rethrown, so the caller always
                // receives a return value.
                ShareMessageDialog.Show(
                    MessageSystem.FailToReadHeader,
                    MessageSystem.FailToRead,
                    null,
                    ex,
                    this.Text,
                    TradeHistosyForm.LookupString(182640219));
            }
            return dsAmulet;
        }
        #region Refresh Detail
        /// <summary>
        /// Must follow LoadAmulet, because both steps read dsAmulet. The list is rendered after the
        /// panel, and SelectFirstItem relies on its items.
        /// </summary>
        private void RefreshDetail()
        {
            RefreshDetailPanel();
            RefreshList();
        }

        /// Refresh amulet details.
        private void RefreshDetailPanel()
        {
            System.Data.DataRow dr = default(System.Data.DataRow);

            // Cleared first so fields from an earlier item never remain when the new row is
            // missing.
            this.ClearDetail();
            // Fields are filled only when exactly one item row came back; with zero or several
            // rows the panel stays blank.
            if (dsAmulet.Tables[TradeHistosyForm.LookupString(182639858)].Rows.Count != 1)
            {
                return;
            }
            // Row 0 is the only row, as the count check above guarantees.
            dr = dsAmulet.Tables[TradeHistosyForm.LookupString(182639858)].Rows[0];
            AmuletForm.FillTextBox(txtBoxNo, dr[TradeHistosyForm.LookupString(182640024)], 15, 64);
            AmuletWindowMenuForm.FillLookup(smtTemple, dr[TradeHistosyForm.LookupString(182640054)], dr[TradeHistosyForm.LookupString(182639977)], dr[TradeHistosyForm.LookupString(182640054)], 688, 685);
            AmuletWindowMenuForm.FillLookup(smtSolvent_Paint_Mg, dr[TradeHistosyForm.LookupString(182640053)], dr[TradeHistosyForm.LookupString(182639979)], dr[TradeHistosyForm.LookupString(182640053)], 388, 409);
            // Unlike the other lookups, the same column is passed for all three value arguments.
            AmuletWindowMenuForm.FillLookup(smtCountryCode, dr[TradeHistosyForm.LookupString(182640008)], dr[TradeHistosyForm.LookupString(182640008)], dr[TradeHistosyForm.LookupString(182640008)], 63, 34);
            AmuletForm.FillTextBox(txtGenuine, dr[TradeHistosyForm.LookupString(182640015)], 494, 417);
            UIHelper.FillControl(txtRitual, dr[TradeHistosyForm.LookupString(182640012)]);
            UIHelper.FillControl(smtAmltType, dr[TradeHistosyForm.LookupString(182640052)], dr[TradeHistosyForm.LookupString(182639891)], dr[TradeHistosyForm.LookupString(182640052)]);
            UIHelper.FillControl(smtMatClassType, dr[TradeHistosyForm.LookupString(182640059)], dr[TradeHistosyForm.LookupString(182640341)], dr[TradeHistosyForm.LookupString(182640059)]);
            UIHelper.FillControl(smtSolvent_Paint_Tp, dr[TradeHistosyForm.LookupString(182640058)], dr[TradeHistosyForm.LookupString(182640346)], dr[TradeHistosyForm.LookupString(182640058)]);
            UIHelper.FillControl(txtWeight, dr[TradeHistosyForm.LookupString(182640014)]);
            // The stored value goes to the combo whose value column is typed GenuineType (see
            // InitialGenuineType).
            UIHelper.FillControl(cmbInherited, dr[TradeHistosyForm.LookupString(182640013)]);
            UIHelper.FillControl(txtMoney, dr[TradeHistosyForm.LookupString(182640062)]);
        }
        /// Refresh image list.
        private void RefreshList()
        {
            System.Windows.Forms.View previousView = default(System.Windows.Forms.View);

            // The items are cleared before the early return, so a record without photos shows an
            // empty list instead of the last record's photos.
            lstAmuletInBox.Items.Clear();
            // Also drops the preview and resets iSubKey, so no earlier photo can be opened full
            // size.
            ClearList();
            // With no photo rows the list and preview stay empty and nothing is rendered.
            if (dsAmulet.Tables[TradeHistosyForm.LookupString(182639820)].Rows.Count <= 0)
            {
                return;
            }
            previousView = lstAmuletInBox.View;
            // The list is hidden and switched to LargeIcon while items are rendered, then its own
            // view is put back, so the user sees only the finished list.
            lstAmuletInBox.Visible = false;
            lstAmuletInBox.View = System.Windows.Forms.View.LargeIcon;
            // Builds the list items from the photo table, with Session.MediaFolder as the folder
            // argument.
            SolnoVan.Media.MediaHelper.RenderListView(lstAmuletInBox, this.dsAmulet.Tables[TradeHistosyForm.LookupString(182639820)], Session.MediaFolder, true);
            lstAmuletInBox.View = previousView;
            lstAmuletInBox.Visible = true;
        }

        #region Detail Panel
        private void ClearDetail()
        {
            // The detail controls are cleared in two passes over pnl_Content: the text-box pass
            // first, then the generic blanking.
            TradeHistosyForm.ClearTextBoxModify(pnl_Content, 436, 425);
            UIHelper.FillBlank(this.pnl_Content);
        }
        

        #endregion


        #region ListView Panel

        private void ClearList()
        {
            // The preview is emptied through the same helper that ShowImage uses.
            AmuletWindowMenuForm.SetPicture(picBoxPopup, null, 434, 478);
            // Zero means no photo is selected; ShowFullSize opens nothing while it is zero.
            iSubKey = 0;
        }


        #endregion

        #endregion
        #region Load
        /// <summary>
        /// Runs on Shown rather than in the constructor so the key passed to ShowDialog(Int32) is
        /// already set; state is reset first so a reused dialog starts clean.
        /// </summary>
        private void AmuletShowDialog_Shown(object sender, System.EventArgs e)
        {
            // Dropped so that a reused dialog cannot open the previous record's image full size
            // before a new photo is selected.
            tmpImage = null;
            iSubKey = 0;
            // Load, render, select: SelectFirstItem needs the list items that RefreshDetail
            // creates from the loaded rows.
            LoadAmulet();
            RefreshDetail();
            SelectFirstItem();
        }
        #endregion
        /// <summary>
        /// Prefers the photo row matched by the filter; when none matches it selects the first list
        /// item. The return value is always null.
        /// </summary>
        private System.Windows.Forms.ListViewItem SelectFirstItem()
        {
            System.Data.DataRow[] dr = default(System.Data.DataRow[]);
            System.Windows.Forms.ListViewItem first = null;
            // With an empty list nothing is selected, so the preview stays blank.
            if (lstAmuletInBox.Items.Count > 0)
            {
                dr = this.dsAmulet.Tables[TradeHistosyForm.LookupString(182639820)].Select(SaleDialog.FormatOrConcat(TradeHistosyForm.LookupString(182640218), true, 1000, 941));
                if (dr.Length > 0)
                {
                    // The matched row is handed to SelectItem, which finds its list item and
                    // selects it.
                    this.SelectItem(dr[0][TradeHistosyForm.LookupString(182639866)]);
                }
                else if (!lstAmuletInBox.Items[0].Selected)
                {
                    // Setting Selected raises ItemSelectionChanged, which loads the preview for
                    // this item.
                    lstAmuletInBox.Items[0].Selected = true;
                }
                dr = null;
            }
            return first;
        }
        #region Show Image

        private void SelectItem(object imageFilename)
        {
            System.Data.DataRow[] dr = default(System.Data.DataRow[]);
            System.Windows.Forms.ListViewItem item = default(System.Windows.Forms.ListViewItem);
            // The filter is built from the value passed in and run against the photo table of the
            // loaded set.
            dr = this.dsAmulet.Tables[TradeHistosyForm.LookupString(182639820)].Select(AmuletWindowMenuForm.FormatText(TradeHistosyForm.LookupString(182640217), imageFilename, 223, 229));
            // Acts only on a single match; zero or duplicate rows leave the selection unchanged.
            if (dr.Length == 1)
            {
                // FindItemWithText returns the first item whose text begins with the given string,
                // ignoring case, or null when none does.
                item = lstAmuletInBox.FindItemWithText(dr[0][TradeHistosyForm.LookupString(182639865)].ToString());
                // Skipping an already selected item avoids raising ItemSelectionChanged again.
                if (item != null && !item.Selected)
                {
                    item.Selected = true;
                }
            }
            dr = null;
        }
        /// <summary>
        /// The key is reset before the check, so a deselect or a rejected item leaves no stale
        /// photo key for the full-size view.
        /// </summary>
        private void lstAmuletInBox_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            iSubKey = 0;
            // The handler runs for every selection change. The photo is loaded only when the
            // item's ImageKey passes the blank/filter check; otherwise iSubKey stays zero.
            if (!SaleDialog.IsBlankOrFilterError(TextViewlDialog.GetImageKey(e.Item, 52, 82), 724, 657))
            {
                // The item's ImageKey holds the photo record key as text; Convert.ToInt32 throws
                // when it is not a number.
                iSubKey = System.Convert.ToInt32(e.Item.ImageKey);
                // Passes the photo key just stored and the item's position in the list.
                this.ShowImage(iSubKey, e.ItemIndex);
            }
        }
        #endregion

        #region Show Image

        /// <summary>
        /// Reads the photo record again by key; the preview and the full-size image are loaded from
        /// two separately built paths.
        /// </summary>
        private void ShowImage(Int32 tmpAmuletKey, Int32 index)
        {
            // This local shadows the form field, so the photo read here never replaces the loaded
            // record data.
            System.Data.DataSet dsAmulet = default(System.Data.DataSet);
            System.Data.DataRow dr = default(System.Data.DataRow);
            String sFilename = default(String);

            // Both images are dropped first, so a record with no rows leaves nothing shown and
            // full size stays disabled.
            AmuletWindowMenuForm.SetPicture(picBoxPopup, null, 696, 724);
            tmpImage = null;
            // The photo record is read again by its own key rather than taken from the rows
            // already loaded.
            dsAmulet = this.GetMediaRecord(tmpAmuletKey);
            // GetMediaRecord returns null when reading fails, after showing the error message, so
            // this line then throws.
            if (dsAmulet.Tables[TradeHistosyForm.LookupString(182639820)].Rows.Count > 0)
            {
                dr = dsAmulet.Tables[TradeHistosyForm.LookupString(182639820)].Rows[0];
                // Both paths use the same format string. tmpImage takes its folder from session
                // text and the raw filename column, while the preview below uses
                // Session.MediaFolder and the name returned by GetFileNameTB.
                sFilename = String.Format(TradeHistosyForm.LookupString(182639867), SaleDialog.GetSessionText(Session, 525, 621), dr[TradeHistosyForm.LookupString(182639865)]);
                tmpImage = SolnoVan.Media.MediaHelper.GetMediaFormFileSystem(sFilename);
                picBoxPopup.Image = SolnoVan.Media.MediaHelper.GetMediaFormFileSystem(String.Format(TradeHistosyForm.LookupString(182639867), Session.MediaFolder, AmuletHelper.GetFileNameTB(dr[TradeHistosyForm.LookupString(182639865)].ToString())));
            }
        }
        #endregion

        #region Show Image In Full Size

        /// <summary>
        /// Wired to the preview's double-click through SaleDialog.AddDoubleClickHandler in
        /// InitializeComponent.
        /// </summary>
        private void picBoxPopup_ShowFullSize(object sender, System.EventArgs e)
        {
            ShowFullSize();
        }
        /// <summary>
        /// Needs both a loaded image and a positive key; double-clicks with nothing selected are
        /// ignored.
        /// </summary>
        private void ShowFullSize()
        {
            if (tmpImage != null && iSubKey > 0)
            {
                // Hands the loaded image and its photo key to the single reused dialog.
                AwardDialog.ShowImageFullSize(Picdialog, tmpImage, iSubKey, 415, 405);
            }
        }

        /// <summary>
        /// The list's double-click takes the same path as the preview's, so both open the photo
        /// that is currently selected.
        /// </summary>
        private void lstAmuletInBox_ShowFullSize(object sender, System.EventArgs e)
        {
            ShowFullSize();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Releases the designer's component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Lays out a fixed tool window. A horizontal split on the left holds the preview above the
        /// photo list, the detail panel is docked right and the footer with the close button sits
        /// at the bottom. The text, currency and lookup fields are set read-only. The close button
        /// returns Cancel and is also the form's CancelButton, so Esc closes the dialog. Shown,
        /// ItemSelectionChanged and both double-click handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmuletShowDialog));
            this.txtBoxNo = new System.Windows.Forms.TextBox();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.lblWeight = new System.Windows.Forms.Label();
            this.lblGenuine = new System.Windows.Forms.Label();
            this.lblSolvent_Paint_Tp = new System.Windows.Forms.Label();
            this.txtGenuine = new System.Windows.Forms.TextBox();
            this.lblRitual = new System.Windows.Forms.Label();
            this.lblSolvent_Paint_Mg = new System.Windows.Forms.Label();
            this.lblAmltType = new System.Windows.Forms.Label();
            this.txtRitual = new System.Windows.Forms.TextBox();
            this.lblMat = new System.Windows.Forms.Label();
            this.lblTemple = new System.Windows.Forms.Label();
            this.lblInherited = new System.Windows.Forms.Label();
            this.lblBoxNo = new System.Windows.Forms.Label();
            this.cmbInherited = new System.Windows.Forms.ComboBox();
            this.pnl_Footer = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblMoney = new System.Windows.Forms.Label();
            this.spl_Content = new System.Windows.Forms.SplitContainer();
            this.picBoxPopup = new System.Windows.Forms.PictureBox();
            this.pnl_AmuletInBox = new System.Windows.Forms.Panel();
            this.lblListAmulet = new System.Windows.Forms.Label();
            this.lstAmuletInBox = new System.Windows.Forms.ListView();
            this.pnl_Content = new System.Windows.Forms.Panel();
            this.smtSolvent_Paint_Tp = new SolnoVan.Sky.SmartLookup();
            this.txtWeight = new SolnoVan.Sky.CurrencyTextBox();
            this.txtMoney = new SolnoVan.Sky.CurrencyTextBox();
            this.smtSolvent_Paint_Mg = new SolnoVan.Sky.SmartLookup();
            this.smtTemple = new SolnoVan.Sky.SmartLookup();
            this.smtMatClassType = new SolnoVan.Sky.SmartLookup();
            this.smtCountryCode = new SolnoVan.Sky.SmartLookup();
            this.smtAmltType = new SolnoVan.Sky.SmartLookup();
            this.pnl_Footer.SuspendLayout();
            this.spl_Content.Panel1.SuspendLayout();
            this.spl_Content.Panel2.SuspendLayout();
            this.spl_Content.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPopup)).BeginInit();
            this.pnl_AmuletInBox.SuspendLayout();
            this.pnl_Content.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtBoxNo
            // 
            this.txtBoxNo.BackColor = AwardDialog.GetDesignerColor(33, 36);
            this.txtBoxNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBoxNo.Location = new System.Drawing.Point(126, 12);
            this.txtBoxNo.Name = TradeHistosyForm.LookupString(182640375);
            this.txtBoxNo.ReadOnly = true;
            this.txtBoxNo.Size = new System.Drawing.Size(254, 19);
            this.txtBoxNo.TabIndex = 1;
            this.txtBoxNo.TabStop = false;
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.Location = new System.Drawing.Point(5, 112);
            this.lblCountryCode.Name = TradeHistosyForm.LookupString(182640032);
            this.lblCountryCode.Size = new System.Drawing.Size(115, 19);
            this.lblCountryCode.TabIndex = 89;
            this.lblCountryCode.Text = TradeHistosyForm.LookupString(182640039);
            this.lblCountryCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWeight
            // 
            this.lblWeight.Location = new System.Drawing.Point(6, 162);
            this.lblWeight.Name = TradeHistosyForm.LookupString(182640038);
            this.lblWeight.Size = new System.Drawing.Size(114, 19);
            this.lblWeight.TabIndex = 85;
            this.lblWeight.Text = TradeHistosyForm.LookupString(182640037);
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGenuine
            // 
            this.lblGenuine.Location = new System.Drawing.Point(2, 137);
            this.lblGenuine.Name = TradeHistosyForm.LookupString(182640036);
            this.lblGenuine.Size = new System.Drawing.Size(118, 19);
            this.lblGenuine.TabIndex = 90;
            this.lblGenuine.Text = TradeHistosyForm.LookupString(182639708);
            this.lblGenuine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSolvent_Paint_Tp
            // 
            this.lblSolvent_Paint_Tp.Location = new System.Drawing.Point(21, 187);
            this.lblSolvent_Paint_Tp.Name = TradeHistosyForm.LookupString(182639651);
            this.lblSolvent_Paint_Tp.Size = new System.Drawing.Size(99, 19);
            this.lblSolvent_Paint_Tp.TabIndex = 83;
            this.lblSolvent_Paint_Tp.Text = TradeHistosyForm.LookupString(182639650);
            this.lblSolvent_Paint_Tp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGenuine
            // 
            this.txtGenuine.BackColor = AwardDialog.GetDesignerColor(423, 418);
            this.txtGenuine.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGenuine.Location = new System.Drawing.Point(126, 137);
            this.txtGenuine.Name = TradeHistosyForm.LookupString(182639953);
            this.txtGenuine.ReadOnly = true;
            this.txtGenuine.Size = new System.Drawing.Size(254, 19);
            this.txtGenuine.TabIndex = 6;
            this.txtGenuine.TabStop = false;
            // 
            // lblRitual
            // 
            this.lblRitual.Location = new System.Drawing.Point(9, 262);
            this.lblRitual.Name = TradeHistosyForm.LookupString(182640043);
            this.lblRitual.Size = new System.Drawing.Size(111, 19);
            this.lblRitual.TabIndex = 91;
            this.lblRitual.Text = TradeHistosyForm.LookupString(182640042);
            this.lblRitual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSolvent_Paint_Mg
            // 
            this.lblSolvent_Paint_Mg.Location = new System.Drawing.Point(1, 87);
            this.lblSolvent_Paint_Mg.Name = TradeHistosyForm.LookupString(182639649);
            this.lblSolvent_Paint_Mg.Size = new System.Drawing.Size(119, 19);
            this.lblSolvent_Paint_Mg.TabIndex = 84;
            this.lblSolvent_Paint_Mg.Text = TradeHistosyForm.LookupString(182640041);
            this.lblSolvent_Paint_Mg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmltType
            // 
            this.lblAmltType.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblAmltType.Location = new System.Drawing.Point(-1, 62);
            this.lblAmltType.Name = TradeHistosyForm.LookupString(182639654);
            this.lblAmltType.Size = new System.Drawing.Size(121, 19);
            this.lblAmltType.TabIndex = 87;
            this.lblAmltType.Text = TradeHistosyForm.LookupString(182639653);
            this.lblAmltType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRitual
            // 
            this.txtRitual.BackColor = AwardDialog.GetDesignerColor(552, 557);
            this.txtRitual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRitual.Location = new System.Drawing.Point(126, 262);
            this.txtRitual.Multiline = true;
            this.txtRitual.Name = TradeHistosyForm.LookupString(182639952);
            this.txtRitual.ReadOnly = true;
            this.txtRitual.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRitual.Size = new System.Drawing.Size(254, 94);
            this.txtRitual.TabIndex = 80;
            this.txtRitual.TabStop = false;
            // 
            // lblMat
            // 
            this.lblMat.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblMat.Location = new System.Drawing.Point(6, 212);
            this.lblMat.Name = TradeHistosyForm.LookupString(182640040);
            this.lblMat.Size = new System.Drawing.Size(114, 19);
            this.lblMat.TabIndex = 86;
            this.lblMat.Text = TradeHistosyForm.LookupString(182640047);
            this.lblMat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTemple
            // 
            this.lblTemple.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblTemple.Location = new System.Drawing.Point(2, 37);
            this.lblTemple.Name = TradeHistosyForm.LookupString(182639652);
            this.lblTemple.Size = new System.Drawing.Size(118, 19);
            this.lblTemple.TabIndex = 82;
            this.lblTemple.Text = TradeHistosyForm.LookupString(182639685);
            this.lblTemple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInherited
            // 
            this.lblInherited.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblInherited.Location = new System.Drawing.Point(9, 237);
            this.lblInherited.Name = TradeHistosyForm.LookupString(182640046);
            this.lblInherited.Size = new System.Drawing.Size(111, 19);
            this.lblInherited.TabIndex = 88;
            this.lblInherited.Text = TradeHistosyForm.LookupString(182640045);
            this.lblInherited.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBoxNo
            // 
            this.lblBoxNo.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblBoxNo.Location = new System.Drawing.Point(2, 12);
            this.lblBoxNo.Name = TradeHistosyForm.LookupString(182640374);
            this.lblBoxNo.Size = new System.Drawing.Size(118, 19);
            this.lblBoxNo.TabIndex = 81;
            this.lblBoxNo.Text = TradeHistosyForm.LookupString(182639733);
            this.lblBoxNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbInherited
            // 
            this.cmbInherited.BackColor = AwardDialog.GetDesignerColor(838, 835);
            this.cmbInherited.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbInherited.FormattingEnabled = true;
            this.cmbInherited.Location = new System.Drawing.Point(126, 234);
            this.cmbInherited.Name = TradeHistosyForm.LookupString(182639959);
            this.cmbInherited.Size = new System.Drawing.Size(254, 22);
            this.cmbInherited.TabIndex = 10;
            this.cmbInherited.TabStop = false;
            // 
            // pnl_Footer
            // 
            this.pnl_Footer.BackColor = AwardDialog.GetDesignerColor(678, 677);
            this.pnl_Footer.Controls.Add(this.btnClose);
            this.pnl_Footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Footer.Location = new System.Drawing.Point(0, 422);
            this.pnl_Footer.Name = TradeHistosyForm.LookupString(182639835);
            this.pnl_Footer.Size = new System.Drawing.Size(729, 32);
            this.pnl_Footer.TabIndex = 92;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(602, 2);
            this.btnClose.Name = TradeHistosyForm.LookupString(182639871);
            this.btnClose.Size = new System.Drawing.Size(125, 29);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = TradeHistosyForm.LookupString(182639836);
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblMoney
            // 
            this.lblMoney.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblMoney.ForeColor = AwardDialog.GetDesignerColor(680, 686);
            this.lblMoney.Location = new System.Drawing.Point(11, 370);
            this.lblMoney.Name = TradeHistosyForm.LookupString(182640316);
            this.lblMoney.Size = new System.Drawing.Size(118, 39);
            this.lblMoney.TabIndex = 93;
            this.lblMoney.Text = TradeHistosyForm.LookupString(182640216);
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // spl_Content
            // 
            this.spl_Content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spl_Content.Location = new System.Drawing.Point(0, 0);
            this.spl_Content.Name = TradeHistosyForm.LookupString(182639989);
            this.spl_Content.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // spl_Content.Panel1
            // 
            this.spl_Content.Panel1.Controls.Add(this.picBoxPopup);
            this.spl_Content.Panel1.Controls.Add(this.pnl_AmuletInBox);
            // 
            // spl_Content.Panel2
            // 
            this.spl_Content.Panel2.Controls.Add(this.lstAmuletInBox);
            this.spl_Content.Size = new System.Drawing.Size(339, 422);
            this.spl_Content.SplitterDistance = 325;
            this.spl_Content.SplitterWidth = 6;
            this.spl_Content.TabIndex = 95;
            // 
            // picBoxPopup
            // 
            this.picBoxPopup.BackColor = AwardDialog.GetDesignerColor(640, 645);
            this.picBoxPopup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxPopup.Location = new System.Drawing.Point(0, 0);
            this.picBoxPopup.Name = TradeHistosyForm.LookupString(182640223);
            this.picBoxPopup.Size = new System.Drawing.Size(339, 297);
            this.picBoxPopup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBoxPopup.TabIndex = 4;
            this.picBoxPopup.TabStop = false;
            SaleDialog.AddDoubleClickHandler(this.picBoxPopup, new System.EventHandler(this.picBoxPopup_ShowFullSize), 167, 240);
            // 
            // pnl_AmuletInBox
            // 
            this.pnl_AmuletInBox.BackColor = AwardDialog.GetDesignerColor(342, 344);
            this.pnl_AmuletInBox.Controls.Add(this.lblListAmulet);
            this.pnl_AmuletInBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_AmuletInBox.Location = new System.Drawing.Point(0, 297);
            this.pnl_AmuletInBox.Name = TradeHistosyForm.LookupString(182640222);
            this.pnl_AmuletInBox.Size = new System.Drawing.Size(339, 28);
            this.pnl_AmuletInBox.TabIndex = 6;
            // 
            // lblListAmulet
            // 
            this.lblListAmulet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblListAmulet.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblListAmulet.ForeColor = AwardDialog.GetDesignerColor(365, 353);
            this.lblListAmulet.Location = new System.Drawing.Point(0, 0);
            this.lblListAmulet.Name = TradeHistosyForm.LookupString(182640221);
            this.lblListAmulet.Size = new System.Drawing.Size(339, 28);
            this.lblListAmulet.TabIndex = 0;
            this.lblListAmulet.Text = TradeHistosyForm.LookupString(182640220);
            this.lblListAmulet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblListAmulet.Visible = false;
            // 
            // lstAmuletInBox
            // 
            this.lstAmuletInBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAmuletInBox.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAmuletInBox.ForeColor = AwardDialog.GetDesignerColor(637, 632);
            AwardDialog.SetListViewFlag(this.lstAmuletInBox, true, 550, 551);
            this.lstAmuletInBox.Location = new System.Drawing.Point(0, 0);
            this.lstAmuletInBox.MultiSelect = false;
            this.lstAmuletInBox.Name = TradeHistosyForm.LookupString(182640195);
            AwardDialog.SetListViewFlag(this.lstAmuletInBox, true, 423, 420);
            this.lstAmuletInBox.Size = new System.Drawing.Size(339, 91);
            this.lstAmuletInBox.TabIndex = 0;
            this.lstAmuletInBox.UseCompatibleStateImageBehavior = false;
            this.lstAmuletInBox.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lstAmuletInBox_ItemSelectionChanged);
            SaleDialog.AddDoubleClickHandler(this.lstAmuletInBox, new System.EventHandler(this.lstAmuletInBox_ShowFullSize), 959, 1000);
            // 
            // pnl_Content
            // 
            this.pnl_Content.Controls.Add(this.txtBoxNo);
            this.pnl_Content.Controls.Add(this.smtSolvent_Paint_Tp);
            this.pnl_Content.Controls.Add(this.txtWeight);
            this.pnl_Content.Controls.Add(this.txtMoney);
            this.pnl_Content.Controls.Add(this.smtSolvent_Paint_Mg);
            this.pnl_Content.Controls.Add(this.smtTemple);
            this.pnl_Content.Controls.Add(this.lblRitual);
            this.pnl_Content.Controls.Add(this.smtMatClassType);
            this.pnl_Content.Controls.Add(this.txtRitual);
            this.pnl_Content.Controls.Add(this.lblMat);
            this.pnl_Content.Controls.Add(this.lblInherited);
            this.pnl_Content.Controls.Add(this.cmbInherited);
            this.pnl_Content.Controls.Add(this.smtCountryCode);
            this.pnl_Content.Controls.Add(this.txtGenuine);
            this.pnl_Content.Controls.Add(this.smtAmltType);
            this.pnl_Content.Controls.Add(this.lblMoney);
            this.pnl_Content.Controls.Add(this.lblBoxNo);
            this.pnl_Content.Controls.Add(this.lblCountryCode);
            this.pnl_Content.Controls.Add(this.lblTemple);
            this.pnl_Content.Controls.Add(this.lblWeight);
            this.pnl_Content.Controls.Add(this.lblAmltType);
            this.pnl_Content.Controls.Add(this.lblGenuine);
            this.pnl_Content.Controls.Add(this.lblSolvent_Paint_Mg);
            this.pnl_Content.Controls.Add(this.lblSolvent_Paint_Tp);
            this.pnl_Content.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Content.Location = new System.Drawing.Point(339, 0);
            this.pnl_Content.Name = TradeHistosyForm.LookupString(182640194);
            this.pnl_Content.Size = new System.Drawing.Size(390, 422);
            this.pnl_Content.TabIndex = 96;
            // 
            // smtSolvent_Paint_Tp
            // 
            this.smtSolvent_Paint_Tp.BackColor = System.Drawing.Color.White;
            this.smtSolvent_Paint_Tp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.smtSolvent_Paint_Tp.DisplayCode = true;
            this.smtSolvent_Paint_Tp.Location = new System.Drawing.Point(126, 187);
            this.smtSolvent_Paint_Tp.LookupCode = null;
            this.smtSolvent_Paint_Tp.LookupDataRow = null;
            this.smtSolvent_Paint_Tp.LookupName = null;
            this.smtSolvent_Paint_Tp.LookupValue = null;
            this.smtSolvent_Paint_Tp.Name = TradeHistosyForm.LookupString(182640299);
            this.smtSolvent_Paint_Tp.ReadOnly = true;
            this.smtSolvent_Paint_Tp.Size = new System.Drawing.Size(254, 19);
            this.smtSolvent_Paint_Tp.Suspended = true;
            this.smtSolvent_Paint_Tp.TabIndex = 8;
            this.smtSolvent_Paint_Tp.TabStop = false;
            // 
            // txtWeight
            // 
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWeight.CurrencyFormat = TradeHistosyForm.LookupString(182639958);
            this.txtWeight.Location = new System.Drawing.Point(126, 162);
            this.txtWeight.MaxLength = 4;
            this.txtWeight.Name = TradeHistosyForm.LookupString(182639957);
            this.txtWeight.ReadOnly = true;
            this.txtWeight.Size = new System.Drawing.Size(94, 19);
            this.txtWeight.TabIndex = 7;
            this.txtWeight.TabStop = false;
            this.txtWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMoney
            // 
            this.txtMoney.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMoney.BackColor = System.Drawing.Color.White;
            this.txtMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMoney.CurrencyFormat = TradeHistosyForm.LookupString(182640000);
            this.txtMoney.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.txtMoney.ForeColor = System.Drawing.Color.Navy;
            this.txtMoney.Location = new System.Drawing.Point(126, 370);
            this.txtMoney.MaxLength = 10;
            this.txtMoney.Name = TradeHistosyForm.LookupString(182640292);
            this.txtMoney.ReadOnly = true;
            this.txtMoney.Size = new System.Drawing.Size(254, 39);
            this.txtMoney.TabIndex = 94;
            this.txtMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // smtSolvent_Paint_Mg
            // 
            this.smtSolvent_Paint_Mg.BackColor = System.Drawing.Color.White;
            this.smtSolvent_Paint_Mg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.smtSolvent_Paint_Mg.DisplayCode = true;
            this.smtSolvent_Paint_Mg.Location = new System.Drawing.Point(126, 87);
            this.smtSolvent_Paint_Mg.LookupCode = null;
            this.smtSolvent_Paint_Mg.LookupDataRow = null;
            this.smtSolvent_Paint_Mg.LookupName = null;
            this.smtSolvent_Paint_Mg.LookupValue = null;
            this.smtSolvent_Paint_Mg.Name = TradeHistosyForm.LookupString(182640293);
            this.smtSolvent_Paint_Mg.ReadOnly = true;
            this.smtSolvent_Paint_Mg.Size = new System.Drawing.Size(254, 19);
            this.smtSolvent_Paint_Mg.Suspended = true;
            this.smtSolvent_Paint_Mg.TabIndex = 4;
            this.smtSolvent_Paint_Mg.TabStop = false;
            // 
            // smtTemple
            // 
            this.smtTemple.BackColor = System.Drawing.Color.White;
            this.smtTemple.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.smtTemple.DisplayCode = true;
            this.smtTemple.Location = new System.Drawing.Point(126, 37);
            this.smtTemple.LookupCode = null;
            this.smtTemple.LookupDataRow = null;
            this.smtTemple.LookupName = null;
            this.smtTemple.LookupValue = null;
            this.smtTemple.Name = TradeHistosyForm.LookupString(182640295);
            this.smtTemple.ReadOnly = true;
            this.smtTemple.Size = new System.Drawing.Size(254, 19);
            this.smtTemple.Suspended = true;
            this.smtTemple.TabIndex = 2;
            this.smtTemple.TabStop = false;
            // 
            // smtMatClassType
            // 
            this.smtMatClassType.BackColor = System.Drawing.Color.White;
            this.smtMatClassType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.smtMatClassType.DisplayCode = true;
            this.smtMatClassType.Location = new System.Drawing.Point(126, 212);
            this.smtMatClassType.LookupCode = null;
            this.smtMatClassType.LookupDataRow = null;
            this.smtMatClassType.LookupName = null;
            this.smtMatClassType.LookupValue = null;
            this.smtMatClassType.Name = TradeHistosyForm.LookupString(182640289);
            this.smtMatClassType.ReadOnly = true;
            this.smtMatClassType.Size = new System.Drawing.Size(254, 19);
            this.smtMatClassType.Suspended = true;
            this.smtMatClassType.TabIndex = 9;
            this.smtMatClassType.TabStop = false;
            // 
            // smtCountryCode
            // 
            this.smtCountryCode.BackColor = System.Drawing.Color.White;
            this.smtCountryCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.smtCountryCode.DisplayCode = false;
            this.smtCountryCode.DisplayFormat = TradeHistosyForm.LookupString(182640260);
            this.smtCountryCode.Location = new System.Drawing.Point(126, 112);
            this.smtCountryCode.LookupCode = null;
            this.smtCountryCode.LookupDataRow = null;
            this.smtCountryCode.LookupName = null;
            this.smtCountryCode.LookupValue = null;
            this.smtCountryCode.Name = TradeHistosyForm.LookupString(182640267);
            this.smtCountryCode.ReadOnly = true;
            this.smtCountryCode.Size = new System.Drawing.Size(254, 19);
            this.smtCountryCode.Suspended = true;
            this.smtCountryCode.TabIndex = 5;
            this.smtCountryCode.TabStop = false;
            // 
            // smtAmltType
            // 
            this.smtAmltType.BackColor = System.Drawing.Color.White;
            this.smtAmltType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.smtAmltType.DisplayCode = true;
            this.smtAmltType.Location = new System.Drawing.Point(126, 62);
            this.smtAmltType.LookupCode = null;
            this.smtAmltType.LookupDataRow = null;
            this.smtAmltType.LookupName = null;
            this.smtAmltType.LookupValue = null;
            this.smtAmltType.Name = TradeHistosyForm.LookupString(182640290);
            this.smtAmltType.ReadOnly = true;
            this.smtAmltType.Size = new System.Drawing.Size(254, 19);
            this.smtAmltType.Suspended = true;
            this.smtAmltType.TabIndex = 3;
            this.smtAmltType.TabStop = false;
            // 
            // AmuletShowDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(729, 454);
            this.Controls.Add(this.spl_Content);
            this.Controls.Add(this.pnl_Content);
            this.Controls.Add(this.pnl_Footer);
            this.Font = new System.Drawing.Font(TradeHistosyForm.LookupString(182639834), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = TradeHistosyForm.LookupString(182640193);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = TradeHistosyForm.LookupString(182640193);
            this.Shown += new System.EventHandler(this.AmuletShowDialog_Shown);
            this.pnl_Footer.ResumeLayout(false);
            this.spl_Content.Panel1.ResumeLayout(false);
            this.spl_Content.Panel2.ResumeLayout(false);
            this.spl_Content.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxPopup)).EndInit();
            this.pnl_AmuletInBox.ResumeLayout(false);
            this.pnl_Content.ResumeLayout(false);
            this.pnl_Content.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// XOR 30 gives the key of the first amulet, 31 of the last one (0 when there is none).
        /// </summary>
        internal static int GetFirstOrLastRecord(OleAmuletManager manager, int key1, int key2)
        {
            // Only the XOR of the two arguments picks the branch. For example, key1 = 5 and key2 =
            // 27 give 00101 ^ 11011 = 11110 = 30, and key1 = 4 with key2 = 27 gives 31.
            switch ((key2 ^ key1))
            {
                case 30:
                    return manager.GetFirstRecord();
                case 31:
                    return manager.GetLastRecord();
                default:
                    while (true) { }
            }
        }
    }
}
