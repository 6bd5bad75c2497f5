namespace SolnoVan.Windows
{
  partial class SaleDialog
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.pn_Bottom = new System.Windows.Forms.Panel();
      this.bt_Cancel = new System.Windows.Forms.Button();
      this.bt_Save = new System.Windows.Forms.Button();
      this.ra_More = new System.Windows.Forms.RadioButton();
      this.ra_Sale = new System.Windows.Forms.RadioButton();
      this.ra_Dry = new System.Windows.Forms.RadioButton();
      this.igp_Paid = new SolnoVan.Sky.CurrencyTextBox();
      this.lb_Buyer = new System.Windows.Forms.Label();
      this.lb_Date = new System.Windows.Forms.Label();
      this.txt_Remark = new System.Windows.Forms.TextBox();
      this.sb_Buyer = new SolnoVan.Sky.SmartLookup();
      this.db_Date = new SolnoVan.Sky.DateTimeTextBox();
      this.igp_CostPaid = new SolnoVan.Sky.CurrencyTextBox();
      this.lb_WinnerShare = new System.Windows.Forms.Label();
      this.ig_Discount = new SolnoVan.Sky.CurrencyTextBox();
      this.lb_Cost = new System.Windows.Forms.Label();
      this.igp_Cost = new SolnoVan.Sky.CurrencyTextBox();
      this.lb_Discount = new System.Windows.Forms.Label();
      this.igp_WinnerShare = new SolnoVan.Sky.CurrencyTextBox();
      this.lb_CostPaid = new System.Windows.Forms.Label();
      this.lb_Remark = new System.Windows.Forms.Label();
      this.lb_Paid = new System.Windows.Forms.Label();
      this.igp_Budget = new SolnoVan.Sky.CurrencyTextBox();
      this.lb_Budget = new System.Windows.Forms.Label();
      this.pn_Bottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // pn_Bottom
      // 
      this.pn_Bottom.BackColor = System.Drawing.SystemColors.ControlLight;
      this.pn_Bottom.Controls.Add(this.bt_Cancel);
      this.pn_Bottom.Controls.Add(this.bt_Save);
      this.pn_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pn_Bottom.Location = new System.Drawing.Point(0, 244);
      this.pn_Bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.pn_Bottom.Name = "pn_Bottom";
      this.pn_Bottom.Size = new System.Drawing.Size(694, 32);
      this.pn_Bottom.TabIndex = 63;
      // 
      // bt_Cancel
      // 
      this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.bt_Cancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.bt_Cancel.Location = new System.Drawing.Point(556, 2);
      this.bt_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.bt_Cancel.Name = "bt_Cancel";
      this.bt_Cancel.Size = new System.Drawing.Size(126, 29);
      this.bt_Cancel.TabIndex = 2;
      this.bt_Cancel.Text = "Cancel";
      this.bt_Cancel.UseVisualStyleBackColor = true;
      this.bt_Cancel.Click += new System.EventHandler(this.Cancel_Click);
      // 
      // bt_Save
      // 
      this.bt_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.bt_Save.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.bt_Save.Location = new System.Drawing.Point(424, 2);
      this.bt_Save.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.bt_Save.Name = "bt_Save";
      this.bt_Save.Size = new System.Drawing.Size(126, 29);
      this.bt_Save.TabIndex = 1;
      this.bt_Save.Text = "Sale";
      this.bt_Save.UseVisualStyleBackColor = true;
      this.bt_Save.Click += new System.EventHandler(this.Save_Click);
      // 
      // ra_More
      // 
      this.ra_More.AutoSize = true;
      this.ra_More.Location = new System.Drawing.Point(240, 15);
      this.ra_More.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ra_More.Name = "ra_More";
      this.ra_More.Size = new System.Drawing.Size(73, 22);
      this.ra_More.TabIndex = 3;
      this.ra_More.Text = "More";
      this.ra_More.UseVisualStyleBackColor = true;
      this.ra_More.CheckedChanged += new System.EventHandler(this.ra_More_CheckedChanged);
      // 
      // ra_Sale
      // 
      this.ra_Sale.AutoSize = true;
      this.ra_Sale.Location = new System.Drawing.Point(188, 15);
      this.ra_Sale.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ra_Sale.Name = "ra_Sale";
      this.ra_Sale.Size = new System.Drawing.Size(43, 22);
      this.ra_Sale.TabIndex = 2;
      this.ra_Sale.Text = "Wet";
      this.ra_Sale.UseVisualStyleBackColor = true;
      this.ra_Sale.CheckedChanged += new System.EventHandler(this.ra_Sale_CheckedChanged);
      // 
      // ra_Dry
      // 
      this.ra_Dry.AutoSize = true;
      this.ra_Dry.Checked = true;
      this.ra_Dry.Location = new System.Drawing.Point(114, 15);
      this.ra_Dry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ra_Dry.Name = "ra_Dry";
      this.ra_Dry.Size = new System.Drawing.Size(64, 22);
      this.ra_Dry.TabIndex = 1;
      this.ra_Dry.TabStop = true;
      this.ra_Dry.Text = "Sale";
      this.ra_Dry.UseVisualStyleBackColor = true;
      // 
      // igp_Paid
      // 
      this.igp_Paid.CurrencyFormat = "#,##0.00";
      this.igp_Paid.Location = new System.Drawing.Point(475, 179);
      this.igp_Paid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.igp_Paid.Name = "igp_Paid";
      this.igp_Paid.ReadOnly = true;
      this.igp_Paid.Size = new System.Drawing.Size(207, 26);
      this.igp_Paid.TabIndex = 86;
      this.igp_Paid.TabStop = false;
      this.igp_Paid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lb_Buyer
      // 
      this.lb_Buyer.Location = new System.Drawing.Point(0, 73);
      this.lb_Buyer.Name = "lb_Buyer";
      this.lb_Buyer.Size = new System.Drawing.Size(108, 26);
      this.lb_Buyer.TabIndex = 69;
      this.lb_Buyer.Text = "Buyer";
      this.lb_Buyer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lb_Date
      // 
      this.lb_Date.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lb_Date.Location = new System.Drawing.Point(28, 46);
      this.lb_Date.Name = "lb_Date";
      this.lb_Date.Size = new System.Drawing.Size(80, 26);
      this.lb_Date.TabIndex = 70;
      this.lb_Date.Text = "Date";
      this.lb_Date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // txt_Remark
      // 
      this.txt_Remark.Location = new System.Drawing.Point(114, 100);
      this.txt_Remark.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.txt_Remark.Multiline = true;
      this.txt_Remark.Name = "txt_Remark";
      this.txt_Remark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.txt_Remark.Size = new System.Drawing.Size(227, 105);
      this.txt_Remark.TabIndex = 6;
      // 
      // sb_Buyer
      // 
      this.sb_Buyer.IsRefreshAlways = true;
      this.sb_Buyer.Location = new System.Drawing.Point(114, 73);
      this.sb_Buyer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.sb_Buyer.Name = "sb_Buyer";
      this.sb_Buyer.Size = new System.Drawing.Size(227, 26);
      this.sb_Buyer.TabIndex = 5;
      this.sb_Buyer.ValueChanged += new System.EventHandler(this.Buyer_SelectionChangeCommitted);
      this.sb_Buyer.RefreshData += new System.EventHandler(this.Buyer_KeyFilter);
      // 
      // db_Date
      // 
      this.db_Date.BackColor = System.Drawing.SystemColors.Window;
      this.db_Date.CallerForm = null;
      this.db_Date.DateTimeType = SolnoVan.Sky.DTType.Date;
      this.db_Date.ForeColor = System.Drawing.SystemColors.WindowText;
      this.db_Date.Location = new System.Drawing.Point(114, 46);
      this.db_Date.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.db_Date.MaxDateTimeOverrided = null;
      this.db_Date.Name = "db_Date";
      this.db_Date.Size = new System.Drawing.Size(227, 26);
      this.db_Date.TabIndex = 4;
      // 
      // igp_CostPaid
      // 
      this.igp_CostPaid.CurrencyFormat = "#,##0.00";
      this.igp_CostPaid.Location = new System.Drawing.Point(475, 46);
      this.igp_CostPaid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.igp_CostPaid.Name = "igp_CostPaid";
      this.igp_CostPaid.Size = new System.Drawing.Size(207, 26);
      this.igp_CostPaid.TabIndex = 7;
      this.igp_CostPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.igp_CostPaid.TextChanged += new System.EventHandler(this.igp_CostPaid_TextChanged);
      // 
      // lb_WinnerShare
      // 
      this.lb_WinnerShare.Location = new System.Drawing.Point(347, 126);
      this.lb_WinnerShare.Name = "lb_WinnerShare";
      this.lb_WinnerShare.Size = new System.Drawing.Size(121, 26);
      this.lb_WinnerShare.TabIndex = 75;
      this.lb_WinnerShare.Text = "Winner Share";
      this.lb_WinnerShare.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ig_Discount
      // 
      this.ig_Discount.CurrencyFormat = "#,##0.00";
      this.ig_Discount.Location = new System.Drawing.Point(475, 73);
      this.ig_Discount.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.ig_Discount.Name = "ig_Discount";
      this.ig_Discount.Size = new System.Drawing.Size(207, 26);
      this.ig_Discount.TabIndex = 8;
      this.ig_Discount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.ig_Discount.TextChanged += new System.EventHandler(this.ig_Discount_TextChanged);
      // 
      // lb_Cost
      // 
      this.lb_Cost.Location = new System.Drawing.Point(364, 100);
      this.lb_Cost.Name = "lb_Cost";
      this.lb_Cost.Size = new System.Drawing.Size(104, 25);
      this.lb_Cost.TabIndex = 78;
      this.lb_Cost.Text = "Mail Cost";
      this.lb_Cost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // igp_Cost
      // 
      this.igp_Cost.CurrencyFormat = "#,##0.00";
      this.igp_Cost.Location = new System.Drawing.Point(475, 99);
      this.igp_Cost.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.igp_Cost.Name = "igp_Cost";
      this.igp_Cost.Size = new System.Drawing.Size(207, 26);
      this.igp_Cost.TabIndex = 9;
      this.igp_Cost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.igp_Cost.TextChanged += new System.EventHandler(this.igp_Cost_TextChanged);
      // 
      // lb_Discount
      // 
      this.lb_Discount.Location = new System.Drawing.Point(363, 73);
      this.lb_Discount.Name = "lb_Discount";
      this.lb_Discount.Size = new System.Drawing.Size(106, 26);
      this.lb_Discount.TabIndex = 77;
      this.lb_Discount.Text = "Discount";
      this.lb_Discount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // igp_WinnerShare
      // 
      this.igp_WinnerShare.CurrencyFormat = "#,##0.00";
      this.igp_WinnerShare.Location = new System.Drawing.Point(475, 126);
      this.igp_WinnerShare.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.igp_WinnerShare.Name = "igp_WinnerShare";
      this.igp_WinnerShare.Size = new System.Drawing.Size(207, 26);
      this.igp_WinnerShare.TabIndex = 10;
      this.igp_WinnerShare.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.igp_WinnerShare.TextChanged += new System.EventHandler(this.igp_WinnerShare_TextChanged);
      // 
      // lb_CostPaid
      // 
      this.lb_CostPaid.Location = new System.Drawing.Point(349, 46);
      this.lb_CostPaid.Name = "lb_CostPaid";
      this.lb_CostPaid.Size = new System.Drawing.Size(119, 26);
      this.lb_CostPaid.TabIndex = 76;
      this.lb_CostPaid.Text = "Amount";
      this.lb_CostPaid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lb_Remark
      // 
      this.lb_Remark.Location = new System.Drawing.Point(36, 100);
      this.lb_Remark.Name = "lb_Remark";
      this.lb_Remark.Size = new System.Drawing.Size(72, 25);
      this.lb_Remark.TabIndex = 71;
      this.lb_Remark.Text = "Remark";
      this.lb_Remark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lb_Paid
      // 
      this.lb_Paid.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lb_Paid.Location = new System.Drawing.Point(348, 179);
      this.lb_Paid.Name = "lb_Paid";
      this.lb_Paid.Size = new System.Drawing.Size(120, 26);
      this.lb_Paid.TabIndex = 85;
      this.lb_Paid.Text = "Net Paid";
      this.lb_Paid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // igp_Budget
      // 
      this.igp_Budget.CurrencyFormat = "#,##0.00";
      this.igp_Budget.Location = new System.Drawing.Point(475, 153);
      this.igp_Budget.Name = "igp_Budget";
      this.igp_Budget.ReadOnly = true;
      this.igp_Budget.Size = new System.Drawing.Size(207, 26);
      this.igp_Budget.TabIndex = 91;
      this.igp_Budget.TabStop = false;
      this.igp_Budget.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lb_Budget
      // 
      this.lb_Budget.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lb_Budget.Location = new System.Drawing.Point(346, 153);
      this.lb_Budget.Name = "lb_Budget";
      this.lb_Budget.Size = new System.Drawing.Size(122, 26);
      this.lb_Budget.TabIndex = 90;
      this.lb_Budget.Text = "Budget";
      this.lb_Budget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // SaleDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.bt_Cancel;
      this.ClientSize = new System.Drawing.Size(694, 276);
      this.Controls.Add(this.igp_Budget);
      this.Controls.Add(this.lb_Budget);
      this.Controls.Add(this.ra_More);
      this.Controls.Add(this.ra_Sale);
      this.Controls.Add(this.ra_Dry);
      this.Controls.Add(this.igp_Paid);
      this.Controls.Add(this.lb_Buyer);
      this.Controls.Add(this.lb_Date);
      this.Controls.Add(this.txt_Remark);
      this.Controls.Add(this.sb_Buyer);
      this.Controls.Add(this.db_Date);
      this.Controls.Add(this.igp_CostPaid);
      this.Controls.Add(this.lb_WinnerShare);
      this.Controls.Add(this.ig_Discount);
      this.Controls.Add(this.lb_Cost);
      this.Controls.Add(this.igp_Cost);
      this.Controls.Add(this.lb_Discount);
      this.Controls.Add(this.igp_WinnerShare);
      this.Controls.Add(this.lb_CostPaid);
      this.Controls.Add(this.lb_Remark);
      this.Controls.Add(this.lb_Paid);
      this.Controls.Add(this.pn_Bottom);
      this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.MinimumSize = new System.Drawing.Size(700, 300);
      this.Name = "SaleDialog";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Sale";
      this.Activated += new System.EventHandler(this.SaleDialog_Activated);
      this.Shown += new System.EventHandler(this.SaleDialog_Shown);
      this.pn_Bottom.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Panel pn_Bottom;
    private System.Windows.Forms.Button bt_Cancel;
    private System.Windows.Forms.Button bt_Save;
    private System.Windows.Forms.RadioButton ra_More;
    private System.Windows.Forms.RadioButton ra_Sale;
    private System.Windows.Forms.RadioButton ra_Dry;
    private SolnoVan.Sky.CurrencyTextBox igp_Paid;
    private System.Windows.Forms.Label lb_Buyer;
    private System.Windows.Forms.Label lb_Date;
    private System.Windows.Forms.TextBox txt_Remark;
    private SolnoVan.Sky.SmartLookup sb_Buyer;
    private SolnoVan.Sky.DateTimeTextBox db_Date;
    private SolnoVan.Sky.CurrencyTextBox igp_CostPaid;
    private System.Windows.Forms.Label lb_WinnerShare;
    private SolnoVan.Sky.CurrencyTextBox ig_Discount;
    private System.Windows.Forms.Label lb_Cost;
    private SolnoVan.Sky.CurrencyTextBox igp_Cost;
    private System.Windows.Forms.Label lb_Discount;
    private SolnoVan.Sky.CurrencyTextBox igp_WinnerShare;
    private System.Windows.Forms.Label lb_CostPaid;
    private System.Windows.Forms.Label lb_Remark;
    private System.Windows.Forms.Label lb_Paid;
    private SolnoVan.Sky.CurrencyTextBox igp_Budget;
    private System.Windows.Forms.Label lb_Budget;
  }
}
