using System.Windows.Forms;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Modal notice with one OK button: the text in the body, the caption as the window title.
    /// </summary>
    public static class ShareWarningDialog
    {
        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Registers the resource resolver once, as ResourceStrings.RegisterResolver does.
        /// </summary>
        internal static void InitializeRuntime()
        {
            DataAccess.ResourceStrings.RegisterResolver();
        }
    }
}
