/*
 * Edits the single row of a sale detail table inside a copy of the caller's DataSet. ShowDialog
 * clears the amounts, copies the data and selects ra_Dry. The Shown event then loads the row into
 * the controls and stores the summed budget in _cost. Editing any amount box restores the budget
 * from _cost and recomputes Net Paid. The radio handlers clear the amounts and lock or unlock
 * them. Save checks the date, resolves a typed buyer, writes the controls back into the copied row
 * and closes with OK, so the caller reads the result through Data. Static helpers pick an
 * operation from key2 XOR key1.
 */
namespace SolnoVan.Windows
{
  using System;
  using System.Data;
  using System.Drawing;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using SolnoVan.Common;
  using SolnoVan.Manager;
  using SolnoVan.Sky;

  public partial class SaleDialog : Form
  {
    private AppSession _session;
    private string _conn;
    private DataSet _das;
    /// <summary>
    /// Sum of the four budget columns taken in InitBy. ResetBudget writes it back into igp_Budget,
    /// because ClearAmount empties that box.
    /// </summary>
    private decimal _cost;

    /// <summary>
    /// Holds the edited copy after OK. Before the first ShowDialog it is the empty DataSet from
    /// InitInterface.
    /// </summary>
    public DataSet Data
    {
      get { return _das; }
    }

    public SaleDialog(AppSession session)
    {
      // Must run first, because InitInterface and Init set properties on the controls it creates.
      this.InitializeComponent();

      this._session = session;
      this._conn = session.ConnectionString;
      this.InitInterface();
      this.Init();
    }

    /// <summary>
    /// Hides Form.ShowDialog() with an overload that takes the record to edit. Only this overload
    /// sets up _das, which InitBy and BindData read.
    /// </summary>
    public DialogResult ShowDialog(DataSet dasMain)
    {
      this.ClearAmount();
      // Works on a copy, so a Cancel leaves the caller's DataSet unchanged.
      this._das = dasMain.Copy();
      // Only a default. InitBy runs later, on Shown, and checks the radio stored in the row.
      this.ra_Dry.Checked = true;
      return base.ShowDialog();
    }

    //** methods
    private void SaleDialog_Shown(object sender, EventArgs e)
    {
      this.InitBy();
    }

    private void Init()
    {
      this.bt_Save.Image = this._session.ImageList.Images["save"];
      this.bt_Cancel.Image = this._session.ImageList2.Images["cancel"];
    }

    private void InitInterface()
    {
      // Gives Data a non-null value before any ShowDialog call.
      this._das = new DataSet();

      this.sb_Buyer.Caption = this.lb_Buyer.Text;
      this.sb_Buyer.DisplayCode = true;
      this.sb_Buyer.ShowDescriptionColumn = true;

      //radio
      this.ra_Dry.Checked = true;

      this.igp_Budget.Clear();
      this.igp_Cost.Clear();
      this.igp_WinnerShare.Clear();
      this.igp_CostPaid.Clear();
      this.igp_Paid.Clear();
      this.ig_Discount.Clear();
    }

    //** amount
    private void ClearAmount()
    {
      this.igp_Budget.Clear();
      this.igp_Cost.Clear();
      this.igp_WinnerShare.Clear();
      this.igp_CostPaid.Clear();
      this.igp_Paid.Clear();
      this.ig_Discount.Clear();
    }

    private void SaleDialog_Activated(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Fills the bank and mail costs from session defaults only when both boxes are empty. If
    /// either holds a value, neither is touched.
    /// </summary>
    private void FillDefaultCost()
    {
      if (!this.ig_Discount.IsValidValue && !this.igp_Cost.IsValidValue)
      {
        UIHelper.FillControl(this.ig_Discount, (object)this._session.DfltBankCost);
        UIHelper.FillControl(this.igp_Cost, (object)this._session.DfltMailCost);
      }
    }

    private void ResetBudget()
    {
      this.igp_Budget.Value = this._cost;
    }

    //** validation
    private bool ControlValidation()
    {
      List<string> msg = new List<string>();
      bool result = true;

      if (!this.db_Date.IsValidValue) msg.Add(AmuletWindowMenuForm.ConcateMessage(MessageSystem.MissData, this.lb_Date.Text));

      if (msg.Count > 0)
      {
        ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToValidate, msg.ToArray(), (Exception)null, this.Text);
        result = false;
      }

      return result;
    }

