/*
 * Shows a modal confirmation dialog that renders its header and body text as HTML in two SCBrowser
 * controls. Its OK and Cancel buttons close it with DialogResult.OK or DialogResult.Cancel.
 * Callers use either the static Show or the instance ShowDialog overload. Both store the header,
 * body and caption in fields before opening the dialog, and the Shown handler then builds the HTML
 * from those fields. A static helper also loads a table schema through OleManagerHelper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SolnoVan.Helper;
using SolnoVan.Manager;
using SolnoVan.Media;
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Summary description for ShareConfirmDialog.
    /// </summary>
    public class ShareConfirmDialog : Form
    {
        /// <summary>
        /// Set only by the session constructor, and no code in the dialog reads it.
        /// </summary>
        private AppSession _Session = null;
        private string m_HeaderText = null;
        private string m_Text = null;
        private string m_Caption = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private SolnoVan.Sky.SCBrowser Browser;
        private System.Windows.Forms.Panel panel2;
        private SolnoVan.Sky.SCBrowser sctHeaderText;
        private System.Windows.Forms.Panel panel3;

        public ShareConfirmDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Creates a new dialog without a session, so _Session stays null, and blocks until a
        /// button or the close box ends the dialog.
        /// </summary>
        public static DialogResult Show(string headerText, string text, string caption)
        {
            ShareConfirmDialog confirmDialog = new ShareConfirmDialog();
            confirmDialog.m_HeaderText = headerText;
            confirmDialog.m_Text = text;
            confirmDialog.m_Caption = caption;
            DialogResult ret = confirmDialog.ShowDialog();

            return ret;
        }

        public ShareConfirmDialog(AppSession session)
        {
            InitializeComponent();
            _Session = session;
        }
        public DialogResult ShowDialog(string headerText, string text, string caption)
        {
            this.m_HeaderText = headerText;
            this.m_Text = text;
            this.m_Caption = caption;
            // The fields must be set before this call because OnShown reads them when the dialog
            // opens.
            DialogResult ret = base.ShowDialog();

            return ret;
        }

        /// <summary>
        /// Rendering waits for Shown so that the fields set by Show or ShowDialog are already in
        /// place.
        /// </summary>
        private void OnShown(object sender, EventArgs e)
        {
            this.HtmlFormat();
        }

        private void HtmlFormat()
        {
            this.Text = m_Caption;
            this.StartPosition = FormStartPosition.CenterScreen;

            HtmlHelper helperHeader = new HtmlHelper();
            HtmlHelper helper = null;

            helperHeader.BGColor = "Header";
            // The header text is wrapped in a div with class l16 before it is inserted.
            helperHeader.InsertText(string.Format("<div class='l16'>{0}</div>", m_HeaderText), 4, "l16");
            sctHeaderText.HtmlTemplate = helperHeader.HtmlCode;
            sctHeaderText.Write(helperHeader.ObjValue);

            helper = new HtmlHelper();
            // The body text is inserted as given, without the wrapping div the header gets.
            helper.InsertText(m_Text, 3, "Color");

            Browser.HtmlTemplate = helper.HtmlCode;
            Browser.Write(helper.ObjValue);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here, and base.Dispose handles the rest.
            if (disposing)
            {
                if (components != null)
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
            panel1 = new Panel();
            btnCancel = new Button();
            btnOK = new Button();
            Browser = new SCBrowser();
            panel2 = new Panel();
            sctHeaderText = new SCBrowser();
            panel3 = new Panel();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.BackColor = UIHelper.PickColor(939, 1012);
            panel1.Controls.Add(btnCancel);
            panel1.Controls.Add(btnOK);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 222);
            panel1.Name = "panel1";
            panel1.Size = new Size(494, 51);
            panel1.TabIndex = 1012;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("MS Reference Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            btnCancel.ForeColor = UIHelper.PickColor(907, 1001);
            btnCancel.Location = new Point(379, 7);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(86, 38);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "<Cancel>";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Font = new Font("MS Reference Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            btnOK.ForeColor = UIHelper.PickColor(457, 426);
            btnOK.Location = new Point(287, 7);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(86, 38);
            btnOK.TabIndex = 2;
            btnOK.Text = "<OK>";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // Browser
            // 
            Browser.AllowWebBrowserDrop = false;
            Browser.Dock = DockStyle.Fill;
            Browser.HtmlTemplate = null;
            Browser.Location = new Point(0, 0);
            Browser.MinimumSize = new Size(23, 22);
            Browser.Name = "Browser";
            Browser.ScrollBarsEnabled = false;
            Browser.Size = new Size(490, 152);
            Browser.TabIndex = 1013;
            // 
            // panel2
            // 
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(sctHeaderText);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(494, 66);
            panel2.TabIndex = 1014;
            // 
            // sctHeaderText
            // 
            sctHeaderText.AllowWebBrowserDrop = false;
            sctHeaderText.Dock = DockStyle.Fill;
            sctHeaderText.HtmlTemplate = null;
            sctHeaderText.Location = new Point(0, 0);
            sctHeaderText.MinimumSize = new Size(23, 22);
            sctHeaderText.Name = "sctHeaderText";
            sctHeaderText.ScrollBarsEnabled = false;
            sctHeaderText.Size = new Size(492, 64);
            sctHeaderText.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.Fixed3D;
            panel3.Controls.Add(Browser);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 66);
            panel3.Name = "panel3";
            panel3.Size = new Size(494, 156);
            panel3.TabIndex = 1015;
            // 
            // ConfirmDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(494, 273);
            this.Controls.Add(panel3);
            this.Controls.Add(panel2);
            this.Controls.Add(panel1);
            this.Font = new Font("MS Reference Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ConfirmDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ConfirmDialog";
            this.Shown += new EventHandler(this.OnShown);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The column descriptions of one table.
        /// </summary>
        internal static System.Data.DataSet LoadSchema(string connStr, string tableName, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 84:
                    // Reached when key1 XOR key2 equals 84, and the DataSet comes directly from
                    // OleManagerHelper.GetSchema for the given connection string and table name.
                    return SolnoVan.Manager.OleManagerHelper.GetSchema(connStr, tableName);
                default:
                    while (true) { }
            }
        }
    }
}
