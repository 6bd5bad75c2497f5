/*
 * Designer and code-facing surface of the date filter: the change event, null captions, mode
 * selection, the chosen dates as text or values, and the widths of the inner controls. All
 * properties read and write the inner controls directly rather than keeping their own copies,
 * except the default mode field.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SolnoVan.Sky {
    partial class DateFilterControl {

        private DateFilterMode defaultMode;

        #region Event

        [Category("SolnoVan")]
        public event EventHandler DateFilterChanged;

        #endregion

        #region Public Property

        [Category("SolnoVan")]
        public string FromDateNullText {
            get { return txtFromDate.NullText; }
            set { txtFromDate.NullText = value; }
        }

        [Category("SolnoVan")]
        public string ToDateNullText {
            get { return txtToDate.NullText; }
            set { txtToDate.NullText = value; }
        }

        [Category("SolnoVan")]
        [DefaultValue(DateFilterMode.All)]
        public DateFilterMode DefaultDateFilterMode {
            get { return defaultMode; }
            // Assigning the mode changes the combo selection, so setting a default at runtime can
            // raise DateFilterChanged through the selection handler.
            set {
                defaultMode = value;
                SelectedDateFilterMode = defaultMode;
            }
        }

        //理论上这个属性不想对外公开 但是为了录制自动化脚本 无奈公开
        [Browsable(false)]
        public DateFilterMode SelectedDateFilterMode {
            // Casts the combo index straight to the enum, so a value is valid only if it matches
            // an item position from 0 to 3.
            get { return (DateFilterMode)cbMode.SelectedIndex; }
            set { cbMode.SelectedIndex = (int)value; }
        }

        //理论上这个属性不想对外公开 但是为了录制自动化脚本 无奈公开
        [Browsable(false)]
        public string FromDateText {
            get {
                if (txtFromDate.Text != txtFromDate.NullText)
                {
                    return txtFromDate.Text;
                }

                // Text equal to the null caption means no start date, reported as the literal
                // "all".
                return "all";
            }
            set { txtFromDate.Text = value; }
        }

        [Browsable(false)]
        public DateTime? FromDateValue {
            get {
                // Returns a value only when the box reports a valid entry, so a blank,
                // null-caption or unparsable box yields null.
                if (txtFromDate.IsValidValue) {
                    return new Nullable<DateTime>(txtFromDate.Value);
                }

                return null;
            }
        }

        [Browsable(false)]
        public string ToDateText {
            get {
                if (txtToDate.Text != txtToDate.NullText) {
                    return txtToDate.Text;
                }

                // Unlike FromDateText, a missing end date is reported as an empty string.
                return "";
            }
            set { txtToDate.Text = value; }
        }

        [Browsable(false)]
        public DateTime? ToDateValue {
            get {
                if (txtToDate.IsValidValue) {
                    return new Nullable<DateTime>(txtToDate.Value);
                }

                return null;
            }
        }

        [Category("SolnoVan")]
        public int ComboBoxWidth {
            get { return cbMode.Width; }
            set { cbMode.Width = value; }
        }

        [Category("SolnoVan")]
        public int TextBoxWidth {
            get { return txtToDate.Width; }
            // Both boxes share one width; each assignment fires SizeChanged, which repositions the
            // boxes and may widen the control.
            set {
                txtToDate.Width = value;
                txtFromDate.Width = value;
            }
        }

        #endregion
    }
}
