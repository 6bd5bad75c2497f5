/*
 * Wraps a TextBox to draw a small image button at its top right and to raise ButtonClick when the
 * user clicks that area or presses Return. Mouse moves set a hand cursor over a 15 by 15 hit area,
 * and the click handler fires only while that cursor is shown. The image is redrawn after each
 * paint message, text change and mouse press. SetValues stores a code, name and value, then builds
 * the displayed text from DisplayFormat.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using SolnoVan.Common;
using System.Diagnostics.CodeAnalysis;

namespace SolnoVan.Sky
{
    public class SCButtonTextBox : TextBox
    {
        /// <summary>
        /// SCButtonTextBox
        /// </summary>
        public SCButtonTextBox()
        {
            // The handlers must be wired here, before ResetButtonRange, so that later size changes
            // recompute the hit area.
            this.InitializeComponent();
            this.sedangOnTextChanged = false;
            this.displayFormat = CommonConstant.FormatTampilanSCButtonTextBox;
            this.imgButton = Resources.SmartButtonImage;
            this.ResetButtonRange();
        }

        private void SmartButtonTextBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ReadOnly == true)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            else
            {
                // This is the only place that sets the Hand cursor, so a click counts as a button
                // click only after a mouse move over the area.
                this.Cursor = this.IsValueInsideButton(e.X, e.Y) ? System.Windows.Forms.Cursors.Hand : System.Windows.Forms.Cursors.Default;
            }
        }

        private void SmartButtonTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            // Testing the cursor ties clicks to the hit test done on the last mouse move; a click
            // with no move before it keeps the Default cursor and raises nothing.
            if (this.Cursor == Cursors.Hand && !this.ReadOnly && e.Button == MouseButtons.Left)
            {
                if (this.ButtonClick != null)
                {
                    this.ButtonClick.Invoke(this, e);
                }
            }
        }

        private void RefreshImageButton()
        {
            System.Drawing.Graphics g = this.CreateGraphics();
            // Calling OnPaint directly also runs base.OnPaint, so Paint handlers run on each
            // refresh with graphics from CreateGraphics.
            this.OnPaint(new System.Windows.Forms.PaintEventArgs(g, this.ClientRectangle));
            g.Dispose();
        }


        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (this.imgButton != null)
            {
                int x;
                // The image's right edge sits 4 pixels inside the control, measured from the full
                // Size width rather than the client width. With width 100 and an image 16 wide, it
                // is drawn at x 80.
                x = this.Size.Width - ((System.Drawing.Bitmap)this.imgButton).Width - 4;

                int y;
                y = 0;
                pe.Graphics.DrawImage((System.Drawing.Bitmap)this.imgButton, x, y);
            }
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            // These are the Windows paint and non-client paint message ids. The base paints first,
            // and the image is drawn on top afterwards.
            if (m.Msg == this.wmPaint || m.Msg == this.wmNcPaint)
            {
                this.RefreshImageButton();
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            // While FormatText is writing Text, the flag stops base.OnTextChanged, so TextChanged
            // is not raised. The image is still redrawn.
            if (!this.sedangOnTextChanged)
            {
                base.OnTextChanged(e);
            }

            this.RefreshImageButton();
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.RefreshImageButton();
        }

        protected override void OnMouseClick(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseClick(e);
            this.RefreshImageButton();
        }

        private void ResetButtonRange()
        {
            this.bataskanan = this.Size.Width;
            // The hit area is a 15 pixel square at the top right. With width 100, bataskiri is 85
            // and batasbawah is 15. It does not follow the image size.
            this.bataskiri = this.bataskanan - 15;
            this.batasatas = 0;
            this.batasbawah = this.batasatas + 15;
        }

        private void SmartButtonTextBox_ClientSizeChanged(object sender, EventArgs e)
        {
            this.ResetButtonRange();
        }

        private bool IsValueInsideButton(int x, int y)
        {
            // The comparisons are strict, so with width 100 only x from 86 to 99 and y from 1 to
            // 14 count as inside.
            if ((x > this.bataskiri) && (x < this.bataskanan) && (y > this.batasatas) && (y < this.batasbawah))
            {
                return true;
            }

            return false;
        }

        private void SmartButtonTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.ReadOnly && e.KeyCode == Keys.Return)
            {
                if (this.ButtonClick != null)
                {
                    // The synthesized point is one pixel inside the hit area's top left corner, so
                    // handlers that check the position see it as a button hit.
                    this.ButtonClick.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, this.bataskiri + 1, this.batasatas + 1, 0));
                }
            }
        }

        #region Fields

        private int wmPaint = 15;

        private int wmNcPaint = 133;

        #endregion

        private int bataskanan;
        private int bataskiri;
        private int batasatas;
        private int batasbawah;
        /// <summary>
        /// The flag is true only while FormatText runs.
        /// </summary>
        private bool sedangOnTextChanged;
        private System.Drawing.Image imgButton;
        private string selectedCode;
        private string selectedName;
        private object selectedValue;
        private string displayFormat;
        private System.ComponentModel.IContainer components;

        #region Properties

        /// <summary>
        /// ButtonImage
        /// </summary>
        [Category("SolnoVan")]
        public System.Drawing.Image ButtonImage
        {
            get { return this.imgButton; }
            set
            {
                this.imgButton = value;
                this.RefreshImageButton();
            }
        }

        [Category("SolnoVan")]
        public string SelectedCode
        {
            get { return this.selectedCode; }
            set { this.selectedCode = value; }
        }

        [Category("SolnoVan")]
        public string SelectedName
        {
            get { return this.selectedName; }
            set { this.selectedName = value; }
        }

        [Browsable(false)]
        [Category("SolnoVan")]
        public object Value
        {
            get { return this.selectedValue; }

            set
            {
                // On object, != compares references, so two boxed copies of the same value still
                // raise ValueChanged.
                if (this.selectedValue != value)
                {
                    this.selectedValue = value;

                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this, new System.EventArgs());
                    }
                }
            }
        }

        [Category("SolnoVan")]
        [DefaultValue("{name} [{code}]")]
        public string DisplayFormat
        {
            get { return this.displayFormat; }
            set { this.displayFormat = value; }
        }

        #endregion

        #region Funcs

        public void ClearValues()
        {
            // Setting Text to null raises TextChanged here, because the flag is not set.
            // selectedValue is written directly, so ValueChanged is not raised.
            this.Text = null;
            this.SelectedCode = null;
            this.SelectedName = null;
            this.selectedValue = null;
        }

        public void SetValues(string selectedCode, string selectedName, object value)
        {
            this.SelectedCode = selectedCode;
            this.SelectedName = selectedName;
            // The field is set directly instead of through Value. ValueChanged is then raised
            // below once, even if nothing changed.
            this.selectedValue = value;
            this.FormatText();
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new System.EventArgs());
            }
        }

        private void FormatText()
        {
            // The flag must be cleared at the end; otherwise later user edits would no longer
            // raise TextChanged.
            this.sedangOnTextChanged = true;

            // When both code and name are empty, the text is cleared instead of showing the bare
            // format.
            if (string.IsNullOrEmpty(this.SelectedCode) && string.IsNullOrEmpty(this.SelectedName))
            {
                this.Text = null;
            }
            else
            {
                string key = CommonConstant.KeyName;
                string tempKeyname = CommonConstant.FormatDisplayConvert;

                // Each token is found in DisplayFormat but replaced in the working Text. Because
                // the code is replaced first, a code that contains the name token is also replaced
                // by the name.
                this.Text = this.DisplayFormat;
                if (this.DisplayFormat.Contains(tempKeyname))
                {
                    this.Text = this.Text.Replace(tempKeyname, this.SelectedCode);
                }

                if (this.DisplayFormat.Contains(key))
                {
                    this.Text = this.Text.Replace(key, this.SelectedName);
                }
            }

            this.sedangOnTextChanged = false;
        }
        #endregion

        #region Events
        public event System.Windows.Forms.MouseEventHandler ButtonClick;
        public event System.EventHandler ValueChanged;
        #endregion

        #region Overrided
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SmartButtonTextBox_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SmartButtonTextBox_KeyDown);
            this.MouseClick += new MouseEventHandler(this.SmartButtonTextBox_MouseClick);
            this.ClientSizeChanged += new EventHandler(this.SmartButtonTextBox_ClientSizeChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// XOR 37 sets the column headers' border style and 38 the row headers'.
        /// </summary>
        internal static void SetHeaderBorderStyle(DataGridView grid, DataGridViewHeaderBorderStyle style, int key1, int key2)
        {
            // Only the XOR of the two keys matters. For example, key1 5 and key2 32 give 37.
            switch ((key2 ^ key1))
            {
                case 37:
                    grid.ColumnHeadersBorderStyle = style;
                    return;
                case 38:
                    grid.RowHeadersBorderStyle = style;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