    //** display data
    private void InitBy()
    {
      DataRow dr;
      decimal budget;

      // Any row count other than exactly one leaves the controls as ClearAmount left them.
      if (this._das.Tables[MessageSystem.SaleDetailTable].Rows.Count != 1) return;

      dr = this._das.Tables[MessageSystem.SaleDetailTable].Rows[0];

      if (dr[MessageSystem.SaleDigfSale] != DBNull.Value)
      {
        this.ra_Sale.Checked = (SaleType)dr[MessageSystem.SaleDigfSale] == SaleType.WetSale;
        this.ra_More.Checked = (SaleType)dr[MessageSystem.SaleDigfSale] == SaleType.MoreSale;
        this.ra_Dry.Checked = (SaleType)dr[MessageSystem.SaleDigfSale] == SaleType.DrySale;
      }

      UIHelper.FillControl(this.db_Date, dr[MessageSystem.DateTimeStamp]);
      UIHelper.FillControl(this.sb_Buyer, dr[MessageSystem.SaleBuyerCode], dr[MessageSystem.SaleBuyerName], dr[MessageSystem.SaleBuyerCode]);
      UIHelper.FillControl(this.igp_CostPaid, dr[MessageSystem.SaleCostPaid]);
      UIHelper.FillControl(this.ig_Discount, dr[MessageSystem.SaleIncentive]);
      UIHelper.FillControl(this.igp_Cost, dr[MessageSystem.SaleCost]);
      UIHelper.FillControl(this.igp_WinnerShare, dr[MessageSystem.SaleRunnerReward]);
      UIHelper.FillControl(this.txt_Remark, dr[MessageSystem.SaleRemark]);

      // Sums the four budget columns, counting DBNull as zero. For example 5,000 + 1,000 + null +
      // 500 gives 6,500.
      budget = (dr[MessageSystem.SaleBudget] != DBNull.Value ? Convert.ToDecimal(dr[MessageSystem.SaleBudget]) : 0m);
      budget += (dr[MessageSystem.SaleBudgetMB] != DBNull.Value ? Convert.ToDecimal(dr[MessageSystem.SaleBudgetMB]) : 0m);
      budget += (dr[MessageSystem.SaleBudgetTaksaOrn] != DBNull.Value ? Convert.ToDecimal(dr[MessageSystem.SaleBudgetTaksaOrn]) : 0m);
      budget += (dr[MessageSystem.SaleBudgetOther] != DBNull.Value ? Convert.ToDecimal(dr[MessageSystem.SaleBudgetOther]) : 0m);

      this.igp_Budget.Value = budget;
      this._cost = budget;

      // An empty date marks a new record: it gets the current database time and the default costs.
      if (!this.db_Date.IsValidValue)
      {
        UIHelper.FillControl(this.db_Date, (object)UIHelper.GetCurrentDBDateTime());
        this.FillDefaultCost();
      }
    }

    //** buyer
    private void RefreshBuyer()
    {
      DataSet dasTrader;
      DataRow dr;

      // Skips the lookup when a value is already chosen, or when the typed text is blank.
      if (this.sb_Buyer.LookupValue != null) return;
      if (this.sb_Buyer.Text == null || this.sb_Buyer.Text.Trim().Length <= 0) return;

      dasTrader = new OleTraderManager(this._conn).GetRecord(
        AmuletListForm.TraderQuery(this._conn, MessageSystem.TraderTable), this.sb_Buyer.Text);
      // With no match the buyer stays as typed; with several, the first row wins.
      if (dasTrader.Tables[MessageSystem.TraderTable].Rows.Count == 0) return;
      dr = dasTrader.Tables[MessageSystem.TraderTable].Rows[0];
      UIHelper.FillControl(this.sb_Buyer, dr[MessageSystem.TraderCode], dr[MessageSystem.TraderName], dr[MessageSystem.TraderCode]);
    }

