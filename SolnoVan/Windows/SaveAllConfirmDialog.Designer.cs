namespace SolnoVan.Windows
{
    partial class SaveAllConfirmDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblAmuletName = new System.Windows.Forms.Label();
            this.lblYear = new System.Windows.Forms.Label();
            this.lblTemple = new System.Windows.Forms.Label();
            this.lblProvince = new System.Windows.Forms.Label();
            this.lblDescriptionTh = new System.Windows.Forms.Label();
            this.lblAjarn = new System.Windows.Forms.Label();
            this.lblMaterial = new System.Windows.Forms.Label();
            this.lblCondition = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.lblGenuineType = new System.Windows.Forms.Label();
            this.lblSalePrice2 = new System.Windows.Forms.Label();
            this.lblSalePrice = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblBuyFrTrader = new System.Windows.Forms.Label();
            this.txtTemple = new System.Windows.Forms.TextBox();
            this.txtDescriptionTh = new System.Windows.Forms.TextBox();
            this.cboGenuineType = new System.Windows.Forms.ComboBox();
            this.txtYear = new SolnoVan.Sky.CurrencyTextBox();
            this.txtSalePrice2 = new SolnoVan.Sky.CurrencyTextBox();
            this.txtSalePrice = new SolnoVan.Sky.CurrencyTextBox();
            this.txtCost = new SolnoVan.Sky.CurrencyTextBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.lblAmountLimit = new System.Windows.Forms.Label();
            this.txtAmount = new SolnoVan.Sky.CurrencyTextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtCategoryName = new System.Windows.Forms.TextBox();
            this.txtMaterialName = new System.Windows.Forms.TextBox();
            this.txtAjarnName = new System.Windows.Forms.TextBox();
            this.txtAmuletName = new System.Windows.Forms.TextBox();
            this.txtProvinceName = new System.Windows.Forms.TextBox();
            this.txtConditionName = new System.Windows.Forms.TextBox();
            this.txtBuyFrTrader = new System.Windows.Forms.TextBox();
            this.lblAmuletCondition = new System.Windows.Forms.Label();
            this.lblAmuletProvince = new System.Windows.Forms.Label();
            this.lblAmuletAjarn = new System.Windows.Forms.Label();
            this.prbStatus = new System.Windows.Forms.ProgressBar();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDescription.Location = new System.Drawing.Point(13, 9);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(517, 26);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "อ่านรายการและปรับแต่งก่อนการนำเข้าข้อมูล";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButton
            // 
            this.pnlButton.BackColor = System.Drawing.SystemColors.Window;
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Controls.Add(this.btnSave);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(0, 581);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(522, 32);
            this.pnlButton.TabIndex = 12;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(395, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 29);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "ยกเลิก";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(264, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(125, 29);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "บันทึก";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInfo.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblInfo.BackColor = System.Drawing.SystemColors.Window;
            this.lblInfo.Location = new System.Drawing.Point(0, 516);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(522, 42);
            this.lblInfo.TabIndex = 11;
            this.lblInfo.Text = "Check the data and the quantity before saving.";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmuletName
            // 
            this.lblAmuletName.Location = new System.Drawing.Point(30, 115);
            this.lblAmuletName.Name = "lblAmuletName";
            this.lblAmuletName.Size = new System.Drawing.Size(134, 19);
            this.lblAmuletName.TabIndex = 28;
            this.lblAmuletName.Text = "ชื่อ";
            this.lblAmuletName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblYear
            // 
            this.lblYear.Location = new System.Drawing.Point(50, 159);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(114, 19);
            this.lblYear.TabIndex = 25;
            this.lblYear.Text = "Year";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTemple
            // 
            this.lblTemple.Location = new System.Drawing.Point(46, 137);
            this.lblTemple.Name = "lblTemple";
            this.lblTemple.Size = new System.Drawing.Size(118, 19);
            this.lblTemple.TabIndex = 27;
            this.lblTemple.Text = "Temple";
            this.lblTemple.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProvince
            // 
            this.lblProvince.Location = new System.Drawing.Point(65, 181);
            this.lblProvince.Name = "lblProvince";
            this.lblProvince.Size = new System.Drawing.Size(99, 19);
            this.lblProvince.TabIndex = 26;
            this.lblProvince.Text = "Province";
            this.lblProvince.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescriptionTh
            // 
            this.lblDescriptionTh.Location = new System.Drawing.Point(34, 254);
            this.lblDescriptionTh.Name = "lblDescriptionTh";
            this.lblDescriptionTh.Size = new System.Drawing.Size(130, 26);
            this.lblDescriptionTh.TabIndex = 29;
            this.lblDescriptionTh.Text = "คำอธิบาย";
            this.lblDescriptionTh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAjarn
            // 
            this.lblAjarn.Location = new System.Drawing.Point(45, 93);
            this.lblAjarn.Name = "lblAjarn";
            this.lblAjarn.Size = new System.Drawing.Size(119, 19);
            this.lblAjarn.TabIndex = 23;
            this.lblAjarn.Text = "Ajarn";
            this.lblAjarn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMaterial
            // 
            this.lblMaterial.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblMaterial.Location = new System.Drawing.Point(43, 71);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(121, 19);
            this.lblMaterial.TabIndex = 22;
            this.lblMaterial.Text = "เนื้อหาวัตถุมงคล";
            this.lblMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCondition
            // 
            this.lblCondition.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCondition.Location = new System.Drawing.Point(50, 203);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(114, 19);
            this.lblCondition.TabIndex = 21;
            this.lblCondition.Text = "Condition";
            this.lblCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCategory
            // 
            this.lblCategory.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCategory.Location = new System.Drawing.Point(33, 49);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(131, 19);
            this.lblCategory.TabIndex = 20;
            this.lblCategory.Text = "หมวดหมู่";
            this.lblCategory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGenuineType
            // 
            this.lblGenuineType.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblGenuineType.Location = new System.Drawing.Point(43, 225);
            this.lblGenuineType.Name = "lblGenuineType";
            this.lblGenuineType.Size = new System.Drawing.Size(121, 26);
            this.lblGenuineType.TabIndex = 24;
            this.lblGenuineType.Text = "ประเภท";
            this.lblGenuineType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSalePrice2
            // 
            this.lblSalePrice2.Location = new System.Drawing.Point(42, 435);
            this.lblSalePrice2.Name = "lblSalePrice2";
            this.lblSalePrice2.Size = new System.Drawing.Size(122, 26);
            this.lblSalePrice2.TabIndex = 64;
            this.lblSalePrice2.Text = "ราคาขาย2";
            this.lblSalePrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSalePrice
            // 
            this.lblSalePrice.Location = new System.Drawing.Point(33, 407);
            this.lblSalePrice.Name = "lblSalePrice";
            this.lblSalePrice.Size = new System.Drawing.Size(131, 26);
            this.lblSalePrice.TabIndex = 66;
            this.lblSalePrice.Text = "ราคาขาย";
            this.lblSalePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCost
            // 
            this.lblCost.Location = new System.Drawing.Point(42, 379);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(122, 26);
            this.lblCost.TabIndex = 65;
            this.lblCost.Text = "ราคาทุน";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(40, 321);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(124, 26);
            this.lblRemark.TabIndex = 63;
            this.lblRemark.Text = "Remark";
            this.lblRemark.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBuyFrTrader
            // 
            this.lblBuyFrTrader.Location = new System.Drawing.Point(73, 299);
            this.lblBuyFrTrader.Name = "lblBuyFrTrader";
            this.lblBuyFrTrader.Size = new System.Drawing.Size(91, 19);
            this.lblBuyFrTrader.TabIndex = 62;
            this.lblBuyFrTrader.Text = "แหล่งที่มา";
            this.lblBuyFrTrader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTemple
            // 
            this.txtTemple.BackColor = System.Drawing.SystemColors.Window;
            this.txtTemple.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTemple.Location = new System.Drawing.Point(170, 137);
            this.txtTemple.Name = "txtTemple";
            this.txtTemple.ReadOnly = true;
            this.txtTemple.Size = new System.Drawing.Size(282, 19);
            this.txtTemple.TabIndex = 71;
            this.txtTemple.TabStop = false;
            // 
            // txtDescriptionTh
            // 
            this.txtDescriptionTh.BackColor = System.Drawing.SystemColors.Window;
            this.txtDescriptionTh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescriptionTh.Location = new System.Drawing.Point(170, 254);
            this.txtDescriptionTh.Multiline = true;
            this.txtDescriptionTh.Name = "txtDescriptionTh";
            this.txtDescriptionTh.ReadOnly = true;
            this.txtDescriptionTh.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescriptionTh.Size = new System.Drawing.Size(282, 41);
            this.txtDescriptionTh.TabIndex = 76;
            this.txtDescriptionTh.TabStop = false;
            // 
            // cboGenuineType
            // 
            this.cboGenuineType.BackColor = System.Drawing.SystemColors.Window;
            this.cboGenuineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGenuineType.Enabled = false;
            this.cboGenuineType.FormattingEnabled = true;
            this.cboGenuineType.Location = new System.Drawing.Point(170, 225);
            this.cboGenuineType.Name = "cboGenuineType";
            this.cboGenuineType.Size = new System.Drawing.Size(282, 26);
            this.cboGenuineType.TabIndex = 75;
            this.cboGenuineType.TabStop = false;
            this.cboGenuineType.Validated += new System.EventHandler(this.txtPlanSaleDate_Validated);
            // 
            // txtYear
            // 
            this.txtYear.BackColor = System.Drawing.SystemColors.Window;
            this.txtYear.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtYear.CurrencyFormat = "0";
            this.txtYear.Location = new System.Drawing.Point(170, 159);
            this.txtYear.MaxLength = 4;
            this.txtYear.Name = "txtYear";
            this.txtYear.ReadOnly = true;
            this.txtYear.Size = new System.Drawing.Size(77, 19);
            this.txtYear.TabIndex = 72;
            this.txtYear.TabStop = false;
            this.txtYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSalePrice2
            // 
            this.txtSalePrice2.BackColor = System.Drawing.SystemColors.Window;
            this.txtSalePrice2.CurrencyFormat = "#,##0.00";
            this.txtSalePrice2.Location = new System.Drawing.Point(170, 435);
            this.txtSalePrice2.MaxLength = 10;
            this.txtSalePrice2.Name = "txtSalePrice2";
            this.txtSalePrice2.Size = new System.Drawing.Size(159, 26);
            this.txtSalePrice2.TabIndex = 3;
            this.txtSalePrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSalePrice
            // 
            this.txtSalePrice.BackColor = System.Drawing.SystemColors.Window;
            this.txtSalePrice.CurrencyFormat = "#,##0.00";
            this.txtSalePrice.Location = new System.Drawing.Point(170, 407);
            this.txtSalePrice.MaxLength = 10;
            this.txtSalePrice.Name = "txtSalePrice";
            this.txtSalePrice.Size = new System.Drawing.Size(159, 26);
            this.txtSalePrice.TabIndex = 2;
            this.txtSalePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCost
            // 
            this.txtCost.BackColor = System.Drawing.SystemColors.Window;
            this.txtCost.CurrencyFormat = "#,##0.00";
            this.txtCost.Location = new System.Drawing.Point(170, 379);
            this.txtCost.MaxLength = 10;
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(159, 26);
            this.txtCost.TabIndex = 1;
            this.txtCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRemark
            // 
            this.txtRemark.BackColor = System.Drawing.SystemColors.Window;
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.Location = new System.Drawing.Point(170, 321);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.ReadOnly = true;
            this.txtRemark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRemark.Size = new System.Drawing.Size(282, 40);
            this.txtRemark.TabIndex = 78;
            this.txtRemark.TabStop = false;
            // 
            // lblAmountLimit
            // 
            this.lblAmountLimit.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmountLimit.Location = new System.Drawing.Point(335, 473);
            this.lblAmountLimit.Name = "lblAmountLimit";
            this.lblAmountLimit.Size = new System.Drawing.Size(187, 26);
            this.lblAmountLimit.TabIndex = 84;
            this.lblAmountLimit.Text = "(1 - 50)";
            this.lblAmountLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtAmount.CurrencyFormat = "#,##0";
            this.txtAmount.Location = new System.Drawing.Point(258, 473);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(71, 26);
            this.txtAmount.TabIndex = 4;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmount
            // 
            this.lblAmount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblAmount.Location = new System.Drawing.Point(1, 473);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(251, 26);
            this.lblAmount.TabIndex = 83;
            this.lblAmount.Text = "Quantity";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCategoryName
            // 
            this.txtCategoryName.BackColor = System.Drawing.SystemColors.Window;
            this.txtCategoryName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCategoryName.Location = new System.Drawing.Point(170, 49);
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.ReadOnly = true;
            this.txtCategoryName.Size = new System.Drawing.Size(282, 19);
            this.txtCategoryName.TabIndex = 85;
            this.txtCategoryName.TabStop = false;
            // 
            // txtMaterialName
            // 
            this.txtMaterialName.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaterialName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMaterialName.Location = new System.Drawing.Point(170, 71);
            this.txtMaterialName.Name = "txtMaterialName";
            this.txtMaterialName.ReadOnly = true;
            this.txtMaterialName.Size = new System.Drawing.Size(282, 19);
            this.txtMaterialName.TabIndex = 85;
            this.txtMaterialName.TabStop = false;
            // 
            // txtAjarnName
            // 
            this.txtAjarnName.BackColor = System.Drawing.SystemColors.Window;
            this.txtAjarnName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAjarnName.Location = new System.Drawing.Point(170, 93);
            this.txtAjarnName.Name = "txtAjarnName";
            this.txtAjarnName.ReadOnly = true;
            this.txtAjarnName.Size = new System.Drawing.Size(282, 19);
            this.txtAjarnName.TabIndex = 85;
            this.txtAjarnName.TabStop = false;
            // 
            // txtAmuletName
            // 
            this.txtAmuletName.BackColor = System.Drawing.SystemColors.Window;
            this.txtAmuletName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmuletName.Location = new System.Drawing.Point(170, 115);
            this.txtAmuletName.Name = "txtAmuletName";
            this.txtAmuletName.ReadOnly = true;
            this.txtAmuletName.Size = new System.Drawing.Size(282, 19);
            this.txtAmuletName.TabIndex = 85;
            this.txtAmuletName.TabStop = false;
            // 
            // txtProvinceName
            // 
            this.txtProvinceName.BackColor = System.Drawing.SystemColors.Window;
            this.txtProvinceName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProvinceName.Location = new System.Drawing.Point(170, 181);
            this.txtProvinceName.Name = "txtProvinceName";
            this.txtProvinceName.ReadOnly = true;
            this.txtProvinceName.Size = new System.Drawing.Size(282, 19);
            this.txtProvinceName.TabIndex = 71;
            this.txtProvinceName.TabStop = false;
            // 
            // txtConditionName
            // 
            this.txtConditionName.BackColor = System.Drawing.SystemColors.Window;
            this.txtConditionName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConditionName.Location = new System.Drawing.Point(170, 203);
            this.txtConditionName.Name = "txtConditionName";
            this.txtConditionName.ReadOnly = true;
            this.txtConditionName.Size = new System.Drawing.Size(282, 19);
            this.txtConditionName.TabIndex = 71;
            this.txtConditionName.TabStop = false;
            // 
            // txtBuyFrTrader
            // 
            this.txtBuyFrTrader.BackColor = System.Drawing.SystemColors.Window;
            this.txtBuyFrTrader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuyFrTrader.Location = new System.Drawing.Point(170, 299);
            this.txtBuyFrTrader.Name = "txtBuyFrTrader";
            this.txtBuyFrTrader.ReadOnly = true;
            this.txtBuyFrTrader.Size = new System.Drawing.Size(282, 19);
            this.txtBuyFrTrader.TabIndex = 71;
            this.txtBuyFrTrader.TabStop = false;
            // 
            // lblAmuletCondition
            // 
            this.lblAmuletCondition.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmuletCondition.ForeColor = System.Drawing.Color.Red;
            this.lblAmuletCondition.Location = new System.Drawing.Point(335, 378);
            this.lblAmuletCondition.Name = "lblAmuletCondition";
            this.lblAmuletCondition.Size = new System.Drawing.Size(165, 26);
            this.lblAmuletCondition.TabIndex = 86;
            this.lblAmuletCondition.Text = "สถานะเครื่อง";
            this.lblAmuletCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmuletProvince
            // 
            this.lblAmuletProvince.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmuletProvince.ForeColor = System.Drawing.Color.Red;
            this.lblAmuletProvince.Location = new System.Drawing.Point(335, 407);
            this.lblAmuletProvince.Name = "lblAmuletProvince";
            this.lblAmuletProvince.Size = new System.Drawing.Size(165, 26);
            this.lblAmuletProvince.TabIndex = 86;
            this.lblAmuletProvince.Text = "สถานะเครื่อง";
            this.lblAmuletProvince.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmuletAjarn
            // 
            this.lblAmuletAjarn.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmuletAjarn.ForeColor = System.Drawing.Color.Red;
            this.lblAmuletAjarn.Location = new System.Drawing.Point(335, 435);
            this.lblAmuletAjarn.Name = "lblAmuletAjarn";
            this.lblAmuletAjarn.Size = new System.Drawing.Size(165, 26);
            this.lblAmuletAjarn.TabIndex = 86;
            this.lblAmuletAjarn.Text = "สถานะเครื่อง";
            this.lblAmuletAjarn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prbStatus
            // 
            this.prbStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.prbStatus.Location = new System.Drawing.Point(0, 558);
            this.prbStatus.Name = "prbStatus";
            this.prbStatus.Size = new System.Drawing.Size(522, 23);
            this.prbStatus.TabIndex = 87;
            // 
            // SaveAllConfirmDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 613);
            this.Controls.Add(this.lblAmuletAjarn);
            this.Controls.Add(this.lblAmuletProvince);
            this.Controls.Add(this.lblAmuletCondition);
            this.Controls.Add(this.txtAmuletName);
            this.Controls.Add(this.txtAjarnName);
            this.Controls.Add(this.txtMaterialName);
            this.Controls.Add(this.txtCategoryName);
            this.Controls.Add(this.lblAmountLimit);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtSalePrice);
            this.Controls.Add(this.txtCost);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtBuyFrTrader);
            this.Controls.Add(this.txtConditionName);
            this.Controls.Add(this.txtProvinceName);
            this.Controls.Add(this.txtTemple);
            this.Controls.Add(this.txtDescriptionTh);
            this.Controls.Add(this.cboGenuineType);
            this.Controls.Add(this.txtYear);
            this.Controls.Add(this.lblSalePrice2);
            this.Controls.Add(this.lblSalePrice);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblBuyFrTrader);
            this.Controls.Add(this.lblAmuletName);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.lblTemple);
            this.Controls.Add(this.lblProvince);
            this.Controls.Add(this.lblDescriptionTh);
            this.Controls.Add(this.lblAjarn);
            this.Controls.Add(this.lblMaterial);
            this.Controls.Add(this.lblCondition);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.lblGenuineType);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtSalePrice2);
            this.Controls.Add(this.prbStatus);
            this.Controls.Add(this.pnlButton);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(528, 635);
            this.Name = "AmuletSaveAllDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Precheck";
            this.Shown += new System.EventHandler(this.AmuletSaveAllDialog_Shown);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDescriptionTh;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblAmuletName;
        private System.Windows.Forms.Label lblYear;
        private System.Windows.Forms.Label lblTemple;
        private System.Windows.Forms.Label lblProvince;
        private System.Windows.Forms.Label lblAjarn;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.Label lblGenuineType;
        private System.Windows.Forms.Label lblSalePrice2;
        private System.Windows.Forms.Label lblSalePrice;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblBuyFrTrader;
        private System.Windows.Forms.TextBox txtTemple;
        private System.Windows.Forms.TextBox txtDescriptionTh;
        private System.Windows.Forms.ComboBox cboGenuineType;
        private Sky.CurrencyTextBox txtYear;
        private Sky.CurrencyTextBox txtSalePrice2;
        private Sky.CurrencyTextBox txtSalePrice;
        private Sky.CurrencyTextBox txtCost;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label lblAmountLimit;
        private Sky.CurrencyTextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtCategoryName;
        private System.Windows.Forms.TextBox txtMaterialName;
        private System.Windows.Forms.TextBox txtAjarnName;
        private System.Windows.Forms.TextBox txtAmuletName;
        private System.Windows.Forms.TextBox txtProvinceName;
        private System.Windows.Forms.TextBox txtConditionName;
        private System.Windows.Forms.TextBox txtBuyFrTrader;
        private System.Windows.Forms.Label lblAmuletCondition;
        private System.Windows.Forms.Label lblAmuletProvince;
        private System.Windows.Forms.Label lblAmuletAjarn;
        public int LastAmuletKey
        {
            get
            {
                return _lastAmuletKey;
            }
        }
        private System.Windows.Forms.ProgressBar prbStatus;
    }
}
