namespace SolnoVan.Windows
{
    partial class AmuletWindowMenuForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.rootMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amuletAddMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amuletSaleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tradeHistoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.amuletSaleCtgMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amuletCollectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rootMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(341, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // rootMenuItem
            // 
            this.rootMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.amuletAddMenuItem,
            this.amuletSaleMenuItem,
            this.toolStripSeparator2,
            this.tradeHistoryMenuItem,
            this.toolStripSeparator3,
            this.amuletSaleCtgMenuItem,
            this.amuletCollectionMenuItem});
            this.rootMenuItem.Name = "RootMenu";
            this.rootMenuItem.Size = new System.Drawing.Size(98, 20);
            this.rootMenuItem.Text = "พระเครื่อง";
            // 
            // amuletAddMenuItem
            // 
            this.amuletAddMenuItem.Name = "AmuletAdd";
            this.amuletAddMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.amuletAddMenuItem.Size = new System.Drawing.Size(179, 20);
            this.amuletAddMenuItem.Text = "เพิ่มพระเครื่อง";
            this.amuletAddMenuItem.Click += new System.EventHandler(this.AmuletAdd_Click);
            // 
            // withdrawToolStripMenuItem
            // 
            this.amuletSaleMenuItem.Name = "withdrawToolStripMenuItem";
            this.amuletSaleMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.amuletSaleMenuItem.Size = new System.Drawing.Size(179, 20);
            this.amuletSaleMenuItem.Text = "รายการเช่าและขาย";
            this.amuletSaleMenuItem.Click += new System.EventHandler(this.AmuletSale_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // tradeHistoryMenuItem
            // 
            this.tradeHistoryMenuItem.Enabled = false;
            this.tradeHistoryMenuItem.Name = "tradeHistoryMenuItem";
            this.tradeHistoryMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.tradeHistoryMenuItem.Size = new System.Drawing.Size(179, 20);
            this.tradeHistoryMenuItem.Text = "ประวัติการเช่าและชื้อขาย";
            this.tradeHistoryMenuItem.Click += new System.EventHandler(this.TradeHistory_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // amuletSaleCtgMenuItem
            // 
            this.amuletSaleCtgMenuItem.Name = "AmuletSaleCtg";
            this.amuletSaleCtgMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.amuletSaleCtgMenuItem.Size = new System.Drawing.Size(179, 20);
            this.amuletSaleCtgMenuItem.Text = "หมวดหมวดพระเครื่อง";
            this.amuletSaleCtgMenuItem.Click += new System.EventHandler(this.AmuletSaleCtg_Click);
            // 
            // amuletCollectionMenuItem
            // 
            this.amuletCollectionMenuItem.Name = "amuletCollectionMenuItem";
            this.amuletCollectionMenuItem.Padding = new System.Windows.Forms.Padding(0);
            this.amuletCollectionMenuItem.Size = new System.Drawing.Size(179, 20);
            this.amuletCollectionMenuItem.Text = "วัตถุมงคลของคุณ";
            this.amuletCollectionMenuItem.Click += new System.EventHandler(this.AmuletCollection_Click);
            // 
            // AmuletWindowMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 336);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AmuletWindowMenuForm";
            this.Text = "AmuletWindowMenuForm";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem rootMenuItem;
        private System.Windows.Forms.ToolStripMenuItem amuletAddMenuItem;
        private System.Windows.Forms.ToolStripMenuItem amuletSaleMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tradeHistoryMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem amuletSaleCtgMenuItem;
        private System.Windows.Forms.ToolStripMenuItem amuletCollectionMenuItem;
    }
}
