/*
 * Builds a report menu whose three items each load the saved amulets for one status and show them
 * in a modal preview dialog laid out by AmuletList.rdlc. The form mainly holds the menu: a host
 * takes RootMenu and places it in its own menu strip, but the click handlers still run here
 * against the session given to the constructor. Each click gets its data, builds the preview,
 * shows it modally and disposes it. Any exception on that path is caught and shown through the
 * shared message dialog.
 */
namespace SolnoVan.Windows
{
    using SolnoVan.Common;
    using SolnoVan.Manager;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The report menu: MainForm takes RootMenu from here. Each item reads the saved amulets and
    /// opens them in the preview window.
    /// </summary>
    public class AmuletReportMenuForm : Form
    {
        private IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuReport;
        private ToolStripMenuItem menuAmuletAll;
        private ToolStripMenuItem menuAmuletIn;
        private ToolStripMenuItem menuAmuletOut;
        /// <summary>
        /// Set once in the constructor and read on every click for the connection string, the
        /// search flag and the preview dialog, so it must not be null when a report item is
        /// clicked.
        /// </summary>
        private AppSession appSession;

        /// <summary>
        /// The report layout file each item opens, looked up in the session's report folder.
        /// </summary>
        public const string AmuletListReport = "AmuletList.rdlc";

        public AmuletReportMenuForm(AppSession session)
        {
            this.InitializeComponent();
            this.appSession = session;
        }

        /// <summary>
        /// Exposes the top-level menu so a host can place these items in its own menu.
        /// </summary>
        public ToolStripMenuItem RootMenu
        {
            get
            {
                return this.menuReport;
            }
        }

        /// <summary>
        /// The saved amulets with the given status, as the list window reads them.
        /// </summary>
        public DataSet GetReportData(AmuletStatus status)
        {
            // Every argument except status and the session's IsSerchOrdCode is fixed to an empty
            // string or zero, so the three menu items differ only in the status they pass.
            return OleAmuletManager.GetInstance(this.appSession.ConnectionString).GetList(string.Empty, 0, 0, 0, string.Empty, string.Empty, status, this.appSession.IsSerchOrdCode);
        }

        private void menuAmuletAll_Click(object sender, EventArgs e)
        {
            // The clicked item's own Text becomes the dialog title and the error context, so
            // renaming an item in InitializeComponent changes both.
            this.PerformReport(AmuletStatus.All, ((ToolStripItem) sender).Text);
        }

        private void menuAmuletIn_Click(object sender, EventArgs e)
        {
            this.PerformReport(AmuletStatus.AMULET_STATUS_IN, ((ToolStripItem) sender).Text);
        }

        private void menuAmuletOut_Click(object sender, EventArgs e)
        {
            this.PerformReport(AmuletStatus.AMULET_STATUS_OUT, ((ToolStripItem) sender).Text);
        }

        private void PerformReport(AmuletStatus status, string subject)
        {
            try
            {
                // The data is fetched before the dialog is built and inside the try, so a failed
                // query goes to the catch below; the using block disposes the dialog once
                // ShowDialog returns.
                using (PreviewDocDialog dialog = new PreviewDocDialog(this.appSession, this.GetReportData(status), AmuletListReport))
                {
                    dialog.Text = subject;
                    dialog.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                // The item text is appended to the context string so the message shows which of
                // the three reports failed.
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, exception, this.Text, string.Format("AmuletReportMenuForm :: {0}", subject));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the three items are added under menuReport and their Click
        /// handlers are wired, then resumed; the handlers are attached only here.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuReport = new ToolStripMenuItem();
            this.menuAmuletAll = new ToolStripMenuItem();
            this.menuAmuletIn = new ToolStripMenuItem();
            this.menuAmuletOut = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuReport });
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new Size(341, 24);
            this.menuStrip.TabIndex = 0;
            this.menuReport.DropDownItems.AddRange(new ToolStripItem[] { this.menuAmuletAll, this.menuAmuletIn, this.menuAmuletOut });
            this.menuReport.Name = "menuReport";
            this.menuReport.Size = new Size(98, 20);
            this.menuReport.Text = "รายงาน";
            this.menuAmuletAll.Name = "menuAmuletAll";
            this.menuAmuletAll.Size = new Size(179, 20);
            this.menuAmuletAll.Text = "รายการพระเครื่องทั้งหมด";
            this.menuAmuletAll.Click += new EventHandler(this.menuAmuletAll_Click);
            this.menuAmuletIn.Name = "menuAmuletIn";
            this.menuAmuletIn.Size = new Size(179, 20);
            this.menuAmuletIn.Text = "พระเครื่องที่มีอยู่";
            this.menuAmuletIn.Click += new EventHandler(this.menuAmuletIn_Click);
            this.menuAmuletOut.Name = "menuAmuletOut";
            this.menuAmuletOut.Size = new Size(179, 20);
            this.menuAmuletOut.Text = "พระเครื่องที่ไม่มีอยู่";
            this.menuAmuletOut.Click += new EventHandler(this.menuAmuletOut_Click);
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(341, 336);
            this.Controls.Add(this.menuStrip);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "AmuletReportMenuForm";
            this.Text = "AmuletReportMenuForm";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
