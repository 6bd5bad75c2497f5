/*
 * Provides a single window for editing one amulet record and its award rows, which are kept in
 * reportDataSet next to a keyword table read at construction. GetInstance hands out one live
 * window and builds a new one once the old one has been disposed. The constructor reads data and
 * sets up the controls in a fixed order, then leaves the window in view mode. The Load handler
 * configures and wires the lookups, and the Shown handler applies the activation check and shows
 * either the stored record or a blank one. User edits switch the window into edit mode through
 * Control_ValueChanged unless _IsLoading is set, and SaveAmuletSaleList copies the controls into
 * the award row, stores it through OleAmuletManager and reloads it by the key that comes back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using System.Data;
using System.Data.SqlClient;

using SolnoVan.Sky;
using SolnoVan.Common;


using SolnoVan.Manager;
using SolnoVan.Helper;
using SolnoVan.Model;

namespace SolnoVan.Windows
{
    public partial class AmuletForm : Form
    {
        /// <summary>
        /// Supplies the connection string, the two image lists and the main menu entries this
        /// window uses.
        /// </summary>
        private AppSession session;

        /// <summary>
        /// Cached window returned by GetInstance; it is replaced once it has been disposed.
        /// </summary>
        private static AmuletForm _uniqueInstance ;

        /// <summary>
        /// Copied from the session before LoadKeywordData and InitManagers run, since both read it.
        /// </summary>
        private string conn;

        private MediaDialog mediaDialog;
        private SaleDialog saleDialog;
        private AwardDialog awardDialog;
        private SaveAllConfirmDialog saveDialog;
        private TextViewlDialog textDialog;

        private OleAmuletManager oleAmuletManager;
        private OleSlipManager oleSlipManager;
        private OleAjarnManager oleAjarnManager;

        /// <summary>
        /// Read only by the __IsInAddEditMode setter. Together with rowIndex not being -1 and a
        /// non-empty certify table, it enables the refresh button.
        /// </summary>
        private DataRow rowCurrent = null;
        private int rowIndex;
        /// <summary>
        /// Key of the stored record on screen; null means a blank, unsaved record. Most record
        /// actions, the seller/buyer button and the cancel button need it to have a value, and a
        /// save sets it to the key returned by the store.
        /// </summary>
        private int? itemId = null;

        /// <summary>
        /// Compared with the code about to be saved; when the two match, IsCodeDuplicate is not
        /// called.
        /// </summary>
        private string msg;
        /// <summary>
        /// Holds the keyword table read at construction; its rows are also merged into
        /// reportDataSet.
        /// </summary>
        private DataSet dsAmuletCode;

        /// <summary>
        /// Set to true by ApplyAccessRight when the activation check fails. It picks the sale or
        /// pawn caption for callD3ToolStripButton, is required to enable callD4ToolStripButton and
        /// disables addChartButton.
        /// </summary>
        private bool _IsAllowEditRecordOnly;
        /// <summary>
        /// Copied from session.IsAutoSequnce in the Shown handler. When true, the saved code comes
        /// from the manager's sequence and focus starts at materialLookup; when false, the typed
        /// purchase code is used. SetFirstFocus runs in the constructor while this is still false,
        /// so the first focus there is the purchase code box.
        /// </summary>
        private bool _HaveFrontOffice;

        private System.ComponentModel.IContainer components;
        private TextBox normalRateTextBox;
        private Label normalRateLabel;
        private TextBox descriptionTextBox;
        private Label descriptionLabel;
        private Label patternLabel;
        private SmartLookup typeLookup;
        private Label typeLabel;
        private Label materialLabel;
        private Label purchaseCodeLabel;
        private SmartLookup weightLookup;
        private SmartLookup originRateLookup;
        private SmartLookup amuletDetailLookup;
        private Label flawLabel;
        private Label weightLabel;
        private Label originRateLabel;
        private Label amuletDetailLabel;
        private ComboBox pieceDetailComboBox;
        private CurrencyTextBox flawTextBox;
        private Label pieceDetailLabel;
        private SmartLookup costLookup;
        private DateTimeTextBox documentDateTextBox;
        private Label costLabel;
        private Label documentDateLabel;
        private SmartLookup materialLookup;
        private PictureBox frontPictureBox;
        private SmartLookup patternLookup;
        private Button sellerBuyerButton;
        private Label amuletNumberLabel;
        private Label ageLabel;
        private Label amuletTypeLabel;
        private TextBox amuletTypeTextBox;
        private SmartLookup amuletNumberLookup;
        private DateTimeTextBox ageDateTextBox;
        private Label branchLabel;
        private Label yearLabel;
        private Label ceremonyLabel;
        private CurrencyTextBox branchTextBox;
        private CurrencyTextBox yearTextBox;
        private CurrencyTextBox ceremonyTextBox;
        private CurrencyTextBox templeTextBox;
        private Label templeLabel;
        private CurrencyTextBox contractTextBox;
        private Label contractDateLabel;
        private ToolStrip latestToolStrip;
        private ToolStripButton detailToolStripButton;
        private ToolStripButton showTimeToolStripButton;
        private ToolStripLabel latestToolStripLabel;
        private ToolStripSeparator latestToolStripSeparator;
        private DataGridView certifyGridView;
        private Panel detailPanel;
        private CurrencyTextBox remarkAmountTextBox;
        private Label remarkLabel;
        private Label paymentMethodLabel;
        private Label processingRateLabel;
        private Label principalLabel;
        private CurrencyTextBox paymentMethodTextBox;
        private CurrencyTextBox principalTextBox;
        private CurrencyTextBox processingRateTextBox;
        private TextBox ctsCodeTextBox;
        private RadioButton lumpSumRadioButton;
        private RadioButton noRadioButton;
        private RadioButton silkRadioButton;
        private RadioButton coinRRadioButton;
        private RadioButton coinMRadioButton;
        private ToolStripButton refreshToolStripButton;
        private ToolStrip nameToolStrip;
        private ToolStripLabel nameToolStripLabel;
        private ToolStripButton callD3ToolStripButton;
        private ToolStripButton callD4ToolStripButton;
        private ToolStripSeparator refreshToolStripSeparator;
        private Button addButton;
        private Button cancelButton;
        private Button confirmButton;
        private Button saveFinalButton;
        private Button saveDraftButton;
        private Button editButton;
        private Panel commandPanel;
        private ToolStripSeparator nameToolStripSeparator;
        private Label ctsCodeLabel;
        private DataSet reportDataSet;
        private DataTable requestCertifyResultTable;
        private DataColumn amuletNoDataColumn;
        private DataColumn certifyDataColumn;
        private DataColumn statusDataColumn;
        private DataColumn idnoDataColumn;
        private DataColumn createDateDataColumn;
        private TextBox purchaseCodeTextBox;
        private ToolStrip resultToolStrip;
        private ToolStripSplitButton resultSplitButton;
        private ToolStripMenuItem notPassedMenuItem;
        private ToolStripMenuItem middleMenuItem;
        private ToolStripMenuItem earlyMenuItem;
        private ToolStripMenuItem undecidedMenuItem;
        private ToolStripSeparator resultSeparator1;
        private ToolStripMenuItem cancelResultMenuItem;
        private Label shopPriceLabel;
        private CurrencyTextBox shopPriceTextBox;
        private Panel historyPanel;
        private Panel infoPanel;
        private SplitContainer mainSplitContainer;
        private SplitContainer rightSplitContainer;
        private Button discardButton;
        private Button revertButton;
        private ToolTip buttonToolTip;
        private DataGridViewTextBoxColumn statusColumn;
        private DataGridViewTextBoxColumn idnoColumn;
        private DataGridViewTextBoxColumn createDateColumn;
        private DataGridViewTextBoxColumn amuletNoColumn;
        private DataGridViewTextBoxColumn certifyColumn;
        private SplitContainer pictureSplitContainer;
        private PictureBox backPictureBox;
        private Button addChartButton;
        private ToolStripMenuItem dryMenuItem;
        private ToolStripDropDownButton confirmDropDownButton;
        private ToolStripMenuItem openConfirmFormMenuItem;
        private ToolStripMenuItem confirmMenuItem;
        private ToolStripSeparator confirmSeparator1;
        private ToolStripMenuItem openConfirmHistoryFormMenuItem;
        private ToolStripMenuItem confirmHistoryMenuItem;
        private ToolStripSeparator confirmSeparator2;
        private ToolStripMenuItem openObservationFormMenuItem;
        private ToolStripMenuItem observationHistoryMenuItem;
        private ToolStripSeparator confirmSeparator3;
        private ToolStripMenuItem referPreviousMenuItem;
        private Label annualRateLabel;
        private CurrencyTextBox amountTextBox;
        private Label amountLabel;
        private TextBox annualNoteTextBox;
        private Button idCardButton;
        private ToolStripSeparator resultSeparator2;
        private ToolStripMenuItem moreMenuItem;
        private TextBox annualRateTextBox;
        private TextBox runningNumberTextBox;
        private SmartLookup participantLookup;
        private Label participantLabel;
        private Label teacherLabel;
        private TextBox teacherTextBox;

        // ตัวแปร flag ว่า กำลังสร้าง/แก้ไข หรือ ไม่
        private bool _IsInAddEditMode = true;

        /// <summary>
        /// True while controls are filled by code, so their change events do not switch the window
        /// into edit mode. It starts true and the constructor clears it as its last step; saving
        /// and reloading set it again around their work.
        /// </summary>
        private bool _IsLoading = true;

        /// <summary>
        /// Setting this flag redraws the command buttons and toolbar from three inputs: the flag
        /// itself, whether itemId has a value, and _IsAllowEditRecordOnly. For example, with a
        /// stored record (itemId 5) and the flag set to false, the cancel button shows, add and
        /// confirm hide, and the confirm menu items and the detail and time buttons become enabled.
        /// With the flag set to true they all turn off, and add and confirm show.
        /// </summary>
        private bool __IsInAddEditMode
        {
            get
            {
                return _IsInAddEditMode;
            }

            set
            {
                _IsInAddEditMode = value;

                editButton.Visible = true;
                // The cancel button is offered only when viewing a stored record, never during an
                // edit.
                cancelButton.Visible = !_IsInAddEditMode && itemId.HasValue;
                addButton.Visible = _IsInAddEditMode;
                confirmButton.Visible = _IsInAddEditMode;

                openConfirmFormMenuItem.Enabled = confirmMenuItem.Enabled = openConfirmHistoryFormMenuItem.Enabled = confirmHistoryMenuItem.Enabled = openObservationFormMenuItem.Enabled = observationHistoryMenuItem.Enabled = referPreviousMenuItem.Enabled = !_IsInAddEditMode && itemId.HasValue;
                sellerBuyerButton.Visible = itemId.HasValue;
                callD3ToolStripButton.Enabled = !_IsInAddEditMode && itemId.HasValue;
                callD3ToolStripButton.Text = _IsAllowEditRecordOnly ? Resource.BTN_SALE : Resource.BTN_PAWN;
                callD4ToolStripButton.Enabled = !_IsInAddEditMode && itemId.HasValue && _IsAllowEditRecordOnly;

                detailToolStripButton.Enabled = !_IsInAddEditMode && itemId.HasValue;
                showTimeToolStripButton.Enabled = !_IsInAddEditMode && itemId.HasValue;
                // Unlike the other buttons, refresh depends on the grid position and the certify
                // rows, not on the edit flag.
                refreshToolStripButton.Enabled = rowCurrent != null && rowIndex != -1 && requestCertifyResultTable.Rows.Count > 0;
                addChartButton.Enabled = !_IsAllowEditRecordOnly;
            }
        }

        #region >--- Constructor ---<

        /// <summary>
        /// Returns the existing window while it is alive, so the session passed on later calls is
        /// ignored until that window is disposed. A non-modal form that has been closed is
        /// disposed, so the next call builds a fresh one.
        /// </summary>
        public static AmuletForm GetInstance(AppSession session)
        {
            if (_uniqueInstance == null)
            {
                _uniqueInstance = new AmuletForm(session);
            }
            else
            {
                if (_uniqueInstance.IsDisposed)
                {
                    _uniqueInstance = new AmuletForm(session);
                }
            }

            return _uniqueInstance;
        }

        /// <summary>
        /// The order matters: conn must be set before the keyword data and managers are read,
        /// SetTxtBxMaxLength uses the oleAmuletManager created in InitManagers, and the edit-mode
        /// setter runs last because it reads controls, itemId and the certify table.
        /// </summary>
        public AmuletForm(AppSession session)
        {
            InitializeComponent();

            this.session = session;

            this.conn = session.ConnectionString;

            LoadKeywordData();

            InitManagers();

            InitDialogs();

            SetbuttonPic();

            InitDataGridView();

            SetTxtBxMaxLength();

            InitCboGenuine();

            SetFirstFocus();

            SetTxtBxKeyDownEvent();

            // With itemId still null, this hides the cancel, seller/buyer, add and confirm buttons
            // and disables the record menu items and toolbar buttons until a record is loaded.
            __IsInAddEditMode = false;
            // From here on, user changes to the controls switch the window into edit mode.
            _IsLoading = false;
        }

        /// <summary>
        /// Called from the Load handler. Each lookup takes its caption from its matching label, the
        /// material, detail and type lookups are marked required, and every lookup is set to
        /// refresh its list each time. Only the pattern lookup hides its code.
        /// </summary>
        private void InitExtenderProviders()
        {
            materialLookup.Caption = materialLabel.Text;
            amuletDetailLookup.Caption = amuletDetailLabel.Text;
            typeLookup.Caption = typeLabel.Text;
            patternLookup.Caption = patternLabel.Text;
            weightLookup.Caption = weightLabel.Text;
            originRateLookup.Caption = originRateLabel.Text;
            costLookup.Caption = costLabel.Text;
            participantLookup.Caption = participantLabel.Text;

            materialLookup.Required = true;
            amuletDetailLookup.Required = true;
            typeLookup.Required = true;

            patternLookup.SetSmartDialogAlwaysClosedOnEnter = true;
            weightLookup.SetSmartDialogAlwaysClosedOnEnter = true;
            originRateLookup.SetSmartDialogAlwaysClosedOnEnter = true;
            costLookup.SetSmartDialogAlwaysClosedOnEnter = true;
            participantLookup.SetSmartDialogAlwaysClosedOnEnter = true;

            materialLookup.IsRefreshAlways = true;
            amuletDetailLookup.IsRefreshAlways = true;
            typeLookup.IsRefreshAlways = true;

            patternLookup.IsRefreshAlways = true;
            weightLookup.IsRefreshAlways = true;
            originRateLookup.IsRefreshAlways = true;
            costLookup.IsRefreshAlways = true;
            participantLookup.IsRefreshAlways = true;

            patternLookup.DisplayCode = false;
        }

        /// <summary>
        /// Reads the keyword table through DataHelper into a new dsAmuletCode and merges it into
        /// reportDataSet, so that data set also carries the keyword rows.
        /// </summary>
        private void LoadKeywordData()
        {
            dsAmuletCode = new DataSet();
            dsAmuletCode.Merge(DataHelper.GetDataTable(conn, Resource.DT_KEYWORD));
            reportDataSet.Merge(dsAmuletCode);
        }

        private void InitDialogs()
        {
            mediaDialog = new MediaDialog(session);
            saleDialog = new SaleDialog(session);
            awardDialog = new AwardDialog(session);
            saveDialog = new SaveAllConfirmDialog(session);

            textDialog = new TextViewlDialog(session); 
        }

        /// <summary>
        /// The managers come from their GetInstance methods; the slip manager is built from the
        /// whole session, the others from the connection string.
        /// </summary>
        private void InitManagers()
        {
            oleAmuletManager = OleAmuletManager.GetInstance(conn);
            oleSlipManager = OleSlipManager.GetInstance(session);

            oleAjarnManager = OleAjarnManager.GetInstance(conn);
        }

        /// <summary>
        /// Images are fetched by key from the session's two image lists. One drop-down image is
        /// shared by the confirm button and all its menu items.
        /// </summary>
        private void SetbuttonPic()
        {
            editButton.Image = session.ImageList.Images[Resource.IMAGE_CREATE];

            cancelButton.Image = session.ImageList.Images[Resource.IMAGE_DELETE];

            addButton.Image = session.ImageList.Images[Resource.IMAGE_SAVE];

            confirmButton.Image = session.ImageList.Images[Resource.IMAGE_CANCEL];

            detailToolStripButton.Image = session.ImageList.Images[Resource.IMAGE_MOVE];

            showTimeToolStripButton.Image = session.ImageList.Images[Resource.IMAGE_COPY];

            refreshToolStripButton.Image = session.ImageList.Images[Resource.IMAGE_PRINT];

            System.Drawing.Image img = session.ImageList.Images[Resource.IMAGE_DROP_DOWN];

            confirmDropDownButton.Image = img;

            openConfirmFormMenuItem.Image = img;
            confirmMenuItem.Image = img;
            openConfirmHistoryFormMenuItem.Image = img;
            confirmHistoryMenuItem.Image = img;

            openObservationFormMenuItem.Image = img;
            observationHistoryMenuItem.Image = img;

            referPreviousMenuItem.Image = img;


            callD3ToolStripButton.Image = session.ImageList2.Images[Resource.IMAGE2_ACCESS_RIGHT];
            callD4ToolStripButton.Image = session.ImageList2.Images[Resource.IMAGE2_REVISE_PRICE];

            addChartButton.Image = session.ImageList.Images[Resource.IMAGE_REPORT_16x16];
            idCardButton.Image = session.ImageList2.Images[Resource.IMAGE2_SMALL_STAR_2];
        }

        /// <summary>
        /// เพิ่ม ค่าเริ่มต้น ของ data grid view
        /// </summary>
        private void InitDataGridView()
        {
            // Shows both the row headers and the grid's new-row line.
            certifyGridView.RowHeadersVisible = certifyGridView.AllowUserToAddRows = true;
            
        }

        /// <summary>
        /// set textBox MaxLength
        /// </summary>
        private void SetTxtBxMaxLength()
        {
            // Each keyword row carries a length in KTypeId (negative values become 0) and a name.
            // The first prefix the name matches picks the text box that gets the length, while the
            // item number must match exactly. Rows without a string name are skipped, and when
            // several rows match one box, the last one read wins. For example, KTypeId -4 on a row
            // whose name starts with the price text sets descriptionTextBox.MaxLength to 0.
            DataSet ds = oleAmuletManager.GetDataSet();
            int maxLength = 0;

            foreach (DataRow row in ds.Tables[Resource.DT_KEYWORD].Rows)
            {
                int length = Convert.ToInt32(row["KTypeId"]);
                maxLength = length < 0 ? 0 : length;

                string name;
                if ((name = row["KName"] as string) == null)
                    continue;

                // เอา name ไปเทียบกับ ค่าที่กำหนดใน resource
                if (name.StartsWith(Resource.TEXT_MCDATE))
                    patternLookup.MaxLength = maxLength;
                else if (name.StartsWith(Resource.TEXT_PRICE))
                    descriptionTextBox.MaxLength = maxLength;
                else if (name.StartsWith(Resource.TEXT_CREDIT))
                    normalRateTextBox.MaxLength = maxLength;
                else if (name.StartsWith(Resource.TEXT_AGE))
                    annualNoteTextBox.MaxLength = maxLength;
                else if (name == Resource.TEXT_ITEMNO)
                    teacherTextBox.MaxLength = maxLength;
            }

            ds = null;
        }

        #endregion

        #region >--- Private Methds ---<

        /// <summary>
        /// Focus goes to the purchase code box when the code is typed by hand, otherwise to the
        /// material lookup, with the caret placed after any existing text.
        /// </summary>
        private void SetFirstFocus()
        {
            if (!_HaveFrontOffice)
            {
                purchaseCodeTextBox.Focus();
                purchaseCodeTextBox.SelectionStart = purchaseCodeTextBox.Text.Length;
                return;
            }

            materialLookup.Focus();
            if (materialLookup.Text != null)
            {
                materialLookup.SelectionStart = materialLookup.Text.Length;
            }
        }

        /// <summary>
        /// fill Combo boz แสดงรายการโค้ด type ของรายการรับซื้อขาย
        /// </summary>
        private void InitCboGenuine()
        {
            // Builds a two-column table whose value column holds GenuineType, so the combo's
            // SelectedValue is a GenuineType rather than text. The three entries appear as pawn,
            // sale and award, in that order.
            DataTable dt = new DataTable();

            DataColumnCollection dtCols = dt.Columns;
            dtCols.AddRange(new DataColumn[] {     
                new DataColumn(Resource.DATA_VALUE_MEMBER, typeof(GenuineType)),
                new DataColumn(Resource.DATA_DISPLAY_MEMBER)
            });

            DataRowCollection dtRows = dt.Rows;

            dtRows.Add(GenuineType.Pawn, Resource.TEXT_PAWN);
            dtRows.Add(GenuineType.Sale, Resource.TEXT_SALE);
            dtRows.Add(GenuineType.Award, Resource.TEXT_AWARD);

            // FillAmuletRow later hands this combo to UIHelper.FillRow for the award type column.
            pieceDetailComboBox.DataSource = dt;
            pieceDetailComboBox.DisplayMember = Resource.DATA_DISPLAY_MEMBER;
            pieceDetailComboBox.ValueMember = Resource.DATA_VALUE_MEMBER;

            dt = null;
        }

        /// <summary>
        /// Only a stored record has media. After the dialog closes, the media are reloaded so the
        /// window shows any changes made in it.
        /// </summary>
        private void ShowMediaDialog()
        {
            if (!itemId.HasValue)
                return;

            mediaDialog.ShowDialog(itemId.Value);
            LoadAmuletMedia();
        }
        #endregion

        #region >--- Events ---<

        /// <summary>
        /// Lookups are configured before their Leave events are wired. InitLookupNEvents then runs
        /// the edit handler once, so it runs before the Shown handler.
        /// </summary>
        private void AmuletForm_Load(object sender, EventArgs e)
        {
            InitExtenderProviders();
            InitLookupNEvents();
        }

        /// <summary>
        /// The activation check runs before the front-office flag is read, and then the stored or
        /// blank record is shown.
        /// </summary>
        private void AmuletForm_Shown(object sender, EventArgs e)
        {
            this.ApplyAccessRight();
            _HaveFrontOffice = session.IsAutoSequnce;
            RefreshMemberData();
        }

        /// <summary>
        /// Only changes that leave the box marked Modified count as user edits; others are ignored
        /// here.
        /// </summary>
        private void Field_TextChanged(object sender, EventArgs e)
        {
            if ((sender as TextBoxBase).Modified)
                Control_ValueChanged(sender, e);
        }

        /// <summary>
        /// Ignored while loading. Once the window is in edit mode, the setter is not run again on
        /// each keystroke.
        /// </summary>
        private void Control_ValueChanged(object sender, EventArgs e)
        {
            if (_IsLoading)
                return;

            if (!_IsInAddEditMode)
                __IsInAddEditMode = true;
        }

        /// <summary>
        /// Leaving the last price box sends focus to the add button, which is the one shown while
        /// editing.
        /// </summary>
        private void ShopPriceTextBox_Leave(object sender, EventArgs e)
        {
            addButton.Focus();
        }

        private void Preview_Click(object sender, EventArgs e)
        {
            ShowMediaDialog();
        }

        private void AddChart_Click(object sender, EventArgs e)
        {
            this.ShowPreview(this.Text);
        }
        #endregion

        /// <summary>
        /// Asks whether the unsaved edits may be discarded.
        /// </summary>
        internal static DialogResult ConfirmCancelEdit(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 36:
                    return ShareConfirmDialog.Show(MessageSystem.CancelEditConfirmHeader, MessageSystem.CancelEditConfirm, string.Empty);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// XOR 72 checks the tables before a record is added, 73 before printing.
        /// </summary>
        internal static bool ႥႣ(AppSession session, string[] tableNames, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 72:
                    return AmuletHelper.ValidateDatabase(session, tableNames);
                case 73:
                    return AmuletHelper.ValidatePrintDatabase(session, tableNames);
                default:
                    while (true) { }
            }
        }

        internal static void FillTextBox(TextBox textBox, object value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 79:
                    UIHelper.FillControl(textBox, value);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static System.Reflection.Assembly GetExecutingAssembly(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 83:
                    return System.Reflection.Assembly.GetExecutingAssembly();
                default:
                    while (true) { }
            }
        }

        #region >--- Record ---<

        // Whether the loaded record has been sold (its sale type is set).
        private bool hasSaleType;

        private void SetEditState(bool isEditing)
        {
            // The property setter redraws the buttons from the flag.
            __IsInAddEditMode = isEditing;
        }

        /// <summary>
        /// Unsaved input: the window is being edited, or the record or its awards hold changed rows.
        /// </summary>
        private bool IsDataChanged()
        {
            // HasChanges looks at every table in reportDataSet, including the keyword table merged
            // in at construction, so a pending change in any of them counts.
            return _IsInAddEditMode || reportDataSet.HasChanges();
        }

        private bool IsTableChanged(string tableName)
        {
            // A missing table counts as unchanged. GetChanges returns null when no row is added,
            // modified or deleted.
            DataTable table = reportDataSet.Tables[tableName];
            return table != null && table.GetChanges() != null;
        }

        /// <summary>
        /// Empties the window for a new record. The record tables are read once (as the empty record
        /// of key 0), so a new row can be made before any record has been loaded.
        /// </summary>
        private void LoadBlankAmulet()
        {
            // The Contains check makes the record of key 0 load only for the first blank record;
            // later blanks reuse the tables already in reportDataSet.
            if (!reportDataSet.Tables.Contains(Constant.TABLE_AWARD))
            {
                reportDataSet.Merge(oleAmuletManager.GetRecord(0));
            }

            ReadData();
        }

        /// <summary>
        /// The award grid is bound to the record's award table; this picks up its current row.
        /// </summary>
        private void LoadAmuletListHistory()
        {
            // When the grid has no current row, null is passed on to LoadAmuletTradeHistory.
            LoadAmuletTradeHistory(certifyGridView.CurrentRow);
        }

        /// <summary>
        /// Saves the record on screen with its awards. The input and the trial limit are checked first,
        /// typed lookup names become master records, the record row is filled from the window, and the
        /// stored record is read back into the window.
        /// </summary>
        private void SaveAmuletSaleList()
        {
            // Validate runs validation on the control losing focus, so a value still being typed
            // is committed before the checks read the controls.
            this.Validate();

            if (!ValidateInput())
                return;

            // The check on the award table must also pass before anything is written.
            if (!AmuletHelper.ValidatePrintDatabase(session, Constant.TABLE_AWARD))
                return;

            try
            {
                // Set for the whole save so the reload below does not flip the window into edit
                // mode. The finally block clears it on every path, including the duplicate return
                // and a failure.
                _IsLoading = true;

                SaveData();

                // With front office the code is a new sequence from the manager; otherwise it is
                // the trimmed purchase code, so " A12 " is saved as "A12".
                string code = _HaveFrontOffice ? oleAmuletManager.GetSequence() : purchaseCodeTextBox.Text.Trim();

                // A record saved again under its own code is not a duplicate of itself.
                if (msg != code && oleAmuletManager.IsCodeDuplicate(code))
                {
                    ShowDuplicateCodeMessage();
                    return;
                }

                FillAmuletRow(code);

                // The store returns the saved data set, and the key is read from its first award
                // row. Any exception in this block, including from these two lines, shows the
                // fail-to-save message and leaves the edit state unchanged, because SetEditState
                // is not reached.
                DataSet saved = oleAmuletManager.UpdateRecord(reportDataSet);
                int savedKey = Convert.ToInt32(saved.Tables[Constant.TABLE_AWARD].Rows[0][AmuletData.TABLE_AWARD_FIELD_KEY]);

                ActivateForm();
                // itemId is set before LoadAmulet so the reload reads the saved key. The edit
                // state is cleared last so the setter sees that key and shows the record actions.
                itemId = savedKey;
                LoadAmulet();
                RefreshData();
                SetEditState(false);
            }
            catch (Exception exception)
            {
                ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, exception, this.Text);
            }
            finally
            {
                _IsLoading = false;
            }
        }

        /// <summary>
        /// Writes the window into the record row, the reverse of LoadAmuletListDetail. The sale fields are
        /// only shown here (the sale dialog fills them), so the row keeps its own values for them.
        /// </summary>
        private void FillAmuletRow(string code)
        {
            // A stored record with exactly one row is edited in place, which leaves the row
            // Modified. Otherwise the table is cleared and a detached new row is filled. Clear
            // removes rows outright instead of marking them Deleted, so the store only sees the
            // new row, as Added.
            DataTable table = reportDataSet.Tables[Constant.TABLE_AWARD];
            DataRow row;

            if (itemId.HasValue && table.Rows.Count == 1)
            {
                row = table.Rows[0];
            }
            else
            {
                table.Clear();
                row = table.NewRow();
            }

            row[AmuletData.TABLE_AWARD_FIELD_AWD_CD] = code;
            FillLookupRow(row, AmuletData.TABLE_AWARD_FIELD_CTG_CD, AmuletData.TABLE_AWARD_FIELD_CTG_NM, originRateLookup);
            FillLookupRow(row, AmuletData.TABLE_AWARD_FIELD_TMP_SEQ, AmuletData.TABLE_AWARD_FIELD_TMP_NM, materialLookup);
            // The cast to object writes the pattern's name itself as the value, rather than
            // passing the lookup control. The pattern lookup also hides its code on screen.
            UIHelper.FillRow(row, AmuletData.TABLE_AWARD_FIELD_SIZ_CD, (object)patternLookup.LookupName);
            UIHelper.FillRow(row, AmuletData.TABLE_AWARD_FIELD_AWD_INFO, descriptionTextBox);
            UIHelper.FillRow(row, AmuletData.TABLE_AWARD_FIELD_BHV, ctsCodeTextBox);
            UIHelper.FillRow(row, AmuletData.TABLE_AWARD_FIELD_PLN, teacherTextBox);
            FillLookupRow(row, AmuletData.TABLE_AWARD_FIELD_DONOR_SEQ, AmuletData.TABLE_AWARD_FIELD_DONOR_NM, costLookup);
            FillLookupRow(row, AmuletData.TABLE_AWARD_FIELD_CRMNL_SEQ, AmuletData.TABLE_AWARD_FIELD_CRMNL_NM, typeLookup);
            FillLookupRow(row, AmuletData.TABLE_AWARD_FIELD_GRP_CRMNL_SEQ, AmuletData.TABLE_AWARD_FIELD_GRP_CRMNL_NM, amuletDetailLookup);
            FillLookupRow(row, AmuletData.TABLE_AWARD_FIELD_HCLTR_CTG_CD, AmuletData.TABLE_AWARD_FIELD_HCLTR_CTG_NM, participantLookup);
            FillAmountRow(row, AmuletData.TABLE_AWARD_FIELD_RCMNDT_RING_AMOUNT, flawTextBox);
            UIHelper.FillRow(row, AmuletData.TABLE_AWARD_FIELD_AWD_TYPE, pieceDetailComboBox);

            // When neither coin radio button is checked, the buy type keeps whatever the row
            // already holds. The other radio buttons are not written here.
            if (coinMRadioButton.Checked)
                row[AmuletData.TABLE_AWARD_FIELD_BUY_TYPE] = BuyType.Buy;
            else if (coinRRadioButton.Checked)
                row[AmuletData.TABLE_AWARD_FIELD_BUY_TYPE] = BuyType.Rent;

            // An invalid or empty date is stored as no value instead of being read through Value.
            row[AmuletData.TABLE_AWARD_FIELD_BUY_DT] = documentDateTextBox.IsValidValue ? (object)documentDateTextBox.Value : DBNull.Value;
            FillLookupRow(row, AmuletData.TABLE_AWARD_FIELD_TRIL_CTG, AmuletData.TABLE_AWARD_FIELD_TRIL_CTG_NM, weightLookup);
            FillAmountRow(row, AmuletData.TABLE_AWARD_FIELD_BUY_PRCE_AMT, processingRateTextBox);
            FillAmountRow(row, AmuletData.TABLE_AWARD_FIELD_REPAIR_AMT, principalTextBox);
            FillAmountRow(row, AmuletData.TABLE_AWARD_FIELD_CERT_AMT, paymentMethodTextBox);
            UIHelper.FillRow(row, AmuletData.TABLE_AWARD_FIELD_RMRK, normalRateTextBox);
            FillAmountRow(row, AmuletData.TABLE_AWARD_FIELD_ESTM_PRCE_AMT, shopPriceTextBox);
            FillAmountRow(row, AmuletData.TABLE_AWARD_FIELD_OTHER_AMT, amountTextBox);
            UIHelper.FillRow(row, AmuletData.TABLE_AWARD_FIELD_COST_RMRK, annualNoteTextBox);

            // Only the new row still has to be added. The in-place row already belongs to the
            // table, and adding it again would throw.
            if (row.RowState == DataRowState.Detached)
            {
                table.Rows.Add(row);
            }
        }

        // The value goes to the key column and the shown name to the name column (they may be one column).
        private static void FillLookupRow(DataRow row, string valueColumn, string nameColumn, SmartLookup lookup)
        {
            // For example, with nothing picked, LookupValue is null, so the key column gets
            // whatever FillRow writes for the lookup and the name column keeps its previous value.
            UIHelper.FillRow(row, valueColumn, lookup);
            if (lookup.LookupValue != null)
            {
                UIHelper.FillRow(row, nameColumn, (object)lookup.LookupName);
            }
        }

        // An empty or unreadable amount is stored as no value (CurrencyTextBox.Value throws on it).
        private static void FillAmountRow(DataRow row, string column, CurrencyTextBox amount)
        {
            row[column] = amount.IsValidValue ? (object)amount.Value : DBNull.Value;
        }

        /// <summary>
        /// Without an activation the program runs as a trial: records may be added and edited, not deleted.
        /// </summary>
        private void ApplyAccessRight()
        {
            // The activation check is called with false as its second argument. Reassigning the
            // flag to itself reruns the setter, so the sale or pawn caption, the callD4 button and
            // the chart button follow the new access right.
            _IsAllowEditRecordOnly = !AmuletHelper.ValidateActivate(session, false);
            __IsInAddEditMode = _IsInAddEditMode;
        }

        /// <summary>
        /// Each lookup reloads its master list when it is left, so names added on save are offered next
        /// time, and the window then shows a blank record.
        /// </summary>
        private void InitLookupNEvents()
        {
            // Each call adds another set of handlers; this method is only called from the Load
            // handler.
            materialLookup.Leave += new EventHandler(MaterialLookup_RefreshData);
            amuletDetailLookup.Leave += new EventHandler(AmuletDetailLookup_RefreshData);
            typeLookup.Leave += new EventHandler(TypeLookup_RefreshData);
            patternLookup.Leave += new EventHandler(PatternLookup_RefreshData);
            weightLookup.Leave += new EventHandler(WeightLookup_RefreshData);
            originRateLookup.Leave += new EventHandler(OriginRateLookup_RefreshData);
            costLookup.Leave += new EventHandler(CostLookup_RefreshData);
            participantLookup.Leave += new EventHandler(ParticipantLookup_RefreshData);

            // Runs the edit button's handler once after wiring, before the window is shown.
            EditButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Shows the stored record again, or a blank one when none is loaded.
        /// </summary>
        private void RefreshMemberData()
        {
            // For a stored record, the reload is bracketed by _IsLoading so the controls it fills
            // do not count as edits, and then edit mode is turned off. The blank path leaves both
            // the flag and the edit state as they are.
            if (itemId.HasValue)
            {
                _IsLoading = true;
                LoadAmulet();
                RefreshData();
                SetEditState(false);
                _IsLoading = false;
            }
            else
            {
                LoadBlankAmulet();
            }
        }

        /// <summary>
        /// Enter in a one-line input moves on to the next input (a lookup moves on by itself once a
        /// value is picked).
        /// </summary>
        private void SetTxtBxKeyDownEvent()
        {
            // Only direct children of detailPanel are scanned, so boxes inside nested panels get
            // no handler. Multiline boxes keep Enter for new lines, and SmartLookup controls are
            // skipped even when they derive from TextBoxBase.
            foreach (Control control in detailPanel.Controls)
            {
                TextBoxBase textBox = control as TextBoxBase;
                if (textBox != null && !textBox.Multiline && !(control is SmartLookup))
                {
                    textBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);
                }
            }
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                UIHelper.NextControl(this, (Control)sender);
            }
        }

        // Past the last record the first one is shown.
        private void RunCallD3Button()
        {
            CallD3ToolStripButton_Click(this, EventArgs.Empty);
        }

        // Before the first record the last one is shown.
        private void RunDiscardButton()
        {
            DiscardButton_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Printing needs a stored record and passes the trial check on the printed table.
        /// </summary>
        private bool Ⴍ(string tableName)
        {
            // The itemId test comes first, so an unsaved record fails without calling the trial
            // check.
            return itemId.HasValue && AmuletHelper.ValidatePrintDatabase(session, tableName);
        }

        private System.Collections.IEnumerator GetRowEnumerator(DataRowCollection rows, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 25:
                    return rows.GetEnumerator();
                default:
                    while (true) { }
            }
        }

        // XOR 53 the lookup's code, 52 its name.
        private string GetLookupText(SmartLookup lookup, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 52:
                    return lookup.LookupName;
                case 53:
                    return lookup.LookupCode;
                default:
                    while (true) { }
            }
        }

        #endregion

        #region >--- Designer events ---<

        private void AmuletForm_Activated(object sender, EventArgs e)
        {
            // The amulet menu entry is marked while this window is in front.
            AmuletHelper.SetMenuBackColorItem(session.MniAmuletAdd, session.MainMenuStrip);
        }

        // Delete.
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DeleteData();
        }

        // Cancel: the edits are dropped and the stored record (or a blank one) is shown again.
        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            // When ItemHighlight returns true, the cancel stops and the window is left as it is.
            if (ItemHighlight())
                return;

            // Edit mode is turned off before the reload, so a blank record, whose edit state
            // RefreshMemberData does not touch, also ends in view mode.
            SetEditState(false);
            RefreshMemberData();
        }

        // Edit the amulet code.
        private void SaveDraftButton_Click(object sender, EventArgs e)
        {
            // Edit mode is entered before the code is changed, so the add and confirm buttons are
            // shown while it is edited.
            SetEditState(true);
            EditAmuletCode();
        }

        /// <summary>
        /// Unlike the cancel button, this reloads through RefreshMemberData without first turning
        /// edit mode off, so a blank record keeps its current edit state.
        /// </summary>
        private void UndecidedMenuItem_Click(object sender, EventArgs e)
        {
            RefreshMemberData();
        }

        #endregion
    }
}
