/*
 * Builds and shows a modal message dialog with a navy header, the message text followed by
 * optional bulleted lines, and a stack-trace pane that a checkbox toggles. Everything happens
 * inside the static Show method, which creates the form, fills it, shows it and disposes it. The
 * captions of the checkbox and the buttons come from static strings, which SetMLang can replace.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Sky
{
    public class SCMessageDialog : Form
    {
        private IContainer components;
        private Panel buttonPanel;
        private CheckBox systemMessageCheckBox;
        private Button okButton;
        private RichTextBox standardTextBox;
        private RichTextBox systemTextBox;
        private Button moreInfoButton;
        private Label headerLabel;

        private string messageCode;
        /// <summary>
        /// These captions are shared by every dialog and replace the designer texts each time Show
        /// runs.
        /// </summary>
        private static string systemMessageCheckBoxText;
        private static string moreInfoButtonText;
        private static string okButtonText;

        static SCMessageDialog()
        {
            systemMessageCheckBoxText = "&Show System Message";
            moreInfoButtonText = "More Info...";
            okButtonText = "OK";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.moreInfoButton = new System.Windows.Forms.Button();
            this.systemMessageCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.standardTextBox = new System.Windows.Forms.RichTextBox();
            this.systemTextBox = new System.Windows.Forms.RichTextBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            this.buttonPanel.BackColor = System.Drawing.SystemColors.Window;
            this.buttonPanel.Controls.Add(this.moreInfoButton);
            this.buttonPanel.Controls.Add(this.systemMessageCheckBox);
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Location = new System.Drawing.Point(0, 187);
            this.buttonPanel.Name = "panel1";
            this.buttonPanel.Size = new System.Drawing.Size(392, 27);
            this.buttonPanel.TabIndex = 2;
            this.moreInfoButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.moreInfoButton.Location = new System.Drawing.Point(196, 2);
            this.moreInfoButton.Name = "m_moreInfoButton";
            this.moreInfoButton.Size = new System.Drawing.Size(115, 23);
            this.moreInfoButton.TabIndex = 1;
            this.moreInfoButton.Text = "&More Info...";
            this.moreInfoButton.UseVisualStyleBackColor = true;
            this.moreInfoButton.Visible = false;
            this.moreInfoButton.Click += new System.EventHandler(OnMoreInfoButtonClick);
            this.systemMessageCheckBox.AutoSize = true;
            this.systemMessageCheckBox.Location = new System.Drawing.Point(4, 6);
            this.systemMessageCheckBox.Name = "m_checkBox";
            this.systemMessageCheckBox.Size = new System.Drawing.Size(133, 17);
            this.systemMessageCheckBox.TabIndex = 2;
            this.systemMessageCheckBox.Text = "&Show System Message";
            this.systemMessageCheckBox.UseVisualStyleBackColor = true;
            this.systemMessageCheckBox.CheckedChanged += new System.EventHandler(OnSystemMessageCheckBoxCheckedChanged);
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(315, 2);
            this.okButton.Name = "m_okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(OnOkButtonClick);
            this.standardTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.standardTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.standardTextBox.Location = new System.Drawing.Point(0, 36);
            this.standardTextBox.Name = "m_standardTextBox";
            this.standardTextBox.ReadOnly = true;
            this.standardTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.standardTextBox.Size = new System.Drawing.Size(392, 151);
            this.standardTextBox.TabIndex = 0;
            this.standardTextBox.TabStop = false;
            this.standardTextBox.Text = "";
            this.systemTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.systemTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.systemTextBox.Location = new System.Drawing.Point(0, 36);
            this.systemTextBox.Name = "m_systemTextBox";
            this.systemTextBox.ReadOnly = true;
            this.systemTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.systemTextBox.Size = new System.Drawing.Size(392, 151);
            this.systemTextBox.TabIndex = 1;
            this.systemTextBox.TabStop = false;
            this.systemTextBox.Text = "";
            this.systemTextBox.Visible = false;
            this.headerLabel.BackColor = System.Drawing.Color.Navy;
            this.headerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 16f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.headerLabel.ForeColor = System.Drawing.Color.White;
            this.headerLabel.Location = new System.Drawing.Point(0, 0);
            this.headerLabel.Name = "m_headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(392, 36);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(392, 214);
            this.Controls.Add(this.systemTextBox);
            this.Controls.Add(this.standardTextBox);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.headerLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "CMessageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CMessageDialog";
            this.buttonPanel.ResumeLayout(false);
            this.buttonPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        public string MessageCode
        {
            // Write-only; the value is read back only by OnMoreInfoButtonClick.
            set { messageCode = value; }
        }

        public SCMessageDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The new captions affect only dialogs shown afterwards, because Show copies them into the
        /// controls before ShowDialog.
        /// </summary>
        public static void SetMLang(string systemMessageCheckBox, string moreInfoButton, string okButton)
        {
            systemMessageCheckBoxText = systemMessageCheckBox;
            moreInfoButtonText = moreInfoButton;
            okButtonText = okButton;
        }

        public static void Show(string headerText, string text, String[] lineTexts, Exception exception, string messageCode, string dialogCaption)
        {
            var dialog = new SCMessageDialog();

            dialog.headerLabel.Text = headerText;
            // The indents are set before the text is appended, so they apply to the text inserted
            // after them.
            dialog.standardTextBox.BulletIndent = 12;
            dialog.standardTextBox.SelectionIndent = 12;
            dialog.standardTextBox.SelectionRightIndent = 12;
            // The leading and trailing newlines put a blank line above the message and end it
            // before the bullets start.
            dialog.standardTextBox.AppendText("\n" + text + "\n");

            if (lineTexts != null)
            {
                // Bulleting is on only while lineTexts is appended, so only those lines are
                // bulleted; an empty array adds nothing.
                dialog.standardTextBox.SelectionBullet = true;
                for (int i = 0; i < lineTexts.Length; i++)
                {
                    dialog.standardTextBox.AppendText(lineTexts[i] + "\n");
                }
                dialog.standardTextBox.SelectionBullet = false;
            }

            if (exception == null)
            {
                // Hiding the checkbox leaves the system pane, which starts hidden, out of reach.
                dialog.systemMessageCheckBox.Visible = false;
            }
            else
            {
                // For an exception with one inner exception, the text reads: separator, outer
                // trace, separator, inner trace.
                var builder = new System.Text.StringBuilder("\n-------------------------------\n");
                builder = AppendExceptionText(exception, builder);
                dialog.systemTextBox.SelectionIndent = 12;
                dialog.systemTextBox.SelectionRightIndent = 12;
                dialog.systemTextBox.Text = builder.ToString();
            }
            if (String.IsNullOrEmpty(messageCode))
            {
                dialog.moreInfoButton.Visible = false;
            }
            else
            {
                dialog.MessageCode = messageCode;
            }

            dialog.Text = dialogCaption;
            dialog.systemMessageCheckBox.Text = systemMessageCheckBoxText;
            dialog.moreInfoButton.Text = moreInfoButtonText;
            dialog.okButton.Text = okButtonText;
            // ShowDialog blocks until the form closes, and it doesn't dispose a modal form, so
            // Dispose follows.
            dialog.ShowDialog();
            dialog.Dispose();
        }

        /// <summary>
        /// Recurses down the InnerException chain and returns the same builder. An exception with
        /// no stack trace adds only its separator.
        /// </summary>
        private static System.Text.StringBuilder AppendExceptionText(Exception exception, System.Text.StringBuilder builder)
        {
            if (!String.IsNullOrEmpty(exception.StackTrace))
            {
                builder.Append(exception.StackTrace);
            }
            if (exception.InnerException != null)
            {
                builder.Append("\n-------------------------------\n");
                builder = AppendExceptionText(exception.InnerException, builder);
            }
            return builder;
        }

        private void OnOkButtonClick(object sender, System.EventArgs e)
        {
            // Enter and Esc also close the form, because okButton is both AcceptButton and
            // CancelButton.
            base.Close();
        }

        private void OnSystemMessageCheckBoxCheckedChanged(object sender, System.EventArgs e)
        {
            // systemTextBox is added to Controls first, so it sits in front of the standard text
            // while it is visible.
            this.systemTextBox.Visible = this.systemMessageCheckBox.Checked;
        }

        private void OnMoreInfoButtonClick(object sender, System.EventArgs e)
        {
            MessageHelp.Show(this.messageCode);
        }
    }
}
