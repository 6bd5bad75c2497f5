/*
 * Composite date-range filter: a mode drop-down drives two date text boxes and raises
 * DateFilterChanged when the range should be re-applied. Choosing a preset mode fills or clears
 * the boxes and raises the event at once. Choosing Custom enables the boxes and defers the event
 * until Enter is pressed in either box. Combo item positions double as DateFilterMode values, so
 * item order and enum order must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolnoVan.Sky {
    public partial class DateFilterControl : UserControl {

        /// <summary>
        /// SetMLang replaces this map; any replacement needs the keys All, Today, ThisMonth,
        /// Custom and LastMonth, or the indexer throws.
        /// </summary>
        private Dictionary<string, string> dict = new Dictionary<string, string>();

        /// <summary>
        /// Fills the default captions, then builds the mode list in the fixed order All, Today,
        /// ThisMonth, Custom that the index switch below depends on.
        /// </summary>
        public DateFilterControl() {
            InitializeComponent();

            dict.Add("All", "全部");
            dict.Add("Today", "今天");
            dict.Add("Custom", "自定义");
            dict.Add("ThisMonth", "本月");
            dict.Add("LastMonth", "上个月");

            cbMode.Items.Clear();
            cbMode.Items.Add(GetCN(dict["All"]));
            cbMode.Items.Add(dict["Today"]);
            cbMode.Items.Add(dict["ThisMonth"]);
            cbMode.Items.Add(dict["Custom"]);
            cbMode.SelectedIndex = (int)defaultMode;

            txtFromDate.CallerForm = ParentForm;
            txtToDate.CallerForm = ParentForm;
        }

        #region public method

        /// <summary>
        /// A null or empty map is ignored and keeps the current captions. Rebuilding the items
        /// resets the selection to defaultMode, which reruns the mode handler and may raise
        /// DateFilterChanged.
        /// </summary>
        public void SetMLang(Dictionary<string, string> dict) {
            if (dict == null || dict.Count == 0) {
                return;
            }

            this.dict = dict;

            cbMode.Items.Clear();
            cbMode.Items.Add(GetCN(dict["All"]));
            cbMode.Items.Add(dict["Today"]);
            cbMode.Items.Add(dict["ThisMonth"]);
            cbMode.Items.Add(dict["Custom"]);
            cbMode.SelectedIndex = (int)defaultMode;

            txtFromDate.NullText = dict["ThisMonth"];
            txtToDate.NullText = dict["LastMonth"];
        }

        #endregion

        #region private method

        /// <summary>
        /// Null and DBNull both yield null, so callers can pass raw database values; any other
        /// value must be a DateTime or the cast throws.
        /// </summary>
        private string GetDate(object time) {
            if (time == null || time == DBNull.Value) {
                return null;
            }

            return ((DateTime)time).ToString("yyyy/MM/dd");
        }

        private string GetCN(string value) {
            return string.Concat("", value, "");
        }

        #endregion

        #region event

        /// <summary>
        /// Both boxes are disabled first and only Custom re-enables them, so preset ranges cannot
        /// be edited by hand.
        /// </summary>
        void ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            txtFromDate.Enabled = false;
            txtToDate.Enabled = false;

            switch (cbMode.SelectedIndex) {
            case 0:
                txtFromDate.Clear();
                txtToDate.Clear();
                break;

            case 1:
                txtFromDate.Text = GetDate(DateTime.Today);
                txtToDate.Text = GetDate(DateTime.Today);
                break;

            case 2:
                // For a 31-day month this gives day 1 as the start, and one month later minus one
                // day, which is day 31, as the end, so month length and leap years are handled by
                // the date arithmetic.
                DateTime date = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                DateTime nextMonth = date.AddMonths(1);
                txtFromDate.Text = GetDate(date);
                txtToDate.Text = GetDate(nextMonth.AddDays(-1));
                break;

            case 3:
                txtFromDate.Enabled = true;
                txtToDate.Enabled = true;
                break;
            }

            // Custom is excluded because its range is not complete yet; TextBox_KeyPress raises
            // the event for that mode instead.
            if (SelectedDateFilterMode != DateFilterMode.Custom && DateFilterChanged != null) {
                DateFilterChanged(this,new EventArgs());
            }
        }

        /// <summary>
        /// Example with the designer sizes: a combo of 121 and boxes of 100 put the from box at 123
        /// and need 121 + 100 + 100 + 4 = 325 pixels, so a control narrower than that is widened
        /// back.
        /// </summary>
        void Control_SizeChanged(Object sender, EventArgs e) {
            txtFromDate.Location = new System.Drawing.Point(cbMode.Width + 2, 0);
            txtToDate.Location = new System.Drawing.Point(cbMode.Width + txtFromDate.Width + 4);

            int visibleWidth = cbMode.Width + txtFromDate.Width + txtToDate.Width + 4;
            if (Width < visibleWidth) {
                Width = visibleWidth;
            }
        }

        /// <summary>
        /// Enter only counts in Custom mode; in other modes the boxes are disabled and the combo
        /// handler has already raised the event.
        /// </summary>
        void TextBox_KeyPress(Object sender, KeyPressEventArgs e) {
            if (SelectedDateFilterMode == DateFilterMode.Custom && e.KeyChar == (char)Keys.Enter) {
                if (DateFilterChanged != null) {
                    DateFilterChanged(this, new EventArgs());
                }

                return;
            }
        }

        #endregion
    }
}
