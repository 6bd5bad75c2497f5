/*
 * A right-aligned TextBox for decimal amounts. On entering the box, its text is passed through
 * ConversionHelper.ConvertToDecimalString for editing. On leaving, the text is parsed back and
 * shown with CurrencyFormat, or cleared if it does not parse. Value and IsValidValue read the text
 * the same way. Three static helpers set a DataGridView property or a cell style's WrapMode,
 * chosen by the XOR of two integer keys.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SolnoVan.Sky
{
    public class CurrencyTextBox : TextBox
    {
        private IContainer components;
        /// <summary>
        /// Shared by the Value setter and OnLeave; with the default, 1234.5 shows as "1,234.50"
        /// under a culture using comma groups and a dot decimal separator.
        /// </summary>
        private string formatText = "#,##0.00";

        public CurrencyTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nilai mata uang yang akan ditampilkan pada textbox. Default adalah 
        /// #,##0.00
        /// </summary>
        [Category("SolnoVan"), DefaultValue("#,##0.00")]
        public string CurrencyFormat
        {
            get
            {
                return formatText;
            }
            set
            {
                // Existing text is not reformatted here; the new format only applies on the next
                // Value set or OnLeave.
                formatText = value;
            }
        }

        /// <summary>
        /// Digunakan untuk menampung nilai yang diInput pada kontrol ini.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal Value
        {
            get
            {
                decimal result = 0;

                // Unparseable text throws rather than returning zero, so callers can check
                // IsValidValue first.
                if (!decimal.TryParse(ConversionHelper.ConvertToDecimalString(Text), out result))
                    throw new Exception("Format kolom dengan benar");

                return result;
            }
            set
            {
                Text = value.ToString(formatText);
            }
        }

        /// <summary>
        /// Mengecek apakah nilai yang diinputkan valid 
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsValidValue
        {
            get
            {
                decimal val = 0;
                // Uses the same conversion and parse as the Value getter, so this is true exactly
                // when reading Value would not throw.
                return decimal.TryParse(ConversionHelper.ConvertToDecimalString(Text), out val);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // Returning before base.OnEnter keeps the formatted text and also means the Enter
            // event is not raised for a read-only box.
            if (ReadOnly)
                return;

            // The user edits the converted text rather than the formatted display.
            Text = ConversionHelper.ConvertToDecimalString(Text);

            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Skipping base.OnLeave here means the Leave event is not raised for a read-only box.
            if (ReadOnly)
                return;

            decimal val = 0;

            // Invalid text is cleared rather than kept, so after leaving, the box holds either
            // formatted text or nothing.
            if (decimal.TryParse(ConversionHelper.ConvertToDecimalString(Text), out val))
                Text = val.ToString(formatText);
            else
                Text = string.Empty;

            base.OnLeave(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            TextAlign = HorizontalAlignment.Right;
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// XOR 39 sets RowHeadersVisible, 38 ReadOnly, 33 AllowUserToAddRows and 40 AllowUserToResizeRows.
        /// </summary>
        internal static void SetGridFlag(DataGridView grid, bool flag, int key1, int key2)
        {
            // Only the XOR of the two keys matters, e.g. key1 = 1 and key2 = 38 give 39, which
            // sets RowHeadersVisible.
            switch ((key2 ^ key1))
            {
                case 39:
                    grid.RowHeadersVisible = flag;
                    return;
                case 38:
                    grid.ReadOnly = flag;
                    return;
                case 33:
                    grid.AllowUserToAddRows = flag;
                    return;
                case 40:
                    grid.AllowUserToResizeRows = flag;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// XOR 79 sets the grid's BackgroundColor and 80 its GridColor.
        /// </summary>
        internal static void SetGridColor(DataGridView grid, System.Drawing.Color color, int key1, int key2)
        {
            // For example, key1 = 1 and key2 = 78 give 79, so the color becomes the grid's
            // BackgroundColor.
            switch ((key2 ^ key1))
            {
                case 79:
                    grid.BackgroundColor = color;
                    return;
                case 80:
                    grid.GridColor = color;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetWrapMode(DataGridViewCellStyle style, DataGridViewTriState wrapMode, int key1, int key2)
        {
            // Only an XOR of 54 sets WrapMode, e.g. key1 = 6 and key2 = 48.
            switch ((key2 ^ key1))
            {
                case 54:
                    style.WrapMode = wrapMode;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// True when nothing but blanks is typed in.
        /// </summary>
        public bool IsTextNull()
        {
            // Whitespace-only text counts as empty; this does not check whether non-blank text
            // parses, which is IsValidValue's job.
            return Text.Trim().Length == 0;
        }
    }
}
