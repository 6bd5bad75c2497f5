/*
 * Builds every control of the window and wires its events. The header holds five filter lists, the
 * page list, four tool buttons, a refresh button and a number box. The collection panel holds
 * fifteen slots in five columns and three rows; each slot has a picture, an order label that
 * starts hidden, a second label and a small button, each wired to its own handler. Only layout and
 * wiring happen here; the Loading part fills the lists, labels and status text.
 */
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
            this.pnlCollection = new Panel();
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
            this.lblOrderNo04 = new Label();
            this.lblOrderNo03 = new Label();
            this.lblOrderNo02 = new Label();
            this.lblOrderNo01 = new Label();
            this.lblOrderNo09 = new Label();
            this.lblOrderNo08 = new Label();
            this.lblOrderNo07 = new Label();
            this.lblOrderNo06 = new Label();
            this.lblOrderNo14 = new Label();
            this.lblOrderNo13 = new Label();
            this.lblOrderNo12 = new Label();
            this.lblOrderNo11 = new Label();
            this.lblOrderNo10 = new Label();
            this.lblOrderNo05 = new Label();
            this.lblOrderNo00 = new Label();
            this.lblOrderer04 = new Label();
            this.lblOrderer03 = new Label();
            this.lblOrderer02 = new Label();
            this.lblOrderer01 = new Label();
            this.lblOrderer09 = new Label();
            this.lblOrderer08 = new Label();
            this.lblOrderer07 = new Label();
            this.lblOrderer06 = new Label();
            this.lblOrderer14 = new Label();
            this.lblOrderer13 = new Label();
            this.lblOrderer12 = new Label();
            this.lblOrderer11 = new Label();
            this.lblOrderer10 = new Label();
            this.lblOrderer05 = new Label();
            this.lblOrderer00 = new Label();
            this.imgItemSet14 = new PictureBox();
            this.imgItemSet09 = new PictureBox();
            this.imgItemSet04 = new PictureBox();
            this.imgItemSet13 = new PictureBox();
            this.imgItemSet08 = new PictureBox();
            this.imgItemSet03 = new PictureBox();
            this.imgItemSet12 = new PictureBox();
            this.imgItemSet07 = new PictureBox();
            this.imgItemSet02 = new PictureBox();
            this.imgItemSet11 = new PictureBox();
            this.imgItemSet06 = new PictureBox();
            this.imgItemSet01 = new PictureBox();
            this.imgItemSet10 = new PictureBox();
            this.imgItemSet05 = new PictureBox();
            this.imgItemSet00 = new PictureBox();
            this.toolTip = new ToolTip();
            this.numNumSelect = new NumericUpDown();
            this.panelHeader.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.pnlCollection.SuspendLayout();
            ((ISupportInitialize)this.imgItemSet14).BeginInit();
            ((ISupportInitialize)this.numNumSelect).BeginInit();
            ((ISupportInitialize)this.imgItemSet09).BeginInit();
            ((ISupportInitialize)this.imgItemSet04).BeginInit();
            ((ISupportInitialize)this.imgItemSet13).BeginInit();
            ((ISupportInitialize)this.imgItemSet08).BeginInit();
            ((ISupportInitialize)this.imgItemSet03).BeginInit();
            ((ISupportInitialize)this.imgItemSet12).BeginInit();
            ((ISupportInitialize)this.imgItemSet07).BeginInit();
            ((ISupportInitialize)this.imgItemSet02).BeginInit();
            ((ISupportInitialize)this.imgItemSet11).BeginInit();
            ((ISupportInitialize)this.imgItemSet06).BeginInit();
            ((ISupportInitialize)this.imgItemSet01).BeginInit();
            ((ISupportInitialize)this.imgItemSet10).BeginInit();
            ((ISupportInitialize)this.imgItemSet05).BeginInit();
            ((ISupportInitialize)this.imgItemSet00).BeginInit();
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
            this.panelHeader.Controls.Add(this.numNumSelect);
            this.panelHeader.Dock = DockStyle.Top;
            this.panelHeader.Location = new Point(0, 0);
            this.panelHeader.Name = TradeHistosyForm.DecryptString(182639675);
            this.panelHeader.Size = new Size(897, 92);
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
            this.button1.Click += new EventHandler(this.RefreshClick);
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
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.FilterFirst_Changed);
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
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.FilterSecond_Changed);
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
            this.comboBox3.SelectedIndexChanged += new EventHandler(this.PageSelector_SelectedIndexChanged);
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
            this.comboBox4.SelectedIndexChanged += new EventHandler(this.FilterFirst_Changed);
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
            this.comboBox5.SelectedIndexChanged += new EventHandler(this.FilterThird_Changed);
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
            this.comboBox6.SelectedIndexChanged += new EventHandler(this.FilterFourth_Changed);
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
            this.btnTool1.Click += new EventHandler(this.btnPrev_Click);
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
            this.btnTool2.Click += new EventHandler(this.btnReturn_Click);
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
            this.btnTool3.Click += new EventHandler(this.NextPage_Click);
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
            this.btnTool4.Click += new EventHandler(this.PreviousPage_Click);
            // 
            // numNumSelect
            // 
            this.numNumSelect.Anchor = AnchorStyles.Top;
            this.numNumSelect.Location = new Point(699, 62);
            this.numNumSelect.Maximum = 9999;
            this.numNumSelect.Minimum = 1;
            this.numNumSelect.Name = "numNumSelect";
            this.numNumSelect.Size = new Size(76, 26);
            this.numNumSelect.TabIndex = 17;
            this.numNumSelect.Value = 1;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.statusLabelMain,
                this.statusLabelSub});
            this.statusStrip.Location = new Point(0, 689);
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
            // pnlCollection
            // 
            this.pnlCollection.Controls.Add(this.btnItem35);
            this.pnlCollection.Controls.Add(this.btnItem34);
            this.pnlCollection.Controls.Add(this.btnItem33);
            this.pnlCollection.Controls.Add(this.btnItem32);
            this.pnlCollection.Controls.Add(this.btnItem31);
            this.pnlCollection.Controls.Add(this.btnItem21);
            this.pnlCollection.Controls.Add(this.btnItem22);
            this.pnlCollection.Controls.Add(this.btnItem23);
            this.pnlCollection.Controls.Add(this.btnItem24);
            this.pnlCollection.Controls.Add(this.btnItem25);
            this.pnlCollection.Controls.Add(this.btnItem15);
            this.pnlCollection.Controls.Add(this.btnItem14);
            this.pnlCollection.Controls.Add(this.btnItem13);
            this.pnlCollection.Controls.Add(this.btnItem12);
            this.pnlCollection.Controls.Add(this.btnItem11);
            this.pnlCollection.Controls.Add(this.lblOrderNo04);
            this.pnlCollection.Controls.Add(this.lblOrderNo03);
            this.pnlCollection.Controls.Add(this.lblOrderNo02);
            this.pnlCollection.Controls.Add(this.lblOrderNo01);
            this.pnlCollection.Controls.Add(this.lblOrderNo09);
            this.pnlCollection.Controls.Add(this.lblOrderNo08);
            this.pnlCollection.Controls.Add(this.lblOrderNo07);
            this.pnlCollection.Controls.Add(this.lblOrderNo06);
            this.pnlCollection.Controls.Add(this.lblOrderNo14);
            this.pnlCollection.Controls.Add(this.lblOrderNo13);
            this.pnlCollection.Controls.Add(this.lblOrderNo12);
            this.pnlCollection.Controls.Add(this.lblOrderNo11);
            this.pnlCollection.Controls.Add(this.lblOrderNo10);
            this.pnlCollection.Controls.Add(this.lblOrderNo05);
            this.pnlCollection.Controls.Add(this.lblOrderNo00);
            this.pnlCollection.Controls.Add(this.lblOrderer04);
            this.pnlCollection.Controls.Add(this.lblOrderer03);
            this.pnlCollection.Controls.Add(this.lblOrderer02);
            this.pnlCollection.Controls.Add(this.lblOrderer01);
            this.pnlCollection.Controls.Add(this.lblOrderer09);
            this.pnlCollection.Controls.Add(this.lblOrderer08);
            this.pnlCollection.Controls.Add(this.lblOrderer07);
            this.pnlCollection.Controls.Add(this.lblOrderer06);
            this.pnlCollection.Controls.Add(this.lblOrderer14);
            this.pnlCollection.Controls.Add(this.lblOrderer13);
            this.pnlCollection.Controls.Add(this.lblOrderer12);
            this.pnlCollection.Controls.Add(this.lblOrderer11);
            this.pnlCollection.Controls.Add(this.lblOrderer10);
            this.pnlCollection.Controls.Add(this.lblOrderer05);
            this.pnlCollection.Controls.Add(this.lblOrderer00);
            this.pnlCollection.Controls.Add(this.imgItemSet14);
            this.pnlCollection.Controls.Add(this.imgItemSet09);
            this.pnlCollection.Controls.Add(this.imgItemSet04);
            this.pnlCollection.Controls.Add(this.imgItemSet13);
            this.pnlCollection.Controls.Add(this.imgItemSet08);
            this.pnlCollection.Controls.Add(this.imgItemSet03);
            this.pnlCollection.Controls.Add(this.imgItemSet12);
            this.pnlCollection.Controls.Add(this.imgItemSet07);
            this.pnlCollection.Controls.Add(this.imgItemSet02);
            this.pnlCollection.Controls.Add(this.imgItemSet11);
            this.pnlCollection.Controls.Add(this.imgItemSet06);
            this.pnlCollection.Controls.Add(this.imgItemSet01);
            this.pnlCollection.Controls.Add(this.imgItemSet10);
            this.pnlCollection.Controls.Add(this.imgItemSet05);
            this.pnlCollection.Controls.Add(this.imgItemSet00);
            this.pnlCollection.Dock = DockStyle.Fill;
            this.pnlCollection.Location = new Point(0, 92);
            this.pnlCollection.Name = TradeHistosyForm.DecryptString(182640090);
            this.pnlCollection.Size = new Size(897, 597);
            this.pnlCollection.TabIndex = 1;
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
            this.btnItem35.Click += new EventHandler(this.LabelGr_Click);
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
            this.btnItem34.Click += new EventHandler(this.LabelGq_Click);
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
            this.btnItem33.Click += new EventHandler(this.LabelGp_Click);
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
            this.btnItem32.Click += new EventHandler(this.LabelGo_Click);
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
            this.btnItem31.Click += new EventHandler(this.LabelGn_Click);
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
            this.btnItem21.Click += new EventHandler(this.LabelGi_Click);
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
            this.btnItem22.Click += new EventHandler(this.LabelGj_Click);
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
            this.btnItem23.Click += new EventHandler(this.LabelGk_Click);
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
            this.btnItem24.Click += new EventHandler(this.LabelGl_Click);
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
            this.btnItem25.Click += new EventHandler(this.LabelGm_Click);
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
            this.btnItem15.Click += new EventHandler(this.LabelGh_Click);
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
            this.btnItem14.Click += new EventHandler(this.LabelGg_Click);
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
            this.btnItem13.Click += new EventHandler(this.LabelGf_Click);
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
            this.btnItem12.Click += new EventHandler(this.LabelGe_Click);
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
            this.btnItem11.Click += new EventHandler(this.LabelGd_Click);
            // 
            // lblOrderNo04
            // 
            this.lblOrderNo04.Anchor = AnchorStyles.Top;
            this.lblOrderNo04.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo04.Location = new Point(719, 131);
            this.lblOrderNo04.Name = TradeHistosyForm.DecryptString(182640074);
            this.lblOrderNo04.Size = new Size(160, 25);
            this.lblOrderNo04.TabIndex = 97;
            this.lblOrderNo04.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo04.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo04.Visible = false;
            // 
            // lblOrderNo03
            // 
            this.lblOrderNo03.Anchor = AnchorStyles.Top;
            this.lblOrderNo03.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo03.Location = new Point(547, 131);
            this.lblOrderNo03.Name = TradeHistosyForm.DecryptString(182640072);
            this.lblOrderNo03.Size = new Size(160, 25);
            this.lblOrderNo03.TabIndex = 97;
            this.lblOrderNo03.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo03.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo03.Visible = false;
            // 
            // lblOrderNo02
            // 
            this.lblOrderNo02.Anchor = AnchorStyles.Top;
            this.lblOrderNo02.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo02.Location = new Point(373, 131);
            this.lblOrderNo02.Name = TradeHistosyForm.DecryptString(182640079);
            this.lblOrderNo02.Size = new Size(160, 25);
            this.lblOrderNo02.TabIndex = 97;
            this.lblOrderNo02.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo02.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo02.Visible = false;
            // 
            // lblOrderNo01
            // 
            this.lblOrderNo01.Anchor = AnchorStyles.Top;
            this.lblOrderNo01.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo01.Location = new Point(199, 131);
            this.lblOrderNo01.Name = TradeHistosyForm.DecryptString(182640078);
            this.lblOrderNo01.Size = new Size(160, 25);
            this.lblOrderNo01.TabIndex = 97;
            this.lblOrderNo01.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo01.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo01.Visible = false;
            // 
            // lblOrderNo09
            // 
            this.lblOrderNo09.Anchor = AnchorStyles.Top;
            this.lblOrderNo09.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo09.Location = new Point(719, 329);
            this.lblOrderNo09.Name = TradeHistosyForm.DecryptString(182640077);
            this.lblOrderNo09.Size = new Size(160, 25);
            this.lblOrderNo09.TabIndex = 97;
            this.lblOrderNo09.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo09.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo09.Visible = false;
            // 
            // lblOrderNo08
            // 
            this.lblOrderNo08.Anchor = AnchorStyles.Top;
            this.lblOrderNo08.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo08.Location = new Point(547, 329);
            this.lblOrderNo08.Name = TradeHistosyForm.DecryptString(182640076);
            this.lblOrderNo08.Size = new Size(160, 25);
            this.lblOrderNo08.TabIndex = 97;
            this.lblOrderNo08.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo08.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo08.Visible = false;
            // 
            // lblOrderNo07
            // 
            this.lblOrderNo07.Anchor = AnchorStyles.Top;
            this.lblOrderNo07.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo07.Location = new Point(373, 329);
            this.lblOrderNo07.Name = TradeHistosyForm.DecryptString(182640115);
            this.lblOrderNo07.Size = new Size(160, 25);
            this.lblOrderNo07.TabIndex = 97;
            this.lblOrderNo07.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo07.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo07.Visible = false;
            // 
            // lblOrderNo06
            // 
            this.lblOrderNo06.Anchor = AnchorStyles.Top;
            this.lblOrderNo06.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo06.Location = new Point(199, 329);
            this.lblOrderNo06.Name = TradeHistosyForm.DecryptString(182640114);
            this.lblOrderNo06.Size = new Size(160, 25);
            this.lblOrderNo06.TabIndex = 97;
            this.lblOrderNo06.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo06.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo06.Visible = false;
            // 
            // lblOrderNo14
            // 
            this.lblOrderNo14.Anchor = AnchorStyles.Top;
            this.lblOrderNo14.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo14.Location = new Point(719, 523);
            this.lblOrderNo14.Name = TradeHistosyForm.DecryptString(182640113);
            this.lblOrderNo14.Size = new Size(160, 25);
            this.lblOrderNo14.TabIndex = 97;
            this.lblOrderNo14.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo14.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo14.Visible = false;
            // 
            // lblOrderNo13
            // 
            this.lblOrderNo13.Anchor = AnchorStyles.Top;
            this.lblOrderNo13.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo13.Location = new Point(547, 523);
            this.lblOrderNo13.Name = TradeHistosyForm.DecryptString(182640112);
            this.lblOrderNo13.Size = new Size(160, 25);
            this.lblOrderNo13.TabIndex = 97;
            this.lblOrderNo13.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo13.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo13.Visible = false;
            // 
            // lblOrderNo12
            // 
            this.lblOrderNo12.Anchor = AnchorStyles.Top;
            this.lblOrderNo12.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo12.Location = new Point(373, 523);
            this.lblOrderNo12.Name = TradeHistosyForm.DecryptString(182640119);
            this.lblOrderNo12.Size = new Size(160, 25);
            this.lblOrderNo12.TabIndex = 97;
            this.lblOrderNo12.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo12.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo12.Visible = false;
            // 
            // lblOrderNo11
            // 
            this.lblOrderNo11.Anchor = AnchorStyles.Top;
            this.lblOrderNo11.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo11.Location = new Point(199, 523);
            this.lblOrderNo11.Name = TradeHistosyForm.DecryptString(182640118);
            this.lblOrderNo11.Size = new Size(160, 25);
            this.lblOrderNo11.TabIndex = 97;
            this.lblOrderNo11.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo11.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo11.Visible = false;
            // 
            // lblOrderNo10
            // 
            this.lblOrderNo10.Anchor = AnchorStyles.Top;
            this.lblOrderNo10.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo10.Location = new Point(25, 523);
            this.lblOrderNo10.Name = TradeHistosyForm.DecryptString(182640117);
            this.lblOrderNo10.Size = new Size(160, 25);
            this.lblOrderNo10.TabIndex = 97;
            this.lblOrderNo10.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo10.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo10.Visible = false;
            // 
            // lblOrderNo05
            // 
            this.lblOrderNo05.Anchor = AnchorStyles.Top;
            this.lblOrderNo05.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo05.Location = new Point(25, 329);
            this.lblOrderNo05.Name = TradeHistosyForm.DecryptString(182640116);
            this.lblOrderNo05.Size = new Size(160, 25);
            this.lblOrderNo05.TabIndex = 97;
            this.lblOrderNo05.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo05.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo05.Visible = false;
            // 
            // lblOrderNo00
            // 
            this.lblOrderNo00.Anchor = AnchorStyles.Top;
            this.lblOrderNo00.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderNo00.Location = new Point(25, 131);
            this.lblOrderNo00.Name = TradeHistosyForm.DecryptString(182640123);
            this.lblOrderNo00.Size = new Size(160, 25);
            this.lblOrderNo00.TabIndex = 97;
            this.lblOrderNo00.Text = TradeHistosyForm.DecryptString(182640073);
            this.lblOrderNo00.TextAlign = ContentAlignment.MiddleLeft;
            this.lblOrderNo00.Visible = false;
            // 
            // lblOrderer04
            // 
            this.lblOrderer04.Anchor = AnchorStyles.Top;
            this.lblOrderer04.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer04.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer04.Location = new Point(719, 165);
            this.lblOrderer04.Name = TradeHistosyForm.DecryptString(182640122);
            this.lblOrderer04.Size = new Size(160, 25);
            this.lblOrderer04.TabIndex = 94;
            this.lblOrderer04.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer04.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer03
            // 
            this.lblOrderer03.Anchor = AnchorStyles.Top;
            this.lblOrderer03.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer03.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer03.Location = new Point(547, 165);
            this.lblOrderer03.Name = TradeHistosyForm.DecryptString(182640120);
            this.lblOrderer03.Size = new Size(160, 25);
            this.lblOrderer03.TabIndex = 93;
            this.lblOrderer03.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer03.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer02
            // 
            this.lblOrderer02.Anchor = AnchorStyles.Top;
            this.lblOrderer02.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer02.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer02.Location = new Point(373, 165);
            this.lblOrderer02.Name = TradeHistosyForm.DecryptString(182640127);
            this.lblOrderer02.Size = new Size(160, 25);
            this.lblOrderer02.TabIndex = 96;
            this.lblOrderer02.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer02.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer01
            // 
            this.lblOrderer01.Anchor = AnchorStyles.Top;
            this.lblOrderer01.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer01.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 222);
            this.lblOrderer01.ForeColor = Color.Green;
            this.lblOrderer01.Location = new Point(199, 165);
            this.lblOrderer01.Name = TradeHistosyForm.DecryptString(182639831);
            this.lblOrderer01.Size = new Size(160, 25);
            this.lblOrderer01.TabIndex = 95;
            this.lblOrderer01.Text = TradeHistosyForm.DecryptString(182640126);
            this.lblOrderer01.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer09
            // 
            this.lblOrderer09.Anchor = AnchorStyles.Top;
            this.lblOrderer09.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer09.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer09.Location = new Point(719, 363);
            this.lblOrderer09.Name = TradeHistosyForm.DecryptString(182640125);
            this.lblOrderer09.Size = new Size(160, 25);
            this.lblOrderer09.TabIndex = 85;
            this.lblOrderer09.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer09.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer08
            // 
            this.lblOrderer08.Anchor = AnchorStyles.Top;
            this.lblOrderer08.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer08.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer08.Location = new Point(547, 363);
            this.lblOrderer08.Name = TradeHistosyForm.DecryptString(182640124);
            this.lblOrderer08.Size = new Size(160, 25);
            this.lblOrderer08.TabIndex = 86;
            this.lblOrderer08.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer08.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer07
            // 
            this.lblOrderer07.Anchor = AnchorStyles.Top;
            this.lblOrderer07.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer07.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer07.Location = new Point(373, 363);
            this.lblOrderer07.Name = TradeHistosyForm.DecryptString(182640099);
            this.lblOrderer07.Size = new Size(160, 25);
            this.lblOrderer07.TabIndex = 84;
            this.lblOrderer07.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer07.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer06
            // 
            this.lblOrderer06.Anchor = AnchorStyles.Top;
            this.lblOrderer06.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer06.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer06.Location = new Point(199, 363);
            this.lblOrderer06.Name = TradeHistosyForm.DecryptString(182640098);
            this.lblOrderer06.Size = new Size(160, 25);
            this.lblOrderer06.TabIndex = 82;
            this.lblOrderer06.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer06.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer14
            // 
            this.lblOrderer14.Anchor = AnchorStyles.Top;
            this.lblOrderer14.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer14.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer14.Location = new Point(719, 557);
            this.lblOrderer14.Name = TradeHistosyForm.DecryptString(182640097);
            this.lblOrderer14.Size = new Size(160, 25);
            this.lblOrderer14.TabIndex = 83;
            this.lblOrderer14.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer13
            // 
            this.lblOrderer13.Anchor = AnchorStyles.Top;
            this.lblOrderer13.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer13.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer13.Location = new Point(547, 557);
            this.lblOrderer13.Name = TradeHistosyForm.DecryptString(182640096);
            this.lblOrderer13.Size = new Size(160, 25);
            this.lblOrderer13.TabIndex = 87;
            this.lblOrderer13.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer13.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer12
            // 
            this.lblOrderer12.Anchor = AnchorStyles.Top;
            this.lblOrderer12.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer12.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer12.Location = new Point(373, 557);
            this.lblOrderer12.Name = TradeHistosyForm.DecryptString(182640103);
            this.lblOrderer12.Size = new Size(160, 25);
            this.lblOrderer12.TabIndex = 91;
            this.lblOrderer12.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer11
            // 
            this.lblOrderer11.Anchor = AnchorStyles.Top;
            this.lblOrderer11.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer11.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer11.Location = new Point(199, 557);
            this.lblOrderer11.Name = TradeHistosyForm.DecryptString(182640102);
            this.lblOrderer11.Size = new Size(160, 25);
            this.lblOrderer11.TabIndex = 92;
            this.lblOrderer11.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer10
            // 
            this.lblOrderer10.Anchor = AnchorStyles.Top;
            this.lblOrderer10.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer10.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer10.Location = new Point(25, 557);
            this.lblOrderer10.Name = TradeHistosyForm.DecryptString(182640101);
            this.lblOrderer10.Size = new Size(160, 25);
            this.lblOrderer10.TabIndex = 90;
            this.lblOrderer10.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer05
            // 
            this.lblOrderer05.Anchor = AnchorStyles.Top;
            this.lblOrderer05.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer05.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F);
            this.lblOrderer05.Location = new Point(25, 363);
            this.lblOrderer05.Name = TradeHistosyForm.DecryptString(182640100);
            this.lblOrderer05.Size = new Size(160, 25);
            this.lblOrderer05.TabIndex = 88;
            this.lblOrderer05.Text = TradeHistosyForm.DecryptString(182640121);
            this.lblOrderer05.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOrderer00
            // 
            this.lblOrderer00.Anchor = AnchorStyles.Top;
            this.lblOrderer00.BorderStyle = BorderStyle.FixedSingle;
            this.lblOrderer00.Font = new Font(TradeHistosyForm.DecryptString(182639834), 9.75F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.lblOrderer00.ForeColor = Color.Red;
            this.lblOrderer00.Location = new Point(25, 165);
            this.lblOrderer00.Name = TradeHistosyForm.DecryptString(182640107);
            this.lblOrderer00.Size = new Size(160, 25);
            this.lblOrderer00.TabIndex = 89;
            this.lblOrderer00.Text = TradeHistosyForm.DecryptString(182640106);
            this.lblOrderer00.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // imgItemSet14
            // 
            this.imgItemSet14.Anchor = AnchorStyles.Top;
            this.imgItemSet14.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet14.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet14.Location = new Point(719, 398);
            this.imgItemSet14.Name = TradeHistosyForm.DecryptString(182640105);
            this.imgItemSet14.Size = new Size(160, 160);
            this.imgItemSet14.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet14.TabIndex = 71;
            this.imgItemSet14.TabStop = false;
            this.imgItemSet14.DoubleClick += new EventHandler(this.imgItemSet14_Click);
            // 
            // imgItemSet09
            // 
            this.imgItemSet09.Anchor = AnchorStyles.Top;
            this.imgItemSet09.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet09.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet09.Location = new Point(719, 204);
            this.imgItemSet09.Name = TradeHistosyForm.DecryptString(182640104);
            this.imgItemSet09.Size = new Size(160, 160);
            this.imgItemSet09.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet09.TabIndex = 72;
            this.imgItemSet09.TabStop = false;
            this.imgItemSet09.DoubleClick += new EventHandler(this.imgItemSet09_Click);
            // 
            // imgItemSet04
            // 
            this.imgItemSet04.Anchor = AnchorStyles.Top;
            this.imgItemSet04.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet04.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet04.Location = new Point(719, 6);
            this.imgItemSet04.Name = TradeHistosyForm.DecryptString(182640111);
            this.imgItemSet04.Size = new Size(160, 160);
            this.imgItemSet04.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet04.TabIndex = 73;
            this.imgItemSet04.TabStop = false;
            this.imgItemSet04.DoubleClick += new EventHandler(this.imgItemSet04_Click);
            // 
            // imgItemSet13
            // 
            this.imgItemSet13.Anchor = AnchorStyles.Top;
            this.imgItemSet13.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet13.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet13.Location = new Point(547, 398);
            this.imgItemSet13.Name = TradeHistosyForm.DecryptString(182640110);
            this.imgItemSet13.Size = new Size(160, 160);
            this.imgItemSet13.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet13.TabIndex = 70;
            this.imgItemSet13.TabStop = false;
            this.imgItemSet13.DoubleClick += new EventHandler(this.imgItemSet13_Click);
            // 
            // imgItemSet08
            // 
            this.imgItemSet08.Anchor = AnchorStyles.Top;
            this.imgItemSet08.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet08.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet08.Location = new Point(547, 204);
            this.imgItemSet08.Name = TradeHistosyForm.DecryptString(182640109);
            this.imgItemSet08.Size = new Size(160, 160);
            this.imgItemSet08.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet08.TabIndex = 67;
            this.imgItemSet08.TabStop = false;
            this.imgItemSet08.DoubleClick += new EventHandler(this.imgItemSet08_Click);
            // 
            // imgItemSet03
            // 
            this.imgItemSet03.Anchor = AnchorStyles.Top;
            this.imgItemSet03.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet03.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet03.Location = new Point(547, 6);
            this.imgItemSet03.Name = TradeHistosyForm.DecryptString(182640108);
            this.imgItemSet03.Size = new Size(160, 160);
            this.imgItemSet03.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet03.TabIndex = 68;
            this.imgItemSet03.TabStop = false;
            this.imgItemSet03.DoubleClick += new EventHandler(this.imgItemSet03_Click);
            // 
            // imgItemSet12
            // 
            this.imgItemSet12.Anchor = AnchorStyles.Top;
            this.imgItemSet12.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet12.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet12.Location = new Point(373, 398);
            this.imgItemSet12.Name = TradeHistosyForm.DecryptString(182640019);
            this.imgItemSet12.Size = new Size(160, 160);
            this.imgItemSet12.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet12.TabIndex = 69;
            this.imgItemSet12.TabStop = false;
            this.imgItemSet12.DoubleClick += new EventHandler(this.imgItemSet12_Click);
            // 
            // imgItemSet07
            // 
            this.imgItemSet07.Anchor = AnchorStyles.Top;
            this.imgItemSet07.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet07.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet07.Location = new Point(373, 204);
            this.imgItemSet07.Name = TradeHistosyForm.DecryptString(182640018);
            this.imgItemSet07.Size = new Size(160, 160);
            this.imgItemSet07.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet07.TabIndex = 74;
            this.imgItemSet07.TabStop = false;
            this.imgItemSet07.DoubleClick += new EventHandler(this.imgItemSet07_Click);
            // 
            // imgItemSet02
            // 
            this.imgItemSet02.Anchor = AnchorStyles.Top;
            this.imgItemSet02.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet02.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet02.Location = new Point(373, 6);
            this.imgItemSet02.Name = TradeHistosyForm.DecryptString(182640017);
            this.imgItemSet02.Size = new Size(160, 160);
            this.imgItemSet02.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet02.TabIndex = 79;
            this.imgItemSet02.TabStop = false;
            this.imgItemSet02.DoubleClick += new EventHandler(this.imgItemSet02_Click);
            // 
            // imgItemSet11
            // 
            this.imgItemSet11.Anchor = AnchorStyles.Top;
            this.imgItemSet11.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet11.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet11.Location = new Point(199, 398);
            this.imgItemSet11.Name = TradeHistosyForm.DecryptString(182640016);
            this.imgItemSet11.Size = new Size(160, 160);
            this.imgItemSet11.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet11.TabIndex = 80;
            this.imgItemSet11.TabStop = false;
            this.imgItemSet11.DoubleClick += new EventHandler(this.imgItemSet11_Click);
            // 
            // imgItemSet06
            // 
            this.imgItemSet06.Anchor = AnchorStyles.Top;
            this.imgItemSet06.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet06.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet06.Location = new Point(199, 204);
            this.imgItemSet06.Name = TradeHistosyForm.DecryptString(182640023);
            this.imgItemSet06.Size = new Size(160, 160);
            this.imgItemSet06.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet06.TabIndex = 81;
            this.imgItemSet06.TabStop = false;
            this.imgItemSet06.DoubleClick += new EventHandler(this.imgItemSet06_Click);
            // 
            // imgItemSet01
            // 
            this.imgItemSet01.Anchor = AnchorStyles.Top;
            this.imgItemSet01.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet01.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet01.Location = new Point(199, 6);
            this.imgItemSet01.Name = TradeHistosyForm.DecryptString(182640022);
            this.imgItemSet01.Size = new Size(160, 160);
            this.imgItemSet01.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet01.TabIndex = 78;
            this.imgItemSet01.TabStop = false;
            this.imgItemSet01.DoubleClick += new EventHandler(this.imgItemSet01_Click);
            // 
            // imgItemSet10
            // 
            this.imgItemSet10.Anchor = AnchorStyles.Top;
            this.imgItemSet10.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet10.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet10.Location = new Point(25, 398);
            this.imgItemSet10.Name = TradeHistosyForm.DecryptString(182640021);
            this.imgItemSet10.Size = new Size(160, 160);
            this.imgItemSet10.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet10.TabIndex = 75;
            this.imgItemSet10.TabStop = false;
            this.imgItemSet10.DoubleClick += new EventHandler(this.imgItemSet10_Click);
            // 
            // imgItemSet05
            // 
            this.imgItemSet05.Anchor = AnchorStyles.Top;
            this.imgItemSet05.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet05.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet05.Location = new Point(25, 204);
            this.imgItemSet05.Name = TradeHistosyForm.DecryptString(182640020);
            this.imgItemSet05.Size = new Size(160, 160);
            this.imgItemSet05.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet05.TabIndex = 76;
            this.imgItemSet05.TabStop = false;
            this.imgItemSet05.DoubleClick += new EventHandler(this.imgItemSet05_Click);
            // 
            // imgItemSet00
            // 
            this.imgItemSet00.Anchor = AnchorStyles.Top;
            this.imgItemSet00.BackColor = SystemColors.ButtonHighlight;
            this.imgItemSet00.BorderStyle = BorderStyle.FixedSingle;
            this.imgItemSet00.Location = new Point(25, 6);
            this.imgItemSet00.Name = TradeHistosyForm.DecryptString(182640027);
            this.imgItemSet00.Size = new Size(160, 160);
            this.imgItemSet00.SizeMode = PictureBoxSizeMode.CenterImage;
            this.imgItemSet00.TabIndex = 77;
            this.imgItemSet00.TabStop = false;
            this.imgItemSet00.DoubleClick += new EventHandler(this.imgItemSet00_Click);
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
            this.ClientSize = new Size(897, 712);
            this.Controls.Add(this.pnlCollection);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.panelHeader);
            this.Font = new Font(TradeHistosyForm.DecryptString(182639834), 11.25F, FontStyle.Regular, GraphicsUnit.Point, 222);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(897, 712);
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
            this.pnlCollection.ResumeLayout(false);
            ((ISupportInitialize)this.imgItemSet14).EndInit();
            ((ISupportInitialize)this.numNumSelect).EndInit();
            ((ISupportInitialize)this.imgItemSet09).EndInit();
            ((ISupportInitialize)this.imgItemSet04).EndInit();
            ((ISupportInitialize)this.imgItemSet13).EndInit();
            ((ISupportInitialize)this.imgItemSet08).EndInit();
            ((ISupportInitialize)this.imgItemSet03).EndInit();
            ((ISupportInitialize)this.imgItemSet12).EndInit();
            ((ISupportInitialize)this.imgItemSet07).EndInit();
            ((ISupportInitialize)this.imgItemSet02).EndInit();
            ((ISupportInitialize)this.imgItemSet11).EndInit();
            ((ISupportInitialize)this.imgItemSet06).EndInit();
            ((ISupportInitialize)this.imgItemSet01).EndInit();
            ((ISupportInitialize)this.imgItemSet10).EndInit();
            ((ISupportInitialize)this.imgItemSet05).EndInit();
            ((ISupportInitialize)this.imgItemSet00).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Called by static constructors; registers the resource resolver once, as NullTextBox.Initialize does.
        /// </summary>
        internal static void RegisterResourceStrings()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }

        private Panel panelHeader;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Button button1;
        /// <summary>
        /// comboBox2, comboBox6, comboBox1 and comboBox5 hold the categories and comboBox4 the sex
        /// filter; comboBox1 and comboBox4 share FilterFirst_Changed, while the others each have
        /// their own handler.
        /// </summary>
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        /// <summary>
        /// The page list; LoadPageList and UpdateStatus change it only while isBinding is true, so
        /// its selection handler sees those changes flagged as coming from code.
        /// </summary>
        private ComboBox comboBox3;
        private ComboBox comboBox4;
        private ComboBox comboBox5;
        private ComboBox comboBox6;
        private Button btnTool1;
        private Button btnTool2;
        private Button btnTool3;
        private Button btnTool4;
        /// <summary>
        /// Limited to 1 through 9999 and starts at 1.
        /// </summary>
        private NumericUpDown numNumSelect;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel statusLabelMain;
        private ToolStripStatusLabel statusLabelSub;
        private Panel pnlCollection;
        /// <summary>
        /// Slot buttons are named by row 1-3 and column 1-5; SetButtonImages gives all fifteen the
        /// same image.
        /// </summary>
        private Button btnItem11;
        private Button btnItem12;
        private Button btnItem13;
        private Button btnItem14;
        private Button btnItem15;
        private Button btnItem21;
        private Button btnItem22;
        private Button btnItem23;
        private Button btnItem24;
        private Button btnItem25;
        private Button btnItem31;
        private Button btnItem32;
        private Button btnItem33;
        private Button btnItem34;
        private Button btnItem35;
        /// <summary>
        /// Picture n sits at row n / 5 and column n % 5: imgItemSet07 is row 1, column 2, at (373,
        /// 204).
        /// </summary>
        private PictureBox imgItemSet00;
        private PictureBox imgItemSet01;
        private PictureBox imgItemSet02;
        private PictureBox imgItemSet03;
        private PictureBox imgItemSet04;
        private PictureBox imgItemSet05;
        private PictureBox imgItemSet06;
        private PictureBox imgItemSet07;
        private PictureBox imgItemSet08;
        private PictureBox imgItemSet09;
        private PictureBox imgItemSet10;
        private PictureBox imgItemSet11;
        private PictureBox imgItemSet12;
        private PictureBox imgItemSet13;
        private PictureBox imgItemSet14;
        /// <summary>
        /// Order labels start hidden and overlap the lower edge of their picture.
        /// </summary>
        private Label lblOrderNo00;
        private Label lblOrderNo01;
        private Label lblOrderNo02;
        private Label lblOrderNo03;
        private Label lblOrderNo04;
        private Label lblOrderNo05;
        private Label lblOrderNo06;
        private Label lblOrderNo07;
        private Label lblOrderNo08;
        private Label lblOrderNo09;
        private Label lblOrderNo10;
        private Label lblOrderNo11;
        private Label lblOrderNo12;
        private Label lblOrderNo13;
        private Label lblOrderNo14;
        /// <summary>
        /// lblOrderer00 starts red and lblOrderer01 bold green; the rest use the default color.
        /// </summary>
        private Label lblOrderer00;
        private Label lblOrderer01;
        private Label lblOrderer02;
        private Label lblOrderer03;
        private Label lblOrderer04;
        private Label lblOrderer05;
        private Label lblOrderer06;
        private Label lblOrderer07;
        private Label lblOrderer08;
        private Label lblOrderer09;
        private Label lblOrderer10;
        private Label lblOrderer11;
        private Label lblOrderer12;
        private Label lblOrderer13;
        private Label lblOrderer14;
        private ToolTip toolTip;
    }
}
