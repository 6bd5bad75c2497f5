/*
 * Wraps WebBrowser so that a page is produced by filling a stored HTML template with values.
 * HtmlTemplate holds a composite format string, and Write substitutes an argument array into it
 * and assigns the result to DocumentText.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolnoVan.Sky
{
    /// <summary>
    ///     Web文書を表示するコンポーネント
    /// </summary>
    public class SCBrowser : WebBrowser
    {
        private Container components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
        /// <summary>
        /// HtmlTemplateは固定のHTMLのTemplate書式文字群
        /// </summary>
        string _htmlTemplate;
        /// <summary>
        /// Listed under "SolnoVan" in the designer and edited with a multiline editor.
        /// </summary>
        [Category("SolnoVan"), Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string HtmlTemplate
        {
            get { return _htmlTemplate; }
            set { _htmlTemplate = value; }
        }

        public SCBrowser()
        {
            InitializeComponent();
            this.ScriptErrorsSuppressed = false;
            // Starts on a blank page; with ScriptErrorsSuppressed false, script error dialogs are
            // allowed to appear.
            this.Url = new System.Uri("about:blank");
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        /// <summary>
        /// HTMLファイルの値群を差し込む
        /// </summary>
        /// <param name="args">HTMLの差し込む値の配列</param>
        public void Write(object[] args)
        {
            // HtmlTemplate must be set first and uses {0}, {1} placeholders, so literal braces in
            // CSS or script must be doubled. Template "<b>{0}</b>" with args {"Hi"} yields
            // "<b>Hi</b>", and too few args throws FormatException.
            DocumentText = string.Format(_htmlTemplate, args);
        }

        internal static void SetColumnHeadersHeightSizeMode(DataGridView grid, DataGridViewColumnHeadersHeightSizeMode mode, int key1, int key2)
        {
            // The mode is applied only when key2 XOR key1 equals 88; for example, key1 8 and key2
            // 80 give 88.
            switch ((key2 ^ key1))
            {
                case 88:
                    grid.ColumnHeadersHeightSizeMode = mode;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
