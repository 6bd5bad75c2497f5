using System;
using System.Collections.Generic;
using System.Windows.Forms;


using System.Data;
using System.Data.SqlClient;

using BaseThread;
using SolnoVan.Sky;
using SolnoVan.Common;


using SolnoVan.Manager;
using SolnoVan.Helper;
using SolnoVan.ShareOleManager;

namespace SolnoVan.Windows
{
    public partial class AmuletForm : Form
    {
        private AppSession session;

        private static AmuletForm _uniqueInstance ;

        private string conn;

        private MediaDialog mediaDialog;
        private SaleDialog saleDialog;
        private AwardDialog awardDialog;
        private SaveAllConfirmDialog saveDialog;
        private TextViewlDialog textDialog;

        private OleAmuletManager oleAmuletManager;
        private OleSlipManager oleSlipManager;
        private OleAjarnManager oleAjarnManager;

        private DataRow rowCurrent = null;
        private int rowIndex;
        private int? itemId = null;

        private string msg;
        private DataSet dsAmuletCode;

        private bool _IsAllowEditRecordOnly;
        private bool _HaveFrontOffice;

        private System.ComponentModel.IContainer components;
        private TextBox txtItemNo;
        private Label lblItemNo;
        private TextBox txtBarcode;
        private Label lblBarcode;
        private Label lblExpDate;
        private SmartLookup lkAmt;
        private Label lblIssDate;
        private Label lblBuyBudget;
        private Label lblAmtBuy;
        private SmartLookup lkAmtBuy;
        private SmartLookup lkAmuletType;
        private SmartLookup lkAmuletOwner;
        private Label lblMaterial;
        private Label lblOwnerName;
        private Label lblMCDate;
        private Label lblAmuletOwner;
        private ComboBox cboTransType;
        private CurrencyTextBox txtPrice;
        private Label lblPrice;
        private SmartLookup lkAmuletCore;
        private DateTimeTextBox txtIssDate;
        private Label lblBrownSheet;
        private Label lblBGRibbon;
        private SmartLookup lkShopCustomer;
        private PictureBox pbAmuletImage;
        private SmartLookup lkMobilePhone;
        private Button btnInsertImage;
        private Label lblCredit;
        private Label lblAge;
        private Label lblRewardDate;
        private TextBox txtRewardNote;
        private SmartLookup lkForLease;
        private DateTimeTextBox txtRewardDate;
        private Label lblRewardNote;
        private Label lblRewardSign;
        private Label lblRewardAmt;
        private CurrencyTextBox txtRewardAmt;
        private CurrencyTextBox txtSale;
        private CurrencyTextBox txtOpCost;
        private CurrencyTextBox txtProfit;
        private Label lblIntRate;
        private CurrencyTextBox txtIntRate;
        private Label lblForWeek;
        private ToolStrip tsListComplex;
        private ToolStripButton btnList;
        private ToolStripButton btnList2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator1;
        private DataGridView gridView;
        private Panel panelParent;
        private CurrencyTextBox txtDuePawn;
        private Label lblDueMoney;
        private Label lblDueInterest;
        private Label lblDue;
        private Label lblDuePawn;
        private CurrencyTextBox txtDueMoney;
        private CurrencyTextBox txtDueInterest;
        private CurrencyTextBox txtDue;
        private TextBox txtAmorim;
        private RadioButton rdoSale;
        private RadioButton rdoPawn;
        private RadioButton rdoBuy;
        private RadioButton rdoAward;
        private RadioButton rdoBooking;
        private ToolStripButton btnPrint;
        private ToolStrip tsSmallTool;
        private ToolStripLabel toolButton;
        private ToolStripButton btnAccessRight;
        private ToolStripButton btnRevisePrice;
        private ToolStripSeparator toolStripSeparator2;
        private Button btnSave;
        private Button btnDelete;
        private Button btnCancel;
        private Button btnRegenerate;
        private Button btnAmuletEdit;
        private Button btnCreate;
        private Panel editPanel;
        private ToolStripSeparator toolStripSeparator3;
        private Label lblTitle;
        private DataSet dataSet;
        private DataTable dataTable;
        private DataColumn dataColumn;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private TextBox txtSlipNo;
        private ToolStrip tsJob;
        private ToolStripSplitButton btnProcedure;
        private ToolStripMenuItem reviewMedia;
        private ToolStripMenuItem bookMarkAll;
        private ToolStripMenuItem resetMember;
        private ToolStripMenuItem refreshMemberItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem actInTray;
        private Label lblPstate;
        private CurrencyTextBox txtPstate;
        private Panel otherPanel;
        private Panel panelChild;
        private SplitContainer splitContainer;
        private SplitContainer splitContainer1;
        private Button btnDetailDialog;
        private Button btnSaveAll;
        private ToolTip toolTip;
        private DataGridViewTextBoxColumn TransType;
        private DataGridViewTextBoxColumn DateChoice;
        private DataGridViewTextBoxColumn Amt;
        private DataGridViewTextBoxColumn TypeNoId;
        private DataGridViewTextBoxColumn TypeNoCode;
        private SplitContainer splitContainer2;
        private PictureBox pictAmtOpBox;
        private Button btnReport;
        private ToolStripMenuItem addComment;
        private ToolStripDropDownButton btnAddComment;
        private ToolStripMenuItem chkPhoneAvai;
        private ToolStripMenuItem refreshConcept;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem clearQueue;
        private ToolStripMenuItem doReserved;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem reDoMSTrans;
        private ToolStripMenuItem reDoMSTrans2;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem printTradeHead;
        private Label lblInterestRate2;
        private CurrencyTextBox txtInterestRate2;
        private Label lblCRemark;
        private TextBox txtCRemark;
        private Button btnStar;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem issueBadge;
        private TextBox txtRmark;
        private TextBox txtDmark;
        private SmartLookup slRmarkCode;
        private Label lblRmarkCode;
        private Label lblMargin;
        private TextBox txtMargin;

