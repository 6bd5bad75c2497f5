/*
 * A modal dialog for editing a multi-line block of text, with Cancel and OK buttons in a bottom
 * panel. The constructor builds the layout, then puts the given text into the box. It also assigns
 * the topic text to the form. The caller reads FreeText after OK and can show the same instance
 * again through ShowDialog(string). The class also holds static helpers, most of which forward to
 * a single framework member. Two of them pick between members by the xor of their key arguments,
 * and the static constructor runs ShareWarningDialog.InitializeRuntime before any of them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using App.Forms.Resources;
using SolnoVan.Media;
using Microsoft.Reporting.WinForms;
using ReportView = Microsoft.Reporting.WinForms.ReportViewer;
namespace SolnoVan.Windows {
   /// <summary>
   /// The text box is docked to fill the form above a 30-pixel panel docked at the bottom. The
   /// border style is a fixed tool window, and MinimumSize keeps the client area from shrinking.
   /// </summary>
   public class ShareFreeTextDialog : Form {
      private System.ComponentModel.IContainer components;
      private Panel panelButtons;
      private Button buttonCancel;
      private Button buttonOK;
      private TextBox textBoxFreeText;
      private string freeTextValue;
      /// <summary>
      /// Releases the container only on an explicit Dispose call, not from the finalizer, then lets
      /// Form release its child controls.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if(disposing&&(components!=null)){
         components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// Layout is suspended on the panel and the form while the controls are set up, then resumed,
      /// and PerformLayout applies the docking once. Each button carries a DialogResult, so a click
      /// closes a modal show. CancelButton also maps Escape to Cancel.
      /// </summary>
      private void InitializeComponent() {
      panelButtons = new Panel();
      buttonCancel = new Button();
      buttonOK = new Button();
      textBoxFreeText = new TextBox();
      ResourceAccessor.SuspendControlLayout(panelButtons, 724, 640);
      ResourceAccessor.SuspendControlLayout(this, 238, 187);
      ShareMessageDialog.SetControlColor(panelButtons, UIHelper.PickColor(977, 910), 32, 80);
      AmuletDialog.GetControls(panelButtons, 567, 514).Add(buttonCancel);
      AmuletDialog.GetControls(panelButtons, 753, 708).Add(buttonOK);
      MediaHelper.SetControlDock(panelButtons, System.Windows.Forms.DockStyle.Bottom, 64, 64);
      ResourceAccessor.SetControlLocation(panelButtons, new System.Drawing.Point(0,236), 306, 373);
      AmuletHelper.SetControlMargin(panelButtons, new System.Windows.Forms.Padding(3,4,3,4), 281, 381);
      UIHelper.AssignControlLabel(panelButtons, UIHelper.DecryptString(375271809), 162, 139);
      ActivationDialog.SetControlSize(panelButtons, new System.Drawing.Size(681,30), 71, 5);
      ImageFullSizeDialog.ApplyControlSize(panelButtons, 1009, 981, 1022);
      HtmlHelper.SetAnchor(buttonCancel, System.Windows.Forms.AnchorStyles.Top|
         System.Windows.Forms.AnchorStyles.Right, 330, 273);
      ShareMessageDialog.SetDialogResult(buttonCancel, System.Windows.Forms.DialogResult.Cancel, 47, 27);
      ResourceAccessor.SetControlLocation(buttonCancel, new System.Drawing.Point(588,1), 514, 581);
      AmuletHelper.SetControlMargin(buttonCancel, new System.Windows.Forms.Padding(3,4,3,4), 608, 516);
      UIHelper.AssignControlLabel(buttonCancel, UIHelper.DecryptString(375271808), 847, 870);
      ActivationDialog.SetControlSize(buttonCancel, new System.Drawing.Size(87,27), 108, 46);
      ImageFullSizeDialog.ApplyControlSize(buttonCancel, 5, 240, 219);
      UIHelper.AssignControlLabel(buttonCancel, UIHelper.DecryptString(375271811), 608, 586);
      PreviewDocDialog.SetButtonVisualStyle(buttonCancel, true, 900, 1011);
      HtmlHelper.AttachHandler(buttonCancel, new System.EventHandler(buttonCancel_Click), 87, 0);
      HtmlHelper.SetAnchor(buttonOK, System.Windows.Forms.AnchorStyles.Top|
         System.Windows.Forms.AnchorStyles.Right, 965, 926);
      ShareMessageDialog.SetDialogResult(buttonOK, System.Windows.Forms.DialogResult.OK, 570, 526);
      ResourceAccessor.SetControlLocation(buttonOK, new System.Drawing.Point(499,1), 894, 825);
      AmuletHelper.SetControlMargin(buttonOK, new System.Windows.Forms.Padding(3,4,3,4), 888, 796);
      UIHelper.AssignControlLabel(buttonOK, UIHelper.DecryptString(375271810), 946, 923);
      ActivationDialog.SetControlSize(buttonOK, new System.Drawing.Size(87,27), 924, 990);
      ImageFullSizeDialog.ApplyControlSize(buttonOK, 4, 495, 452);
      UIHelper.AssignControlLabel(buttonOK, UIHelper.DecryptString(375271813), 1020, 982);
      PreviewDocDialog.SetButtonVisualStyle(buttonOK, true, 998, 913);
      HtmlHelper.AttachHandler(buttonOK, new System.EventHandler(buttonOK_Click), 501, 418);
      ShareMessageDialog.SetControlColor(textBoxFreeText, UIHelper.PickColor(813, 845), 71, 55);
      MediaHelper.SetControlDock(textBoxFreeText, System.Windows.Forms.DockStyle.Fill, 977, 977);
      ResourceAccessor.SetControlLocation(textBoxFreeText, new System.Drawing.Point(0,0), 238, 169);
      textBoxFreeText.Margin = new System.Windows.Forms.Padding(3,4,3,4);
      textBoxFreeText.Multiline = true;
      textBoxFreeText.Name = UIHelper.DecryptString(375271812);
      textBoxFreeText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      textBoxFreeText.Size = new System.Drawing.Size(681,236);
      textBoxFreeText.TabIndex = 1;
      AutoScaleDimensions = new System.Drawing.SizeF(7F,16F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      CancelButton = buttonCancel;
      ClientSize = new System.Drawing.Size(681,266);
      Controls.Add(textBoxFreeText);
      Controls.Add(panelButtons);
      Font = new System.Drawing.Font(
         UIHelper.DecryptString(375271815),9.75F,System.Drawing.FontStyle.Regular,
         System.Drawing.GraphicsUnit.Point,((byte)(222)));
      FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      Margin = new System.Windows.Forms.Padding(3,4,3,4);
      MinimumSize = new System.Drawing.Size(687,290);
      Name = UIHelper.DecryptString(375271814);
      ShowIcon = false;
      StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      Text = UIHelper.DecryptString(375271817);
      Shown+= ShareFreeTextDialog_Shown;
      panelButtons.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
      }
      /// <summary>
      /// Holds the text accepted by the last OK, not the live contents of the box.
      /// </summary>
      public string FreeText{
      get{
      return freeTextValue;
      }
      }
      /// <summary>
      /// InitializeComponent must run first because the lines below use the text box. freeText
      /// fills the box but not FreeText.
      /// </summary>
      public ShareFreeTextDialog(string freeText, string topicText) {
      InitializeComponent();
      UIHelper.AssignControlLabel(this, topicText, 34, 8);
      UIHelper.AssignControlLabel(textBoxFreeText, freeText, 183, 157);
      AmuletDialog.FocusControl(textBoxFreeText, 132, 230);
      // Moves the caret to the end of the text; an empty text gives position 0.
      textBoxFreeText.SelectionStart = textBoxFreeText.Text.Length;
      }
      /// <summary>
      /// Reuses the same instance for new text: refills the box, focuses it and puts the caret
      /// after the last character before showing it modally again.
      /// </summary>
      public DialogResult ShowDialog(string freeText) {
      UIHelper.AssignControlLabel(textBoxFreeText, freeText, 437, 415);
      AmuletDialog.FocusControl(textBoxFreeText, 222, 188);
      textBoxFreeText.SelectionStart = textBoxFreeText.Text.Length;
      // The parameterless Form overload returns the result of whichever button closed the form, or
      // Cancel when the form is closed from its title bar.
      return base.ShowDialog();
      }
      private void buttonOK_Click(object sender, System.EventArgs e) {
      // The text is copied only on OK, so FreeText stays null until OK has been clicked at least
      // once and keeps the last accepted text after a later Cancel.
      freeTextValue = HtmlHelper.GetText(textBoxFreeText, 491, 497);
      }
      private void buttonCancel_Click(object sender, System.EventArgs e) {
      // Cancel closes the form through its Cancel dialog result and keeps it for a later ShowDialog.
      DialogResult = DialogResult.Cancel;
      }
      private void ShareFreeTextDialog_Shown(object sender, System.EventArgs e) {
      // Focus is set again once the form is visible, because focusing a control before the form is
      // shown may not take effect.
      AmuletDialog.FocusControl(textBoxFreeText, 630, 532);
      }
      /// <summary>
      /// Runs once, before the first instance or static member of this class is used.
      /// </summary>
      static ShareFreeTextDialog() {
      ShareWarningDialog.InitializeRuntime();
      }
      internal static DataTableCollection GetTables(DataSet dataSet,int key1, int key2) {
      return dataSet.Tables;
      }
      /// <summary>
      /// Substring throws when startIndex plus length runs past the end of the text.
      /// </summary>
      internal static string GetSubstring(string text,int startIndex, int length, int key1, int key2) {
      return text.Substring(startIndex,length);
      }
      internal static void SetProcessingMode(ReportView viewer,ProcessingMode mode,
      int key1, int key2) {
      viewer.ProcessingMode = mode;
      }
      internal static Form GetMdiParent(AppSession session, int key1, int key2) {
      return session.MdiParent;
      }
      internal static string ConcatTexts(string text1, string text2, string text3,
      string text4, int key1, int key2) {
      // String concatenation treats a null part as empty, so the result is never null: "a", null,
      // "b", "" gives "ab".
      return text1 + text2 + text3 + text4;
      }
      internal static void SetFilterWidths(SolnoVan.Sky.DateFilterControl filter,
      int width, int key1, int key2) {
      // The xor of the two keys picks the member: 57 sets the text box width, any other value sets
      // the combo box width.
      switch(key2 ^ key1) {
      // For example, key1 = 40 and key2 = 17 give 40 ^ 17 = 57, so the text box width is set.
      case 57:
      filter.TextBoxWidth = width;
      break;
      default:
      filter.ComboBoxWidth = width;
      break;
      }
      }
      internal static System.Collections.IEnumerator GetElementEnumerator(
      System.Windows.Forms.Layout.ArrangedElementCollection
      elements, int key1, int key2) {
      return elements.GetEnumerator();
      }
      internal static bool ContainsColumn(
      System.Data.DataColumnCollection columns, string columnName, int key1, int key2) {
      return columns.Contains(columnName);
      }
      internal static System.TimeSpan DifferenceFrom(
      ref System.DateTime date, System.DateTime other, int key1, int key2) {
      // The date is passed by ref but only read. The result is negative when other is later: 10:00
      // minus 12:00 gives minus two hours.
      return date.Subtract(other);
      }
      internal static System.Windows.Forms.DataGridViewRow GetRowAt(
      System.Windows.Forms.DataGridViewRowCollection rows,
      int index, int key1, int key2) {
      // An index outside the collection makes the indexer throw.
      return rows[index];
      }
      /// <summary>
      /// Returns the index of the nearest row matching the states, or -1 when none does.
      /// </summary>
      internal static int GetAdjacentRow(
      System.Windows.Forms.DataGridViewRowCollection rows,
      int index, System.Windows.Forms.DataGridViewElementStates states,
      int key1, int key2) {
      // An xor of 18 looks backwards for a row matching the states, any other value looks
      // forwards.
      switch(key2 ^ key1) {
      // For example, key1 = 7 and key2 = 21 give 7 ^ 21 = 18, so the previous matching row is
      // returned.
      case 18:
      return rows.GetPreviousRow(index,states);
      default:
      return rows.GetNextRow(index,states);
      }
      }
      internal static void SetDataSource(
      System.Windows.Forms.BindingSource bindingSource, object dataSource,
      int key1,int key2) {
      bindingSource.DataSource = dataSource;
      }
      internal static void SetDescription(
      System.Windows.Forms.FolderBrowserDialog dialog,
      string description, int key1, int key2) {
      dialog.Description = description;
      }
      internal static void SetView(
      System.Windows.Forms.ListView listView,
      System.Windows.Forms.View view, int key1, int key2) {
      listView.View = view;
      }
      internal static void AddClickHandler(
      System.Windows.Forms.ToolStripItem item,
      System.EventHandler handler, int key1, int key2) {
      // Each call adds the handler again, so adding the same handler twice runs it twice per
      // click.
      item.Click += handler;
      }
   }
}
