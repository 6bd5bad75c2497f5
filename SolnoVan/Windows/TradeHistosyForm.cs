using SolnoVan.Sky;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SolnoVan.Windows
{
    public partial class TradeHistosyForm : Form
    {
        /// <summary>
        /// A new form is created and cached in ee only when none is cached yet or FocusOrIsDisposed
        /// returns true for the cached one; otherwise every caller shares the same instance.
        /// </summary>
        public static TradeHistosyForm GetInstance(AppSession session)
        {
            if (ee == null || FocusOrIsDisposed(ee, 442, 457))
            {
                ee = new TradeHistosyForm(session);
            }

            return ee;
        }

        public TradeHistosyForm(AppSession session)
        {
            InitializeComponent();
            ed = session;
            // DecorateGrid works on the grid control di, so it runs after InitializeComponent.
            this.DecorateGrid();
        }

        static TradeHistosyForm()
        {
            CollectionForm.RegisterResourceStrings();
            // The static constructor builds one char per byte of the assembly's public key token.
            byte[] token = Assembly.GetExecutingAssembly().GetName().GetPublicKeyToken();
            int length = token.Length;
            char[] chars = new char[length];
            for (int i = 0; i < length; i++)
            {
                int value = token[i] & 255;
                // The shift binds tighter than XOR, so a byte of 1 gives 1 ^ 16 = 17; since the
                // value is at most 255, the result stays below 4096.
                chars[i] = (char)(value ^ value << 4);
            }
            ႰႨ = chars;
            ႰႷ = new string[700];
        }

        #region Class initializer

        private void InitDateFilters()
        {
            AmuletSaveAllDialog.SetDateFilterControl(this.ct, SolnoVan.Sky.DateFilterMode.OnlyMonthYear, 376, 300);
            UIHelper.SetDateFilterControl(this.cv, SolnoVan.Sky.DateFilterMode.OnlyMonthYear);
        }
        private void FillBrowsers()
        {
            AwardDialog.FillBrowserDefaults(this.cy, 935, 978);
            UIHelper.FillSCBrowserDef(this.cz);


        }
        #endregion  

        private void DecorateGrid()
        {
            SetGridHeadersVisible(this.di, true, true, 952, 949);

        }


        #region Form events

        private void TradeHistosyForm_Load(object sender, System.EventArgs e)
        {
            // On load, the date filters are set up first and the browsers are filled after them.
            this.InitDateFilters();

            this.FillBrowsers();
        }


        #endregion
    }
}