        // ตัวแปร flag ว่า กำลังสร้าง/แก้ไข หรือ ไม่
        private bool _IsInAddEditMode = true;

        private bool _IsLoading = true;

        /// <summary>
        /// Setting this property does more than store the flag. It redraws the whole button and
        /// menu state from the flag, from itemId and from _IsAllowEditRecordOnly. Set it again
        /// after any of those values changes, or the toolbar will show a stale state.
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

                btnCreate.Visible = true;
                // Delete, the procedure menu items, access right and the list buttons need a
                // stored record (itemId has a value) that is only being viewed. While editing,
                // only Save and Cancel are offered.
                btnDelete.Visible = !_IsInAddEditMode && itemId.HasValue;
                btnSave.Visible = _IsInAddEditMode;
                btnCancel.Visible = _IsInAddEditMode;

                chkPhoneAvai.Enabled = refreshConcept.Enabled = clearQueue.Enabled = doReserved.Enabled = reDoMSTrans.Enabled = reDoMSTrans2.Enabled = printTradeHead.Enabled = !_IsInAddEditMode && itemId.HasValue;
                btnInsertImage.Visible = itemId.HasValue;
                btnAccessRight.Enabled = !_IsInAddEditMode && itemId.HasValue;
                btnAccessRight.Text = _IsAllowEditRecordOnly ? Resource.BTN_SALE : Resource.BTN_PAWN;
                btnRevisePrice.Enabled = !_IsInAddEditMode && itemId.HasValue && _IsAllowEditRecordOnly;