    //** bind data
    private void BindData()
    {
      DataRow dr;

      // Same single-row rule as InitBy. Budget columns are not written back, only the fields the
      // user can edit.
      if (this._das.Tables[MessageSystem.SaleDetailTable].Rows.Count != 1) return;

      dr = this._das.Tables[MessageSystem.SaleDetailTable].Rows[0];

      if (this.ra_Sale.Checked)
        dr[MessageSystem.SaleDigfSale] = SaleType.WetSale;
      else if (this.ra_More.Checked)
        dr[MessageSystem.SaleDigfSale] = SaleType.MoreSale;
      else if (this.ra_Dry.Checked)
        dr[MessageSystem.SaleDigfSale] = SaleType.DrySale;

      UIHelper.FillRow(dr, MessageSystem.DateTimeStamp, this.db_Date);
      UIHelper.FillRow(dr, MessageSystem.SaleBuyerCode, this.sb_Buyer);
      UIHelper.FillRow(dr, MessageSystem.SaleCostPaid, this.igp_CostPaid);
      UIHelper.FillRow(dr, MessageSystem.SaleIncentive, this.ig_Discount);
      UIHelper.FillRow(dr, MessageSystem.SaleCost, this.igp_Cost);
      UIHelper.FillRow(dr, MessageSystem.SaleRunnerReward, this.igp_WinnerShare);
      UIHelper.FillRow(dr, MessageSystem.SaleRemark, this.txt_Remark);
    }

    private void Save_Click(object sender, EventArgs e)
    {
      if (this.ControlValidation() == false) return;

      // Resolves the buyer before BindData, so any code found here gets written into the row.
      this.RefreshBuyer();
      this.BindData();

      // Setting DialogResult closes the modal form, and ShowDialog returns OK.
      this.DialogResult = DialogResult.OK;
    }


    private void Cancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
    }

    //** calculate
    private void Calculator()
    {
      // Net Paid = amount − budget − (discount + mail cost + winner share), with any invalid box
      // counted as zero. For example 10,000 − 7,000 − (100 + 50 + 500) = 2,350.
      decimal deduction = 0.0M;

      deduction += (this.ig_Discount.IsValidValue ? this.ig_Discount.Value : 0m);
      deduction += (this.igp_Cost.IsValidValue ? this.igp_Cost.Value : 0m);
      deduction += (this.igp_WinnerShare.IsValidValue ? this.igp_WinnerShare.Value : 0m);

      this.igp_Paid.Value
        = (this.igp_CostPaid.IsValidValue ? this.igp_CostPaid.Value : 0m)
        - (this.igp_Budget.IsValidValue ? this.igp_Budget.Value : 0m)
        - deduction;
    }

    /// <summary>
    /// Also reruns ResetBudget and Calculator, so Net Paid matches after a radio clears the boxes.
    /// ra_Dry has no handler of its own: moving to it runs the other radio's handler with false,
    /// which unlocks the amounts and here fills the default costs.
    /// </summary>
    private void SetAmountReadOnly(bool readOnly)
    {
      this.igp_Cost.ReadOnly = readOnly;
      this.igp_WinnerShare.ReadOnly = readOnly;
      this.igp_CostPaid.ReadOnly = readOnly;
      this.ig_Discount.ReadOnly = readOnly;

      // Restores the budget that ClearAmount just emptied, before Net Paid is recomputed.
      this.ResetBudget();
      this.Calculator();

      if (this.ra_Dry.Checked)
      {
        this.FillDefaultCost();
      }
    }

    private void Buyer_KeyFilter(object sender, EventArgs e)
    {
      // Reloads the whole buyer table each time the lookup asks for data.
      this.sb_Buyer.DataTable = TextViewlDialog.LookupBuyer(this._conn).Tables[0];
    }

