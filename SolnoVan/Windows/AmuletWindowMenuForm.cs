using System;
using System.Windows.Forms;
using SolnoVan.Common;

namespace SolnoVan.Windows
{
    public partial class AmuletWindowMenuForm : Form
    {

        #region Preperty

        /// <summary>
        /// These properties expose the menu items so other code can read or change them, for
        /// example their visibility, enabled state or text.
        /// </summary>
        public ToolStripMenuItem RootMenu
        {
            get { return rootMenuItem; }
        }

        public ToolStripMenuItem AmuletAdd
        {
            get { return amuletAddMenuItem; }
        }

        public ToolStripMenuItem AmuletSale
        {
            get { return amuletSaleMenuItem; }
        }      

        public ToolStripMenuItem AmuletSaleCtg
        {
            get { return amuletSaleCtgMenuItem; }
        }

        public ToolStripMenuItem AmuletCollection
        {
            get { return amuletCollectionMenuItem; }
        }

        #endregion


        #region Constructor

        AppSession moSession;

        /// <summary>
        /// The session is stored as given and passed on to each window that opens. A null session
        /// is not checked here.
        /// </summary>
        public AmuletWindowMenuForm(AppSession session)
        {
            InitializeComponent();

            moSession = session;
        }

        #endregion

        #region Event Handle


        private void AmuletAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // GetInstance is called on every click, and the returned window is shown and
                // raised each time. Show is modeless, so this menu stays usable while the window
                // is open.
                AmuletForm loAmuletForm = AmuletForm.GetInstance(moSession);
                loAmuletForm.Text = ((ToolStripMenuItem)sender).Text;
                loAmuletForm.Show();
                loAmuletForm.BringToFront();

            }
            catch (Exception loEx)
            {
                // Any failure while getting, captioning or showing the window is reported here
                // instead of escaping the click event. The last argument names this handler in the
                // report.
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, loEx, this.Text, "AmuletAdd_Click");
            }
        }



        private void AmuletSale_Click(object sender, EventArgs e)
        {

            try
            {
                AmuletListForm loAmuletListForm = AmuletListForm.GetInstance(moSession);
                loAmuletListForm.Text = ((ToolStripMenuItem)sender).Text;

                loAmuletListForm.Show();
                loAmuletListForm.BringToFront();

            }
            catch (Exception loEx)
            {
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, loEx, this.Text, "AmuletSale_Click");
            }

        }

        /// <summary>
        /// The designer creates this item disabled, so this handler runs only after other code sets
        /// Enabled to true.
        /// </summary>
        private void TradeHistory_Click(object sender, EventArgs e)
        {
            try
            {
                TradeHistosyForm loTradeHistosyForm = TradeHistosyForm.GetInstance(moSession);
                loTradeHistosyForm.Text = ((ToolStripMenuItem)sender).Text;
                loTradeHistosyForm.Show();
                loTradeHistosyForm.BringToFront();

            }
            catch (Exception loEx)
            {
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, loEx, this.Text, "TradeHistory_Click");
            }

        }

        private void AmuletSaleCtg_Click(object sender, EventArgs e)
        {

            try
            {
                SaleCtgForm loSaleCtgForm = SaleCtgForm.GetInstance(moSession);
                loSaleCtgForm.Text = ((ToolStripMenuItem)sender).Text;
                loSaleCtgForm.Show();
                loSaleCtgForm.BringToFront();


            }
            catch (Exception loEx)
            {
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, loEx, this.Text, "AmuletSaleCtg_Click");
            }

        }

        private void AmuletCollection_Click(object sender, EventArgs e)
        {

            try
            {
                CollectionForm loCollectionForm = CollectionForm.GetInstance(moSession);
                loCollectionForm.Text = ((ToolStripMenuItem)sender).Text;
                loCollectionForm.Show();
                loCollectionForm.BringToFront();

            }
            catch (Exception loEx)
            {
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, loEx, this.Text, "AmuletCollection_Click");
            }


        }

        #endregion


        /// <summary>
        /// A message followed by the name it is about, e.g. "Missing Data : Date".
        /// </summary>
        public static string ConcateMessage(string message, string text)
        {
            return string.Concat(message, " : ", text);
        }

        internal static System.Data.DataTable GetSelectedRows(AmuletDialog dialog, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 31:
                    return dialog.SelectedRows;
                default:
                    while (true) { }
            }
        }

        internal static void FillLookup(SolnoVan.Sky.SmartLookup lookup, object lookupCode, object lookupName, object lookupValue, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 29:
                    UIHelper.FillControl(lookup, lookupCode, lookupName, lookupValue);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static string FormatText(string format, object arg, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 58:
                    return string.Format(format, arg);
                default:
                    while (true) { }
            }
        }

        internal static void SetPicture(PictureBox pictureBox, System.Drawing.Image image, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 108:
                    pictureBox.Image = image;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// XOR 9 reads the resource stream and 10 the inflating stream; both read the same way.
        /// </summary>
        internal static int ReadStream(System.IO.Stream stream, byte[] buffer, int offset, int count, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 9:
                case 10:
                    return stream.Read(buffer, offset, count);
                default:
                    while (true) { }
            }
        }

        internal static System.Reflection.Assembly LoadAssembly(byte[] rawAssembly, byte[] rawSymbolStore, System.Security.Policy.Evidence evidence, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 127:
                    return System.Reflection.Assembly.Load(rawAssembly, rawSymbolStore);
                default:
                    while (true) { }
            }
        }

        internal static byte[] GetStreamBytes(System.IO.MemoryStream stream, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 68:
                    return stream.ToArray();
                default:
                    while (true) { }
            }
        }

        internal static System.Data.DataRowCollection GetRows(System.Data.DataTable table, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 65:
                    return table.Rows;
                default:
                    while (true) { }
            }
        }
    }
}
