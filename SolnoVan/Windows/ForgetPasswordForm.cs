/*
 * Shows the program name and the product code a user needs to have a password reset, in a small
 * read-only window closed by OK. The class also carries static helpers; each one runs a single
 * platform or session step chosen by key1 XOR key2, and each helper numbers its own cases. The
 * constructor builds the controls first and then fills the title and code from the session, so the
 * session must be filled before the window is created.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    public class ForgetPasswordForm : Form
    {
        /// <summary>
        /// Registers the resource resolver once, as its twins (ResourceStrings.RegisterResolver) do.
        /// </summary>
        internal static void RegisterResourceResolver()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }

        /// <summary>
        /// Formats with two arguments when key1 XOR key2 is 59, e.g. 50 and 9.
        /// </summary>
        internal static string FormatMessage(string format, object arg0, object arg1, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 59:
                    return string.Format(format, arg0, arg1);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns one application value by key1 XOR key2: 105 the startup folder, 106 the company
        /// name, 107 the AmuletHelper product code, 110 the product name. Example: 100 and 13 give
        /// 105.
        /// </summary>
        internal static string GetAppInfoValue(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 105:
                    return Application.StartupPath;
                case 106:
                    return Application.CompanyName;
                case 107:
                    return AmuletHelper.GetProductCode();
                case 110:
                    return Application.ProductName;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Returns a system colour by key1 XOR key2. Both 80 and 83 give Control, 81 and 84 give
        /// Window, 82 and 86 give ControlText, and 85 gives HotTrack.
        /// </summary>
        internal static Color GetThemeColor(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 80:
                    return SystemColors.Control;
                case 81:
                    return SystemColors.Window;
                case 82:
                    return SystemColors.ControlText;
                case 83:
                    return SystemColors.Control;
                case 84:
                    return SystemColors.Window;
                case 85:
                    return SystemColors.HotTrack;
                case 86:
                    return SystemColors.ControlText;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Attaches the handler to the item's Click event when key1 XOR key2 is 85.
        /// </summary>
        internal static void AddClickHandler(ToolStripItem item, EventHandler handler, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 85:
                    item.Click += handler;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets TabStop when key1 XOR key2 is 3, e.g. 1 and 2.
        /// </summary>
        internal static void SetTabStop(Control control, bool value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 3:
                    control.TabStop = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Both 95 and 96 show the form modally and return the user's result.
        /// </summary>
        internal static DialogResult ShowFormDialog(Form form, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 95:
                    return form.ShowDialog();
                case 96:
                    return form.ShowDialog();
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Writes the value and a line break when key1 XOR key2 is 113.
        /// </summary>
        internal static void WriteLineText(TextWriter writer, string value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 113:
                    writer.WriteLine(value);
                    return;
                default:
                    while (true) { }
            }
        }

        private AppSession session;
        private Label lblInfo;
        private TextBox txtProductCode;
        private Button btnOK;

        /// <summary>
        /// The stored password is kept only as a hash, so it cannot be shown again. This window gives the
        /// program name and the product code that the publisher needs to reset it.
        /// </summary>
        public ForgetPasswordForm(AppSession session)
        {
            this.InitializeComponent();
            this.session = session;
            this.Text = session.SoftwareName;
            // The box shows whatever SetProductCodeView returns for session.ProductCode. Being
            // read-only, it still lets the user select and copy the text.
            this.txtProductCode.Text = AmuletHelper.SetProductCodeView(session.ProductCode);
        }

        /// <summary>
        /// OK is both the accept and the cancel button, so Enter and Esc close the window with OK
        /// as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.txtProductCode = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(12, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(420, 44);
            this.lblInfo.Text = "Forgot the password? Send this product code to the publisher to have it reset.";
            this.txtProductCode.Location = new Point(12, 62);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.ReadOnly = true;
            this.txtProductCode.Size = new Size(420, 26);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(314, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(118, 32);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(444, 144);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtProductCode);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ForgetPasswordForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Puts one login value on the session; the key pair says which.
        /// </summary>
        internal static void SetSessionSettings(AppSession session, string value, int key1, int key2)
        {
            // Cases 115 to 122 set, in order, ConnectionString, SoftwareName, NoImagePath,
            // DBCurrentVersion, ProductCode, DatabaseFolder, MediaFolder and ReportFolder. Filling
            // a session takes one call per value.
            switch ((key2 ^ key1))
            {
                case 115:
                    session.ConnectionString = value;
                    return;
                case 116:
                    session.SoftwareName = value;
                    return;
                case 117:
                    session.NoImagePath = value;
                    return;
                case 118:
                    session.DBCurrentVersion = value;
                    return;
                case 119:
                    session.ProductCode = value;
                    return;
                case 120:
                    session.DatabaseFolder = value;
                    return;
                case 121:
                    session.MediaFolder = value;
                    return;
                case 122:
                    session.ReportFolder = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets TabIndex when key1 XOR key2 is 77.
        /// </summary>
        internal static void SetTabIndex(Control control, int index, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 77:
                    control.TabIndex = index;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
