using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;

namespace SolnoVan.Windows
{
    public partial class CollectionForm : Form
    {
        /// <summary>
        /// Builds the header, status strip and a 3×5 item grid; layout suspended until all controls
        /// are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHeader = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.button1 = new Button();
            this.comboBox1 = new ComboBox();
            this.comboBox2 = new ComboBox();
            this.comboBox3 = new ComboBox();
            this.comboBox4 = new ComboBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.comboBox5 = new ComboBox();
            this.comboBox6 = new ComboBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.btnTool1 = new Button();
            this.btnTool2 = new Button();
            this.btnTool3 = new Button();
            this.btnTool4 = new Button();
            this.statusStrip = new StatusStrip();
            this.statusLabelMain = new ToolStripStatusLabel();
            this.statusLabelSub = new ToolStripStatusLabel();
            this.panelItems = new Panel();
            this.btnItem35 = new Button();
            this.btnItem34 = new Button();
            this.btnItem33 = new Button();
            this.btnItem32 = new Button();
            this.btnItem31 = new Button();
            this.btnItem21 = new Button();
            this.btnItem22 = new Button();
            this.btnItem23 = new Button();
            this.btnItem24 = new Button();
            this.btnItem25 = new Button();
            this.btnItem15 = new Button();
            this.btnItem14 = new Button();
            this.btnItem13 = new Button();
            this.btnItem12 = new Button();
            this.btnItem11 = new Button();
            this.lblHidden15 = new Label();
            this.lblHidden14 = new Label();
            this.lblHidden13 = new Label();
            this.lblHidden12 = new Label();
            this.lblHidden25 = new Label();
            this.lblHidden24 = new Label();
            this.lblHidden23 = new Label();
            this.lblHidden22 = new Label();
            this.lblHidden35 = new Label();
            this.lblHidden34 = new Label();
            this.lblHidden33 = new Label();
            this.lblHidden32 = new Label();
            this.lblHidden31 = new Label();
            this.lblHidden21 = new Label();
            this.lblHidden11 = new Label();
            this.lblCaption15 = new Label();
            this.lblCaption14 = new Label();
            this.lblCaption13 = new Label();
            this.lblCaption12 = new Label();
            this.lblCaption25 = new Label();
            this.lblCaption24 = new Label();
            this.lblCaption23 = new Label();
            this.lblCaption22 = new Label();
            this.lblCaption35 = new Label();
            this.lblCaption34 = new Label();
            this.lblCaption33 = new Label();
            this.lblCaption32 = new Label();
            this.lblCaption31 = new Label();
            this.lblCaption21 = new Label();
            this.lblCaption11 = new Label();
            this.picItem35 = new PictureBox();
            this.picItem25 = new PictureBox();
            this.picItem15 = new PictureBox();
            this.picItem34 = new PictureBox();
            this.picItem24 = new PictureBox();
            this.picItem14 = new PictureBox();
            this.picItem33 = new PictureBox();
            this.picItem23 = new PictureBox();
            this.picItem13 = new PictureBox();
            this.picItem32 = new PictureBox();
            this.picItem22 = new PictureBox();
            this.picItem12 = new PictureBox();
            this.picItem31 = new PictureBox();
            this.picItem21 = new PictureBox();
            this.picItem11 = new PictureBox();
            this.toolTip = new ToolTip();
            this.panelHeader.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelItems.SuspendLayout();
            ((ISupportInitialize)this.picItem35).BeginInit();
            ((ISupportInitialize)this.picItem25).BeginInit();
            ((ISupportInitialize)this.picItem15).BeginInit();
            ((ISupportInitialize)this.picItem34).BeginInit();
            ((ISupportInitialize)this.picItem24).BeginInit();
            ((ISupportInitialize)this.picItem14).BeginInit();
            ((ISupportInitialize)this.picItem33).BeginInit();
            ((ISupportInitialize)this.picItem23).BeginInit();
            ((ISupportInitialize)this.picItem13).BeginInit();
            ((ISupportInitialize)this.picItem32).BeginInit();
            ((ISupportInitialize)this.picItem22).BeginInit();
            ((ISupportInitialize)this.picItem12).BeginInit();
            ((ISupportInitialize)this.picItem31).BeginInit();
            ((ISupportInitialize)this.picItem21).BeginInit();
            ((ISupportInitialize)this.picItem11).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = AwardDialog.GetColor(875, 872);
            this.panelHeader.Controls.Add(this.label1);
            this.panelHeader.Controls.Add(this.label2);
            this.panelHeader.Controls.Add(this.button1);
            this.panelHeader.Controls.Add(this.comboBox1);
            this.panelHeader.Controls.Add(this.comboBox2);
            this.panelHeader.Controls.Add(this.comboBox3);
            this.panelHeader.Controls.Add(this.comboBox4);
            this.panelHeader.Controls.Add(this.label3);
            this.panelHeader.Controls.Add(this.label4);
            this.panelHeader.Controls.Add(this.comboBox5);
            this.panelHeader.Controls.Add(this.comboBox6);
            this.panelHeader.Controls.Add(this.label5);
            this.panelHeader.Controls.Add(this.label6);
            this.panelHeader.Controls.Add(this.btnTool1);
            this.panelHeader.Controls.Add(this.btnTool2);
            this.panelHeader.Controls.Add(this.btnTool3);
            this.panelHeader.Controls.Add(this.btnTool4);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = TradeHistosyForm.DecryptString(182639675);
            this.panelHeader.Size = new Size(897, 67);
            this.panelHeader.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.label1.Location = new Point(775, 7);
            this.label1.Name = TradeHistosyForm.DecryptString(182639804);
            this.label1.Size = new Size(41, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = TradeHistosyForm.DecryptString(182639674);
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top;
            this.label2.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.label2.Location = new Point(531, 2);
            this.label2.Name = TradeHistosyForm.DecryptString(182639778);
            this.label2.Size = new Size(59, 25);
            this.label2.TabIndex = 8;
            this.label2.Text = TradeHistosyForm.DecryptString(182639704);
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Top;
            this.button1.BackColor = AwardDialog.GetColor(362, 355);
            this.button1.Location = new Point(534, 32);
            this.button1.Name = TradeHistosyForm.DecryptString(182639673);
            this.button1.Size = new Size(159, 28);
            this.button1.TabIndex = 10;
            this.button1.Text = TradeHistosyForm.DecryptString(182639672);
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = AnchorStyles.Top;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.DropDownWidth = 200;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(361, 2);
            this.comboBox1.Name = TradeHistosyForm.DecryptString(182639679);
            this.comboBox1.Size = new Size(164, 26);
            this.comboBox1.TabIndex = 5;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.Anchor = AnchorStyles.Top;
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.DropDownWidth = 300;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(69, 2);
            this.comboBox2.Name = TradeHistosyForm.DecryptString(182639678);
            this.comboBox2.Size = new Size(210, 26);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.Anchor = AnchorStyles.Top;
            this.comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new Point(780, 28);
            this.comboBox3.Name = TradeHistosyForm.DecryptString(182639677);
            this.comboBox3.Size = new Size(34, 26);
            this.comboBox3.TabIndex = 16;
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // comboBox4
            // 
            this.comboBox4.Anchor = AnchorStyles.Top;
            this.comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox4.DropDownWidth = 200;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new Point(596, 6);
            this.comboBox4.Name = TradeHistosyForm.DecryptString(182639676);
            this.comboBox4.Size = new Size(97, 26);
            this.comboBox4.TabIndex = 9;
            this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.label3.Location = new Point(283, 3);
            this.label3.Name = TradeHistosyForm.DecryptString(182639651);
            this.label3.Size = new Size(72, 25);
            this.label3.TabIndex = 4;
            this.label3.Text = TradeHistosyForm.DecryptString(182639650);
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top;
            this.label4.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.label4.Location = new Point(-58, 3);
            this.label4.Name = TradeHistosyForm.DecryptString(182639649);
            this.label4.Size = new Size(121, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = TradeHistosyForm.DecryptString(182639691);
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox5
            // 
            this.comboBox5.Anchor = AnchorStyles.Top;
            this.comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox5.DropDownWidth = 200;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Location = new Point(361, 31);
            this.comboBox5.Name = TradeHistosyForm.DecryptString(182639648);
            this.comboBox5.Size = new Size(164, 26);
            this.comboBox5.TabIndex = 7;
            this.comboBox5.SelectedIndexChanged += new EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // comboBox6
            // 
            this.comboBox6.Anchor = AnchorStyles.Top;
            this.comboBox6.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Location = new Point(69, 29);
            this.comboBox6.Name = TradeHistosyForm.DecryptString(182639655);
            this.comboBox6.Size = new Size(210, 26);
            this.comboBox6.TabIndex = 3;
            this.comboBox6.SelectedIndexChanged += new EventHandler(this.comboBox6_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top;
            this.label5.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.label5.Location = new Point(283, 32);
            this.label5.Name = TradeHistosyForm.DecryptString(182639654);
            this.label5.Size = new Size(72, 25);
            this.label5.TabIndex = 6;
            this.label5.Text = TradeHistosyForm.DecryptString(182639653);
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top;
            this.label6.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.label6.Location = new Point(-67, 31);
            this.label6.Name = TradeHistosyForm.DecryptString(182639652);
            this.label6.Size = new Size(130, 25);
            this.label6.TabIndex = 2;
            this.label6.Text = TradeHistosyForm.DecryptString(182639659);
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnTool1
            // 
            this.btnTool1.Anchor = AnchorStyles.Top;
            this.btnTool1.BackColor = AwardDialog.GetColor(555, 546);
            this.btnTool1.Cursor = SaleDialog.GetCursor(238, 191);
            this.btnTool1.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.btnTool1.Location = new Point(855, 4);
            this.btnTool1.Name = TradeHistosyForm.DecryptString(182639658);
            this.btnTool1.Size = new Size(40, 52);
            this.btnTool1.TabIndex = 14;
            this.btnTool1.TabStop = false;
            this.btnTool1.Text = TradeHistosyForm.DecryptString(182639657);
            this.toolTip.SetToolTip(this.btnTool1, TradeHistosyForm.DecryptString(182639656));
            this.btnTool1.UseVisualStyleBackColor = false;
            this.btnTool1.Click += new EventHandler(this.btnTool1_Click);
            // 
            // btnTool2
            // 
            this.btnTool2.Anchor = AnchorStyles.Top;
            this.btnTool2.BackColor = AwardDialog.GetColor(984, 977);
            this.btnTool2.Cursor = SaleDialog.GetCursor(590, 543);
            this.btnTool2.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.btnTool2.Location = new Point(699, 4);
            this.btnTool2.Name = TradeHistosyForm.DecryptString(182639663);
            this.btnTool2.Size = new Size(40, 53);
            this.btnTool2.TabIndex = 11;
            this.btnTool2.TabStop = false;
            this.btnTool2.Text = TradeHistosyForm.DecryptString(182639662);
            this.toolTip.SetToolTip(this.btnTool2, TradeHistosyForm.DecryptString(182639661));
            this.btnTool2.UseVisualStyleBackColor = false;
            this.btnTool2.Click += new EventHandler(this.btnTool2_Click);
            // 
            // btnTool3
            // 
            this.btnTool3.Anchor = AnchorStyles.Top;
            this.btnTool3.BackColor = AwardDialog.GetColor(562, 571);
            this.btnTool3.Cursor = SaleDialog.GetCursor(729, 648);
            this.btnTool3.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.btnTool3.Location = new Point(818, 3);
            this.btnTool3.Name = TradeHistosyForm.DecryptString(182639660);
            this.btnTool3.Size = new Size(37, 54);
            this.btnTool3.TabIndex = 13;
            this.btnTool3.TabStop = false;
            this.btnTool3.Text = TradeHistosyForm.DecryptString(182640083);
            this.toolTip.SetToolTip(this.btnTool3, TradeHistosyForm.DecryptString(182640082));
            this.btnTool3.UseVisualStyleBackColor = false;
            this.btnTool3.Click += new EventHandler(this.btnTool3_Click);
            // 
            // btnTool4
            // 
            this.btnTool4.Anchor = AnchorStyles.Top;
            this.btnTool4.BackColor = AwardDialog.GetColor(437, 444);
            this.btnTool4.Cursor = SaleDialog.GetCursor(504, 425);
            this.btnTool4.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.btnTool4.Location = new Point(739, 5);
            this.btnTool4.Name = TradeHistosyForm.DecryptString(182640081);
            this.btnTool4.Size = new Size(36, 52);
            this.btnTool4.TabIndex = 12;
            this.btnTool4.TabStop = false;
            this.btnTool4.Text = TradeHistosyForm.DecryptString(182640080);
            this.toolTip.SetToolTip(this.btnTool4, TradeHistosyForm.DecryptString(182640087));
            this.btnTool4.UseVisualStyleBackColor = false;
            this.btnTool4.Click += new EventHandler(this.btnTool4_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.statusLabelMain,
                this.statusLabelSub});
            this.statusStrip.Location = new Point(0, 664);
            this.statusStrip.Name = TradeHistosyForm.DecryptString(182639726);
            this.statusStrip.Size = new Size(897, 23);
            this.statusStrip.TabIndex = 64;
            this.statusStrip.Text = TradeHistosyForm.DecryptString(182639726);
            // 
            // statusLabelMain
            // 
            this.statusLabelMain.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.statusLabelMain.Name = TradeHistosyForm.DecryptString(182640086);
            this.statusLabelMain.Size = new Size(644, 18);
            this.statusLabelMain.Spring = true;
            this.statusLabelMain.Text = TradeHistosyForm.DecryptString(182640085);
            this.statusLabelMain.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusLabelSub
            // 
            this.statusLabelSub.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.statusLabelSub.Name = TradeHistosyForm.DecryptString(182640084);
            this.statusLabelSub.Size = new Size(238, 18);
            this.statusLabelSub.Text = TradeHistosyForm.DecryptString(182640091);
            // 
            // panelItems
            // 
            this.panelItems.Controls.Add(this.btnItem35);
            this.panelItems.Controls.Add(this.btnItem34);
            this.panelItems.Controls.Add(this.btnItem33);
            this.panelItems.Controls.Add(this.btnItem32);
            this.panelItems.Controls.Add(this.btnItem31);
            this.panelItems.Controls.Add(this.btnItem21);
            this.panelItems.Controls.Add(this.btnItem22);
            this.panelItems.Controls.Add(this.btnItem23);
            this.panelItems.Controls.Add(this.btnItem24);
            this.panelItems.Controls.Add(this.btnItem25);
            this.panelItems.Controls.Add(this.btnItem15);
            this.panelItems.Controls.Add(this.btnItem14);
            this.panelItems.Controls.Add(this.btnItem13);
            this.panelItems.Controls.Add(this.btnItem12);
            this.panelItems.Controls.Add(this.btnItem11);
            this.panelItems.Controls.Add(this.lblHidden15);
            this.panelItems.Controls.Add(this.lblHidden14);
            this.panelItems.Controls.Add(this.lblHidden13);
            this.panelItems.Controls.Add(this.lblHidden12);
            this.panelItems.Controls.Add(this.lblHidden25);
            this.panelItems.Controls.Add(this.lblHidden24);
            this.panelItems.Controls.Add(this.lblHidden23);
            this.panelItems.Controls.Add(this.lblHidden22);
            this.panelItems.Controls.Add(this.lblHidden35);
            this.panelItems.Controls.Add(this.lblHidden34);
            this.panelItems.Controls.Add(this.lblHidden33);
            this.panelItems.Controls.Add(this.lblHidden32);
            this.panelItems.Controls.Add(this.lblHidden31);
            this.panelItems.Controls.Add(this.lblHidden21);
            this.panelItems.Controls.Add(this.lblHidden11);
            this.panelItems.Controls.Add(this.lblCaption15);
            this.panelItems.Controls.Add(this.lblCaption14);
            this.panelItems.Controls.Add(this.lblCaption13);
            this.panelItems.Controls.Add(this.lblCaption12);
            this.panelItems.Controls.Add(this.lblCaption25);
            this.panelItems.Controls.Add(this.lblCaption24);
            this.panelItems.Controls.Add(this.lblCaption23);
            this.panelItems.Controls.Add(this.lblCaption22);
            this.panelItems.Controls.Add(this.lblCaption35);
            this.panelItems.Controls.Add(this.lblCaption34);
            this.panelItems.Controls.Add(this.lblCaption33);
            this.panelItems.Controls.Add(this.lblCaption32);
            this.panelItems.Controls.Add(this.lblCaption31);
            this.panelItems.Controls.Add(this.lblCaption21);
            this.panelItems.Controls.Add(this.lblCaption11);
            this.panelItems.Controls.Add(this.picItem35);
            this.panelItems.Controls.Add(this.picItem25);
            this.panelItems.Controls.Add(this.picItem15);
            this.panelItems.Controls.Add(this.picItem34);
            this.panelItems.Controls.Add(this.picItem24);
            this.panelItems.Controls.Add(this.picItem14);
            this.panelItems.Controls.Add(this.picItem33);
            this.panelItems.Controls.Add(this.picItem23);
            this.panelItems.Controls.Add(this.picItem13);
            this.panelItems.Controls.Add(this.picItem32);
            this.panelItems.Controls.Add(this.picItem22);
            this.panelItems.Controls.Add(this.picItem12);
            this.panelItems.Controls.Add(this.picItem31);
            this.panelItems.Controls.Add(this.picItem21);
            this.panelItems.Controls.Add(this.picItem11);
            this.panelItems.Dock = DockStyle.Fill;
            this.panelItems.Location = new Point(0, 67);
            this.panelItems.Name = TradeHistosyForm.DecryptString(182640090);
            this.panelItems.Size = new Size(897, 597);
            this.panelItems.TabIndex = 1;
            // 
            // btnItem35
            // 
            this.btnItem35.Anchor = AnchorStyles.Top;
            this.btnItem35.Cursor = SaleDialog.GetCursor(305, 352);
            this.btnItem35.Location = new Point(854, 558);
            this.btnItem35.Name = TradeHistosyForm.DecryptString(182640089);
            this.btnItem35.Size = new Size(25, 25);
            this.btnItem35.TabIndex = 99;
            this.btnItem35.TabStop = false;
            this.btnItem35.UseVisualStyleBackColor = true;
            this.btnItem35.Click += new EventHandler(this.btnItem35_Click);
            // 
            // btnItem34
            // 
            this.btnItem34.Anchor = AnchorStyles.Top;
            this.btnItem34.Cursor = SaleDialog.GetCursor(110, 63);
            this.btnItem34.Location = new Point(682, 558);
            this.btnItem34.Name = TradeHistosyForm.DecryptString(182640088);
            this.btnItem34.Size = new Size(25, 25);
            this.btnItem34.TabIndex = 99;
            this.btnItem34.TabStop = false;
            this.btnItem34.UseVisualStyleBackColor = true;
            this.btnItem34.Click += new EventHandler(this.btnItem34_Click);
            // 
            // btnItem33
            // 
            this.btnItem33.Anchor = AnchorStyles.Top;
            this.btnItem33.Cursor = SaleDialog.GetCursor(768, 849);
            this.btnItem33.Location = new Point(508, 558);
            this.btnItem33.Name = TradeHistosyForm.DecryptString(182640095);
            this.btnItem33.Size = new Size(25, 25);
            this.btnItem33.TabIndex = 99;
            this.btnItem33.TabStop = false;
            this.btnItem33.UseVisualStyleBackColor = true;
            this.btnItem33.Click += new EventHandler(this.btnItem33_Click);
            // 
            // btnItem32
            // 
            this.btnItem32.Anchor = AnchorStyles.Top;
            this.btnItem32.Cursor = SaleDialog.GetCursor(392, 473);
            this.btnItem32.Location = new Point(334, 558);
            this.btnItem32.Name = TradeHistosyForm.DecryptString(182640094);
            this.btnItem32.Size = new Size(25, 25);
            this.btnItem32.TabIndex = 99;
            this.btnItem32.TabStop = false;
            this.btnItem32.UseVisualStyleBackColor = true;
            this.btnItem32.Click += new EventHandler(this.btnItem32_Click);
            // 
            // btnItem31
            // 
            this.btnItem31.Anchor = AnchorStyles.Top;
            this.btnItem31.Cursor = SaleDialog.GetCursor(895, 814);
            this.btnItem31.Location = new Point(160, 558);
            this.btnItem31.Name = TradeHistosyForm.DecryptString(182640093);
            this.btnItem31.Size = new Size(25, 25);
            this.btnItem31.TabIndex = 99;
            this.btnItem31.TabStop = false;
            this.btnItem31.UseVisualStyleBackColor = true;
            this.btnItem31.Click += new EventHandler(this.btnItem31_Click);
            // 
            // btnItem21
            // 
            this.btnItem21.Anchor = AnchorStyles.Top;
            this.btnItem21.Cursor = SaleDialog.GetCursor(846, 799);
            this.btnItem21.Location = new Point(160, 364);
            this.btnItem21.Name = TradeHistosyForm.DecryptString(182640092);
            this.btnItem21.Size = new Size(25, 25);
            this.btnItem21.TabIndex = 99;
            this.btnItem21.TabStop = false;
            this.btnItem21.UseVisualStyleBackColor = true;
            this.btnItem21.Click += new EventHandler(this.btnItem21_Click);
            // 
            // btnItem22
            // 
            this.btnItem22.Anchor = AnchorStyles.Top;
            this.btnItem22.Cursor = SaleDialog.GetCursor(121, 40);
            this.btnItem22.Location = new Point(334, 364);
            this.btnItem22.Name = TradeHistosyForm.DecryptString(182640067);
            this.btnItem22.Size = new Size(25, 25);
            this.btnItem22.TabIndex = 99;
            this.btnItem22.TabStop = false;
            this.btnItem22.UseVisualStyleBackColor = true;
            this.btnItem22.Click += new EventHandler(this.btnItem22_Click);
            // 
            // btnItem23
            // 
            this.btnItem23.Anchor = AnchorStyles.Top;
            this.btnItem23.Cursor = SaleDialog.GetCursor(272, 321);
            this.btnItem23.Location = new Point(508, 364);
            this.btnItem23.Name = TradeHistosyForm.DecryptString(182640066);
            this.btnItem23.Size = new Size(25, 25);
            this.btnItem23.TabIndex = 99;
            this.btnItem23.TabStop = false;
            this.btnItem23.UseVisualStyleBackColor = true;
            this.btnItem23.Click += new EventHandler(this.btnItem23_Click);
            // 
            // btnItem24
            // 
            this.btnItem24.Anchor = AnchorStyles.Top;
            this.btnItem24.Cursor = SaleDialog.GetCursor(587, 538);
            this.btnItem24.Location = new Point(682, 364);
            this.btnItem24.Name = TradeHistosyForm.DecryptString(182640065);
            this.btnItem24.Size = new Size(25, 25);
            this.btnItem24.TabIndex = 99;
            this.btnItem24.TabStop = false;
            this.btnItem24.UseVisualStyleBackColor = true;
            this.btnItem24.Click += new EventHandler(this.btnItem24_Click);
            // 
            // btnItem25
            // 
            this.btnItem25.Anchor = AnchorStyles.Top;
            this.btnItem25.Cursor = SaleDialog.GetCursor(565, 612);
            this.btnItem25.Location = new Point(854, 364);
            this.btnItem25.Name = TradeHistosyForm.DecryptString(182640064);
            this.btnItem25.Size = new Size(25, 25);
            this.btnItem25.TabIndex = 99;
            this.btnItem25.TabStop = false;
            this.btnItem25.UseVisualStyleBackColor = true;
            this.btnItem25.Click += new EventHandler(this.btnItem25_Click);
            // 
            // btnItem15
            // 
            this.btnItem15.Anchor = AnchorStyles.Top;
            this.btnItem15.Cursor = SaleDialog.GetCursor(725, 644);
            this.btnItem15.Location = new Point(854, 166);
            this.btnItem15.Name = TradeHistosyForm.DecryptString(182640071);
            this.btnItem15.Size = new Size(25, 25);
            this.btnItem15.TabIndex = 99;
            this.btnItem15.TabStop = false;
            this.btnItem15.UseVisualStyleBackColor = true;
            this.btnItem15.Click += new EventHandler(this.btnItem15_Click);
            // 
            // btnItem14
            // 
            this.btnItem14.Anchor = AnchorStyles.Top;
            this.btnItem14.Cursor = SaleDialog.GetCursor(180, 229);
            this.btnItem14.Location = new Point(682, 166);
            this.btnItem14.Name = TradeHistosyForm.DecryptString(182640070);
            this.btnItem14.Size = new Size(25, 25);
            this.btnItem14.TabIndex = 99;
            this.btnItem14.TabStop = false;
            this.btnItem14.UseVisualStyleBackColor = true;
            this.btnItem14.Click += new EventHandler(this.btnItem14_Click);
            // 
            // btnItem13
            // 
            this.btnItem13.Anchor = AnchorStyles.Top;
            this.btnItem13.Cursor = SaleDialog.GetCursor(666, 715);
            this.btnItem13.Location = new Point(508, 166);
            this.btnItem13.Name = TradeHistosyForm.DecryptString(182640069);
            this.btnItem13.Size = new Size(25, 25);
            this.btnItem13.TabIndex = 99;
            this.btnItem13.TabStop = false;
            this.btnItem13.UseVisualStyleBackColor = true;
            this.btnItem13.Click += new EventHandler(this.btnItem13_Click);
            // 
            // btnItem12
            // 
            this.btnItem12.Anchor = AnchorStyles.Top;
            this.btnItem12.Cursor = SaleDialog.GetCursor(819, 866);
            this.btnItem12.Location = new Point(334, 166);
            this.btnItem12.Name = TradeHistosyForm.DecryptString(182640068);
            this.btnItem12.Size = new Size(25, 25);
            this.btnItem12.TabIndex = 99;
            this.btnItem12.TabStop = false;
            this.btnItem12.UseVisualStyleBackColor = true;
            this.btnItem12.Click += new EventHandler(this.btnItem12_Click);
            // 
            // btnItem11
            // 
            this.btnItem11.Anchor = AnchorStyles.Top;
            this.btnItem11.Cursor = SaleDialog.GetCursor(490, 443);
            this.btnItem11.Location = new Point(160, 166);
            this.btnItem11.Name = TradeHistosyForm.DecryptString(182640075);
            this.btnItem11.Size = new Size(25, 25);
            this.btnItem11.TabIndex = 98;
            this.btnItem11.TabStop = false;
            this.btnItem11.UseVisualStyleBackColor = true;
            this.btnItem11.Click += new EventHandler(this.btnItem11_Click);
            // 
            // lblHidden15
            // 
            this.lblHidden15.Anchor = AnchorStyles.Top;
            this.lblHidden15.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden15.Location = new Point(719, 131);
            this.lblHidden15.Name = TradeHistosyForm.DecryptString(182640074);
            this.lblHidden15.Size = new Size(160, 25);
            this.lblHidden15.TabIndex = 97;
            this.lblHidden15.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden15.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden15.Visible = false;
            // 
            // lblHidden14
            // 
            this.lblHidden14.Anchor = AnchorStyles.Top;
            this.lblHidden14.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden14.Location = new Point(547, 131);
            this.lblHidden14.Name = TradeHistosyForm.DecryptString(182640072);
            this.lblHidden14.Size = new Size(160, 25);
            this.lblHidden14.TabIndex = 97;
            this.lblHidden14.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden14.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden14.Visible = false;
            // 
            // lblHidden13
            // 
            this.lblHidden13.Anchor = AnchorStyles.Top;
            this.lblHidden13.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden13.Location = new Point(373, 131);
            this.lblHidden13.Name = TradeHistosyForm.DecryptString(182640079);
            this.lblHidden13.Size = new Size(160, 25);
            this.lblHidden13.TabIndex = 97;
            this.lblHidden13.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden13.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden13.Visible = false;
            // 
            // lblHidden12
            // 
            this.lblHidden12.Anchor = AnchorStyles.Top;
            this.lblHidden12.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden12.Location = new Point(199, 131);
            this.lblHidden12.Name = TradeHistosyForm.DecryptString(182640078);
            this.lblHidden12.Size = new Size(160, 25);
            this.lblHidden12.TabIndex = 97;
            this.lblHidden12.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden12.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden12.Visible = false;
            // 
            // lblHidden25
            // 
            this.lblHidden25.Anchor = AnchorStyles.Top;
            this.lblHidden25.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden25.Location = new Point(719, 329);
            this.lblHidden25.Name = TradeHistosyForm.DecryptString(182640077);
            this.lblHidden25.Size = new Size(160, 25);
            this.lblHidden25.TabIndex = 97;
            this.lblHidden25.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden25.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden25.Visible = false;
            // 
            // lblHidden24
            // 
            this.lblHidden24.Anchor = AnchorStyles.Top;
            this.lblHidden24.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden24.Location = new Point(547, 329);
            this.lblHidden24.Name = TradeHistosyForm.DecryptString(182640076);
            this.lblHidden24.Size = new Size(160, 25);
            this.lblHidden24.TabIndex = 97;
            this.lblHidden24.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden24.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden24.Visible = false;
            // 
            // lblHidden23
            // 
            this.lblHidden23.Anchor = AnchorStyles.Top;
            this.lblHidden23.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden23.Location = new Point(373, 329);
            this.lblHidden23.Name = TradeHistosyForm.DecryptString(182640115);
            this.lblHidden23.Size = new Size(160, 25);
            this.lblHidden23.TabIndex = 97;
            this.lblHidden23.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden23.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden23.Visible = false;
            // 
            // lblHidden22
            // 
            this.lblHidden22.Anchor = AnchorStyles.Top;
            this.lblHidden22.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden22.Location = new Point(199, 329);
            this.lblHidden22.Name = TradeHistosyForm.DecryptString(182640114);
            this.lblHidden22.Size = new Size(160, 25);
            this.lblHidden22.TabIndex = 97;
            this.lblHidden22.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden22.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden22.Visible = false;
            // 
            // lblHidden35
            // 
            this.lblHidden35.Anchor = AnchorStyles.Top;
            this.lblHidden35.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden35.Location = new Point(719, 523);
            this.lblHidden35.Name = TradeHistosyForm.DecryptString(182640113);
            this.lblHidden35.Size = new Size(160, 25);
            this.lblHidden35.TabIndex = 97;
            this.lblHidden35.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden35.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden35.Visible = false;
            // 
            // lblHidden34
            // 
            this.lblHidden34.Anchor = AnchorStyles.Top;
            this.lblHidden34.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden34.Location = new Point(547, 523);
            this.lblHidden34.Name = TradeHistosyForm.DecryptString(182640112);
            this.lblHidden34.Size = new Size(160, 25);
            this.lblHidden34.TabIndex = 97;
            this.lblHidden34.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden34.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden34.Visible = false;
            // 
            // lblHidden33
            // 
            this.lblHidden33.Anchor = AnchorStyles.Top;
            this.lblHidden33.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden33.Location = new Point(373, 523);
            this.lblHidden33.Name = TradeHistosyForm.DecryptString(182640119);
            this.lblHidden33.Size = new Size(160, 25);
            this.lblHidden33.TabIndex = 97;
            this.lblHidden33.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden33.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden33.Visible = false;
            // 
            // lblHidden32
            // 
            this.lblHidden32.Anchor = AnchorStyles.Top;
            this.lblHidden32.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden32.Location = new Point(199, 523);
            this.lblHidden32.Name = TradeHistosyForm.DecryptString(182640118);
            this.lblHidden32.Size = new Size(160, 25);
            this.lblHidden32.TabIndex = 97;
            this.lblHidden32.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden32.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden32.Visible = false;
            // 
            // lblHidden31
            // 
            this.lblHidden31.Anchor = AnchorStyles.Top;
            this.lblHidden31.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden31.Location = new Point(25, 523);
            this.lblHidden31.Name = TradeHistosyForm.DecryptString(182640117);
            this.lblHidden31.Size = new Size(160, 25);
            this.lblHidden31.TabIndex = 97;
            this.lblHidden31.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden31.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden31.Visible = false;
            // 
            // lblHidden21
            // 
            this.lblHidden21.Anchor = AnchorStyles.Top;
            this.lblHidden21.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden21.Location = new Point(25, 329);
            this.lblHidden21.Name = TradeHistosyForm.DecryptString(182640116);
            this.lblHidden21.Size = new Size(160, 25);
            this.lblHidden21.TabIndex = 97;
            this.lblHidden21.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden21.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden21.Visible = false;
            // 
            // lblHidden11
            // 
            this.lblHidden11.Anchor = AnchorStyles.Top;
            this.lblHidden11.BorderStyle = BorderStyle.FixedSingle;
            this.lblHidden11.Location = new Point(25, 131);
            this.lblHidden11.Name = TradeHistosyForm.DecryptString(182640123);
            this.lblHidden11.Size = new Size(160, 25);
            this.lblHidden11.TabIndex = 97;
            this.lblHidden11.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblHidden11.TextAlign = ContentAlignment.MiddleLeft;
            this.lblHidden11.Visible = false;
            // 
            // lblCaption15
            // 
            this.lblCaption15.Anchor = AnchorStyles.Top;
            this.lblCaption15.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption15.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption15.Location = new Point(719, 165);
            this.lblCaption15.Name = TradeHistosyForm.DecryptString(182640122);
            this.lblCaption15.Size = new Size(160, 25);
            this.lblCaption15.TabIndex = 94;
            this.lblCaption15.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption15.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption14
            // 
            this.lblCaption14.Anchor = AnchorStyles.Top;
            this.lblCaption14.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption14.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption14.Location = new Point(547, 165);
            this.lblCaption14.Name = TradeHistosyForm.DecryptString(182640120);
            this.lblCaption14.Size = new Size(160, 25);
            this.lblCaption14.TabIndex = 93;
            this.lblCaption14.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption13
            // 
            this.lblCaption13.Anchor = AnchorStyles.Top;
            this.lblCaption13.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption13.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption13.Location = new Point(373, 165);
            this.lblCaption13.Name = TradeHistosyForm.DecryptString(182640127);
            this.lblCaption13.Size = new Size(160, 25);
            this.lblCaption13.TabIndex = 96;
            this.lblCaption13.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption12
            // 
            this.lblCaption12.Anchor = AnchorStyles.Top;
            this.lblCaption12.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption12.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.lblCaption12.ForeColor = Color.Green;
            this.lblCaption12.Location = new Point(199, 165);
            this.lblCaption12.Name = TradeHistosyForm.DecryptString(182639831);
            this.lblCaption12.Size = new Size(160, 25);
            this.lblCaption12.TabIndex = 95;
            this.lblCaption12.Text = TradeHistosyForm.DecryptString(182640126);
            this.lblCaption12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption25
            // 
            this.lblCaption25.Anchor = AnchorStyles.Top;
            this.lblCaption25.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption25.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption25.Location = new Point(719, 363);
            this.lblCaption25.Name = TradeHistosyForm.DecryptString(182640125);
            this.lblCaption25.Size = new Size(160, 25);
            this.lblCaption25.TabIndex = 85;
            this.lblCaption25.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption24
            // 
            this.lblCaption24.Anchor = AnchorStyles.Top;
            this.lblCaption24.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption24.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption24.Location = new Point(547, 363);
            this.lblCaption24.Name = TradeHistosyForm.DecryptString(182640124);
            this.lblCaption24.Size = new Size(160, 25);
            this.lblCaption24.TabIndex = 86;
            this.lblCaption24.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption24.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption23
            // 
            this.lblCaption23.Anchor = AnchorStyles.Top;
            this.lblCaption23.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption23.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption23.Location = new Point(373, 363);
            this.lblCaption23.Name = TradeHistosyForm.DecryptString(182640099);
            this.lblCaption23.Size = new Size(160, 25);
            this.lblCaption23.TabIndex = 84;
            this.lblCaption23.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption22
            // 
            this.lblCaption22.Anchor = AnchorStyles.Top;
            this.lblCaption22.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption22.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption22.Location = new Point(199, 363);
            this.lblCaption22.Name = TradeHistosyForm.DecryptString(182640098);
            this.lblCaption22.Size = new Size(160, 25);
            this.lblCaption22.TabIndex = 82;
            this.lblCaption22.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption35
            // 
            this.lblCaption35.Anchor = AnchorStyles.Top;
            this.lblCaption35.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption35.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption35.Location = new Point(719, 557);
            this.lblCaption35.Name = TradeHistosyForm.DecryptString(182640097);
            this.lblCaption35.Size = new Size(160, 25);
            this.lblCaption35.TabIndex = 83;
            this.lblCaption35.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption35.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption34
            // 
            this.lblCaption34.Anchor = AnchorStyles.Top;
            this.lblCaption34.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption34.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption34.Location = new Point(547, 557);
            this.lblCaption34.Name = TradeHistosyForm.DecryptString(182640096);
            this.lblCaption34.Size = new Size(160, 25);
            this.lblCaption34.TabIndex = 87;
            this.lblCaption34.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption34.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption33
            // 
            this.lblCaption33.Anchor = AnchorStyles.Top;
            this.lblCaption33.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption33.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption33.Location = new Point(373, 557);
            this.lblCaption33.Name = TradeHistosyForm.DecryptString(182640103);
            this.lblCaption33.Size = new Size(160, 25);
            this.lblCaption33.TabIndex = 91;
            this.lblCaption33.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption33.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption32
            // 
            this.lblCaption32.Anchor = AnchorStyles.Top;
            this.lblCaption32.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption32.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption32.Location = new Point(199, 557);
            this.lblCaption32.Name = TradeHistosyForm.DecryptString(182640102);
            this.lblCaption32.Size = new Size(160, 25);
            this.lblCaption32.TabIndex = 92;
            this.lblCaption32.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption31
            // 
            this.lblCaption31.Anchor = AnchorStyles.Top;
            this.lblCaption31.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption31.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption31.Location = new Point(25, 557);
            this.lblCaption31.Name = TradeHistosyForm.DecryptString(182640101);
            this.lblCaption31.Size = new Size(160, 25);
            this.lblCaption31.TabIndex = 90;
            this.lblCaption31.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption31.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption21
            // 
            this.lblCaption21.Anchor = AnchorStyles.Top;
            this.lblCaption21.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption21.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblCaption21.Location = new Point(25, 363);
            this.lblCaption21.Name = TradeHistosyForm.DecryptString(182640100);
            this.lblCaption21.Size = new Size(160, 25);
            this.lblCaption21.TabIndex = 88;
            this.lblCaption21.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblCaption21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblCaption11
            // 
            this.lblCaption11.Anchor = AnchorStyles.Top;
            this.lblCaption11.BorderStyle = BorderStyle.FixedSingle;
            this.lblCaption11.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lblCaption11.ForeColor = Color.Red;
            this.lblCaption11.Location = new Point(25, 165);
            this.lblCaption11.Name = TradeHistosyForm.DecryptString(182640107);
            this.lblCaption11.Size = new Size(160, 25);
            this.lblCaption11.TabIndex = 89;
            this.lblCaption11.Text = TradeHistosyForm.DecryptString(182640106);
            this.lblCaption11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // picItem35
            // 
            this.picItem35.Anchor = AnchorStyles.Top;
            this.picItem35.BackColor = SystemColors.ButtonHighlight;
            this.picItem35.BorderStyle = BorderStyle.FixedSingle;
            this.picItem35.Location = new Point(719, 398);
            this.picItem35.Name = TradeHistosyForm.DecryptString(182640105);
            this.picItem35.Size = new Size(160, 160);
            this.picItem35.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem35.TabIndex = 71;
            this.picItem35.TabStop = false;
            this.picItem35.DoubleClick += new EventHandler(this.picItem35_DoubleClick);
            // 
            // picItem25
            // 
            this.picItem25.Anchor = AnchorStyles.Top;
            this.picItem25.BackColor = SystemColors.ButtonHighlight;
            this.picItem25.BorderStyle = BorderStyle.FixedSingle;
            this.picItem25.Location = new Point(719, 204);
            this.picItem25.Name = TradeHistosyForm.DecryptString(182640104);
            this.picItem25.Size = new Size(160, 160);
            this.picItem25.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem25.TabIndex = 72;
            this.picItem25.TabStop = false;
            this.picItem25.DoubleClick += new EventHandler(this.picItem25_DoubleClick);
            // 
            // picItem15
            // 
            this.picItem15.Anchor = AnchorStyles.Top;
            this.picItem15.BackColor = SystemColors.ButtonHighlight;
            this.picItem15.BorderStyle = BorderStyle.FixedSingle;
            this.picItem15.Location = new Point(719, 6);
            this.picItem15.Name = TradeHistosyForm.DecryptString(182640111);
            this.picItem15.Size = new Size(160, 160);
            this.picItem15.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem15.TabIndex = 73;
            this.picItem15.TabStop = false;
            this.picItem15.DoubleClick += new EventHandler(this.picItem15_DoubleClick);
            // 
            // picItem34
            // 
            this.picItem34.Anchor = AnchorStyles.Top;
            this.picItem34.BackColor = SystemColors.ButtonHighlight;
            this.picItem34.BorderStyle = BorderStyle.FixedSingle;
            this.picItem34.Location = new Point(547, 398);
            this.picItem34.Name = TradeHistosyForm.DecryptString(182640110);
            this.picItem34.Size = new Size(160, 160);
            this.picItem34.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem34.TabIndex = 70;
            this.picItem34.TabStop = false;
            this.picItem34.DoubleClick += new EventHandler(this.picItem34_DoubleClick);
            // 
            // picItem24
            // 
            this.picItem24.Anchor = AnchorStyles.Top;
            this.picItem24.BackColor = SystemColors.ButtonHighlight;
            this.picItem24.BorderStyle = BorderStyle.FixedSingle;
            this.picItem24.Location = new Point(547, 204);
            this.picItem24.Name = TradeHistosyForm.DecryptString(182640109);
            this.picItem24.Size = new Size(160, 160);
            this.picItem24.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem24.TabIndex = 67;
            this.picItem24.TabStop = false;
            this.picItem24.DoubleClick += new EventHandler(this.picItem24_DoubleClick);
            // 
            // picItem14
            // 
            this.picItem14.Anchor = AnchorStyles.Top;
            this.picItem14.BackColor = SystemColors.ButtonHighlight;
            this.picItem14.BorderStyle = BorderStyle.FixedSingle;
            this.picItem14.Location = new Point(547, 6);
            this.picItem14.Name = TradeHistosyForm.DecryptString(182640108);
            this.picItem14.Size = new Size(160, 160);
            this.picItem14.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem14.TabIndex = 68;
            this.picItem14.TabStop = false;
            this.picItem14.DoubleClick += new EventHandler(this.picItem14_DoubleClick);
            // 
            // picItem33
            // 
            this.picItem33.Anchor = AnchorStyles.Top;
            this.picItem33.BackColor = SystemColors.ButtonHighlight;
            this.picItem33.BorderStyle = BorderStyle.FixedSingle;
            this.picItem33.Location = new Point(373, 398);
            this.picItem33.Name = TradeHistosyForm.DecryptString(182640019);
            this.picItem33.Size = new Size(160, 160);
            this.picItem33.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem33.TabIndex = 69;
            this.picItem33.TabStop = false;
            this.picItem33.DoubleClick += new EventHandler(this.picItem33_DoubleClick);
            // 
            // picItem23
            // 
            this.picItem23.Anchor = AnchorStyles.Top;
            this.picItem23.BackColor = SystemColors.ButtonHighlight;
            this.picItem23.BorderStyle = BorderStyle.FixedSingle;
            this.picItem23.Location = new Point(373, 204);
            this.picItem23.Name = TradeHistosyForm.DecryptString(182640018);
            this.picItem23.Size = new Size(160, 160);
            this.picItem23.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem23.TabIndex = 74;
            this.picItem23.TabStop = false;
            this.picItem23.DoubleClick += new EventHandler(this.picItem23_DoubleClick);
            // 
            // picItem13
            // 
            this.picItem13.Anchor = AnchorStyles.Top;
            this.picItem13.BackColor = SystemColors.ButtonHighlight;
            this.picItem13.BorderStyle = BorderStyle.FixedSingle;
            this.picItem13.Location = new Point(373, 6);
            this.picItem13.Name = TradeHistosyForm.DecryptString(182640017);
            this.picItem13.Size = new Size(160, 160);
            this.picItem13.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem13.TabIndex = 79;
            this.picItem13.TabStop = false;
            this.picItem13.DoubleClick += new EventHandler(this.picItem13_DoubleClick);
            // 
            // picItem32
            // 
            this.picItem32.Anchor = AnchorStyles.Top;
            this.picItem32.BackColor = SystemColors.ButtonHighlight;
            this.picItem32.BorderStyle = BorderStyle.FixedSingle;
            this.picItem32.Location = new Point(199, 398);
            this.picItem32.Name = TradeHistosyForm.DecryptString(182640016);
            this.picItem32.Size = new Size(160, 160);
            this.picItem32.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem32.TabIndex = 80;
            this.picItem32.TabStop = false;
            this.picItem32.DoubleClick += new EventHandler(this.picItem32_DoubleClick);
            // 
            // picItem22
            // 
            this.picItem22.Anchor = AnchorStyles.Top;
            this.picItem22.BackColor = SystemColors.ButtonHighlight;
            this.picItem22.BorderStyle = BorderStyle.FixedSingle;
            this.picItem22.Location = new Point(199, 204);
            this.picItem22.Name = TradeHistosyForm.DecryptString(182640023);
            this.picItem22.Size = new Size(160, 160);
            this.picItem22.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem22.TabIndex = 81;
            this.picItem22.TabStop = false;
            this.picItem22.DoubleClick += new EventHandler(this.picItem22_DoubleClick);
            // 
            // picItem12
            // 
            this.picItem12.Anchor = AnchorStyles.Top;
            this.picItem12.BackColor = SystemColors.ButtonHighlight;
            this.picItem12.BorderStyle = BorderStyle.FixedSingle;
            this.picItem12.Location = new Point(199, 6);
            this.picItem12.Name = TradeHistosyForm.DecryptString(182640022);
            this.picItem12.Size = new Size(160, 160);
            this.picItem12.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem12.TabIndex = 78;
            this.picItem12.TabStop = false;
            this.picItem12.DoubleClick += new EventHandler(this.picItem12_DoubleClick);
            // 
            // picItem31
            // 
            this.picItem31.Anchor = AnchorStyles.Top;
            this.picItem31.BackColor = SystemColors.ButtonHighlight;
            this.picItem31.BorderStyle = BorderStyle.FixedSingle;
            this.picItem31.Location = new Point(25, 398);
            this.picItem31.Name = TradeHistosyForm.DecryptString(182640021);
            this.picItem31.Size = new Size(160, 160);
            this.picItem31.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem31.TabIndex = 75;
            this.picItem31.TabStop = false;
            this.picItem31.DoubleClick += new EventHandler(this.picItem31_DoubleClick);
            // 
            // picItem21
            // 
            this.picItem21.Anchor = AnchorStyles.Top;
            this.picItem21.BackColor = SystemColors.ButtonHighlight;
            this.picItem21.BorderStyle = BorderStyle.FixedSingle;
            this.picItem21.Location = new Point(25, 204);
            this.picItem21.Name = TradeHistosyForm.DecryptString(182640020);
            this.picItem21.Size = new Size(160, 160);
            this.picItem21.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem21.TabIndex = 76;
            this.picItem21.TabStop = false;
            this.picItem21.DoubleClick += new EventHandler(this.picItem21_DoubleClick);
            // 
            // picItem11
            // 
            this.picItem11.Anchor = AnchorStyles.Top;
            this.picItem11.BackColor = SystemColors.ButtonHighlight;
            this.picItem11.BorderStyle = BorderStyle.FixedSingle;
            this.picItem11.Location = new Point(25, 6);
            this.picItem11.Name = TradeHistosyForm.DecryptString(182640027);
            this.picItem11.Size = new Size(160, 160);
            this.picItem11.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picItem11.TabIndex = 77;
            this.picItem11.TabStop = false;
            this.picItem11.DoubleClick += new EventHandler(this.picItem11_DoubleClick);
            // 
            // toolTip
            // 
            this.toolTip.IsBalloon = true;
            this.toolTip.ToolTipIcon = ToolTipIcon.Info;
            // 
            // CollectionForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(897, 687);
            this.Controls.Add(this.panelItems);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelHeader);
            this.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(897, 687);
            this.Name = TradeHistosyForm.DecryptString(182640026);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = TradeHistosyForm.DecryptString(182640026);
            this.Activated += new EventHandler(this.CollectionForm_Activated);
            this.Shown += new EventHandler(this.CollectionForm_Shown);
            this.panelHeader.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelItems.ResumeLayout(false);
            ((ISupportInitialize)this.picItem35).EndInit();
            ((ISupportInitialize)this.picItem25).EndInit();
            ((ISupportInitialize)this.picItem15).EndInit();
            ((ISupportInitialize)this.picItem34).EndInit();
            ((ISupportInitialize)this.picItem24).EndInit();
            ((ISupportInitialize)this.picItem14).EndInit();
            ((ISupportInitialize)this.picItem33).EndInit();
            ((ISupportInitialize)this.picItem23).EndInit();
            ((ISupportInitialize)this.picItem13).EndInit();
            ((ISupportInitialize)this.picItem32).EndInit();
            ((ISupportInitialize)this.picItem22).EndInit();
            ((ISupportInitialize)this.picItem12).EndInit();
            ((ISupportInitialize)this.picItem31).EndInit();
            ((ISupportInitialize)this.picItem21).EndInit();
            ((ISupportInitialize)this.picItem11).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Called by static constructors; registers the resource resolver once, as NullTextBox.Initialize does.
        /// </summary>
        internal static void ႨႥ()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }
    }
}
