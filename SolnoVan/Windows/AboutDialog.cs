/*
 * Shows the product name and this machine's product code, and lets the user enter an activation
 * code. On load it asks AmuletHelper whether a valid code is already stored; if so, it shows the
 * stored code read-only and disables Activate. Activate checks the trimmed entry against the
 * session, stores it through RegHelper and closes with OK, while Close cancels. The static helpers
 * beside the dialog share none of its state, and each runs its call only when key2 XOR key1
 * matches, looping forever otherwise.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SolnoVan.Manager;
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
    public class AboutDialog : Form
    {
        /// <summary>
        /// Set once in the constructor and read in Load and Activate, so it must not be null.
        /// </summary>
        private AppSession session;

        public AboutDialog(AppSession session)
        {
            this.InitializeComponent();
            this.session = session;
        }

        /// <summary>
        /// Hidden string: not decoded here, so every id gives an empty string.
        /// </summary>
        internal static string LookupString(int id)
        {
            return string.Empty;
        }

        /// <summary>
        /// 98 subscribes to Click and 99 to Enter. For example, key1 = 1 with key2 = 99 gives 98.
        /// Calling this twice subscribes the handler twice.
        /// </summary>
        internal static void AttachEventHandler(Control control, EventHandler handler, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 98:
                    control.Click += handler;
                    return;
                case 99:
                    control.Enter += handler;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 10 empties the box, and 11 selects all of its text so that typing replaces it.
        /// </summary>
        internal static void ClearOrSelectText(TextBoxBase textBox, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 10:
                    textBox.Clear();
                    return;
                case 11:
                    textBox.SelectAll();
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void FillDataRow(DataRow row, string columnName, SmartLookup lookup, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 100:
                    UIHelper.FillRow(row, columnName, lookup);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static DataTable GetDataTable(DataTableCollection tables, string name, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 55:
                    return tables[name];
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 97 returns the country list and 98 the province list, both read with the same connection
        /// string.
        /// </summary>
        internal static DataSet GetRegionList(string connStr, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 97:
                    return OleLookupManager.GetCountryList(connStr);
                case 98:
                    return OleLookupManager.GetProvinceList(connStr);
                default:
                    while (true) { }
            }
        }

        internal static void SetPanelBorderStyle(Panel panel, BorderStyle style, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 29:
                    panel.BorderStyle = style;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Stays false until Load finds a valid stored code or Activate stores a new one.
        /// </summary>
        private bool isActivate;
        private Label lblProduct;
        private Label lblProductCode;
        private TextBox txtProductCode;
        private Label lblActivationCode;
        private TextBox txtActivationCode;
        private Button btnActivate;
        private Button btnClose;

        /// <summary>
        /// True once a valid activation code is stored (found at start or entered here).
        /// </summary>
        public bool IsActivate
        {
            get { return isActivate; }
        }

        /// <summary>
        /// Shows the window; with isActivation the activation code field gets the focus.
        /// </summary>
        public DialogResult ShowDialog(bool isActivation)
        {
            // ActiveControl has to be set before ShowDialog so the activation field already has
            // focus when the window appears.
            if (isActivation)
            {
                this.ActiveControl = this.txtActivationCode;
            }
            return this.ShowDialog();
        }

        private void AboutDialog_Load(object sender, EventArgs e)
        {
            this.lblProduct.Text = this.session.SoftwareName;
            this.txtProductCode.Text = AmuletHelper.SetProductCodeView(this.session.ProductCode);
            // Load runs once, before the window first shows. The stored code is shown only if
            // validation passed; otherwise the field stays empty and editable for a new code.
            this.isActivate = AmuletHelper.ValidateActivateError(this.session);
            this.txtActivationCode.Text = this.isActivate ? RegHelper.GetAC() : string.Empty;
            this.txtActivationCode.ReadOnly = this.isActivate;
            this.btnActivate.Enabled = !this.isActivate;
        }

        /// <summary>
        /// Stores the entered code only when it matches this machine's product code.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            string code = this.txtActivationCode.Text.Trim();
            // On a failed check the dialog stays open, and all of the text is selected so the next
            // entry replaces it.
            if (!AmuletHelper.ValidateActivate(this.session, code))
            {
                AmuletHelper.ShowActivationError();
                this.txtActivationCode.Focus();
                this.txtActivationCode.SelectAll();
                return;
            }
            // The code is stored before DialogResult is set, because setting DialogResult on a
            // modal form closes it.
            RegHelper.Create(code);
            this.isActivate = true;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// btnClose has DialogResult Cancel and is also the CancelButton, so Escape closes with
        /// Cancel. btnActivate has no DialogResult, so only its click handler decides whether to
        /// close.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblProductCode = new Label();
            this.txtProductCode = new TextBox();
            this.lblActivationCode = new Label();
            this.txtActivationCode = new TextBox();
            this.btnActivate = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblProduct.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(450, 28);
            this.lblProductCode.Location = new System.Drawing.Point(12, 52);
            this.lblProductCode.Name = "lblProductCode";
            this.lblProductCode.Size = new System.Drawing.Size(140, 26);
            this.lblProductCode.Text = "Product code";
            this.txtProductCode.Location = new System.Drawing.Point(158, 52);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.ReadOnly = true;
            this.txtProductCode.Size = new System.Drawing.Size(304, 26);
            this.lblActivationCode.Location = new System.Drawing.Point(12, 86);
            this.lblActivationCode.Name = "lblActivationCode";
            this.lblActivationCode.Size = new System.Drawing.Size(140, 26);
            this.lblActivationCode.Text = "Activation code";
            this.txtActivationCode.Location = new System.Drawing.Point(158, 86);
            this.txtActivationCode.Name = "txtActivationCode";
            this.txtActivationCode.Size = new System.Drawing.Size(304, 26);
            this.btnActivate.Location = new System.Drawing.Point(220, 124);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(118, 32);
            this.btnActivate.Text = "Activate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(344, 124);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(118, 32);
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(474, 168);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblProductCode);
            this.Controls.Add(this.txtProductCode);
            this.Controls.Add(this.lblActivationCode);
            this.Controls.Add(this.txtActivationCode);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.AboutDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
