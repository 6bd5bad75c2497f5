/*
 * A text box for entering dates or times, formatted by DateTimeHelper according to DateTimeType.
 * While it is unfocused and empty, it shows NullText in gray, and trueText keeps the real text so
 * the placeholder never counts as input. Entering the box switches the text to an input format,
 * and leaving switches it back to display format, or clears it when it cannot be parsed. A
 * calendar icon is painted at the right edge, and clicking that spot or pressing space opens
 * CalendarDialog below the box, or above it when there is no room.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace SolnoVan.Sky
{
   public class DateTimeTextBox : TextBox 
    {
        private IContainer components;
        /// <summary>
        /// Foreground color captured at construction and restored whenever real text is shown.
        /// </summary>
        private Color NullColor;
        private Form callerForm;
        /// <summary>
        /// Last real text; the placeholder never lands here because isnullmode blocks that update.
        /// </summary>
        private string trueText;
        /// <summary>
        /// True only while the placeholder is being written, so NullTextBox_TextChanged ignores
        /// that change.
        /// </summary>
        private bool isnullmode;
        private string nullText = "NULL";

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.KeyPress += new KeyPressEventHandler(textBox1_KeyPress);
            this.ResumeLayout(false);
        }

        public DateTimeTextBox()
        {

            InitializeComponent();
            NullColor = this.ForeColor;
            img = Properties.Resources.Date;
            this.LostFocus += new EventHandler(NullTextBox_LostFocus);
            // Both focus events share one handler that checks Focused itself: gaining focus brings
            // back the real text, and losing it may show the placeholder.
            this.GotFocus += new EventHandler(NullTextBox_LostFocus);
            this.TextChanged += new EventHandler(NullTextBox_TextChanged);
            this.SizeChanged += new EventHandler(DateTimeTextBox_SizeChanged);
            this.MouseClick += new MouseEventHandler(DateTimeTextBox_MouseClick);
            this.MouseMove += new MouseEventHandler(DateTimeTextBox_MouseMove);
            // Computes the icon hot zone from the starting width; SizeChanged recomputes it.
            SearchList();

        }
        #region [ Members ]
        DTType dtType = DTType.Date;
        DateTime? maxTime = null;
        [Category("SolnoVan")]
        public Form CallerForm
        {
            get { return callerForm; }
            set { callerForm = value; }
        }
        [Category("SolnoVan")]
        public string NullText
        {
            get { return nullText; }
            // Reapplies the placeholder at once, so a new NullText shows without waiting for a
            // focus change.
            set { nullText = value; NullTextBox_LostFocus(this,EventArgs.Empty); }
        }
        [Category("SolnoVan")]
        public DateTime? MaxDateTimeOverrided
        {
            get { return maxTime; }
            set { maxTime = value; }
        }
        [DefaultValue(DTType.Date)]
        public DTType DateTimeType
        {
            get { return dtType; }
            set { dtType = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
        public DateTime Value
        {
            // Throws when the text cannot be parsed for the current DateTimeType, which includes
            // the placeholder text; check IsValidValue first.
            get { DateTime time; if (DateTimeHelper.TryParse(this.Text, dtType, out time)) return time; else throw new Exception(Exceptions.EXCEP0010); }
            // Values later than MaxDateTimeOverrided are clamped to it, so with a maximum of
            // 2030-01-01, setting 2031-05-05 writes the 2030 date; with no maximum nothing is
            // clamped.
            set { this.Text = DateTimeHelper.ConvertToString(dtType, maxTime.HasValue && value > maxTime.Value ? maxTime.Value : value); }
        }
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsValidValue
        {
            get { DateTime time;return DateTimeHelper.TryParse(this.Text, dtType, out time); }
        }

        #endregion

        #region [ Events ]

        protected override void OnEnter(EventArgs e)
        {
            
            if (this.ReadOnly)
            {
                base.OnEnter(e);
                return;
            }
            
            DateTime time;
            // Swaps display format for input format on entry; unparsable text is left as it is.
            if(DateTimeHelper.TryParse(this.Text,this.dtType,out time))
                this.Text = DateTimeHelper.ConvertToInputString(dtType, time);
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            
            if (this.ReadOnly)
            {
                base.OnLeave(e);
                return;
            }

            DateTime time;
            // Unparsable text is cleared on leave, and the resulting TextChanged can bring back
            // the placeholder.
            if (DateTimeHelper.TryParse(this.Text, this.dtType, out time))
                this.Text = DateTimeHelper.ConvertToString(dtType, time);
            else
                this.Text = "";
 
            base.OnLeave(e);
        }

        void NullTextBox_TextChanged(object sender, EventArgs e)
        {
            if (isnullmode)
                return;

            trueText = this.Text;
            if (!this.Focused)
                NullTextBox_LostFocus(this, EventArgs.Empty);
        }
 
        void NullTextBox_LostFocus(object sender, EventArgs e)
        {
                // Real text stays while the box has focus or holds something; only an empty,
                // unfocused box shows the placeholder.
                if (this.Focused || !string.IsNullOrEmpty(trueText))
                {
                    this.Text = trueText;
                    this.ForeColor = NullColor;
                    return;
                }

                isnullmode = true;
                this.Text = nullText;
                this.ForeColor = SystemColors.GrayText;
                isnullmode = false;
            }

        Image img;
        private void Repaint()
        {
            // Draws outside the normal paint cycle so the icon stays visible over what the native
            // control draws.
            Graphics g = CreateGraphics();
            OnPaint(new PaintEventArgs(g, ClientRectangle));
            g.Dispose();
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int x,y;
            if (img != null)
            {
                // Pins the icon 4 pixels from the right edge, aligned to the top; a 100-wide box
                // with a 16-wide image draws it at x 80.
                x = this.Width - img.Width - 4;
                y = 0;
                pe.Graphics.DrawImage(img as Bitmap, x, y);
            }

        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // After the base control handles either of these two messages, the icon is drawn
            // again.
            if (m.Msg == 0xf)
            {
                Repaint();
            }
            else if (m.Msg == 0x85)
            {
                Repaint();
            }

        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            Repaint();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            
            Repaint();
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            Repaint();
        }
        int left = 0;
        int right = 0;
        int start = 0;
        int end = 0;
        private void SearchList()
        {
            // The hot zone is the 15 by 15 square at the top right, with exclusive bounds, so a
            // width of 100 gives x 86 to 99 and y 1 to 14.
            right = this.Width;
            left = this.Width - 15;
            start = 0;
            end = start + 15; 
        }
        void DateTimeTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            // ShortTime and read-only boxes get the text cursor, so the hand cursor, which the
            // click handler requires, only appears over the hot zone in other modes.
            if(!this.ReadOnly && dtType != DTType.ShortTime)
                this.Cursor = IsList(e.X,e.Y) ? Cursors.Hand : Cursors.Default;
            else
                this.Cursor = Cursors.IBeam;

        }
        void DateTimeTextBox_MouseClick(object sender, MouseEventArgs e)
        {

            if (this.Cursor == Cursors.Hand && !this.ReadOnly && e.Button == MouseButtons.Left)
                IsClick();
        }

        bool IsList(int x, int y)
        {
            if (x <= left || x >= right || y <= start || y >= end)
                return false;
            else
                return true;
        }
        void DateTimeTextBox_SizeChanged(object sender, EventArgs e)
        {
            SearchList();
        }
        void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            string calendarKeys = " ";
            // Space is swallowed in every mode, even when the calendar does not open.
            if (calendarKeys.Contains(e.KeyChar.ToString()))
            {
                e.Handled = true;
                if (!this.ReadOnly && dtType != DTType.ShortTime)
                    IsClick();
            }
        }
        private void IsClick()
        {
            DateTime? val = null;
            // Preselects the current date only when the text parses, and drops the time of day.
            if (IsValidValue) val = Value.Date;
            CalendarDialog ss = CalendarDialog.GetInstance(val);

            
            Point p = this.PointToScreen(this.Location);
            
            // With p.Y 300, Top 40 and Height 20, r is 280; if 280 plus the dialog height passes
            // the working-area bottom, r becomes 260 minus the dialog height, which places the
            // dialog above the box.
            int r = p.Y - this.Top + this.Height;

             if(r + ss.Height > Screen.GetWorkingArea(p).Bottom)
                 r = r - this.Height - ss.Height;

             // Right-aligns the dialog with the box by subtracting the dialog width from the box's
             // right edge.
             ss.Location = new Point(p.X - this.Left + this.Width-ss.Width, r);
             ss.Show(this, callerForm);
         }

        #endregion
    }
}
