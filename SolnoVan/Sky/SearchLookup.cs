using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Sky
{
	/// <summary>
	/// Provides the ability to lookup and return a value from a related <see cref="SmartLookup" />
	/// object.
	/// </summary>
	public class SearchLookup : TextBox
	{
		// Private class members
		private System.ComponentModel.IContainer components;

		private ToolTip toolTip;

		private int max_x;
		private int min_x;
		private int min_y;
		private int max_y;

		private bool suspended;
		private bool showFormatted;
		private bool suppressed;

		private object buttonImage;
		private string strDisplayFormat = "{name} [{code}]";
		private string strLookupCode;
		private string strLookupName;
		private object objLookupValue;


		/// <summary>
		/// Prevents the designer from directly adding the ButtonImage property to the graphical editor.
		/// </summary>
		[Category("Lookup")]
		protected object ButtonImage
		{
			get { return buttonImage; }
			set { buttonImage = value; }
		}



		#region Events

		/// <summary>
		/// Occurs when the lookup value is changed.
		/// </summary>
		[Category("SolnoVan")]
		public event EventHandler ValueChanged;

		/// <summary>
		/// Occurs when the user has attempted to find a value in the related SmartLookup.
		/// </summary>
		[Category("SolnoVan")]
		public event SearchLookupSubmitEventHandler LookupSubmit;

		#endregion



		#region Properties

		/// <summary>
		/// Gets or sets whether the <see cref="SearchLookup" /> control
		/// will be usable via the user interface.
		/// </summary>
		[Category("SolnoVan"), DefaultValue(false)]
		public bool Suspended
		{
			get
			{
				return suspended;
			}

			set
			{
				suspended = value;

				if (suspended == true)
				{
					ReadOnly = true;
					this.TabStop = false;
				}
				else
				{
					ReadOnly = false;
					this.TabStop = true;
				}

                // Repaints so the button image appears or is hidden; OnPaint skips it while
                // suspended.
                Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the code of the lookup (also known as the
		/// corresponding CodeMember field in the related <see cref="SmartLookup" />.
		/// </summary>
		[Browsable(false)]
		public string LookupCode
		{
			get
			{
				return strLookupCode;
			}
			set
			{
				strLookupCode = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the lookup (also known as the
		/// corresponding NameMember field in the related <see cref="SmartLookup" />.
		/// </summary>
		[Browsable(false)]
		public string LookupName
		{
			get
			{
				return strLookupName;
			}
			set
			{
				strLookupName = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the lookup (also known as the
		/// corresponding ValueMember field in the related <see cref="SmartLookup" />.
		/// </summary>
		[Browsable(false)]
		public object LookupValue
		{
			get
			{
				return objLookupValue;
			}
			set
			{
				// This compares references, so two separately boxed equal numbers count as a
				// change and raise ValueChanged.
				bool hasChanged = (objLookupValue != value);

				objLookupValue = value;

				if (hasChanged == true)
				{
					if (ValueChanged != null)
					{
						ValueChanged(this, new EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets a format to display the lookup data in the control's textbox.
		/// </summary>
		/// <remarks>Use the keywords within the string, {code} and {name}, to have the
		/// contained values replaced with LookupCode and LookupName, respectively.</remarks>
		/// <example>"{name} ({code})"</example>
		[Category("SolnoVan"), DefaultValue("{name} [{code}]")]
		public string DisplayFormat
		{
			get
			{
				return strDisplayFormat;
			}
			set
			{
				strDisplayFormat = value;
			}
		}

		#endregion



		#region Methods

		/// <summary>
		/// Clears all the code, name and value properties of the lookup.
		/// </summary>
		public void ClearValues()
		{
			LookupCode = null;
			LookupName = null;
			// Setting Text to null can raise TextChanged, which calls ClearValues again.
			// LookupValue is cleared last, so ValueChanged handlers see code and name already
			// null.
			Text = null;
			LookupValue = null;
		}

		/// <summary>
		/// Set all the code, name and value properties of the lookup
		/// in one method.
		/// </summary>
		/// <param name="lookupCode">Code of the lookup</param>
		/// <param name="lookupName">Name of the lookup</param>
		/// <param name="lookupValue">Value of the lookup</param>
		public void SetValues(string lookupCode, string lookupName, object lookupValue)
		{
			LookupCode = lookupCode;
			LookupName = lookupName;
			LookupValue = lookupValue;

			// This runs after LookupValue, so ValueChanged handlers run before Text shows the new
			// code and name.
			FormatControlText();
		}

		/// <summary>
		/// Attempt to find a value in the lookup.
		/// </summary>
		/// <param name="isPressButton">Value passed on to the LookupSubmit event arguments</param>
		public void PerformLookupClick(bool isPressButton)
		{
			// Only raise the LookupSubmit event if it is attached.
			if (LookupSubmit != null)
			{
				LookupSubmit(this, new SubmitEventArgs(isPressButton));
				// The handler is expected to set the values; reformatting shows what it set. With
				// no subscriber, the text is left as typed.
				FormatControlText();
			}
		}

		#endregion



		#region Constructor/destructor

		/// <summary>
		/// Creates a new instance of the <see cref="SearchLookup" /> class.
		/// </summary>
		public SearchLookup()
		{
			// Set up the lookup properties
			InitializeComponent();

			// Position the button area
			PositionButtons();

			// Default button image
			ButtonImage = Resource1.SearchTextBoxButton;
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					// The container owns the tooltip, so this disposes it too.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the components and attaches the event handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SearchLookup_MouseMove);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchLookup_KeyDown);
			this.TextChanged += new System.EventHandler(this.SearchLookup_TextChanged);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SearchLookup_MouseClick);
			this.ClientSizeChanged += new System.EventHandler(this.SearchLookup_Resize);
			this.ResumeLayout(false);
		}

		#endregion



		#region Mathods

		/// <summary>
		/// Invoke the lookup search.
		/// </summary>
		/// <param name="pressButton">Value passed on to the <see cref="SubmitEventArgs" />.</param>
		private void InvokeLookup(bool pressButton)
		{
			if (LookupSubmit != null)
			{
				LookupSubmit(this, new SubmitEventArgs(pressButton));

				FormatControlText();
			}
		}

		/// <summary>
		/// Format the text of the control by replacing the {code} and {name} keywords
		/// of the DisplayFormat property with the lookup code and name.
		/// </summary>
		private void FormatControlText()
		{
			string codeKeyword;
			string nameKeyword;

			showFormatted = true;

			// With neither code nor name, the box is blanked instead of showing the bare format.
			if (string.IsNullOrEmpty(LookupCode) && string.IsNullOrEmpty(LookupName))
			{
				this.Text = null;
			}
			else
			{
				codeKeyword = "{code}";
				nameKeyword = "{name}";

				this.Text = DisplayFormat;

				if (DisplayFormat.Contains(codeKeyword))
				{
					// With "{name} [{code}]", code "A1" and name "Bolt", this gives "Bolt [A1]". A
					// null code or name removes its keyword.
					this.Text = this.Text.Replace(codeKeyword, LookupCode);
				}

				if (DisplayFormat.Contains(nameKeyword))
				{
					this.Text = this.Text.Replace(nameKeyword, LookupName);
				}
			}

			if (Focused)
			{
				// The caret moves to the end so typing continues after the shown text.
				this.SelectionStart = this.TextLength;
			}

            // This re-arms the clearing of formatted text on the next key press.
            suppressed = false;
            showFormatted = false;
		}

		/// <summary>
		/// Determines whether a Cartesian value is within the button.
		/// </summary>
		/// <param name="x">X co-ordinate</param>
		/// <param name="y">Y co-ordinate</param>
		/// <returns>A value representing whether the input value is in the button area.</returns>
		private bool IsHilightButton(int x, int y)
		{
			// Bounds are exclusive, and a suspended box never reports a hit. With Width 120, x
			// runs from 106 to 119 and y from 1 to 14.
			return !Suspended && x > min_x && y > min_y
				&& x < max_x && y < max_y;
		}

		#endregion



		#region Graphics methods

		/// <summary>
		/// Calculate the image position.
		/// </summary>
		private void PositionButtons()
		{
			max_x = this.Width;
			min_x = max_x - 15;

			min_y = 0;
			max_y = min_y + 15;
		}

		/// <summary>
		/// Repaint the control when needed.
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			const int WM_PAINT = 15;
			const int WM_NCPAINT = 133;

			Graphics g;

			// The native control paints first, so the button image is drawn over it rather than
			// being painted out.
			base.WndProc (ref m);

			// A TextBox paints itself natively and does not normally call OnPaint, so the image is
			// drawn here after each client or non-client paint.
			if (m.Msg == WM_PAINT || m.Msg == WM_NCPAINT )
			{
				g = this.CreateGraphics();
				OnPaint(new PaintEventArgs(g, this.ClientRectangle));
				g.Dispose();
			}
		}

		/// <summary>
		/// Called when the control is painted.
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);

			if (Suspended)
			{
				return;
			}

			// x co-ordinate of the position
			int x;

			// y co-ordinate of the position
			int y;

			if (buttonImage != null)
			{
				// ButtonImage must hold a Bitmap, or this cast throws. The image sits 4 pixels in
				// from the right edge, on the top row.
				x = this.Width - ((Bitmap)buttonImage).Width - 4;

				y = 0;

				pe.Graphics.DrawImage(
					((Bitmap) buttonImage),
					x,
					y);
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			Graphics g;

			if (!Suspended)
			{
				g = this.CreateGraphics();
				OnPaint(new PaintEventArgs(g, this.ClientRectangle));
				g.Dispose();
			}

			// Whitespace-only text is reduced to empty.
			if (Text.Trim().Length == 0)
			{
				this.Clear();
			}

			toolTip.SetToolTip(this, Text);

			// Autoformat only for presentation
			if (showFormatted == false)
			{
				// FormatControlText sets showFormatted while it writes Text. During that time
				// TextChanged subscribers, including SearchLookup_TextChanged, are not raised, so
				// the code, name and value just formatted are not cleared.
				base.OnTextChanged(e);
			}
		}

		/// <summary>
		/// Fired when the mouse is clicked.
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			Graphics g;

			g = this.CreateGraphics();
			OnPaint(new PaintEventArgs(g, this.ClientRectangle));
			g.Dispose();

			base.OnMouseClick (e);
		}

		protected override void OnEnter(EventArgs e)
		{
			// A read-only box raises no Enter event.
			if( ReadOnly )
			{
				return;
			}

			base.OnEnter(e);
		}

		protected override void OnLeave(EventArgs e)
		{
			// A read-only box raises no Leave event and keeps its text as it is.
			if( ReadOnly )
			{
				return;
			}

			base.OnLeave(e);

			// Leaving replaces any typed text with the formatted code and name, or blanks it.
			FormatControlText();
		}


		#endregion



		#region Handlers

		/// <summary>
		/// Mouse hover over control.
		/// </summary>
		/// <param name="sender">Object calling event handler</param>
		/// <param name="e">Event parameters</param>
		private void SearchLookup_MouseMove(object sender, MouseEventArgs e)
		{
			if (IsHilightButton(e.X, e.Y))
			{
				this.Cursor = Cursors.Hand;
			}
			else
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Mouse click event.
		/// </summary>
		/// <param name="sender">Object calling event handler</param>
		/// <param name="e">Event parameters</param>
		private void SearchLookup_MouseClick(object sender, MouseEventArgs e)
		{
			// Suspended sets ReadOnly, so a suspended box never starts a lookup.
			if (ReadOnly)
			{
				return;
			}

			if (e.Button == MouseButtons.Left)
			{
				if (IsHilightButton(e.X, e.Y))
				{
					InvokeLookup(false);
				}
			}
		}

		/// <summary>
		/// Control size is changed.
		/// </summary>
		/// <param name="sender">Object calling event handler</param>
		/// <param name="e">Event parameters</param>
		private void SearchLookup_Resize(object sender, EventArgs e)
		{
			PositionButtons();
		}

		/// <summary>
		/// The text has changed.
		/// </summary>
		/// <param name="sender">Object calling event handler</param>
		/// <param name="e">Event parameters</param>
		private void SearchLookup_TextChanged(object sender, EventArgs e)
		{
			if (Text.Trim().Length == 0)
			{
				ClearValues();
			}
		}

		/// <summary>
		/// Key is pressed.
		/// </summary>
		/// <param name="sender">Object calling event handler</param>
		/// <param name="e">Event parameters</param>
		private void SearchLookup_KeyDown(object sender, KeyEventArgs e)
		{
			if (ReadOnly)
			{
				return;
			}

            if (e.KeyCode == Keys.Menu)
            {
                return;
            }

			if (e.KeyCode == Keys.ControlKey)
			{
				return;
			}

			if (e.KeyCode == Keys.ShiftKey)
			{
				return;
			}

			// KeyData carries modifier flags, so only an unmodified Enter matches.
			if (e.KeyData == Keys.Return)
			{
				InvokeLookup(true);
				return;
			}

			// Clear the formatted text on the first key press.
			if (suppressed == false)
			{
				// The first real key clears the formatted text before its character is inserted.
				// Through TextChanged this also clears code, name and value.
				Text = null;

				suppressed = true;
			}
		}

		#endregion
	}
}
