/*
 * A borderless popup month calendar that fills in a DateTimeTextBox, kept as one shared instance
 * that is reused between uses. GetInstance creates or reuses the form and sets its starting date.
 * Show then binds the target box and an optional caller form. The date handlers write into that
 * box, so Show must run before the user picks a date. Picking a valid date, pressing Enter or
 * Escape, or clicking away hides the form instead of closing it, so GetInstance can hand it out
 * again.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoVan.Sky
{
  /// <summary>
  /// Summary description for CalendarDialog.
  /// </summary>
  public  class CalendarDialog : Form
  {
    private System.ComponentModel.IContainer components;

    private DateTimeTextBox dtTextBox;
    /// <summary>
    /// Optional form that gets focus back when the calendar loses activation; when null, nothing is
    /// refocused.
    /// </summary>
    private Form parentForm;

    private static CalendarDialog privateInstance;

    private MonthCalendar monthCalender;

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
          components.Dispose();
      }
      base.Dispose( disposing );
    }

		#region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			  this.monthCalender = new System.Windows.Forms.MonthCalendar();
			  this.SuspendLayout();
			  // 
			  // monthCalender
			  // 
			  this.monthCalender.Location = new System.Drawing.Point(0, 0);
			  this.monthCalender.Name = "monthCalender";
			  this.monthCalender.TabIndex = 1;
			  this.monthCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateSelected);
			  this.monthCalender.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.monthCalendar_KeyPress);
			  this.monthCalender.Click += new System.EventHandler(this.monthCalender_Click);
			  // 
			  // CalendarDialog
			  // 
			  this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			  this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			  this.BackColor = System.Drawing.SystemColors.Control;
			  this.ClientSize = new System.Drawing.Size(208, 166);
			  this.Controls.Add(this.monthCalender);
			  this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			  this.MaximizeBox = false;
			  this.MinimizeBox = false;
			  this.Name = "CalendarDialog";
			  this.ShowInTaskbar = false;
			  this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			  this.TransparencyKey = System.Drawing.SystemColors.Control;
			  this.ResumeLayout(false);

		}
    #endregion

    public static CalendarDialog GetInstance(DateTime? currentDate)
    {
      // A disposed form cannot be shown again, so a fresh one replaces it; otherwise only the
      // selection is reset.
      if (privateInstance == null || privateInstance.IsDisposed)
      {
        privateInstance = new CalendarDialog(currentDate);
      }
      else
      {
        privateInstance.SelectedDate = currentDate;
      }
      return privateInstance;
    }

    public DateTime? SelectedDate
    {
      get
      {
        return this.monthCalender.SelectionStart;
	  }
      set
      {
       // Null maps to today, so the getter never returns null even though the property type is
       // nullable.
       this.monthCalender.SelectionStart = (value == null) ? DateTime.Today : value.Value;
      }
    }

    public CalendarDialog(DateTime? currentDate)
    {
      InitializeComponent();

      this.SelectedDate = currentDate;

      Deactivate += new EventHandler(CalendarDialog_Deactivate);
    }

    public void Show(DateTimeTextBox dtTextBox)
    {
      this.Show(dtTextBox, null);
    }
    public void Show(DateTimeTextBox dtTextBox, Form callerForm)
    {
      this.dtTextBox = dtTextBox;
      this.parentForm = callerForm;
      base.Show();
    }

    public void CalendarDialog_Deactivate(object sender, EventArgs e)
    {
      if (parentForm != null)
      {
        parentForm.Select();
      }

      // Hide rather than Close keeps the instance alive for GetInstance to reuse.
      this.Hide();
    }

    private void monthCalendar_DateSelected(object sender, DateRangeEventArgs e)
    {
      this.dtTextBox.Focus();
      this.dtTextBox.Value = e.Start;
      // The popup stays open when the box rejects the date, so the user can pick again.
      if (this.dtTextBox.IsValidValue)
      {
        this.Hide();
      }
    }

    private void monthCalendar_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Enter (13) writes the current selection, formatted for the box's DateTimeType, and marks
      // the box modified; Escape (27) hides without touching the box.
      if (e.KeyChar == 13)
      {
        this.dtTextBox.Text = DateTimeHelper.ConvertToInputString(dtTextBox.DateTimeType, this.monthCalender.SelectionStart);
        dtTextBox.Modified = true;
        this.Hide();
      }
      else if (e.KeyChar == 27)
      {
        this.Hide();
      }
    }

    private void monthCalender_Click(object sender, EventArgs e)
	  {

	  }
  }
}