                btnList.Enabled = !_IsInAddEditMode && itemId.HasValue;
                btnList2.Enabled = !_IsInAddEditMode && itemId.HasValue;
                // Print ignores the edit flag entirely. It depends only on a current row being
                // selected and the table being non-empty.
                btnPrint.Enabled = rowCurrent != null && rowIndex != -1 && dataTable.Rows.Count > 0;
                btnReport.Enabled = !_IsAllowEditRecordOnly;
            }
        }

        #region >--- Constructor ---<

        /// <summary>
        /// This is one shared window per process. A new form is built only when none exists yet or
        /// the previous one has been closed and disposed. Otherwise the existing form is returned
        /// and the session passed in is ignored.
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
        /// The order of these steps matters. Keyword data must be merged before the text box
        /// lengths are read, and the managers must exist before SetTxtBxMaxLength uses
        /// oleAmuletManager. The mode flag is set last so the buttons reflect the finished state.
        /// _IsLoading stays true until the end so that value changes raised during setup do not
        /// switch the form into edit mode.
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

            // _HaveFrontOffice is still false at this point because it is only read in Shown, so
            // focus always goes to the slip number box here.
            SetFirstFocus();

            SetTxtBxKeyDownEvent();

            __IsInAddEditMode = false;
            _IsLoading = false;
        }

        private void InitExtenderProviders()
        {
            lkShopCustomer.Caption = lblBuyBudget.Text;
            lkAmuletOwner.Caption = lblAmuletOwner.Text;
            lkAmt.Caption = lblIssDate.Text;
            lkMobilePhone.Caption = lblExpDate.Text;
            lkAmtBuy.Caption = lblOwnerName.Text;
            lkAmuletType.Caption = lblMCDate.Text;
            lkAmuletCore.Caption = lblBrownSheet.Text;
            slRmarkCode.Caption = lblRmarkCode.Text;

            lkShopCustomer.Required = true;
            lkAmuletOwner.Required = true;
            lkAmt.Required = true;

            lkMobilePhone.SetSmartDialogAlwaysClosedOnEnter = true;
            lkAmtBuy.SetSmartDialogAlwaysClosedOnEnter = true;
            lkAmuletType.SetSmartDialogAlwaysClosedOnEnter = true;
            lkAmuletCore.SetSmartDialogAlwaysClosedOnEnter = true;
            slRmarkCode.SetSmartDialogAlwaysClosedOnEnter = true;

            lkShopCustomer.IsRefreshAlways = true;
            lkAmuletOwner.IsRefreshAlways = true;
            lkAmt.IsRefreshAlways = true;

            lkMobilePhone.IsRefreshAlways = true;
            lkAmtBuy.IsRefreshAlways = true;
            lkAmuletType.IsRefreshAlways = true;
            lkAmuletCore.IsRefreshAlways = true;
            slRmarkCode.IsRefreshAlways = true;

            lkMobilePhone.DisplayCode = false;
        }

        private void LoadKeywordData()
        {
            dsAmuletCode = new DataSet();
            // The keyword table is loaded into its own DataSet and then merged into the form's
            // designer DataSet, so the form-level data holds a copy of the keyword rows.
            dsAmuletCode.Merge(DataHelper.GetDataTable(conn, Resource.DT_KEYWORD));
            dataSet.Merge(dsAmuletCode);
        }

        private void InitDialogs()
        {
            mediaDialog = new MediaDialog(session);
            saleDialog = new SaleDialog(session);
            awardDialog = new AwardDialog(session);
            saveDialog = new SaveAllConfirmDialog(session);

            textDialog = new TextViewlDialog(session); 
        }

        private void InitManagers()
        {
            oleAmuletManager = OleAmuletManager.GetInstance(conn);
            oleSlipManager = OleSlipManager.GetInstance(session);

            oleAjarnManager = OleAjarnManager.GetInstance(conn);
        }

        private void SetbuttonPic()
        {
            btnCreate.Image = session.ImageList.Images[Resource.IMAGE_CREATE];

            btnDelete.Image = session.ImageList.Images[Resource.IMAGE_DELETE];

            btnSave.Image = session.ImageList.Images[Resource.IMAGE_SAVE];

            btnCancel.Image = session.ImageList.Images[Resource.IMAGE_CANCEL];

            btnList.Image = session.ImageList.Images[Resource.IMAGE_MOVE];

            btnList2.Image = session.ImageList.Images[Resource.IMAGE_COPY];

            btnPrint.Image = session.ImageList.Images[Resource.IMAGE_PRINT];

            System.Drawing.Image img = session.ImageList.Images[Resource.IMAGE_DROP_DOWN];

            btnAddComment.Image = img;

            chkPhoneAvai.Image = img;
            refreshConcept.Image = img;
            clearQueue.Image = img;
            doReserved.Image = img;

            reDoMSTrans.Image = img;
            reDoMSTrans2.Image = img;

            printTradeHead.Image = img;


            btnAccessRight.Image = session.ImageList2.Images[Resource.IMAGE2_ACCESS_RIGHT];
            btnRevisePrice.Image = session.ImageList2.Images[Resource.IMAGE2_REVISE_PRICE];

            btnReport.Image = session.ImageList.Images[Resource.IMAGE_REPORT_16x16];
            btnStar.Image = session.ImageList2.Images[Resource.IMAGE2_SMALL_STAR_2];
        }

        /// <summary>
        /// เพิ่ม ค่าเริ่มต้น ของ data grid view
        /// </summary>
        private void InitDataGridView()
        {
            gridView.RowHeadersVisible = gridView.AllowUserToAddRows = true;
            
        }

        /// <summary>
        /// set textBox MaxLength
        /// </summary>
        private void SetTxtBxMaxLength()
        {
            DataSet ds = oleAmuletManager.GetDataSet();
            int maxLength = 0;

            foreach (DataRow row in ds.Tables[Resource.DT_KEYWORD].Rows)
            {
                // The keyword row's KTypeId value is used as the input length. A negative value is
                // clamped to 0 rather than passed on, because assigning a negative MaxLength to a
                // TextBox throws.
                int length = Convert.ToInt32(row["KTypeId"]);
                maxLength = length < 0 ? 0 : length;

                string name;
                // Rows whose KName is null or not a string are skipped. This check comes after
                // maxLength is computed, so a skipped row still overwrites maxLength, but no
                // control receives that value.
                if ((name = row["KName"] as string) == null)
                    continue;

                // เอา name ไปเทียบกับ ค่าที่กำหนดใน resource
                if (name.StartsWith(Resource.TEXT_MCDATE))
                    lkMobilePhone.MaxLength = maxLength;
                else if (name.StartsWith(Resource.TEXT_PRICE))
                    txtBarcode.MaxLength = maxLength;
                else if (name.StartsWith(Resource.TEXT_CREDIT))
                    txtItemNo.MaxLength = maxLength;
                else if (name.StartsWith(Resource.TEXT_AGE))
                    txtCRemark.MaxLength = maxLength;
                else if (name == Resource.TEXT_ITEMNO)
                    txtMargin.MaxLength = maxLength;
            }

            ds = null;
        }

        #endregion

        #region >--- Private Methds ---<

        private void SetFirstFocus()
        {
            // Without a front office the slip number is the first field. The caret is placed at
            // the end of any existing text.
            if (!_HaveFrontOffice)
            {
                txtSlipNo.Focus();
                txtSlipNo.SelectionStart = txtSlipNo.Text.Length;
                return;
            }

            lkShopCustomer.Focus();
            // The null check avoids reading the length of a lookup that has no text.
            if (lkShopCustomer.Text != null)
            {
                lkShopCustomer.SelectionStart = lkShopCustomer.Text.Length;
            }
        }

        /// <summary>
        /// fill Combo boz แสดงรายการโค้ด type ของรายการรับซื้อขาย
        /// </summary>
        private void InitCboGenuine()
        {
            DataTable dt = new DataTable();

            DataColumnCollection dtCols = dt.Columns;
            dtCols.AddRange(new DataColumn[] {     
                new DataColumn(Resource.DATA_VALUE_MEMBER, typeof(GenuineType)),
                new DataColumn(Resource.DATA_DISPLAY_MEMBER)
            });

            DataRowCollection dtRows = dt.Rows;

            // The list offers only Pawn, Sale and Award, in that order, so the first item (Pawn)
            // is the default selection. Buy and booking entries are not part of this list.
            dtRows.Add(GenuineType.Pawn, Resource.TEXT_PAWN);
            dtRows.Add(GenuineType.Sale, Resource.TEXT_SALE);
            dtRows.Add(GenuineType.Award, Resource.TEXT_AWARD);

            cboTransType.DataSource = dt;
            cboTransType.DisplayMember = Resource.DATA_DISPLAY_MEMBER;
            cboTransType.ValueMember = Resource.DATA_VALUE_MEMBER;

            dt = null;
        }

        private void ShowMediaDialog()
        {
            // Media can only be attached to a saved record. With no itemId, nothing happens.
            if (!itemId.HasValue)
                return;

            mediaDialog.ShowMedia(itemId.Value);
            // The image is reloaded after the dialog closes so that it reflects any media that was
            // changed.
            ShowAmuletImage();
        }
        #endregion

        #region >--- Events ---<

        private void AmuletForm_Load(object sender, EventArgs e)
        {
            // Captions and lookup settings are applied on Load rather than in the constructor,
            // after the designer has finished building the controls.
            InitExtenderProviders();
            InitLookupNEvents();
        }

        private void AmuletForm_Shown(object sender, EventArgs e)
        {
            // Access rights are applied on Shown so that they override the state set during
            // construction. The front-office flag is also read only at this point, after the first
            // focus has already been chosen.
            session.ApplyAccessRight(this);
            _HaveFrontOffice = session.HaveFrontOffice;
            RefreshMemberData();
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Only edits made by the user (Modified) count. Text set from code does not switch the
            // form into edit mode.
            if ((sender as TextBoxBase).Modified)
                Control_ValueChanged(sender, e);
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            // Changes raised while the form is still being built are ignored.
            if (_IsLoading)
                return;

            // The property is assigned only on the first change, so the buttons are not recomputed
            // on every keystroke.
            if (!_IsInAddEditMode)
                __IsInAddEditMode = true;
        }

        private void Control_MoveToSave(object sender, EventArgs e)
        {
            btnSave.Focus();
        }

        private void btnInsertImage_Click(object sender, EventArgs e)
        {
            ShowMediaDialog();
        }

        private void btnReport_Click(object sender, EventArgs e)
        {
            ShowReport();
        }
        #endregion

        /// <summary>
        /// Asks whether the unsaved edits may be discarded.
        /// </summary>
        internal static DialogResult ႥႳ(int key1, int key2)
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
    }
}
