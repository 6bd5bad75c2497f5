/*
 * Shows a text box in a 500 by 300 window for reading or editing a text, and carries static
 * helpers that each forward one call to a list item, session, dialog, manager or lookup.
 * ShowDialog sets the title, then shows the window modally. TextDetail reads and writes the box
 * directly, so the text can be set before the window is shown and read after it closes. The
 * helpers keep no state. Each switches on key2 ^ key1, so swapping the two keys gives the same
 * case, and only the listed results reach a call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Shows a text for viewing and editing; TextDetail holds the text.
    /// </summary>
    public class TextViewlDialog : Form
    {
        private TextBox txtView;

        public TextViewlDialog(AppSession session)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The box fills the client area and shows both scroll bars. Layout stays suspended until
        /// the box is added, then runs once.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtView = new TextBox();
            this.SuspendLayout();
            this.txtView.Dock = DockStyle.Fill;
            this.txtView.Multiline = true;
            this.txtView.Name = "txtView";
            this.txtView.ScrollBars = ScrollBars.Both;
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.txtView);
            this.Name = "TextViewlDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal static string GetImageKey(ListViewItem item, int key1, int key2)
        {
            // Keys 100 and 2 give 100 ^ 2 = 102 and return the item's image key; no other XOR
            // returns.
            switch ((key2 ^ key1))
            {
                case 102:
                    return item.ImageKey;
                default:
                    while (true) { }
            }
        }

        internal static ImageList GetShortcutImages(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 83:
                    return session.ImageShortcut;
                default:
                    while (true) { }
            }
        }

        internal static DialogResult ShowConfirm(string headerText, string text, string caption, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 109:
                    return ShareConfirmDialog.Show(headerText, text, caption);
                default:
                    while (true) { }
            }
        }

        internal static int DeleteSaleCtgRecord(SolnoVan.Manager.OleSaleCtgManager manager, int key, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 20:
                    return manager.DeleteRecord(key);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The slip data: XOR 74 and 75 an amulet's slip, 76 a sale catalogue's slip.
        /// </summary>
        internal static System.Data.DataSet GetSlip(SolnoVan.Manager.OleSlipManager manager, int configKey, int key, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                // 74 and 75 both read the amulet slip by key; for instance, keys 64 and 10 give 64
                // ^ 10 = 74.
                case 74:
                case 75:
                    return manager.GetAmuletSlip(key);
                case 76:
                    return manager.GetSaleCtgSlip(key);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// The buyers (traders) for the sale dialog's buyer lookup.
        /// </summary>
        public static System.Data.DataSet LookupBuyer(string connStr)
        {
            // Gives the same list as GetMasterFormSession with an XOR of 49, but needs no keys.
            return SolnoVan.Manager.OleLookupManager.GetTraderList(connStr);
        }

        /// <summary>
        /// The text shown in the dialog.
        /// </summary>
        public string TextDetail
        {
            get { return this.txtView.Text; }
            set { this.txtView.Text = value; }
        }

        /// <summary>
        /// Shows the text under the given caption.
        /// </summary>
        public DialogResult ShowDialog(string caption)
        {
            // Sets the window title, then blocks until the dialog closes and returns how it was
            // closed.
            this.Text = caption;
            return base.ShowDialog();
        }

        /// <summary>
        /// The master list behind one lookup of the record window: XOR 49 traders, 50 temples, 51
        /// conditions, 52 ajarns, 53 temple names, 54 materials, 55 categories, 56 locations.
        /// </summary>
        internal static System.Data.DataSet GetMasterFormSession(string connStr, int key1, int key2)
        {
            // Temples and temple names read the same list. With keys 48 and 4, 48 ^ 4 = 52 picks
            // the ajarn list.
            switch ((key2 ^ key1))
            {
                case 49:
                    return SolnoVan.Manager.OleLookupManager.GetTraderList(connStr);
                case 50:
                case 53:
                    return SolnoVan.Manager.OleLookupManager.GetTempleList(connStr);
                case 51:
                    return SolnoVan.Manager.OleLookupManager.GetConditionList(connStr);
                case 52:
                    return SolnoVan.Manager.OleLookupManager.GetAjarnList(connStr);
                case 54:
                    return SolnoVan.Manager.OleLookupManager.GetMaterialList(connStr);
                case 55:
                    return SolnoVan.Manager.OleLookupManager.GetCategoryList(connStr);
                case 56:
                    return SolnoVan.Manager.OleLookupManager.GetLocationList(connStr);
                default:
                    while (true) { }
            }
        }
    }
}
