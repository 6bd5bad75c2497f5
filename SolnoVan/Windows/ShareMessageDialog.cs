/*
 * Shows a modal message with a bold HTML heading, a body made of the message and extra lines and,
 * when an exception is given, a checkbox that swaps the body for the exception text. The static
 * Show overloads store their arguments in the private fields of a new instance, show it modally
 * and dispose it when it closes. Once the form is shown, bootstrap renders each pane through
 * HtmlHelper into its SCBrowser. The other static helpers each perform one action chosen by the
 * XOR of two keys, and ShowConfirm forwards to ShareConfirmDialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using SolnoVan.Sky;
using SolnoVan.Media;



namespace SolnoVan.Windows
{
	/// <summary>
	/// Modal dialog showing a bold heading, a message with extra lines, and, only when an exception
	/// is given, its details behind a checkbox. Use the static Show overloads; they set the fields
	/// before the form is shown.
	/// </summary>
	public class ShareMessageDialog : Form
	{
        private IContainer components;
        private Panel bottomPanel;
        private Button okButton;
        private Panel headerPanel;
        private SCBrowser headerBrowser;
        private Panel bodyPanel;
        private SCBrowser linesBrowser;
        private CheckBox detailsCheckBox;
        private SCBrowser exceptionBrowser;
        /// <summary>
        /// These fields are set by Show between construction and ShowDialog and read only by
        /// bootstrap and the fill methods.
        /// </summary>
        private string headerText;
        private string messageText;
        private string[] lineTexts;
        /// <summary>
        /// Null means no details: fillException is skipped and the checkbox is hidden.
        /// </summary>
        private Exception exception;
        private string dialogCaption;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// exceptionBrowser starts hidden, so until the checkbox changes the body shows the lines
        /// pane.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomPanel = new Panel();
            this.detailsCheckBox = new CheckBox();
            this.okButton = new Button();
            this.headerPanel = new Panel();
            this.headerBrowser = new SCBrowser();
            this.bodyPanel = new Panel();
            this.linesBrowser = new SCBrowser();
            this.exceptionBrowser = new SCBrowser();
            this.bottomPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.bodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = UIHelper.PickColor(332, 275);
            this.bottomPanel.Controls.Add(this.detailsCheckBox);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Cursor = Cursors.Default;
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 237);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(564, 29);
            this.bottomPanel.TabIndex = 1013;
            // 
            // detailsCheckBox
            // 
            this.detailsCheckBox.AutoSize = true;
            this.detailsCheckBox.Font = new Font(UIHelper.DecryptString(375271815), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.detailsCheckBox.Location = new Point(14, 4);
            this.detailsCheckBox.Name = "detailsCheckBox";
            this.detailsCheckBox.Size = new Size(104, 20);
            this.detailsCheckBox.TabIndex = 3;
            this.detailsCheckBox.Text = UIHelper.DecryptString(375271871);
            this.detailsCheckBox.UseVisualStyleBackColor = true;
            this.detailsCheckBox.CheckedChanged += new EventHandler(this.detailsCheckBox_CheckedChanged);
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(445, 0);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(105, 28);
            this.okButton.TabIndex = 2;
            this.okButton.Text = UIHelper.DecryptString(375271870);
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // headerPanel
            // 
            this.headerPanel.BorderStyle = BorderStyle.FixedSingle;
            this.headerPanel.Controls.Add(this.headerBrowser);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(564, 62);
            this.headerPanel.TabIndex = 1015;
            // 
            // headerBrowser
            // 
            this.headerBrowser.AllowWebBrowserDrop = false;
            this.headerBrowser.Dock = DockStyle.Fill;
            this.headerBrowser.HtmlTemplate = null;
            this.headerBrowser.Location = new Point(0, 0);
            this.headerBrowser.MinimumSize = new Size(23, 22);
            this.headerBrowser.Name = "headerBrowser";
            this.headerBrowser.ScrollBarsEnabled = false;
            this.headerBrowser.Size = new Size(562, 60);
            this.headerBrowser.TabIndex = 0;
            // 
            // bodyPanel
            // 
            this.bodyPanel.BorderStyle = BorderStyle.Fixed3D;
            this.bodyPanel.Controls.Add(this.linesBrowser);
            this.bodyPanel.Controls.Add(this.exceptionBrowser);
            this.bodyPanel.Dock = DockStyle.Fill;
            this.bodyPanel.Location = new Point(0, 62);
            this.bodyPanel.Name = "bodyPanel";
            this.bodyPanel.Size = new Size(564, 175);
            this.bodyPanel.TabIndex = 1016;
            // 
            // linesBrowser
            // 
            this.linesBrowser.AllowWebBrowserDrop = false;
            this.linesBrowser.Dock = DockStyle.Fill;
            this.linesBrowser.HtmlTemplate = null;
            this.linesBrowser.Location = new Point(0, 0);
            this.linesBrowser.MinimumSize = new Size(23, 22);
            this.linesBrowser.Name = "linesBrowser";
            this.linesBrowser.ScrollBarsEnabled = false;
            this.linesBrowser.Size = new Size(560, 171);
            this.linesBrowser.TabIndex = 1013;
            // 
            // exceptionBrowser
            // 
            this.exceptionBrowser.AllowWebBrowserDrop = false;
            this.exceptionBrowser.Dock = DockStyle.Fill;
            this.exceptionBrowser.HtmlTemplate = null;
            this.exceptionBrowser.Location = new Point(0, 0);
            this.exceptionBrowser.MinimumSize = new Size(23, 22);
            this.exceptionBrowser.Name = "exceptionBrowser";
            this.exceptionBrowser.Size = new Size(560, 171);
            this.exceptionBrowser.TabIndex = 1014;
            this.exceptionBrowser.Visible = false;
            // 
            // ShareMessageDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(564, 266);
            this.Controls.Add(this.bodyPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.bottomPanel);
            this.Cursor = Cursors.Cross;
            this.Font = new Font(UIHelper.DecryptString(375271815), 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ShareMessageDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ShareMessageDialog";
            this.Shown += new EventHandler(this.ShareMessageDialog_Shown);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.bodyPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public static void Show(string headerText, string text, string[] lineTexts, Exception exception, string dialogCaption)
        {
            // ShowDialog only hides the form when it closes, so the using block is what disposes
            // it.
            using (ShareMessageDialog shareMessageDialog = new ShareMessageDialog())
            {
                shareMessageDialog.exception = exception;
                shareMessageDialog.dialogCaption = dialogCaption;
                shareMessageDialog.headerText = headerText;
                shareMessageDialog.messageText = text; shareMessageDialog.lineTexts = lineTexts;
                shareMessageDialog.ShowDialog();
            }
        }
        /// <summary>
        /// Behaves like the five-argument overload apart from the caption.
        /// </summary>
        public static void Show(string headerText, string text, string[] lineTexts, Exception exception, string dialogCaption, string topic)
        {
            // The topic is appended to the caption, e.g. "Share" and "Upload" give "Share -
            // Upload".
            dialogCaption = string.Format("{0} - {1}", dialogCaption, topic);
            using (ShareMessageDialog shareMessageDialog = new ShareMessageDialog())
            {
                shareMessageDialog.exception = exception;
                shareMessageDialog.dialogCaption = dialogCaption;
                shareMessageDialog.headerText = headerText;
                shareMessageDialog.messageText = text; shareMessageDialog.lineTexts = lineTexts;
                shareMessageDialog.ShowDialog();
            }
        }
		public ShareMessageDialog()
		{
			this.InitializeComponent();
		}
        void ShareMessageDialog_Shown(object sender, EventArgs e)
        {
            // Content is filled on Shown rather than in the constructor, because the fields are
            // assigned after construction but before ShowDialog.
            this.bootstrap();
        }
        private void bootstrap()
        {
            this.Text = this.dialogCaption;
            this.fillText();
            this.fillLines();
            if (this.exception != null)
            {
                this.fillException();
            }
            // The checkbox is hidden when there is no exception, so the details pane can never be
            // switched on without content.
            this.detailsCheckBox.Visible = (this.exception != null);
            // If Checked was already false, setting it raises no CheckedChanged, so the lines pane
            // stays visible from designer defaults.
            this.detailsCheckBox.Checked = false;
        }

        private void fillText()
	    {
		    HtmlHelper htmlHelper = new HtmlHelper();
            htmlHelper.BGColor = UIHelper.DecryptString(375271878);
            string color = "black"; 
            // Header text is placed inside HTML tags without escaping, so markup in it is
            // rendered.
            htmlHelper.InsertText(string.Format("<p><b>{0}</b></p>", this.headerText), 4, color);
            
            // The template is assigned before Write, which receives the helper's content value.
            this.headerBrowser.HtmlTemplate = htmlHelper.HtmlCode;
            this.headerBrowser.Write(htmlHelper.ObjValue);
        }
        private void fillLines()
	    {
            string color = "navy";
            HtmlHelper htmlLine = new HtmlHelper();
            // The message goes in as given, without the paragraph tags that wrap each extra line.
            htmlLine.InsertText(this.messageText, 3, color);
            // A null lineTexts shows only the message text; each entry becomes its own paragraph.
            if (this.lineTexts != null)
                foreach (string lineText in this.lineTexts)
                    htmlLine.InsertText(string.Format("<p>{0}</p>", lineText), 3, color);

            this.linesBrowser.HtmlTemplate = htmlLine.HtmlCode;
            this.linesBrowser.Write(htmlLine.ObjValue);
	    }
        private void fillException()
        {
            string color = "navy";
            HtmlHelper htmlHelper = new HtmlHelper();
            // Exception.ToString includes the type, message, stack trace and any inner exceptions.
            htmlHelper.InsertText(this.exception.ToString(), 3, color);
            this.exceptionBrowser.HtmlTemplate = htmlHelper.HtmlCode;
            this.exceptionBrowser.Write(htmlHelper.ObjValue);
            // Only the details pane scrolls, since a stack trace can exceed the body height.
            this.exceptionBrowser.ScrollBarsEnabled = true;
        }
        private void detailsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Both panes fill the same area, so exactly one is kept visible at a time.
            if (detailsCheckBox.Checked && exception != null)
            {
                this.exceptionBrowser.Visible = true;
                this.linesBrowser.Visible = false;
            }
            else
            {
                this.exceptionBrowser.Visible = false;
                this.linesBrowser.Visible = true;
            }
        }

	    /// <summary>
	    /// Sets BackColor only when the keys XOR to 112, for example 16 and 96; any other pair
	    /// never returns.
	    /// </summary>
	    internal static void SetControlColor(Control control, Color color, int key1, int key2)
	    {
	        switch ((key2 ^ key1))
	        {
	            case 112:
	                control.BackColor = color;
	                return;
	            default:
	                while (true) { }
	        }
	    }

	    /// <summary>
	    /// 4 and 48 give 52, which assigns the button's DialogResult.
	    /// </summary>
	    internal static void SetDialogResult(Button button, DialogResult result, int key1, int key2)
	    {
	        switch ((key2 ^ key1))
	        {
	            case 52:
	                button.DialogResult = result;
	                return;
	            default:
	                while (true) { }
	        }
	    }

	    /// <summary>
	    /// 103 the salted hash (Cryptographer.ComputeHash), 104 trims, 105 the extension of a path,
	    /// 106 the file name without its extension, 107 upper case.
	    /// </summary>
	    internal static string ConvertString(string text, int key1, int key2)
	    {
	        // 5 and 98 give 103 and return the hash; values outside 103 to 107 never return.
	        switch ((key2 ^ key1))
	        {
	            case 103:
	                return SolnoVan.Sky.Cryptographer.ComputeHash(text);
	            case 107:
	                return text.ToUpper();
	            case 104:
	                return text.Trim();
	            case 105:
	                return System.IO.Path.GetExtension(text);
	            case 106:
	                return System.IO.Path.GetFileNameWithoutExtension(text);
	            default:
	                while (true) { }
	        }
	    }

	    /// <summary>
	    /// Both keys must be equal, since only then is their XOR 0.
	    /// </summary>
	    internal static ImageList GetImageList(AppSession session, int key1, int key2)
	    {
	        switch ((key2 ^ key1))
	        {
	            case 0:
	                return session.ImageList;
	            default:
	                while (true) { }
	        }
	    }

	    /// <summary>
	    /// 9 tests for an empty text, 10 for an existing folder, 11 and 12 for an existing file.
	    /// </summary>
	    internal static bool TestPath(string path, int key1, int key2)
	    {
	        // 8 and 2 give 10 and test for a folder; values outside 9 to 12 never return.
	        switch ((key2 ^ key1))
	        {
	            case 9:
	                return string.IsNullOrEmpty(path);
	            case 10:
	                return System.IO.Directory.Exists(path);
	            case 11:
	            case 12:
	                return System.IO.File.Exists(path);
	            default:
	                while (true) { }
	        }
	    }

	    /// <summary>
	    /// Returns ShareConfirmDialog's result unchanged.
	    /// </summary>
	    public static DialogResult ShowConfirm(string headerText, string text, string dialogCaption)
	    {
	        return ShareConfirmDialog.Show(headerText, text, dialogCaption);
	    }
	}
}
