/*
 * A text box that picks its value from a modal SmartDialog instead of taking typed input. A
 * printable key press, a left click on the button image in the top-right corner, or
 * SmartLookupClick opens the dialog through DoLookup. DoLookup copies the chosen row's code, name
 * and value into fields, and UpdateInterface turns them into the displayed text using
 * DisplayFormat. Paint messages are intercepted so that the button image is redrawn over the
 * native text box drawing. The dialog's RefreshData event is forwarded to this control's
 * RefreshData event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace SolnoVan.Sky
{
    /// <summary>
    /// Represents a SmartLookup user control.
    /// </summary>
    public class SmartLookup : TextBox
    {
        #region Protected Members.

        /// <summary>
        /// Disposes all resources used by this component.
        /// </summary>
        /// <param name="disposing">True if the resources are being 
        /// disposed; false otherwise.</param>
        protected override void Dispose(bool disposing)
        {
            // Release all unmanaged resources.
            if (disposing)
            {
                // Release all managed resources.
                if (this.components != null)
                    this.components.Dispose();
            }

            // Delegate cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the image drawn at the right edge by OnPaint. OnPaint treats it as a Bitmap, and
        /// when it is null no button is drawn.
        /// </summary>
        protected object ButtonImage
        {
            get { return buttonImage; }
            set { buttonImage = value; }
        }

        #endregion

        #region Public Members.

        private System.Text.StringBuilder sb = new System.Text.StringBuilder();

        /// <summary>
        /// Initializes a new instance of the SmartLookup class.
        /// </summary>
        public SmartLookup()
        {
            // CalculateNullArea runs here before the control has its final size.
            // SmartLookup_ClientSizeChanged recomputes it whenever the client size changes.
            InitializeComponent();
            CalculateNullArea();

            ButtonImage = Sky.Resources.Button.Browse;
            _lookupDialog = new SmartDialog(null, null, null, null);
            // Forwards the dialog's refresh requests through OnRefreshClick, so subscribers to
            // this control's RefreshData also see refreshes raised from inside the dialog.
            _lookupDialog.RefreshData += new EventHandler(this.OnRefreshClick);
        }
        
        /// <summary>
        /// Gets or sets whether the dialog should close automatically when Enter is pressed.
        /// </summary>
        [DefaultValue(false)]
        [Category("SolnoVan")]
        public bool SetSmartDialogAlwaysClosedOnEnter
        {
            get { return _lookupDialog.AlwaysClosedOnEnter; }
            set { _lookupDialog.AlwaysClosedOnEnter = value; }
        }
        /// <summary>
        /// Gets or sets whether the data is refreshed each time before the dialog is shown.
        /// </summary>
        [Category("SolnoVan")]
        [DefaultValue(false)]
        public bool IsRefreshAlways
        {
            get { return refreshAlways; }
            set { refreshAlways = value; }
        }
        /// <summary>
        /// Occurs when this control's value is changed.
        /// </summary>
        [Category("SolnoVan")]
        public event EventHandler ValueChanged;

        /// <summary>
        /// Occurs when the RefreshLookup button is clicked.
        /// </summary>
        [Category("SolnoVan")]
        public event EventHandler RefreshData;

        /// <summary>
        /// Gets or sets whether the SmartLookup appears disabled (for whatever reason).
        /// </summary>
        [Category("SolnoVan")]
        [DefaultValue(false)]
        public bool Suspended
        {
            get { return suspended; }
            // Suspending makes the box read-only and removes it from tab order. Because
            // lookupTextBox_MouseClick returns early on ReadOnly and HitOnNullArea returns false
            // while suspended, the button can no longer be clicked. Invalidate repaints so that
            // OnPaint drops or restores the button image.
            set
            {
                suspended = value;

                // Toggle TabStop 
                if (suspended)
                {
                    this.ReadOnly = true;
                    this.TabStop = false;
                }
                else
                {
                    this.ReadOnly = false;
                    this.TabStop = true;
                }
                this.Invalidate();
            }
        } // Suspended

        /// <summary>
        /// Gets or sets whether the SmartLookup displays the codes or the names.
        /// </summary>				
        [Category("SolnoVan")]
        public bool DisplayCode
        {
            get { return _lookupDialog.DisplayCode; }
            set { _lookupDialog.DisplayCode = value; }
        } // DisplayCode

        /// <summary>
        /// Gets or sets the selected code of the SmartLookup.
        /// </summary>
        [Browsable(false)]
        public string LookupCode
        {
            get { return lookupCode; }
            set { lookupCode = value; }
        } // LookupCode

        /// <summary>
        /// Gets or sets the selected name of the SmartLookup.
        /// </summary>
        [Browsable(false)]
        public string LookupName
        {
            get { return lookupName; }
            set { lookupName = value; }
        } // LookupName

        /// <summary>
        /// Gets or sets the selected value of the SmartLookup.
        /// </summary>
        [Browsable(false)]
        public object LookupValue
        {
            get { return lookupValue; }
            set { lookupValue = value; }
        } // LookupValue

        /// <summary>
        /// Gets or sets the selected data row of the SmartLookup.
        /// </summary>
        [Browsable(false)]
        public DataRow LookupDataRow
        {
            get { return lookupDataRow; }
            set { lookupDataRow = value; }
        } // LookupDataRow

        /// <summary>
        /// Gets or sets the format used to display the selected name.
        /// </summary>
        [Category("SolnoVan")]
        [DefaultValue("{name} [{code}]")]
        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value; }
        } // DisplayFormat

        /// <summary>
        /// Gets or sets the DataTable to be used in lookup.
        /// </summary>
        [Browsable(false)]
        public DataTable DataTable
        {
            get { return _lookupDialog.DataTable; }
            set { _lookupDialog.DataTable = value; }
        }

        /// <summary>
        /// Clears the current selected code, name and value.
        /// </summary>
        public void ClearValues()
        {
            // Setting Text here happens outside UpdateInterface, so checkSelectedText is false and
            // TextChanged is raised. ValueChanged is not raised.
            lookupDataRow = null;
            LookupCode = null;
            LookupName = null;
            this.Text = null;
            LookupValue = null;
        }

        /// <summary>
        /// Sets the code, name and value.
        /// </summary>
        /// <param name="lookupCode"></param>
        /// <param name="lookupName"></param>
        /// <param name="lookupValue"></param>
        public void SetValues(string lookupCode,
            string lookupName, object lookupValue)
        {
            // The stored row is cleared because the new values may not come from any dialog row.
            // The values are set directly, so ValueChanged is not raised.
            lookupDataRow = null;

            LookupCode = lookupCode;
            LookupName = lookupName;
            LookupValue = lookupValue;


            UpdateInterface();
        }

        /// <summary>
        /// Pushes the dialog title and the code and name labels into the dialog in a single call.
        /// The title is the same value that Caption reads and writes.
        /// </summary>
        public void SetMLang(string titleText, string codeText, string nameText)
        {
            _lookupDialog.Text = titleText;
            _lookupDialog.DialogCodeText = codeText;
            _lookupDialog.DialogNameText = nameText;
        }

        public void SmartLookupClick()
        {
            // Opens the dialog with no filter. Unlike a mouse click, this path does not check
            // ReadOnly.
            this.DoLookup(String.Empty);
        }

        /// <summary>
        /// Fires the RefreshData event.
        /// </summary>
        public void PerformRefreshData()
        {
            if (this.RefreshData != null)
                this.RefreshData(this, new EventArgs());
        }

        #endregion
        #region Private Members.

        private const int WmPaint = 0x000F;
        private const int WmNcPaint = 0x0085;

        private System.ComponentModel.IContainer components;
        private ToolTip toolTip;

        /// <summary>
        /// The SmartDialog used in the SmartLookup.
        /// </summary>
        private SmartDialog _lookupDialog;
        private string lookupCode;
        private string lookupName;
        private object lookupValue;
        private DataRow lookupDataRow;
        private string displayFormat = "{name} [{code}]";
        private bool suspended;
        private bool checkSelectedText;
        private bool refreshAlways;
        private int nullAreaRight;
        private int nullAreaLeft;
        private int nullAreaTop;
        private int nullAreaBottom;
        private object buttonImage;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            this.MouseMove += new MouseEventHandler(this.lookupTextBox_MouseMove);
            this.MouseClick += new MouseEventHandler(this.lookupTextBox_MouseClick);
            this.KeyPress += new KeyPressEventHandler(this.lookupTextBox_KeyPress);
            this.ClientSizeChanged += new EventHandler(this.SmartLookup_ClientSizeChanged);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs one modal lookup. OK with a selected row takes the row's "Code", "Name" and "Value"
        /// columns, so the dialog's table must have those columns. Ignore keeps the typed keyword
        /// as a free-text name with an empty code and no value. Any other result leaves the values
        /// unchanged, although the text is still reformatted. ValueChanged is raised only when one
        /// of the first two cases applies.
        /// </summary>
        private void DoLookup(String filter)
        {
            DialogResult dr;
            bool performedSelect = false;

            // An empty filter becomes null so that the dialog receives no keyword at all rather
            // than an empty one.
            this._lookupDialog.Keyword = string.IsNullOrEmpty(filter) ? null : filter;

            if(refreshAlways)
            {
                this._lookupDialog.PerformRefreshData();
            }
            
            dr = this._lookupDialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                if (this._lookupDialog.SelectedRow != null)
                {
                    lookupDataRow = this._lookupDialog.SelectedRow;
                    this.LookupCode = this._lookupDialog.SelectedRow["Code"].ToString();
                    this.LookupName = this._lookupDialog.SelectedRow["Name"].ToString();
                    this.LookupValue = this._lookupDialog.SelectedRow["Value"];
                    performedSelect = true;
                }
            }
            else
            {
                if(dr == DialogResult.Ignore)
                {
                    lookupDataRow = null;
                    this.LookupCode = String.Empty;
                    // The keyword is read back from the dialog because the user may have edited it
                    // there. It is not necessarily the character that opened the dialog.
                    this.LookupName = this._lookupDialog.Keyword;
                    this.LookupValue = null;
                    performedSelect = true;
                }
                
            }

            UpdateInterface();

            if (performedSelect && this.ValueChanged != null)
                this.ValueChanged(this, new EventArgs());
            
        } // DoLookup

        /// <summary>
        /// Rebuilds Text from the stored code and name. checkSelectedText is true for the whole
        /// method, which makes OnTextChanged skip base.OnTextChanged so programmatic text does not
        /// raise TextChanged. For example, the format "{name} [{code}]" with code "A1" and name
        /// "Apple" gives "Apple [A1]". A null code passed to string.Replace removes its tag and
        /// gives "Apple []".
        /// </summary>
        private void UpdateInterface()
        {
            checkSelectedText = true;

            if (string.IsNullOrEmpty(this.lookupCode) && string.IsNullOrEmpty(this.lookupName))
            {
                this.Text = null;
            }
            else
            {
                string codeTag = "{code}";
                string nameTag = "{name}";
                this.Text = this.displayFormat;

                if (this.displayFormat.Contains(codeTag))
                    this.Text = this.Text.Replace(codeTag, lookupCode);

                if (this.displayFormat.Contains(nameTag))
                    this.Text = this.Text.Replace(nameTag, lookupName);
            }

            // Moves the caret to the end of the new text so the text is not left selected.
            if (this.Focused)
                this.SelectionStart = this.TextLength;

            checkSelectedText = false;
        }

        /// <summary>
        /// Tests whether a point lies strictly inside the button square. With Width 100 the square
        /// runs from left 85 to right 100 and from top 0 to bottom 15. The point (90, 5) hits it,
        /// while (85, 5) and (90, 15) miss because all four bounds are exclusive.
        /// </summary>
        private bool HitOnNullArea(int evX, int evY)
        {
            if (suspended)
                return false;

            if (evX <= nullAreaLeft)
                return false;

            if (evX >= nullAreaRight)
                return false;

            if (evY <= nullAreaTop)
                return false;

            return evY < nullAreaBottom;
        }

        private void CalculateNullArea()
        {
            nullAreaRight = this.Width;
            // The square is fixed at 15 pixels on each side and anchored to the top-right corner,
            // independent of the button image's real size.
            nullAreaLeft = nullAreaRight - 15;

            nullAreaTop = 0;
            nullAreaBottom = nullAreaTop + 15;
        }
        #endregion
        #region Base Member Overrides.

        protected override void WndProc(ref Message m)
        {
            // WM_PAINT and WM_NCPAINT are first handled by the base class. OnPaint is then called
            // by hand on a new Graphics because a standard TextBox does its own drawing and would
            // otherwise paint over the button image.
            if (m.Msg == WmPaint || m.Msg == WmNcPaint)
            {
                base.WndProc(ref m);

                Graphics g = this.CreateGraphics();
                OnPaint(new PaintEventArgs(g, this.ClientRectangle));
                g.Dispose();
                return;
            }

            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            if (!suspended && buttonImage != null)
            {
                Bitmap image = buttonImage as Bitmap;
                // The image is drawn 4 pixels in from the right edge at y 0. With Width 100 and a
                // 16-pixel image it starts at x 80.
                int along = this.Width - image.Width - 4;

                pe.Graphics.DrawImage(image, along, 0);
            }

        }

        protected override void OnTextChanged(EventArgs e)
        {
            // A text change redraws the text area, so the button image is painted again right away
            // unless the control is suspended.
            if (!suspended)
            {
                Graphics g = this.CreateGraphics();
                OnPaint(new PaintEventArgs(g, this.ClientRectangle));
                g.Dispose();
            }

            // Whitespace-only text is cleared so that OnLeave and later checks see an empty box.
            if (this.Text.Trim().Length == 0)
                this.Clear();

            // The tooltip repeats the full text, which helps when the formatted name is wider than
            // the box.
            toolTip.SetToolTip(this, this.Text);

            if (!checkSelectedText)
                base.OnTextChanged(e);

        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Repaints the button before the base click handling so the image stays visible after
            // the click.
            Graphics g = this.CreateGraphics();
            OnPaint(new PaintEventArgs(g, this.ClientRectangle));
            g.Dispose();

            base.OnMouseClick(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Read-only boxes keep their text untouched. Otherwise a blank box clears all values,
            // and any other text is replaced by the formatted stored values, discarding anything
            // entered outside the dialog.
            if (this.ReadOnly)
            {
                base.OnLeave(e);
                return;
            }

            if (this.Text.Trim().Length == 0)
                this.ClearValues();
            else
                this.UpdateInterface();

            base.OnLeave(e);
        }
        #endregion
        #region Event Handlers.
        private void lookupTextBox_MouseMove(
            object sender, MouseEventArgs e)
        {
            // Shows a hand cursor only over the button square, which matches the area that
            // lookupTextBox_MouseClick accepts.
            this.Cursor = (this.HitOnNullArea(e.X, e.Y) == true ?
                Cursors.Hand : Cursors.Default);
        }
        /// <summary>
        /// Only an unmodified left click inside the button square of an editable box opens the
        /// dialog, and it opens with no filter.
        /// </summary>
        private void lookupTextBox_MouseClick(
            object sender, MouseEventArgs e)
        {
            if (this.ReadOnly)
            {
                return;
            }

            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (this.HitOnNullArea(e.X, e.Y) == false)
            {
                return;
            }

            this.DoLookup(String.Empty);
        }

        private void lookupTextBox_KeyPress(
            object sender, KeyPressEventArgs e)
        {
            // Every key is marked handled, so typed characters never reach the text. The text
            // changes only through the dialog or the public setters.
            e.Handled = true;

            if (suspended)
            {
                return;
            }

            int code = e.KeyChar;

            // Characters with codes 32 to 126, 3585 to 3642 and 3647 to 3672 open the dialog with
            // that character as the starting filter. For example, 'a' (97) opens it with the
            // filter "a", while 31 and 3643 do not open it.
            if ((code > 31 && code < 127)
                || (code > 3584 && code < 3643)
                || (code > 3646 && code < 3673))
            {
                this.DoLookup(e.KeyChar.ToString().Trim());
                return;
            }

            // Backspace clears the selection. Every other key, such as Enter or a control
            // character, does nothing.
            if (e.KeyChar == '\b')
            {
                this.ClearValues();
            }
        }

        private void SmartLookup_ClientSizeChanged(object sender, EventArgs e)
        {
            // Keeps the button square aligned with the right edge after a resize.
            CalculateNullArea();
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            // Does the same as PerformRefreshData, but it is triggered by the dialog rather than
            // by caller code.
            if (this.RefreshData != null)
                this.RefreshData(this, new EventArgs());
        }

        #endregion

        /// <summary>
        /// XOR 126 gives the window colour and 120 the light control colour.
        /// </summary>
        internal static System.Drawing.Color GetLookupBackColor(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 126:
                    return System.Drawing.SystemColors.Window;
                case 120:
                    return System.Drawing.SystemColors.ControlLight;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Gets or sets the title of the lookup dialog.
        /// </summary>
        [Category("SolnoVan")]
        public string Caption
        {
            // Reads and writes the dialog's title directly, the same property that SetMLang sets.
            get { return _lookupDialog.Text; }
            set { _lookupDialog.Text = value; }
        }

        /// <summary>
        /// Gets or sets whether the lookup dialog shows the name column.
        /// </summary>
        [Category("SolnoVan")]
        public bool ShowDescriptionColumn
        {
            // Maps to the dialog's DisplayName flag, which the summary describes as showing the
            // name column.
            get { return _lookupDialog.DisplayName; }
            set { _lookupDialog.DisplayName = value; }
        }

        private bool required;

        /// <summary>
        /// Gets or sets whether the field must be filled.
        /// </summary>
        [Category("SolnoVan")]
        [DefaultValue(false)]
        public bool Required
        {
            get { return required; }
            set { required = value; }
        }
    }
}
