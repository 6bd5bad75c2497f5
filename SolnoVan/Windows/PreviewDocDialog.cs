/*
 * Shows a local RDLC report in a borderless preview dialog, feeding it every table of a supplied
 * DataSet. The constructor stores the session, the DataSet, the report file name and the table
 * count. Load then builds the report path from a session setting and binds the tables in index
 * order as DataSet0, DataSet1 and so on before rendering. The close button ends a modal dialog,
 * and FormClosing disposes the viewer. A group of static helpers each forward to a single
 * framework call.
 */
namespace SolnoVan.Windows
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using Microsoft.Reporting.WinForms;

    /// <summary>
    /// View & Print Document
    /// </summary>
    public class PreviewDocDialog : Form
    {
        #region Member Variable

        private IContainer components = null;
        private Panel pnlBottom;
        private Button btnGo;
        private ReportViewer rvwReport;

        private AppSession session;
        private DataSet dasReport;
        private int totReport;
        private string fileReport;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">common session</param>
        /// <param name="dasReport">DataSet</param>
        /// <param name="fileReport">*.rdlc filename</param>
        public PreviewDocDialog(AppSession session, DataSet dasReport, string fileReport)
        {
            this.InitializeComponent();
            this.dasReport = dasReport;
            this.fileReport = fileReport;
            this.session = session;
            // The count is taken here, not at Load, so tables added to the DataSet after
            // construction are never bound; a null DataSet throws at this line.
            this.totReport = dasReport.Tables.Count;
        }

        /// <summary>
        /// Clear all using resource
        /// </summary>
        /// <param name="disposing">CLR is disposing?</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose call, not during finalization,
            // following the standard dispose pattern.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #endregion

        #region Internal Method

        /// <summary>
        /// Each helper in this region makes one framework call; the two int arguments are not read
        /// by any of them.
        /// </summary>
        internal static void SetButtonVisualStyle(ButtonBase button, bool value, int key1, int key2)
        {
            button.UseVisualStyleBackColor = value;
        }

        internal static void OpenConnection(DbConnection connection, int key1, int key2)
        {
            connection.Open();
        }

        internal static string PadRightText(string text, int totalWidth, char paddingChar, int key1, int key2)
        {
            return text.PadRight(totalWidth, paddingChar);
        }

        internal static DataGridView GetDataGridView(DataGridViewElement element, int key1, int key2)
        {
            return element.DataGridView;
        }

        internal static void MergeDataSets(DataSet target, DataSet source, int key1, int key2)
        {
            target.Merge(source);
        }

        internal static int GetRowIndex(DataGridViewCellEventArgs e, int key1, int key2)
        {
            return e.RowIndex;
        }

        internal static void ProcessPendingEvents(int key1, int key2)
        {
            // Pumps queued window messages, so other event handlers can run before this returns.
            Application.DoEvents();
        }

        internal static void SetColumnName(DataColumn column, string name, int key1, int key2)
        {
            column.ColumnName = name;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Control initial
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new Panel();
            this.btnGo = new Button();
            this.rvwReport = new ReportViewer();

            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();

            this.pnlBottom.BackColor = UIHelper.PickColor(349, 258);
            this.pnlBottom.Controls.Add(this.btnGo);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 468);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(930, 32);
            this.pnlBottom.TabIndex = 0;

            this.btnGo.Location = new Point(805, 1);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(117, 29);
            this.btnGo.TabIndex = 0;
            this.btnGo.Text = "ปิด";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);

            this.rvwReport.Dock = DockStyle.Fill;
            this.rvwReport.Location = new Point(0, 0);
            this.rvwReport.Name = "rvwReport";
            this.rvwReport.Size = new Size(930, 468);
            this.rvwReport.TabIndex = 1;

            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(930, 500);
            this.Controls.Add(this.rvwReport);
            this.Controls.Add(this.pnlBottom);
            this.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(930, 500);
            this.Name = "PreviewDocDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ดูตัวอย่างก่อนพิมพ์ (Preview)";
            this.FormClosing += new FormClosingEventHandler(this.PreviewDocDialog_FormClosing);
            this.Load += new EventHandler(this.PreviewDocDialog_Load);

            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// [Event] dialog complete load
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void PreviewDocDialog_Load(object sender, EventArgs e)
        {
            // Reset drops any earlier report definition and data sources, so a second Load does
            // not stack duplicate sources.
            this.rvwReport.Reset();
            this.rvwReport.SetDisplayMode(DisplayMode.PrintLayout);
            this.rvwReport.ZoomMode = ZoomMode.PageWidth;
            this.rvwReport.ProcessingMode = ProcessingMode.Local;
            this.rvwReport.LocalReport.EnableExternalImages = true;
            // The folder from the session setting and the file name are joined with a backslash,
            // e.g. C:\Reports and Invoice.rdlc give C:\Reports\Invoice.rdlc.
            this.rvwReport.LocalReport.ReportPath = string.Format("{0}\\{1}", MediaDialog.GetSessionSetting(this.session, 191, 209), this.fileReport);

            for (int i = 0 ; i < this.totReport; i++)
            {
                // The report looks up data sources by name, so its datasets must be named
                // DataSet0, DataSet1 and so on to match the table order; a DataSet with two tables
                // yields DataSet0 and DataSet1.
                this.rvwReport.LocalReport.DataSources.Add(new ReportDataSource(string.Format("DataSet{0}", i), this.dasReport.Tables[i]));
            }

            // Rendering starts only after the path and every data source are set.
            this.rvwReport.RefreshReport();
        }

        /// <summary>
        /// [Event] button click
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // On a form opened with ShowDialog, setting DialogResult closes it, and the caller
            // receives Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// [Event] dialog closing
        /// </summary>
        /// <param name="sender">Object sender</param>
        /// <param name="e">EventArgs e</param>
        private void PreviewDocDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The viewer is disposed on every close, whatever closed the form.
            this.rvwReport.Dispose();
        }

        #endregion
    }
}