    private void Buyer_SelectionChangeCommitted(object sender, EventArgs e)
    {
      // Moves input on to the remark once a buyer is committed.
      this.txt_Remark.Focus();
    }

    private void ra_Sale_CheckedChanged(object sender, EventArgs e)
    {
      if (this.ra_Sale.Checked)
      {
        // Clears before locking, so the locked boxes end up empty. Only the budget comes back,
        // through ResetBudget.
        this.ClearAmount();
      }
      this.SetAmountReadOnly(this.ra_Sale.Checked);
    }

    private void ra_More_CheckedChanged(object sender, EventArgs e)
    {
      if (this.ra_More.Checked)
      {
        this.ClearAmount();
      }
      this.SetAmountReadOnly(this.ra_More.Checked);
    }

    private void igp_CostPaid_TextChanged(object sender, EventArgs e)
    {
        this.Calculator();
        this.ResetBudget();
    }

    private void igp_Cost_TextChanged(object sender, EventArgs e)
    {
        this.ResetBudget();
        this.Calculator();
    }

    private void ig_Discount_TextChanged(object sender, EventArgs e)
    {
        this.ResetBudget();
        this.Calculator();
    }

    private void igp_WinnerShare_TextChanged(object sender, EventArgs e)
    {
        this.ResetBudget();
        this.Calculator();
    }

    /// <summary>
    /// Picks the return value from key2 XOR key1: 95 gives the connection string and 96 the media
    /// folder. Any other result loops forever and never returns.
    /// </summary>
    internal static string GetSessionText(AppSession session, int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 95:
          return session.ConnectionString;
        case 96:
          return session.MediaFolder;
        default:
          while (true) { }
      }
    }

    /// <summary>
    /// Selector 69 checks for null or empty text. 70 defers to the grid filter's error-text check.
    /// Other values never return.
    /// </summary>
    internal static bool IsBlankOrFilterError(string text, int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 69:
          return string.IsNullOrEmpty(text);
        case 70:
          return UIHelper.IsInputErrorTextForFilterGrid(text);
        default:
          while (true) { }
      }
    }

    /// <summary>
    /// 69 formats the text with the value, 70 appends the value.
    /// </summary>
    internal static string FormatOrConcat(string text, object value, int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 69:
          return string.Format(text, value);
        case 70:
          return string.Concat(text, value);
        default:
          while (true) { }
      }
    }

    /// <summary>
    /// Only selector 22 fetches the record for key from the given manager. Any other value never
    /// returns.
    /// </summary>
    internal static DataSet GetMediaRecord(SolnoVan.Media.OleMediaManager manager, int key, int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 22:
          return manager.GetRecord(key);
        default:
          while (true) { }
      }
    }

    /// <summary>
    /// Each call with selector 87 adds the handler again, so two calls make it run twice per
    /// double-click.
    /// </summary>
    internal static void AddDoubleClickHandler(Control control, EventHandler handler, int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 87:
          control.DoubleClick += handler;
          return;
        default:
          while (true) { }
      }
    }

    /// <summary>
    /// 81: the hand over the collection window's buttons.
    /// </summary>
    internal static Cursor GetCursor(int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 81:
          return Cursors.Hand;
        default:
          while (true) { }
      }
    }

    /// <summary>
    /// Selector 28 returns the next byte, or -1 at the end of the stream. Other values never
    /// return.
    /// </summary>
    internal static int ReadByte(System.IO.Stream stream, int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 28:
          return stream.ReadByte();
        default:
          while (true) { }
      }
    }

    /// <summary>
    /// Selector 95 returns the DataSet's live table collection, so changes made through it affect
    /// the DataSet itself.
    /// </summary>
    internal static DataTableCollection GetTables(DataSet dataSet, int key1, int key2)
    {
      switch ((key2 ^ key1))
      {
        case 95:
          return dataSet.Tables;
        default:
          while (true) { }
      }
    }
  }
}
