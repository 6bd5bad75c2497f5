using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Modal notice with one OK button: the text in the body, the caption as the window title.
    /// </summary>
    public class ShareWarningDialog : Form
    {
        private string m_Text = null;
        private string m_Caption = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblText;

        public ShareWarningDialog()
        {
            InitializeComponent();
        }

        public static DialogResult Show(string text, string caption)
        {
            ShareWarningDialog warningDialog = new ShareWarningDialog();
            warningDialog.m_Text = text;
            warningDialog.m_Caption = caption;
            DialogResult ret = warningDialog.ShowDialog();

            return ret;
        }

        /// <summary>
        /// Registers the resource resolver once, as ResourceStrings.RegisterResolver does.
        /// </summary>
        internal static void InitializeRuntime()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }

        private void OnShown(object sender, EventArgs e)
        {
            this.Text = m_Caption;
            lblText.Text = m_Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new Panel();
            btnOK = new Button();
            lblText = new Label();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(btnOK);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 122);
            panel1.Name = "panel1";
            panel1.Size = new Size(494, 51);
            panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(379, 7);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(86, 38);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // lblText
            // 
            lblText.Dock = DockStyle.Fill;
            lblText.Location = new Point(0, 0);
            lblText.Name = "lblText";
            lblText.Padding = new Padding(12);
            lblText.Size = new Size(494, 122);
            lblText.TabIndex = 2;
            // 
            // WarningDialog
            // 
            this.AcceptButton = btnOK;
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(494, 173);
            this.Controls.Add(lblText);
            this.Controls.Add(panel1);
            this.Font = new Font("MS Reference Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "WarningDialog";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WarningDialog";
            this.Shown += new EventHandler(this.OnShown);
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
