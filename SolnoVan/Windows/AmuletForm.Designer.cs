using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using SolnoVan.Sky;
using SolnoVan.Amulet.Windows;

namespace SolnoVan.Windows
{
    partial class AmuletForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmuletForm));
            this.frontPictureBox = new System.Windows.Forms.PictureBox();
            this.pieceDetailComboBox = new System.Windows.Forms.ComboBox();
            this.normalRateTextBox = new System.Windows.Forms.TextBox();
            this.normalRateLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.patternLabel = new System.Windows.Forms.Label();
            this.flawLabel = new System.Windows.Forms.Label();
            this.weightLabel = new System.Windows.Forms.Label();
            this.costLabel = new System.Windows.Forms.Label();
            this.documentDateLabel = new System.Windows.Forms.Label();
            this.pieceDetailLabel = new System.Windows.Forms.Label();
            this.originRateLabel = new System.Windows.Forms.Label();
            this.amuletDetailLabel = new System.Windows.Forms.Label();
            this.typeLabel = new System.Windows.Forms.Label();
            this.materialLabel = new System.Windows.Forms.Label();
            this.purchaseCodeTextBox = new System.Windows.Forms.TextBox();
            this.purchaseCodeLabel = new System.Windows.Forms.Label();
            this.sellerBuyerButton = new System.Windows.Forms.Button();
            this.amuletNumberLabel = new System.Windows.Forms.Label();
            this.ageLabel = new System.Windows.Forms.Label();
            this.amuletTypeLabel = new System.Windows.Forms.Label();
            this.amuletTypeTextBox = new System.Windows.Forms.TextBox();
            this.branchLabel = new System.Windows.Forms.Label();
            this.yearLabel = new System.Windows.Forms.Label();
            this.ceremonyLabel = new System.Windows.Forms.Label();
            this.templeLabel = new System.Windows.Forms.Label();
            this.lumpSumRadioButton = new System.Windows.Forms.RadioButton();
            this.noRadioButton = new System.Windows.Forms.RadioButton();
            this.silkRadioButton = new System.Windows.Forms.RadioButton();
            this.remarkLabel = new System.Windows.Forms.Label();
            this.nameToolStrip = new System.Windows.Forms.ToolStrip();
            this.nameToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.nameToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.callD3ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.callD4ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.confirmDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.openConfirmFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.openConfirmHistoryFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmHistoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.openObservationFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.observationHistoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.confirmSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.referPreviousMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.certifyGridView = new System.Windows.Forms.DataGridView();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idnoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amuletNoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.certifyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportDataSet = new System.Data.DataSet();
            this.requestCertifyResultTable = new System.Data.DataTable();
            this.amuletNoDataColumn = new System.Data.DataColumn();
            this.certifyDataColumn = new System.Data.DataColumn();
            this.statusDataColumn = new System.Data.DataColumn();
            this.idnoDataColumn = new System.Data.DataColumn();
            this.createDateDataColumn = new System.Data.DataColumn();
            this.latestToolStrip = new System.Windows.Forms.ToolStrip();
            this.latestToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.latestToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.detailToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.showTimeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.refreshToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.contractDateLabel = new System.Windows.Forms.Label();
            this.detailPanel = new System.Windows.Forms.Panel();
            this.patternLookup = new SolnoVan.Sky.SmartLookup();
            this.participantLookup = new SolnoVan.Sky.SmartLookup();
            this.participantLabel = new System.Windows.Forms.Label();
            this.teacherLabel = new System.Windows.Forms.Label();
            this.teacherTextBox = new System.Windows.Forms.TextBox();
            this.runningNumberTextBox = new System.Windows.Forms.TextBox();
            this.idCardButton = new System.Windows.Forms.Button();
            this.amountLabel = new System.Windows.Forms.Label();
            this.amountTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.resultToolStrip = new System.Windows.Forms.ToolStrip();
            this.resultSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.notPassedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.earlyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.middleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undecidedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resultSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cancelResultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resultSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.moreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coinRRadioButton = new System.Windows.Forms.RadioButton();
            this.coinMRadioButton = new System.Windows.Forms.RadioButton();
            this.paymentMethodLabel = new System.Windows.Forms.Label();
            this.processingRateLabel = new System.Windows.Forms.Label();
            this.annualRateLabel = new System.Windows.Forms.Label();
            this.principalLabel = new System.Windows.Forms.Label();
            this.remarkAmountTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.paymentMethodTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.principalTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.processingRateTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.annualNoteTextBox = new System.Windows.Forms.TextBox();
            this.ctsCodeTextBox = new System.Windows.Forms.TextBox();
            this.ctsCodeLabel = new System.Windows.Forms.Label();
            this.shopPriceLabel = new System.Windows.Forms.Label();
            this.amuletDetailLookup = new SolnoVan.Sky.SmartLookup();
            this.originRateLookup = new SolnoVan.Sky.SmartLookup();
            this.costLookup = new SolnoVan.Sky.SmartLookup();
            this.materialLookup = new SolnoVan.Sky.SmartLookup();
            this.documentDateTextBox = new SolnoVan.Sky.DateTimeTextBox();
            this.typeLookup = new SolnoVan.Sky.SmartLookup();
            this.shopPriceTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.flawTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.weightLookup = new SolnoVan.Sky.SmartLookup();
            this.annualRateTextBox = new System.Windows.Forms.TextBox();
            this.addButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.confirmButton = new System.Windows.Forms.Button();
            this.saveFinalButton = new System.Windows.Forms.Button();
            this.saveDraftButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.commandPanel = new System.Windows.Forms.Panel();
            this.revertButton = new System.Windows.Forms.Button();
            this.discardButton = new System.Windows.Forms.Button();
            this.addChartButton = new System.Windows.Forms.Button();
            this.historyPanel = new System.Windows.Forms.Panel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.contractTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.branchTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.templeTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.amuletNumberLookup = new SolnoVan.Sky.SmartLookup();
            this.yearTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.ageDateTextBox = new SolnoVan.Sky.DateTimeTextBox();
            this.ceremonyTextBox = new SolnoVan.Sky.CurrencyTextBox();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.rightSplitContainer = new System.Windows.Forms.SplitContainer();
            this.pictureSplitContainer = new System.Windows.Forms.SplitContainer();
            this.backPictureBox = new System.Windows.Forms.PictureBox();
            this.buttonToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.frontPictureBox)).BeginInit();
            this.nameToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.certifyGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requestCertifyResultTable)).BeginInit();
            this.latestToolStrip.SuspendLayout();
            this.detailPanel.SuspendLayout();
            this.resultToolStrip.SuspendLayout();
            this.commandPanel.SuspendLayout();
            this.historyPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.rightSplitContainer.Panel1.SuspendLayout();
            this.rightSplitContainer.Panel2.SuspendLayout();
            this.rightSplitContainer.SuspendLayout();
            this.pictureSplitContainer.Panel1.SuspendLayout();
            this.pictureSplitContainer.Panel2.SuspendLayout();
            this.pictureSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // frontPictureBox
            // 
            this.frontPictureBox.BackColor = System.Drawing.SystemColors.Window;
            this.frontPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.frontPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frontPictureBox.ErrorImage = global::SolnoVan.Amulet.Windows.Properties.Resources.DefaultImage;
            this.frontPictureBox.InitialImage = global::SolnoVan.Amulet.Windows.Properties.Resources.DefaultImage;
            this.frontPictureBox.Location = new System.Drawing.Point(0, 0);
            this.frontPictureBox.Name = "pi";
            this.frontPictureBox.Size = new System.Drawing.Size(204, 201);
            this.frontPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.frontPictureBox.TabIndex = 34;
            this.frontPictureBox.TabStop = false;
            this.frontPictureBox.Click += new System.EventHandler(this.Preview_Click);
            // 
            // pieceDetailComboBox
            // 
            this.pieceDetailComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pieceDetailComboBox.BackColor = System.Drawing.Color.Azure;
            this.pieceDetailComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pieceDetailComboBox.FormattingEnabled = true;
            this.pieceDetailComboBox.Location = new System.Drawing.Point(143, 297);
            this.pieceDetailComboBox.Name = "pa";
            this.pieceDetailComboBox.Size = new System.Drawing.Size(318, 26);
            this.pieceDetailComboBox.TabIndex = 12;
            this.pieceDetailComboBox.SelectedIndexChanged += new System.EventHandler(this.PieceDetailComboBox_SelectedIndexChanged);
            // 
            // normalRateTextBox
            // 
            this.normalRateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.normalRateTextBox.Location = new System.Drawing.Point(143, 326);
            this.normalRateTextBox.Multiline = true;
            this.normalRateTextBox.Name = "oi";
            this.normalRateTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.normalRateTextBox.Size = new System.Drawing.Size(318, 48);
            this.normalRateTextBox.TabIndex = 13;
            this.normalRateTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // normalRateLabel
            // 
            this.normalRateLabel.Location = new System.Drawing.Point(7, 325);
            this.normalRateLabel.Name = "oj";
            this.normalRateLabel.Size = new System.Drawing.Size(130, 26);
            this.normalRateLabel.TabIndex = 19;
            this.normalRateLabel.Text = "นอร์มัลเรท";
            this.normalRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.Location = new System.Drawing.Point(143, 149);
            this.descriptionTextBox.Name = "ok";
            this.descriptionTextBox.Size = new System.Drawing.Size(318, 26);
            this.descriptionTextBox.TabIndex = 7;
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(19, 149);
            this.descriptionLabel.Name = "ol";
            this.descriptionLabel.Size = new System.Drawing.Size(118, 26);
            this.descriptionLabel.TabIndex = 16;
            this.descriptionLabel.Text = "คำอธิบาย";
            this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // patternLabel
            // 
            this.patternLabel.Location = new System.Drawing.Point(3, 120);
            this.patternLabel.Name = "om";
            this.patternLabel.Size = new System.Drawing.Size(134, 26);
            this.patternLabel.TabIndex = 16;
            this.patternLabel.Text = "แบบทองรูปพรรณ";
            this.patternLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flawLabel
            // 
            this.flawLabel.Location = new System.Drawing.Point(23, 178);
            this.flawLabel.Name = "ow";
            this.flawLabel.Size = new System.Drawing.Size(114, 26);
            this.flawLabel.TabIndex = 14;
            this.flawLabel.Text = "ตำหนิ";
            this.flawLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // weightLabel
            // 
            this.weightLabel.Location = new System.Drawing.Point(240, 120);
            this.weightLabel.Name = "ox";
            this.weightLabel.Size = new System.Drawing.Size(99, 26);
            this.weightLabel.TabIndex = 14;
            this.weightLabel.Text = "น้ำหนัก";
            this.weightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // costLabel
            // 
            this.costLabel.Location = new System.Drawing.Point(46, 406);
            this.costLabel.Name = "pf";
            this.costLabel.Size = new System.Drawing.Size(91, 26);
            this.costLabel.TabIndex = 14;
            this.costLabel.Text = "ราคาต้นทุน";
            this.costLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // documentDateLabel
            // 
            this.documentDateLabel.Location = new System.Drawing.Point(225, 377);
            this.documentDateLabel.Name = "pg";
            this.documentDateLabel.Size = new System.Drawing.Size(121, 26);
            this.documentDateLabel.TabIndex = 14;
            this.documentDateLabel.Text = "วันที่ออกเอกสาร";
            this.documentDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pieceDetailLabel
            // 
            this.pieceDetailLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pieceDetailLabel.Location = new System.Drawing.Point(16, 295);
            this.pieceDetailLabel.Name = "pc";
            this.pieceDetailLabel.Size = new System.Drawing.Size(121, 26);
            this.pieceDetailLabel.TabIndex = 14;
            this.pieceDetailLabel.Text = "รายละเอียดขิ้น";
            this.pieceDetailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // originRateLabel
            // 
            this.originRateLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.originRateLabel.Location = new System.Drawing.Point(6, 208);
            this.originRateLabel.Name = "oy";
            this.originRateLabel.Size = new System.Drawing.Size(131, 26);
            this.originRateLabel.TabIndex = 14;
            this.originRateLabel.Text = "อัตราค่ากำเนิด";
            this.originRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amuletDetailLabel
            // 
            this.amuletDetailLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.amuletDetailLabel.Location = new System.Drawing.Point(16, 62);
            this.amuletDetailLabel.Name = "oz";
            this.amuletDetailLabel.Size = new System.Drawing.Size(121, 26);
            this.amuletDetailLabel.TabIndex = 14;
            this.amuletDetailLabel.Text = "รายละเอียดพระ";
            this.amuletDetailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new System.Drawing.Point(18, 91);
            this.typeLabel.Name = "op";
            this.typeLabel.Size = new System.Drawing.Size(119, 26);
            this.typeLabel.TabIndex = 14;
            this.typeLabel.Text = "ประเภท";
            this.typeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // materialLabel
            // 
            this.materialLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.materialLabel.Location = new System.Drawing.Point(6, 33);
            this.materialLabel.Name = "oq";
            this.materialLabel.Size = new System.Drawing.Size(131, 26);
            this.materialLabel.TabIndex = 12;
            this.materialLabel.Text = "วัสดุ";
            this.materialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // purchaseCodeTextBox
            // 
            this.purchaseCodeTextBox.BackColor = System.Drawing.Color.Azure;
            this.purchaseCodeTextBox.Location = new System.Drawing.Point(143, 3);
            this.purchaseCodeTextBox.MaxLength = 20;
            this.purchaseCodeTextBox.Name = "rs";
            this.purchaseCodeTextBox.Size = new System.Drawing.Size(265, 26);
            this.purchaseCodeTextBox.TabIndex = 0;
            this.purchaseCodeTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // purchaseCodeLabel
            // 
            this.purchaseCodeLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.purchaseCodeLabel.Location = new System.Drawing.Point(21, 3);
            this.purchaseCodeLabel.Name = "os";
            this.purchaseCodeLabel.Size = new System.Drawing.Size(116, 26);
            this.purchaseCodeLabel.TabIndex = 10;
            this.purchaseCodeLabel.Text = "รหัสการซื้อ";
            this.purchaseCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sellerBuyerButton
            // 
            this.sellerBuyerButton.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.sellerBuyerButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sellerBuyerButton.Location = new System.Drawing.Point(0, 201);
            this.sellerBuyerButton.Name = "pk";
            this.sellerBuyerButton.Size = new System.Drawing.Size(412, 27);
            this.sellerBuyerButton.TabIndex = 44;
            this.sellerBuyerButton.TabStop = false;
            this.sellerBuyerButton.Text = "ผู้ขาย/ผู้ซื้อ";
            this.sellerBuyerButton.UseVisualStyleBackColor = false;
            this.sellerBuyerButton.Click += new System.EventHandler(this.Preview_Click);
            // 
            // amuletNumberLabel
            // 
            this.amuletNumberLabel.Location = new System.Drawing.Point(33, 79);
            this.amuletNumberLabel.Name = "pl";
            this.amuletNumberLabel.Size = new System.Drawing.Size(95, 26);
            this.amuletNumberLabel.TabIndex = 14;
            this.amuletNumberLabel.Text = "หมายเลขพระ";
            this.amuletNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ageLabel
            // 
            this.ageLabel.Location = new System.Drawing.Point(23, 53);
            this.ageLabel.Name = "pm";
            this.ageLabel.Size = new System.Drawing.Size(102, 26);
            this.ageLabel.TabIndex = 14;
            this.ageLabel.Text = "อายุ";
            this.ageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amuletTypeLabel
            // 
            this.amuletTypeLabel.Location = new System.Drawing.Point(30, 106);
            this.amuletTypeLabel.Name = "pn";
            this.amuletTypeLabel.Size = new System.Drawing.Size(95, 26);
            this.amuletTypeLabel.TabIndex = 19;
            this.amuletTypeLabel.Text = "ประเภทพระ";
            this.amuletTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amuletTypeTextBox
            // 
            this.amuletTypeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.amuletTypeTextBox.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.amuletTypeTextBox.Location = new System.Drawing.Point(133, 108);
            this.amuletTypeTextBox.Multiline = true;
            this.amuletTypeTextBox.Name = "po";
            this.amuletTypeTextBox.ReadOnly = true;
            this.amuletTypeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.amuletTypeTextBox.Size = new System.Drawing.Size(214, 38);
            this.amuletTypeTextBox.TabIndex = 20;
            this.amuletTypeTextBox.TabStop = false;
            // 
            // branchLabel
            // 
            this.branchLabel.Location = new System.Drawing.Point(33, 230);
            this.branchLabel.Name = "pr";
            this.branchLabel.Size = new System.Drawing.Size(93, 26);
            this.branchLabel.TabIndex = 45;
            this.branchLabel.Text = "สาขาที่ผลิต";
            this.branchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // yearLabel
            // 
            this.yearLabel.Location = new System.Drawing.Point(44, 178);
            this.yearLabel.Name = "ps";
            this.yearLabel.Size = new System.Drawing.Size(84, 26);
            this.yearLabel.TabIndex = 47;
            this.yearLabel.Text = "ปีที่อกอโคน";
            this.yearLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ceremonyLabel
            // 
            this.ceremonyLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ceremonyLabel.Location = new System.Drawing.Point(17, 147);
            this.ceremonyLabel.Name = "pt";
            this.ceremonyLabel.Size = new System.Drawing.Size(108, 25);
            this.ceremonyLabel.TabIndex = 46;
            this.ceremonyLabel.Text = "พิธีพุทธาภิเษก";
            this.ceremonyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // templeLabel
            // 
            this.templeLabel.Location = new System.Drawing.Point(20, 204);
            this.templeLabel.Name = "py";
            this.templeLabel.Size = new System.Drawing.Size(107, 27);
            this.templeLabel.TabIndex = 47;
            this.templeLabel.Text = "วัดที่สร้าง";
            this.templeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lumpSumRadioButton
            // 
            this.lumpSumRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.lumpSumRadioButton.BackColor = System.Drawing.SystemColors.Control;
            this.lumpSumRadioButton.Location = new System.Drawing.Point(252, 27);
            this.lumpSumRadioButton.Name = "qr";
            this.lumpSumRadioButton.Size = new System.Drawing.Size(73, 22);
            this.lumpSumRadioButton.TabIndex = 68;
            this.lumpSumRadioButton.Text = "เหมา";
            this.lumpSumRadioButton.UseVisualStyleBackColor = true;
            // 
            // noRadioButton
            // 
            this.noRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.noRadioButton.BackColor = System.Drawing.SystemColors.Control;
            this.noRadioButton.Location = new System.Drawing.Point(203, 27);
            this.noRadioButton.Name = "qs";
            this.noRadioButton.Size = new System.Drawing.Size(43, 22);
            this.noRadioButton.TabIndex = 67;
            this.noRadioButton.Text = "ไม่";
            this.noRadioButton.UseVisualStyleBackColor = true;
            // 
            // silkRadioButton
            // 
            this.silkRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.silkRadioButton.Checked = true;
            this.silkRadioButton.BackColor = System.Drawing.SystemColors.Control;
            this.silkRadioButton.Location = new System.Drawing.Point(133, 27);
            this.silkRadioButton.Name = "qt";
            this.silkRadioButton.Size = new System.Drawing.Size(64, 22);
            this.silkRadioButton.TabIndex = 66;
            this.silkRadioButton.TabStop = true;
            this.silkRadioButton.Text = "ไหม";
            this.silkRadioButton.UseVisualStyleBackColor = true;
            // 
            // remarkLabel
            // 
            this.remarkLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.remarkLabel.Location = new System.Drawing.Point(22, 570);
            this.remarkLabel.Name = "qj";
            this.remarkLabel.Size = new System.Drawing.Size(115, 24);
            this.remarkLabel.TabIndex = 65;
            this.remarkLabel.Text = "หมายเหตุ:";
            this.remarkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nameToolStrip
            // 
            this.nameToolStrip.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.nameToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.nameToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nameToolStripLabel,
            this.nameToolStripSeparator,
            this.callD3ToolStripButton,
            this.callD4ToolStripButton,
            this.confirmDropDownButton});
            this.nameToolStrip.Location = new System.Drawing.Point(0, 0);
            this.nameToolStrip.Name = "qx";
            this.nameToolStrip.Padding = new System.Windows.Forms.Padding(2);
            this.nameToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.nameToolStrip.Size = new System.Drawing.Size(412, 27);
            this.nameToolStrip.TabIndex = 69;
            // 
            // nameToolStripLabel
            // 
            this.nameToolStripLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameToolStripLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nameToolStripLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.nameToolStripLabel.Name = "qy";
            this.nameToolStripLabel.Size = new System.Drawing.Size(84, 20);
            this.nameToolStripLabel.Text = "ชื่อพระ:";
            // 
            // nameToolStripSeparator
            // 
            this.nameToolStripSeparator.Name = "rj";
            this.nameToolStripSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // callD3ToolStripButton
            // 
            this.callD3ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("qz.Image")));
            this.callD3ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.callD3ToolStripButton.Name = "qz";
            this.callD3ToolStripButton.Size = new System.Drawing.Size(60, 20);
            this.callD3ToolStripButton.Text = "เรียกD3";
            this.callD3ToolStripButton.Click += new System.EventHandler(this.CallD3ToolStripButton_Click);
            // 
            // callD4ToolStripButton
            // 
            this.callD4ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("ra.Image")));
            this.callD4ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.callD4ToolStripButton.Name = "ra";
            this.callD4ToolStripButton.Size = new System.Drawing.Size(64, 20);
            this.callD4ToolStripButton.Text = "เรียกD4";
            this.callD4ToolStripButton.Click += new System.EventHandler(this.CallD4ToolStripButton_Click);
            // 
            // confirmDropDownButton
            // 
            this.confirmDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.confirmDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openConfirmFormMenuItem,
            this.confirmMenuItem,
            this.confirmSeparator1,
            this.openConfirmHistoryFormMenuItem,
            this.confirmHistoryMenuItem,
            this.confirmSeparator2,
            this.openObservationFormMenuItem,
            this.observationHistoryMenuItem,
            this.confirmSeparator3,
            this.referPreviousMenuItem});
            this.confirmDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("st.Image")));
            this.confirmDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.confirmDropDownButton.Name = "st";
            this.confirmDropDownButton.Size = new System.Drawing.Size(103, 20);
            this.confirmDropDownButton.Text = "ระบบยืนยันพระ";
            // 
            // openConfirmFormMenuItem
            // 
            this.openConfirmFormMenuItem.Name = "su";
            this.openConfirmFormMenuItem.Size = new System.Drawing.Size(212, 22);
            this.openConfirmFormMenuItem.Text = "เปิดฟอร์มยืนยันพระ(A)";
            this.openConfirmFormMenuItem.Click += new System.EventHandler(this.OpenConfirmFormMenuItem_Click);
            // 
            // confirmMenuItem
            // 
            this.confirmMenuItem.Name = "sv";
            this.confirmMenuItem.Size = new System.Drawing.Size(212, 22);
            this.confirmMenuItem.Text = "ยืนยันพระ(A)";
            this.confirmMenuItem.Click += new System.EventHandler(this.ConfirmMenuItem_Click);
            // 
            // confirmSeparator1
            // 
            this.confirmSeparator1.Name = "sw";
            this.confirmSeparator1.Size = new System.Drawing.Size(209, 6);
            // 
            // openConfirmHistoryFormMenuItem
            // 
            this.openConfirmHistoryFormMenuItem.Name = "sx";
            this.openConfirmHistoryFormMenuItem.Size = new System.Drawing.Size(212, 22);
            this.openConfirmHistoryFormMenuItem.Text = "เปิดฟอร์มประวัติการยืนยันพระ(F)";
            this.openConfirmHistoryFormMenuItem.Click += new System.EventHandler(this.OpenConfirmHistoryFormMenuItem_Click);
            // 
            // confirmHistoryMenuItem
            // 
            this.confirmHistoryMenuItem.Name = "sy";
            this.confirmHistoryMenuItem.Size = new System.Drawing.Size(212, 22);
            this.confirmHistoryMenuItem.Text = "ประวัติการยืนยันพระ(F)";
            this.confirmHistoryMenuItem.Click += new System.EventHandler(this.ConfirmHistoryMenuItem_Click);
            // 
            // confirmSeparator2
            // 
            this.confirmSeparator2.Name = "sz";
            this.confirmSeparator2.Size = new System.Drawing.Size(209, 6);
            // 
            // openObservationFormMenuItem
            // 
            this.openObservationFormMenuItem.Name = "ta";
            this.openObservationFormMenuItem.Size = new System.Drawing.Size(212, 22);
            this.openObservationFormMenuItem.Text = "เปิดฟอร์มข้อสังเกตุพระ(G)";
            this.openObservationFormMenuItem.Click += new System.EventHandler(this.OpenObservationFormMenuItem_Click);
            // 
            // observationHistoryMenuItem
            // 
            this.observationHistoryMenuItem.Name = "tb";
            this.observationHistoryMenuItem.Size = new System.Drawing.Size(212, 22);
            this.observationHistoryMenuItem.Text = "ประวัติข้อสังเกตุพระ(G)";
            this.observationHistoryMenuItem.Click += new System.EventHandler(this.ObservationHistoryMenuItem_Click);
            // 
            // confirmSeparator3
            // 
            this.confirmSeparator3.Name = "tc";
            this.confirmSeparator3.Size = new System.Drawing.Size(209, 6);
            // 
            // referPreviousMenuItem
            // 
            this.referPreviousMenuItem.Name = "td";
            this.referPreviousMenuItem.Size = new System.Drawing.Size(212, 22);
            this.referPreviousMenuItem.Text = "อ้างอิงรายการยืนยันก่อนหน้า";
            this.referPreviousMenuItem.Click += new System.EventHandler(this.ReferPreviousMenuItem_Click);
            // 
            // certifyGridView
            // 
            this.certifyGridView.AllowUserToAddRows = false;
            this.certifyGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.certifyGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.certifyGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.certifyGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusColumn,
            this.idnoColumn,
            this.createDateColumn,
            this.amuletNoColumn,
            this.certifyColumn});
            this.certifyGridView.DataMember = "tbl_Award";
            this.certifyGridView.DataSource = this.reportDataSet;
            this.certifyGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certifyGridView.Location = new System.Drawing.Point(0, 27);
            this.certifyGridView.Name = "qg";
            this.certifyGridView.RowTemplate.Height = 25;
            this.certifyGridView.Size = new System.Drawing.Size(412, 78);
            this.certifyGridView.TabIndex = 2;
            this.certifyGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CertifyGridView_CellClick);
            this.certifyGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CertifyGridView_CellDoubleClick);
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = "CaptionCustomer";
            this.statusColumn.FillWeight = 150F;
            this.statusColumn.HeaderText = "ค่าAmuletNo";
            this.statusColumn.Name = "sk";
            // 
            // idnoColumn
            // 
            this.idnoColumn.DataPropertyName = "Customer";
            this.idnoColumn.FillWeight = 50F;
            this.idnoColumn.HeaderText = "Amulet_Certify";
            this.idnoColumn.Name = "sl";
            // 
            // createDateColumn
            // 
            this.createDateColumn.DataPropertyName = "DiscountDate";
            this.createDateColumn.FillWeight = 50F;
            this.createDateColumn.HeaderText = "Amulet_Status";
            this.createDateColumn.Name = "sm";
            // 
            // amuletNoColumn
            // 
            this.amuletNoColumn.DataPropertyName = "amt_Amulet_Key";
            this.amuletNoColumn.HeaderText = "ค่าAmuletNo";
            this.amuletNoColumn.Name = "sn";
            this.amuletNoColumn.Visible = false;
            // 
            // certifyColumn
            // 
            this.certifyColumn.DataPropertyName = "amt_Key";
            this.certifyColumn.HeaderText = "Amulet_Certify";
            this.certifyColumn.Name = "so";
            this.certifyColumn.Visible = false;
            // 
            // reportDataSet
            // 
            this.reportDataSet.DataSetName = "Report";
            this.reportDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.requestCertifyResultTable});
            // 
            // requestCertifyResultTable
            // 
            this.requestCertifyResultTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.amuletNoDataColumn,
            this.certifyDataColumn,
            this.statusDataColumn,
            this.idnoDataColumn,
            this.createDateDataColumn});
            this.requestCertifyResultTable.TableName = "tbl_Award";
            // 
            // amuletNoDataColumn
            // 
            this.amuletNoDataColumn.ColumnName = "amt_Amulet_Key";
            this.amuletNoDataColumn.DataType = typeof(int);
            // 
            // certifyDataColumn
            // 
            this.certifyDataColumn.ColumnName = "amt_Key";
            this.certifyDataColumn.DataType = typeof(int);
            // 
            // statusDataColumn
            // 
            this.statusDataColumn.ColumnName = "CaptionCustomer";
            // 
            // idnoDataColumn
            // 
            this.idnoDataColumn.ColumnName = "Customer";
            // 
            // createDateDataColumn
            // 
            this.createDateDataColumn.ColumnName = "DiscountDate";
            this.createDateDataColumn.DataType = typeof(System.DateTime);
            // 
            // latestToolStrip
            // 
            this.latestToolStrip.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.latestToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.latestToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.latestToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.latestToolStripLabel,
            this.latestToolStripSeparator,
            this.detailToolStripButton,
            this.showTimeToolStripButton,
            this.refreshToolStripSeparator,
            this.refreshToolStripButton});
            this.latestToolStrip.Location = new System.Drawing.Point(0, 0);
            this.latestToolStrip.Name = "qb";
            this.latestToolStrip.Padding = new System.Windows.Forms.Padding(2);
            this.latestToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.latestToolStrip.Size = new System.Drawing.Size(412, 27);
            this.latestToolStrip.TabIndex = 1;
            // 
            // latestToolStripLabel
            // 
            this.latestToolStripLabel.BackColor = System.Drawing.Color.Transparent;
            this.latestToolStripLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.latestToolStripLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.latestToolStripLabel.Name = "qe";
            this.latestToolStripLabel.Size = new System.Drawing.Size(101, 20);
            this.latestToolStripLabel.Text = "ลำดับการใหม่สุด:";
            // 
            // latestToolStripSeparator
            // 
            this.latestToolStripSeparator.Name = "qf";
            this.latestToolStripSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // detailToolStripButton
            // 
            this.detailToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("qc.Image")));
            this.detailToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.detailToolStripButton.Name = "qc";
            this.detailToolStripButton.Size = new System.Drawing.Size(81, 20);
            this.detailToolStripButton.Text = "ดูรายละเอียด";
            this.detailToolStripButton.Click += new System.EventHandler(this.DetailToolStripButton_Click);
            // 
            // showTimeToolStripButton
            // 
            this.showTimeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("qd.Image")));
            this.showTimeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showTimeToolStripButton.Name = "qd";
            this.showTimeToolStripButton.Size = new System.Drawing.Size(76, 20);
            this.showTimeToolStripButton.Text = "แสดงเวลา";
            this.showTimeToolStripButton.Click += new System.EventHandler(this.ShowTimeToolStripButton_Click);
            // 
            // refreshToolStripSeparator
            // 
            this.refreshToolStripSeparator.Name = "rb";
            this.refreshToolStripSeparator.Size = new System.Drawing.Size(6, 23);
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.refreshToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("qw.Image")));
            this.refreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolStripButton.Name = "qw";
            this.refreshToolStripButton.Size = new System.Drawing.Size(59, 20);
            this.refreshToolStripButton.Text = "รีเฟรช";
            this.refreshToolStripButton.Click += new System.EventHandler(this.RefreshToolStripButton_Click);
            // 
            // contractDateLabel
            // 
            this.contractDateLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.contractDateLabel.Location = new System.Drawing.Point(26, 258);
            this.contractDateLabel.Name = "qa";
            this.contractDateLabel.Size = new System.Drawing.Size(100, 26);
            this.contractDateLabel.TabIndex = 63;
            this.contractDateLabel.Text = "วันที่ทำสัญญา";
            this.contractDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // detailPanel
            // 
            this.detailPanel.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.detailPanel.Controls.Add(this.patternLookup);
            this.detailPanel.Controls.Add(this.participantLookup);
            this.detailPanel.Controls.Add(this.participantLabel);
            this.detailPanel.Controls.Add(this.teacherLabel);
            this.detailPanel.Controls.Add(this.teacherTextBox);
            this.detailPanel.Controls.Add(this.runningNumberTextBox);
            this.detailPanel.Controls.Add(this.idCardButton);
            this.detailPanel.Controls.Add(this.amountLabel);
            this.detailPanel.Controls.Add(this.amountTextBox);
            this.detailPanel.Controls.Add(this.resultToolStrip);
            this.detailPanel.Controls.Add(this.coinRRadioButton);
            this.detailPanel.Controls.Add(this.coinMRadioButton);
            this.detailPanel.Controls.Add(this.paymentMethodLabel);
            this.detailPanel.Controls.Add(this.processingRateLabel);
            this.detailPanel.Controls.Add(this.annualRateLabel);
            this.detailPanel.Controls.Add(this.principalLabel);
            this.detailPanel.Controls.Add(this.remarkAmountTextBox);
            this.detailPanel.Controls.Add(this.paymentMethodTextBox);
            this.detailPanel.Controls.Add(this.remarkLabel);
            this.detailPanel.Controls.Add(this.principalTextBox);
            this.detailPanel.Controls.Add(this.processingRateTextBox);
            this.detailPanel.Controls.Add(this.annualNoteTextBox);
            this.detailPanel.Controls.Add(this.ctsCodeTextBox);
            this.detailPanel.Controls.Add(this.ctsCodeLabel);
            this.detailPanel.Controls.Add(this.purchaseCodeTextBox);
            this.detailPanel.Controls.Add(this.patternLabel);
            this.detailPanel.Controls.Add(this.flawLabel);
            this.detailPanel.Controls.Add(this.descriptionLabel);
            this.detailPanel.Controls.Add(this.shopPriceLabel);
            this.detailPanel.Controls.Add(this.costLabel);
            this.detailPanel.Controls.Add(this.descriptionTextBox);
            this.detailPanel.Controls.Add(this.amuletDetailLookup);
            this.detailPanel.Controls.Add(this.normalRateLabel);
            this.detailPanel.Controls.Add(this.originRateLookup);
            this.detailPanel.Controls.Add(this.typeLabel);
            this.detailPanel.Controls.Add(this.amuletDetailLabel);
            this.detailPanel.Controls.Add(this.normalRateTextBox);
            this.detailPanel.Controls.Add(this.originRateLabel);
            this.detailPanel.Controls.Add(this.materialLabel);
            this.detailPanel.Controls.Add(this.pieceDetailLabel);
            this.detailPanel.Controls.Add(this.purchaseCodeLabel);
            this.detailPanel.Controls.Add(this.pieceDetailComboBox);
            this.detailPanel.Controls.Add(this.costLookup);
            this.detailPanel.Controls.Add(this.materialLookup);
            this.detailPanel.Controls.Add(this.documentDateTextBox);
            this.detailPanel.Controls.Add(this.typeLookup);
            this.detailPanel.Controls.Add(this.shopPriceTextBox);
            this.detailPanel.Controls.Add(this.flawTextBox);
            this.detailPanel.Controls.Add(this.weightLookup);
            this.detailPanel.Controls.Add(this.weightLabel);
            this.detailPanel.Controls.Add(this.documentDateLabel);
            this.detailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailPanel.Location = new System.Drawing.Point(0, 0);
            this.detailPanel.Name = "qh";
            this.detailPanel.Size = new System.Drawing.Size(481, 639);
            this.detailPanel.TabIndex = 60;
            // 
            // patternLookup
            // 
            this.patternLookup.DisplayCode = false;
            this.patternLookup.DisplayFormat = "{LookupName} ({LookupValue:#,##0.00} USD)";
            this.patternLookup.Location = new System.Drawing.Point(143, 120);
            this.patternLookup.LookupCode = null;
            this.patternLookup.LookupDataRow = null;
            this.patternLookup.LookupName = null;
            this.patternLookup.LookupValue = null;
            this.patternLookup.Name = "pj";
            this.patternLookup.Size = new System.Drawing.Size(145, 26);
            this.patternLookup.TabIndex = 5;
            this.patternLookup.ValueChanged += new System.EventHandler(this.PatternLookup_ValueChanged);
            this.patternLookup.RefreshData += new System.EventHandler(this.PatternLookup_RefreshData);
            this.patternLookup.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // participantLookup
            // 
            this.participantLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.participantLookup.DisplayCode = true;
            this.participantLookup.Location = new System.Drawing.Point(143, 267);
            this.participantLookup.LookupCode = null;
            this.participantLookup.LookupDataRow = null;
            this.participantLookup.LookupName = null;
            this.participantLookup.LookupValue = null;
            this.participantLookup.Name = "tn";
            this.participantLookup.Size = new System.Drawing.Size(318, 26);
            this.participantLookup.TabIndex = 11;
            this.participantLookup.ValueChanged += new System.EventHandler(this.ParticipantLookup_ValueChanged);
            this.participantLookup.RefreshData += new System.EventHandler(this.ParticipantLookup_RefreshData);
            this.participantLookup.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // participantLabel
            // 
            this.participantLabel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.participantLabel.Location = new System.Drawing.Point(23, 267);
            this.participantLabel.Name = "to";
            this.participantLabel.Size = new System.Drawing.Size(114, 26);
            this.participantLabel.TabIndex = 106;
            this.participantLabel.Text = "ผู้เข้าร่วมพิธี";
            this.participantLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // teacherLabel
            // 
            this.teacherLabel.Location = new System.Drawing.Point(19, 237);
            this.teacherLabel.Name = "tp";
            this.teacherLabel.Size = new System.Drawing.Size(118, 26);
            this.teacherLabel.TabIndex = 104;
            this.teacherLabel.Text = "อาจารย์จจุฬาฯ";
            this.teacherLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // teacherTextBox
            // 
            this.teacherTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.teacherTextBox.Location = new System.Drawing.Point(143, 237);
            this.teacherTextBox.Name = "tq";
            this.teacherTextBox.Size = new System.Drawing.Size(318, 26);
            this.teacherTextBox.TabIndex = 10;
            this.teacherTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // runningNumberTextBox
            // 
            this.runningNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.runningNumberTextBox.BackColor = System.Drawing.SystemColors.Highlight;
            this.runningNumberTextBox.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.runningNumberTextBox.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.runningNumberTextBox.Location = new System.Drawing.Point(414, 3);
            this.runningNumberTextBox.Name = "tm";
            this.runningNumberTextBox.ReadOnly = true;
            this.runningNumberTextBox.Size = new System.Drawing.Size(47, 26);
            this.runningNumberTextBox.TabIndex = 1;
            this.runningNumberTextBox.TabStop = false;
            this.runningNumberTextBox.Text = "00001";
            this.runningNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // idCardButton
            // 
            this.idCardButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.idCardButton.Location = new System.Drawing.Point(112, 349);
            this.idCardButton.Name = "ti";
            this.idCardButton.Size = new System.Drawing.Size(25, 25);
            this.idCardButton.TabIndex = 14;
            this.idCardButton.TabStop = false;
            this.idCardButton.UseVisualStyleBackColor = true;
            this.idCardButton.Click += new System.EventHandler(this.IdCardButton_Click);
            // 
            // amountLabel
            // 
            this.amountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.amountLabel.Location = new System.Drawing.Point(271, 509);
            this.amountLabel.Name = "tg";
            this.amountLabel.Size = new System.Drawing.Size(67, 26);
            this.amountLabel.TabIndex = 68;
            this.amountLabel.Text = "จำนวนเงิน";
            this.amountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amountTextBox
            // 
            this.amountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.amountTextBox.CurrencyFormat = "#,##0.00";
            this.amountTextBox.Location = new System.Drawing.Point(344, 479);
            this.amountTextBox.MaxLength = 10;
            this.amountTextBox.Name = "tf";
            this.amountTextBox.Size = new System.Drawing.Size(117, 26);
            this.amountTextBox.TabIndex = 23;
            this.amountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.amountTextBox.ModifiedChanged += new System.EventHandler(this.Field_ModifiedChanged);
            this.amountTextBox.TextChanged += new System.EventHandler(this.AmountTextBox_TextChanged);
            // 
            // resultToolStrip
            // 
            this.resultToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.resultToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resultSplitButton});
            this.resultToolStrip.Location = new System.Drawing.Point(315, 398);
            this.resultToolStrip.Name = "rt";
            this.resultToolStrip.Size = new System.Drawing.Size(132, 25);
            this.resultToolStrip.TabIndex = 67;
            // 
            // resultSplitButton
            // 
            this.resultSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.notPassedMenuItem,
            this.earlyMenuItem,
            this.dryMenuItem,
            this.middleMenuItem,
            this.undecidedMenuItem,
            this.resultSeparator1,
            this.cancelResultMenuItem,
            this.resultSeparator2,
            this.moreMenuItem});
            this.resultSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("ru.Image")));
            this.resultSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resultSplitButton.Name = "ru";
            this.resultSplitButton.Size = new System.Drawing.Size(120, 22);
            this.resultSplitButton.Text = "ผลการพิจารณา:";
            // 
            // notPassedMenuItem
            // 
            this.notPassedMenuItem.Name = "rv";
            this.notPassedMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.notPassedMenuItem.Size = new System.Drawing.Size(208, 22);
            this.notPassedMenuItem.Text = "ไม่ขึ้น";
            this.notPassedMenuItem.Click += new System.EventHandler(this.NotPassedMenuItem_Click);
            // 
            // earlyMenuItem
            // 
            this.earlyMenuItem.Name = "rx";
            this.earlyMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.earlyMenuItem.Size = new System.Drawing.Size(208, 22);
            this.earlyMenuItem.Text = "ต้น";
            this.earlyMenuItem.Click += new System.EventHandler(this.EarlyMenuItem_Click);
            // 
            // dryMenuItem
            // 
            this.dryMenuItem.Name = "ss";
            this.dryMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.dryMenuItem.Size = new System.Drawing.Size(208, 22);
            this.dryMenuItem.Text = "แห้ง";
            this.dryMenuItem.Click += new System.EventHandler(this.AddChart_Click);
            // 
            // middleMenuItem
            // 
            this.middleMenuItem.Name = "rw";
            this.middleMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.middleMenuItem.Size = new System.Drawing.Size(208, 22);
            this.middleMenuItem.Text = "กลาง";
            this.middleMenuItem.Click += new System.EventHandler(this.MiddleMenuItem_Click);
            // 
            // undecidedMenuItem
            // 
            this.undecidedMenuItem.Name = "ry";
            this.undecidedMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.undecidedMenuItem.Size = new System.Drawing.Size(208, 22);
            this.undecidedMenuItem.Text = "ไม่ได้ตัดสินใจ";
            this.undecidedMenuItem.Click += new System.EventHandler(this.UndecidedMenuItem_Click);
            // 
            // resultSeparator1
            // 
            this.resultSeparator1.Name = "rz";
            this.resultSeparator1.Size = new System.Drawing.Size(205, 6);
            // 
            // cancelResultMenuItem
            // 
            this.cancelResultMenuItem.Name = "sa";
            this.cancelResultMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.cancelResultMenuItem.Size = new System.Drawing.Size(208, 22);
            this.cancelResultMenuItem.Text = "ยกเลิก";
            this.cancelResultMenuItem.Click += new System.EventHandler(this.CancelResultMenuItem_Click);
            // 
            // resultSeparator2
            // 
            this.resultSeparator2.Name = "tj";
            this.resultSeparator2.Size = new System.Drawing.Size(205, 6);
            // 
            // moreMenuItem
            // 
            this.moreMenuItem.Name = "tk";
            this.moreMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.moreMenuItem.Size = new System.Drawing.Size(208, 22);
            this.moreMenuItem.Text = "เพิ่มเติม";
            this.moreMenuItem.Click += new System.EventHandler(this.MoreMenuItem_Click);
            // 
            // coinRRadioButton
            // 
            this.coinRRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.coinRRadioButton.Location = new System.Drawing.Point(208, 379);
            this.coinRRadioButton.Name = "qu";
            this.coinRRadioButton.Size = new System.Drawing.Size(76, 22);
            this.coinRRadioButton.TabIndex = 16;
            this.coinRRadioButton.Text = "เหรียญอาร์";
            this.coinRRadioButton.UseVisualStyleBackColor = true;
            this.coinRRadioButton.CheckedChanged += new System.EventHandler(this.CoinRRadioButton_CheckedChanged);
            // 
            // coinMRadioButton
            // 
            this.coinMRadioButton.Appearance = System.Windows.Forms.Appearance.Button;
            this.coinMRadioButton.Checked = true;
            this.coinMRadioButton.Location = new System.Drawing.Point(143, 379);
            this.coinMRadioButton.Name = "qv";
            this.coinMRadioButton.Size = new System.Drawing.Size(63, 22);
            this.coinMRadioButton.TabIndex = 15;
            this.coinMRadioButton.TabStop = true;
            this.coinMRadioButton.Text = "เหรียญเอ็ม";
            this.coinMRadioButton.UseVisualStyleBackColor = true;
            this.coinMRadioButton.CheckedChanged += new System.EventHandler(this.CoinMRadioButton_CheckedChanged);
            // 
            // paymentMethodLabel
            // 
            this.paymentMethodLabel.Location = new System.Drawing.Point(15, 538);
            this.paymentMethodLabel.Name = "qk";
            this.paymentMethodLabel.Size = new System.Drawing.Size(122, 26);
            this.paymentMethodLabel.TabIndex = 59;
            this.paymentMethodLabel.Text = "วิธีการชำระเงิน";
            this.paymentMethodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // processingRateLabel
            // 
            this.processingRateLabel.Location = new System.Drawing.Point(6, 509);
            this.processingRateLabel.Name = "ql";
            this.processingRateLabel.Size = new System.Drawing.Size(131, 25);
            this.processingRateLabel.TabIndex = 61;
            this.processingRateLabel.Text = "อัตราดำเนินการ";
            this.processingRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // annualRateLabel
            // 
            this.annualRateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.annualRateLabel.Location = new System.Drawing.Point(282, 480);
            this.annualRateLabel.Name = "te";
            this.annualRateLabel.Size = new System.Drawing.Size(56, 26);
            this.annualRateLabel.TabIndex = 60;
            this.annualRateLabel.Text = "รายปี%";
            this.annualRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // principalLabel
            // 
            this.principalLabel.Location = new System.Drawing.Point(15, 479);
            this.principalLabel.Name = "qm";
            this.principalLabel.Size = new System.Drawing.Size(122, 26);
            this.principalLabel.TabIndex = 60;
            this.principalLabel.Text = "จำนวนเงิน";
            this.principalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // remarkAmountTextBox
            // 
            this.remarkAmountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.remarkAmountTextBox.CurrencyFormat = "#,##0.00";
            this.remarkAmountTextBox.Location = new System.Drawing.Point(143, 568);
            this.remarkAmountTextBox.Name = "qi";
            this.remarkAmountTextBox.ReadOnly = true;
            this.remarkAmountTextBox.Size = new System.Drawing.Size(112, 26);
            this.remarkAmountTextBox.TabIndex = 25;
            this.remarkAmountTextBox.TabStop = false;
            this.remarkAmountTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // paymentMethodTextBox
            // 
            this.paymentMethodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paymentMethodTextBox.CurrencyFormat = "#,##0.00";
            this.paymentMethodTextBox.Location = new System.Drawing.Point(143, 538);
            this.paymentMethodTextBox.MaxLength = 10;
            this.paymentMethodTextBox.Name = "qn";
            this.paymentMethodTextBox.Size = new System.Drawing.Size(112, 26);
            this.paymentMethodTextBox.TabIndex = 22;
            this.paymentMethodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.paymentMethodTextBox.ModifiedChanged += new System.EventHandler(this.Field_ModifiedChanged);
            this.paymentMethodTextBox.TextChanged += new System.EventHandler(this.PaymentMethodTextBox_TextChanged);
            // 
            // principalTextBox
            // 
            this.principalTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.principalTextBox.CurrencyFormat = "#,##0.00";
            this.principalTextBox.Location = new System.Drawing.Point(143, 508);
            this.principalTextBox.MaxLength = 10;
            this.principalTextBox.Name = "qo";
            this.principalTextBox.Size = new System.Drawing.Size(112, 26);
            this.principalTextBox.TabIndex = 21;
            this.principalTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.principalTextBox.ModifiedChanged += new System.EventHandler(this.Field_ModifiedChanged);
            this.principalTextBox.TextChanged += new System.EventHandler(this.PrincipalTextBox_TextChanged);
            // 
            // processingRateTextBox
            // 
            this.processingRateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.processingRateTextBox.CurrencyFormat = "#,##0.00";
            this.processingRateTextBox.Location = new System.Drawing.Point(143, 479);
            this.processingRateTextBox.MaxLength = 10;
            this.processingRateTextBox.Name = "qp";
            this.processingRateTextBox.Size = new System.Drawing.Size(112, 26);
            this.processingRateTextBox.TabIndex = 20;
            this.processingRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.processingRateTextBox.ModifiedChanged += new System.EventHandler(this.Field_ModifiedChanged);
            this.processingRateTextBox.TextChanged += new System.EventHandler(this.ProcessingRateTextBox_TextChanged);
            // 
            // annualNoteTextBox
            // 
            this.annualNoteTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.annualNoteTextBox.Location = new System.Drawing.Point(344, 508);
            this.annualNoteTextBox.Multiline = true;
            this.annualNoteTextBox.Name = "th";
            this.annualNoteTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.annualNoteTextBox.Size = new System.Drawing.Size(117, 54);
            this.annualNoteTextBox.TabIndex = 24;
            this.annualNoteTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // ctsCodeTextBox
            // 
            this.ctsCodeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctsCodeTextBox.Location = new System.Drawing.Point(143, 436);
            this.ctsCodeTextBox.Multiline = true;
            this.ctsCodeTextBox.Name = "qq";
            this.ctsCodeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.ctsCodeTextBox.Size = new System.Drawing.Size(318, 40);
            this.ctsCodeTextBox.TabIndex = 19;
            this.ctsCodeTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // ctsCodeLabel
            // 
            this.ctsCodeLabel.Location = new System.Drawing.Point(12, 436);
            this.ctsCodeLabel.Name = "rk";
            this.ctsCodeLabel.Size = new System.Drawing.Size(124, 26);
            this.ctsCodeLabel.TabIndex = 57;
            this.ctsCodeLabel.Text = "CTS_CODE";
            this.ctsCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // shopPriceLabel
            // 
            this.shopPriceLabel.Location = new System.Drawing.Point(5, 597);
            this.shopPriceLabel.Name = "sb";
            this.shopPriceLabel.Size = new System.Drawing.Size(131, 26);
            this.shopPriceLabel.TabIndex = 14;
            this.shopPriceLabel.Text = "ราคาร้านTWD";
            this.shopPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amuletDetailLookup
            // 
            this.amuletDetailLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.amuletDetailLookup.BackColor = System.Drawing.Color.Azure;
            this.amuletDetailLookup.DisplayCode = true;
            this.amuletDetailLookup.Location = new System.Drawing.Point(143, 62);
            this.amuletDetailLookup.LookupCode = null;
            this.amuletDetailLookup.LookupDataRow = null;
            this.amuletDetailLookup.LookupName = null;
            this.amuletDetailLookup.LookupValue = null;
            this.amuletDetailLookup.Name = "ov";
            this.amuletDetailLookup.Size = new System.Drawing.Size(318, 26);
            this.amuletDetailLookup.TabIndex = 3;
            this.amuletDetailLookup.ValueChanged += new System.EventHandler(this.AmuletDetailLookup_ValueChanged);
            this.amuletDetailLookup.RefreshData += new System.EventHandler(this.AmuletDetailLookup_RefreshData);
            this.amuletDetailLookup.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // originRateLookup
            // 
            this.originRateLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.originRateLookup.DisplayCode = true;
            this.originRateLookup.Location = new System.Drawing.Point(143, 208);
            this.originRateLookup.LookupCode = null;
            this.originRateLookup.LookupDataRow = null;
            this.originRateLookup.LookupName = null;
            this.originRateLookup.LookupValue = null;
            this.originRateLookup.Name = "ou";
            this.originRateLookup.Size = new System.Drawing.Size(318, 26);
            this.originRateLookup.TabIndex = 9;
            this.originRateLookup.ValueChanged += new System.EventHandler(this.OriginRateLookup_ValueChanged);
            this.originRateLookup.RefreshData += new System.EventHandler(this.OriginRateLookup_RefreshData);
            this.originRateLookup.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // costLookup
            // 
            this.costLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.costLookup.DisplayCode = true;
            this.costLookup.Location = new System.Drawing.Point(143, 407);
            this.costLookup.LookupCode = null;
            this.costLookup.LookupDataRow = null;
            this.costLookup.LookupName = null;
            this.costLookup.LookupValue = null;
            this.costLookup.Name = "pd";
            this.costLookup.Size = new System.Drawing.Size(318, 26);
            this.costLookup.TabIndex = 18;
            this.costLookup.ValueChanged += new System.EventHandler(this.CostLookup_ValueChanged);
            this.costLookup.RefreshData += new System.EventHandler(this.CostLookup_RefreshData);
            this.costLookup.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // materialLookup
            // 
            this.materialLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.materialLookup.BackColor = System.Drawing.Color.Azure;
            this.materialLookup.DisplayCode = true;
            this.materialLookup.Location = new System.Drawing.Point(143, 33);
            this.materialLookup.LookupCode = null;
            this.materialLookup.LookupDataRow = null;
            this.materialLookup.LookupName = null;
            this.materialLookup.LookupValue = null;
            this.materialLookup.Name = "ph";
            this.materialLookup.Size = new System.Drawing.Size(318, 26);
            this.materialLookup.TabIndex = 2;
            this.materialLookup.ValueChanged += new System.EventHandler(this.MaterialLookup_ValueChanged);
            this.materialLookup.RefreshData += new System.EventHandler(this.MaterialLookup_RefreshData);
            // 
            // documentDateTextBox
            // 
            this.documentDateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.documentDateTextBox.CallerForm = null;
            this.documentDateTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.documentDateTextBox.Location = new System.Drawing.Point(349, 377);
            this.documentDateTextBox.MaxDateTimeOverrided = null;
            this.documentDateTextBox.Name = "pe";
            this.documentDateTextBox.NullText = "**/**/****";
            this.documentDateTextBox.Size = new System.Drawing.Size(112, 26);
            this.documentDateTextBox.TabIndex = 17;
            this.documentDateTextBox.MultilineChanged += new System.EventHandler(this.Field_ModifiedChanged);
            this.documentDateTextBox.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // typeLookup
            // 
            this.typeLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.typeLookup.DisplayCode = true;
            this.typeLookup.Location = new System.Drawing.Point(143, 91);
            this.typeLookup.LookupCode = null;
            this.typeLookup.LookupDataRow = null;
            this.typeLookup.LookupName = null;
            this.typeLookup.LookupValue = null;
            this.typeLookup.Name = "oo";
            this.typeLookup.Size = new System.Drawing.Size(318, 26);
            this.typeLookup.TabIndex = 4;
            this.typeLookup.ValueChanged += new System.EventHandler(this.TypeLookup_ValueChanged);
            this.typeLookup.RefreshData += new System.EventHandler(this.TypeLookup_RefreshData);
            this.typeLookup.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // shopPriceTextBox
            // 
            this.shopPriceTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.shopPriceTextBox.CurrencyFormat = "#,##0.00";
            this.shopPriceTextBox.Location = new System.Drawing.Point(143, 597);
            this.shopPriceTextBox.MaxLength = 10;
            this.shopPriceTextBox.Name = "sc";
            this.shopPriceTextBox.Size = new System.Drawing.Size(112, 26);
            this.shopPriceTextBox.TabIndex = 26;
            this.shopPriceTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.shopPriceTextBox.ModifiedChanged += new System.EventHandler(this.Field_ModifiedChanged);
            this.shopPriceTextBox.Leave += new System.EventHandler(this.ShopPriceTextBox_Leave);
            // 
            // flawTextBox
            // 
            this.flawTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flawTextBox.CurrencyFormat = "#,##0.00";
            this.flawTextBox.Location = new System.Drawing.Point(143, 178);
            this.flawTextBox.MaxLength = 4;
            this.flawTextBox.Name = "pb";
            this.flawTextBox.Size = new System.Drawing.Size(142, 26);
            this.flawTextBox.TabIndex = 8;
            this.flawTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.flawTextBox.ModifiedChanged += new System.EventHandler(this.Field_ModifiedChanged);
            // 
            // weightLookup
            // 
            this.weightLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.weightLookup.DisplayCode = true;
            this.weightLookup.Location = new System.Drawing.Point(340, 120);
            this.weightLookup.LookupCode = null;
            this.weightLookup.LookupDataRow = null;
            this.weightLookup.LookupName = null;
            this.weightLookup.LookupValue = null;
            this.weightLookup.Name = "ot";
            this.weightLookup.Size = new System.Drawing.Size(121, 26);
            this.weightLookup.TabIndex = 6;
            this.weightLookup.ValueChanged += new System.EventHandler(this.WeightLookup_ValueChanged);
            this.weightLookup.RefreshData += new System.EventHandler(this.WeightLookup_RefreshData);
            this.weightLookup.TextChanged += new System.EventHandler(this.Field_TextChanged);
            // 
            // annualRateTextBox
            // 
            this.annualRateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.annualRateTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.annualRateTextBox.Location = new System.Drawing.Point(289, 272);
            this.annualRateTextBox.Name = "tl";
            this.annualRateTextBox.ReadOnly = true;
            this.annualRateTextBox.Size = new System.Drawing.Size(117, 26);
            this.annualRateTextBox.TabIndex = 101;
            this.annualRateTextBox.TabStop = false;
            this.annualRateTextBox.Text = "รายปี%";
            this.annualRateTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.annualRateTextBox.Visible = false;
            // 
            // addButton
            // 
            this.addButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.addButton.ForeColor = System.Drawing.Color.Blue;
            this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addButton.Location = new System.Drawing.Point(121, 1);
            this.addButton.Name = "rc";
            this.addButton.Size = new System.Drawing.Size(137, 45);
            this.addButton.TabIndex = 20;
            this.addButton.TabStop = false;
            this.addButton.Text = "เพิ่มพระ";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.cancelButton.ForeColor = System.Drawing.Color.Red;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(260, 1);
            this.cancelButton.Name = "rd";
            this.cancelButton.Size = new System.Drawing.Size(118, 45);
            this.cancelButton.TabIndex = 54;
            this.cancelButton.TabStop = false;
            this.cancelButton.Text = "ยกเลิก";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // confirmButton
            // 
            this.confirmButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.confirmButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.confirmButton.ForeColor = System.Drawing.Color.Red;
            this.confirmButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.confirmButton.Location = new System.Drawing.Point(382, 1);
            this.confirmButton.Name = "re";
            this.confirmButton.Size = new System.Drawing.Size(151, 45);
            this.confirmButton.TabIndex = 54;
            this.confirmButton.TabStop = false;
            this.confirmButton.Text = "ยืนยันพระ";
            this.confirmButton.UseVisualStyleBackColor = true;
            this.confirmButton.Click += new System.EventHandler(this.ConfirmButton_Click);
            // 
            // saveFinalButton
            // 
            this.saveFinalButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveFinalButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.saveFinalButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveFinalButton.Location = new System.Drawing.Point(772, 1);
            this.saveFinalButton.Name = "rf";
            this.saveFinalButton.Size = new System.Drawing.Size(34, 45);
            this.saveFinalButton.TabIndex = 52;
            this.saveFinalButton.TabStop = false;
            this.saveFinalButton.Text = "🢖";
            this.buttonToolTip.SetToolTip(this.saveFinalButton, " คลิกเพื่อบันทึกข้อมูลพระที่ไม่ได้ผล ไม่สามารถเรียกคืนได้ !");
            this.saveFinalButton.UseVisualStyleBackColor = true;
            this.saveFinalButton.Click += new System.EventHandler(this.SaveFinalButton_Click);
            // 
            // saveDraftButton
            // 
            this.saveDraftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveDraftButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.saveDraftButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveDraftButton.Location = new System.Drawing.Point(809, 1);
            this.saveDraftButton.Name = "rg";
            this.saveDraftButton.Size = new System.Drawing.Size(34, 45);
            this.saveDraftButton.TabIndex = 51;
            this.saveDraftButton.TabStop = false;
            this.saveDraftButton.Text = "※";
            this.buttonToolTip.SetToolTip(this.saveDraftButton, " คลิกเพื่อบันทึกข้อมูลพระที่ไม่ได้ผล สามารถเรียกคืนได้ตลอด !");
            this.saveDraftButton.UseVisualStyleBackColor = true;
            this.saveDraftButton.Click += new System.EventHandler(this.SaveDraftButton_Click);
            // 
            // editButton
            // 
            this.editButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.editButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.editButton.ForeColor = System.Drawing.Color.Blue;
            this.editButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.editButton.Location = new System.Drawing.Point(3, 1);
            this.editButton.Name = "rh";
            this.editButton.Size = new System.Drawing.Size(113, 45);
            this.editButton.TabIndex = 53;
            this.editButton.TabStop = false;
            this.editButton.Text = "แก้ไข";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // commandPanel
            // 
            this.commandPanel.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.commandPanel.Controls.Add(this.revertButton);
            this.commandPanel.Controls.Add(this.saveFinalButton);
            this.commandPanel.Controls.Add(this.discardButton);
            this.commandPanel.Controls.Add(this.saveDraftButton);
            this.commandPanel.Controls.Add(this.editButton);
            this.commandPanel.Controls.Add(this.confirmButton);
            this.commandPanel.Controls.Add(this.cancelButton);
            this.commandPanel.Controls.Add(this.addChartButton);
            this.commandPanel.Controls.Add(this.addButton);
            this.commandPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.commandPanel.Location = new System.Drawing.Point(0, 0);
            this.commandPanel.Name = "ri";
            this.commandPanel.Size = new System.Drawing.Size(897, 48);
            this.commandPanel.TabIndex = 61;
            // 
            // revertButton
            // 
            this.revertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.revertButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.revertButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.revertButton.Location = new System.Drawing.Point(846, 1);
            this.revertButton.Name = "si";
            this.revertButton.Size = new System.Drawing.Size(41, 45);
            this.revertButton.TabIndex = 55;
            this.revertButton.TabStop = false;
            this.revertButton.Text = "🢘";
            this.buttonToolTip.SetToolTip(this.revertButton, "คลิกเพื่อย้อนคืน ไม่สามารถบันทึกข้อมูลได้");
            this.revertButton.UseVisualStyleBackColor = true;
            this.revertButton.Click += new System.EventHandler(this.RevertButton_Click);
            // 
            // discardButton
            // 
            this.discardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.discardButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.discardButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.discardButton.Location = new System.Drawing.Point(728, 1);
            this.discardButton.Name = "sh";
            this.discardButton.Size = new System.Drawing.Size(41, 45);
            this.discardButton.TabIndex = 55;
            this.discardButton.TabStop = false;
            this.discardButton.Text = "🔦";
            this.buttonToolTip.SetToolTip(this.discardButton, "คลิกเพื่อยกเลิก ไม่สามารถบันทึกข้อมูลได้");
            this.discardButton.UseVisualStyleBackColor = true;
            this.discardButton.Click += new System.EventHandler(this.DiscardButton_Click);
            // 
            // addChartButton
            // 
            this.addChartButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.addChartButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.addChartButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addChartButton.Location = new System.Drawing.Point(537, 1);
            this.addChartButton.Name = "sr";
            this.addChartButton.Size = new System.Drawing.Size(148, 45);
            this.addChartButton.TabIndex = 20;
            this.addChartButton.TabStop = false;
            this.addChartButton.Text = "เพิ่มบัญชีผังพระ";
            this.addChartButton.UseVisualStyleBackColor = true;
            this.addChartButton.Click += new System.EventHandler(this.AddChart_Click);
            // 
            // historyPanel
            // 
            this.historyPanel.Controls.Add(this.certifyGridView);
            this.historyPanel.Controls.Add(this.latestToolStrip);
            this.historyPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.historyPanel.Location = new System.Drawing.Point(0, 0);
            this.historyPanel.Name = "sd";
            this.historyPanel.Size = new System.Drawing.Size(412, 105);
            this.historyPanel.TabIndex = 68;
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.nameToolStrip);
            this.infoPanel.Controls.Add(this.annualRateTextBox);
            this.infoPanel.Controls.Add(this.noRadioButton);
            this.infoPanel.Controls.Add(this.silkRadioButton);
            this.infoPanel.Controls.Add(this.contractDateLabel);
            this.infoPanel.Controls.Add(this.amuletTypeLabel);
            this.infoPanel.Controls.Add(this.ceremonyLabel);
            this.infoPanel.Controls.Add(this.contractTextBox);
            this.infoPanel.Controls.Add(this.branchTextBox);
            this.infoPanel.Controls.Add(this.amuletNumberLabel);
            this.infoPanel.Controls.Add(this.yearLabel);
            this.infoPanel.Controls.Add(this.ageLabel);
            this.infoPanel.Controls.Add(this.templeTextBox);
            this.infoPanel.Controls.Add(this.amuletTypeTextBox);
            this.infoPanel.Controls.Add(this.templeLabel);
            this.infoPanel.Controls.Add(this.amuletNumberLookup);
            this.infoPanel.Controls.Add(this.yearTextBox);
            this.infoPanel.Controls.Add(this.ageDateTextBox);
            this.infoPanel.Controls.Add(this.branchLabel);
            this.infoPanel.Controls.Add(this.ceremonyTextBox);
            this.infoPanel.Controls.Add(this.lumpSumRadioButton);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.infoPanel.Location = new System.Drawing.Point(0, 105);
            this.infoPanel.Name = "se";
            this.infoPanel.Size = new System.Drawing.Size(412, 302);
            this.infoPanel.TabIndex = 69;
            // 
            // contractTextBox
            // 
            this.contractTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.contractTextBox.CurrencyFormat = "#,##0.00";
            this.contractTextBox.Location = new System.Drawing.Point(133, 261);
            this.contractTextBox.Name = "pz";
            this.contractTextBox.ReadOnly = true;
            this.contractTextBox.Size = new System.Drawing.Size(147, 26);
            this.contractTextBox.TabIndex = 64;
            this.contractTextBox.TabStop = false;
            this.contractTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // branchTextBox
            // 
            this.branchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.branchTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.branchTextBox.CurrencyFormat = "#,##0.00";
            this.branchTextBox.Location = new System.Drawing.Point(133, 233);
            this.branchTextBox.Name = "pu";
            this.branchTextBox.ReadOnly = true;
            this.branchTextBox.Size = new System.Drawing.Size(147, 26);
            this.branchTextBox.TabIndex = 50;
            this.branchTextBox.TabStop = false;
            this.branchTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // templeTextBox
            // 
            this.templeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.templeTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.templeTextBox.CurrencyFormat = "#,##0.00";
            this.templeTextBox.Location = new System.Drawing.Point(133, 205);
            this.templeTextBox.Name = "px";
            this.templeTextBox.ReadOnly = true;
            this.templeTextBox.Size = new System.Drawing.Size(147, 26);
            this.templeTextBox.TabIndex = 49;
            this.templeTextBox.TabStop = false;
            this.templeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // amuletNumberLookup
            // 
            this.amuletNumberLookup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.amuletNumberLookup.BackColor = System.Drawing.SystemColors.Control;
            this.amuletNumberLookup.DisplayCode = false;
            this.amuletNumberLookup.DisplayFormat = "{LookupName} ({LookupValue:#,##0.00} USD)";
            this.amuletNumberLookup.Location = new System.Drawing.Point(133, 81);
            this.amuletNumberLookup.LookupCode = null;
            this.amuletNumberLookup.LookupDataRow = null;
            this.amuletNumberLookup.LookupName = null;
            this.amuletNumberLookup.LookupValue = null;
            this.amuletNumberLookup.Name = "pp";
            this.amuletNumberLookup.ReadOnly = true;
            this.amuletNumberLookup.Size = new System.Drawing.Size(213, 26);
            this.amuletNumberLookup.Suspended = true;
            this.amuletNumberLookup.TabIndex = 27;
            this.amuletNumberLookup.TabStop = false;
            // 
            // yearTextBox
            // 
            this.yearTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.yearTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.yearTextBox.CurrencyFormat = "#,##0.00";
            this.yearTextBox.Location = new System.Drawing.Point(133, 177);
            this.yearTextBox.Name = "pv";
            this.yearTextBox.ReadOnly = true;
            this.yearTextBox.Size = new System.Drawing.Size(147, 26);
            this.yearTextBox.TabIndex = 49;
            this.yearTextBox.TabStop = false;
            this.yearTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ageDateTextBox
            // 
            this.ageDateTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ageDateTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.ageDateTextBox.CallerForm = null;
            this.ageDateTextBox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ageDateTextBox.Location = new System.Drawing.Point(133, 52);
            this.ageDateTextBox.MaxDateTimeOverrided = null;
            this.ageDateTextBox.Name = "pq";
            this.ageDateTextBox.NullText = "**/**/****";
            this.ageDateTextBox.ReadOnly = true;
            this.ageDateTextBox.Size = new System.Drawing.Size(147, 26);
            this.ageDateTextBox.TabIndex = 26;
            this.ageDateTextBox.TabStop = false;
            // 
            // ceremonyTextBox
            // 
            this.ceremonyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ceremonyTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.ceremonyTextBox.CurrencyFormat = "#,##0.00";
            this.ceremonyTextBox.Location = new System.Drawing.Point(133, 149);
            this.ceremonyTextBox.Name = "pw";
            this.ceremonyTextBox.ReadOnly = true;
            this.ceremonyTextBox.Size = new System.Drawing.Size(147, 26);
            this.ceremonyTextBox.TabIndex = 48;
            this.ceremonyTextBox.TabStop = false;
            this.ceremonyTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 48);
            this.mainSplitContainer.Name = "sf";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.detailPanel);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.rightSplitContainer);
            this.mainSplitContainer.Size = new System.Drawing.Size(897, 639);
            this.mainSplitContainer.SplitterDistance = 481;
            this.mainSplitContainer.TabIndex = 70;
            this.mainSplitContainer.TabStop = false;
            // 
            // rightSplitContainer
            // 
            this.rightSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.rightSplitContainer.Name = "sg";
            this.rightSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // rightSplitContainer.Panel1
            // 
            this.rightSplitContainer.Panel1.Controls.Add(this.pictureSplitContainer);
            this.rightSplitContainer.Panel1.Controls.Add(this.sellerBuyerButton);
            // 
            // rightSplitContainer.Panel2
            // 
            this.rightSplitContainer.Panel2.Controls.Add(this.infoPanel);
            this.rightSplitContainer.Panel2.Controls.Add(this.historyPanel);
            this.rightSplitContainer.Size = new System.Drawing.Size(412, 639);
            this.rightSplitContainer.SplitterDistance = 228;
            this.rightSplitContainer.TabIndex = 0;
            // 
            // pictureSplitContainer
            // 
            this.pictureSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.pictureSplitContainer.Name = "sp";
            // 
            // pictureSplitContainer.Panel1
            // 
            this.pictureSplitContainer.Panel1.Controls.Add(this.frontPictureBox);
            // 
            // pictureSplitContainer.Panel2
            // 
            this.pictureSplitContainer.Panel2.Controls.Add(this.backPictureBox);
            this.pictureSplitContainer.Size = new System.Drawing.Size(412, 201);
            this.pictureSplitContainer.SplitterDistance = 204;
            this.pictureSplitContainer.TabIndex = 68;
            // 
            // backPictureBox
            // 
            this.backPictureBox.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.backPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backPictureBox.ErrorImage = global::SolnoVan.Amulet.Windows.Properties.Resources.DefaultImage;
            this.backPictureBox.InitialImage = global::SolnoVan.Amulet.Windows.Properties.Resources.DefaultImage;
            this.backPictureBox.Location = new System.Drawing.Point(0, 0);
            this.backPictureBox.Name = "sq";
            this.backPictureBox.Size = new System.Drawing.Size(204, 201);
            this.backPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.backPictureBox.TabIndex = 35;
            this.backPictureBox.TabStop = false;
            this.backPictureBox.Click += new System.EventHandler(this.Preview_Click);
            // 
            // buttonToolTip
            // 
            this.buttonToolTip.IsBalloon = true;
            this.buttonToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // AmuletForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(897, 687);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.commandPanel);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(897, 687);
            this.Name = "AmuletForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AmuletForm";
            this.Activated += new System.EventHandler(this.AmuletForm_Activated);
            this.Load += new System.EventHandler(this.AmuletForm_Load);
            this.Shown += new System.EventHandler(this.AmuletForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.frontPictureBox)).EndInit();
            this.nameToolStrip.ResumeLayout(false);
            this.nameToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.certifyGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requestCertifyResultTable)).EndInit();
            this.latestToolStrip.ResumeLayout(false);
            this.latestToolStrip.PerformLayout();
            this.detailPanel.ResumeLayout(false);
            this.detailPanel.PerformLayout();
            this.resultToolStrip.ResumeLayout(false);
            this.resultToolStrip.PerformLayout();
            this.commandPanel.ResumeLayout(false);
            this.historyPanel.ResumeLayout(false);
            this.historyPanel.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            this.rightSplitContainer.Panel1.ResumeLayout(false);
            this.rightSplitContainer.Panel2.ResumeLayout(false);
            this.rightSplitContainer.ResumeLayout(false);
            this.pictureSplitContainer.Panel1.ResumeLayout(false);
            this.pictureSplitContainer.Panel2.ResumeLayout(false);
            this.pictureSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
