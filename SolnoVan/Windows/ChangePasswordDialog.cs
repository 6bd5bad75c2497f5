/*
 * A modal form with three masked fields (old, new and confirm password) checks its input and
 * writes a hashed new password into the first row of a table in a caller-supplied DataSet.
 * ShowDialog stores that DataSet and shows the form. The OK click runs SavePassword, which calls
 * ValidateInput and then UpdatePassword. ValidateInput gathers every problem into one list and
 * shows it in a single message box. Static helpers below set one control property only when the
 * XOR of their two trailing integers matches a fixed value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using App.Utilities;
using SolnoVan.Manager;
using SolnoVan.Sky;
using SolnoVan.Windows;
namespace SolnoVan.Windows
{
    /// <summary>
    /// Reads and writes the password hash through the DataSet held in dataMain, so that must be set
    /// before OK is pressed.
    /// </summary>
    public class ChangePasswordDialog : Form
    {
        private IContainer components;
        private Label lblOldPassword;
        private TextBox txtOldPassword;
        private Label lblNewPassword;
        private TextBox txtNewPassword;
        private Label lblConfirmPassword;
        private TextBox txtConfirmPassword;
        private Panel pnlButtons;
        private Button btnOK;
        private Button btnCancel;
        private AppSession session;
        /// <summary>
        /// Set by ShowDialog or by the DataMain property; both validation and update look up the
        /// same named table in it and use its row 0.
        /// </summary>
        private DataSet dataMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Many helper calls end with two integers that pick the action. For SetTabIndex on
        /// lblOldPassword, 118 ^ 49 = 71, so TabIndex becomes 47. The text boxes get 1 to 3 by the
        /// same rule, e.g. 268 ^ 331 = 71.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOldPassword = new Label();
            this.txtOldPassword = new TextBox();
            this.lblNewPassword = new Label();
            this.txtNewPassword = new TextBox();
            this.lblConfirmPassword = new Label();
            this.txtConfirmPassword = new TextBox();
            this.pnlButtons = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            AmuletSyncDB.SuspendControlLayout(this.pnlButtons, 312, 287);
            AmuletSyncDB.SuspendControlLayout(this, 509, 469);
            UiResources.SetControlFont(this.lblOldPassword, new Font(AboutDialog.LookupString(1208223672), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)222), 59, 13);
            ConfigDialog.SetControlLocation(this.lblOldPassword, new Point(32, 16), 706, 686);
            RestoreForm.SetControlName(this.lblOldPassword, AboutDialog.LookupString(1208223738), 30, 32);
            UiResources.SetControlSize(this.lblOldPassword, new Size(148, 23), 680, 734);
            SetTabIndex(this.lblOldPassword, 47, 118, 49);
            RestoreForm.SetControlName(this.lblOldPassword, AboutDialog.LookupString(1208223737), 950, 905);
            ControlUtilities.SetLabelAlignment(this.lblOldPassword, ContentAlignment.MiddleRight, 568, 585);
            RestoreForm.SetControlColors(this.txtOldPassword, ForgetPasswordForm.GetThemeColor(673, 752), 899, 924);
            ConfigDialog.SetControlLocation(this.txtOldPassword, new Point(186, 16), 400, 508);
            RestoreForm.SetControlName(this.txtOldPassword, AboutDialog.LookupString(1208223736), 115, 77);
            UiResources.SetPasswordChar(this.txtOldPassword, '*', 941, 909);
            UiResources.SetControlSize(this.txtOldPassword, new Size(275, 23), 712, 702);
            SetTabIndex(this.txtOldPassword, 1, 268, 331);
            UiResources.SetControlFont(this.lblNewPassword, new Font(AboutDialog.LookupString(1208223672), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)222), 72, 126);
            ConfigDialog.SetControlLocation(this.lblNewPassword, new Point(32, 57), 24, 116);
            RestoreForm.SetControlName(this.lblNewPassword, AboutDialog.LookupString(1208223687), 877, 851);
            UiResources.SetControlSize(this.lblNewPassword, new Size(148, 23), 500, 386);
            SetTabIndex(this.lblNewPassword, 47, 797, 858);
            RestoreForm.SetControlName(this.lblNewPassword, AboutDialog.LookupString(1208223686), 264, 311);
            ControlUtilities.SetLabelAlignment(this.lblNewPassword, ContentAlignment.MiddleRight, 660, 741);
            RestoreForm.SetControlColors(this.txtNewPassword, ForgetPasswordForm.GetThemeColor(543, 590), 890, 869);
            ConfigDialog.SetControlLocation(this.txtNewPassword, new Point(186, 57), 371, 287);
            RestoreForm.SetControlName(this.txtNewPassword, AboutDialog.LookupString(1208223685), 898, 956);
            UiResources.SetPasswordChar(this.txtNewPassword, '*', 515, 547);
            UiResources.SetControlSize(this.txtNewPassword, new Size(275, 23), 183, 193);
            SetTabIndex(this.txtNewPassword, 2, 738, 677);
            UiResources.SetControlFont(this.lblConfirmPassword, new Font(AboutDialog.LookupString(1208223672), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)222), 772, 818);
            ConfigDialog.SetControlLocation(this.lblConfirmPassword, new Point(29, 81), 455, 427);
            RestoreForm.SetControlName(this.lblConfirmPassword, AboutDialog.LookupString(1208223684), 938, 916);
            UiResources.SetControlSize(this.lblConfirmPassword, new Size(151, 23), 525, 635);
            SetTabIndex(this.lblConfirmPassword, 47, 308, 371);
            RestoreForm.SetControlName(this.lblConfirmPassword, AboutDialog.LookupString(1208223683), 754, 717);
            ControlUtilities.SetLabelAlignment(this.lblConfirmPassword, ContentAlignment.MiddleRight, 118, 7);
            RestoreForm.SetControlColors(this.txtConfirmPassword, ForgetPasswordForm.GetThemeColor(266, 347), 10, 21);
            ConfigDialog.SetControlLocation(this.txtConfirmPassword, new Point(186, 81), 344, 308);
            RestoreForm.SetControlName(this.txtConfirmPassword, AboutDialog.LookupString(1208223682), 525, 563);
            UiResources.SetPasswordChar(this.txtConfirmPassword, '*', 464, 496);
            UiResources.SetControlSize(this.txtConfirmPassword, new Size(275, 23), 888, 782);
            SetTabIndex(this.txtConfirmPassword, 3, 551, 608);
            RestoreForm.SetControlColors(this.pnlButtons, ForgetPasswordForm.GetThemeColor(175, 255), 880, 879);
            AboutDialog.SetPanelBorderStyle(this.pnlButtons, BorderStyle.FixedSingle, 102, 123);
            AmuletSyncDB.GetControls(this.pnlButtons, 367, 261).Add(this.btnOK);
            AmuletSyncDB.GetControls(this.pnlButtons, 730, 688).Add(this.btnCancel);
            BackupForm.SetDock(this.pnlButtons, DockStyle.Bottom, 458, 392);
            ConfigDialog.SetControlLocation(this.pnlButtons, new Point(0, 109), 9, 101);
            RestoreForm.SetControlName(this.pnlButtons, AboutDialog.LookupString(1208223681), 286, 288);
            UiResources.SetControlSize(this.pnlButtons, new Size(481, 42), 441, 463);
            SetTabIndex(this.pnlButtons, 49, 393, 462);
            LoginDialog.SetAnchor(this.btnOK, AnchorStyles.Top | AnchorStyles.Right, 136, 210);
            UiResources.SetControlFont(this.btnOK, new Font(AboutDialog.LookupString(1208223672), 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)222), 252, 202);
            RestoreForm.SetControlColors(this.btnOK, ForgetPasswordForm.GetThemeColor(694, 740), 715, 747);
            ConfigDialog.SetControlLocation(this.btnOK, new Point(207, 2), 686, 706);
            RestoreForm.SetControlName(this.btnOK, AboutDialog.LookupString(1208223680), 366, 336);
            this.btnOK.Size = new Size(144, 38);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = AboutDialog.LookupString(1208223716);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Enabled = false;
            this.btnCancel.Font = new Font(AboutDialog.LookupString(1208223672), 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)222);
            this.btnCancel.Location = new Point(357, 2);
            this.btnCancel.Name = AboutDialog.LookupString(1208223623);
            this.btnCancel.Size = new Size(103, 38);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = AboutDialog.LookupString(1208223622);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(481, 151);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.lblNewPassword);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.lblOldPassword);
            this.Font = new Font(AboutDialog.LookupString(1208223672), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)222);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = AboutDialog.LookupString(1208223695);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = AboutDialog.LookupString(1208223716);
            this.Shown += new EventHandler(this.ChangePasswordDialog_Shown);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public DataSet DataMain
        {
            get { return this.dataMain; }
            set { this.dataMain = value; }
        }

        /// <summary>
        /// InitializeComponent runs first, so every control exists before the session is stored.
        /// </summary>
        public ChangePasswordDialog(AppSession session)
        {
            this.InitializeComponent();
            this.session = session;
        }

        private void ChangePasswordDialog_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The DataSet is stored before the form is shown, so the click handlers always see the
        /// caller's data.
        /// </summary>
        public DialogResult ShowDialog(DataSet dasMain)
        {
            this.dataMain = dasMain;
            return ForgetPasswordForm.ShowFormDialog(this, 633, 550);
        }

        /// <summary>
        /// Returns false and shows all collected messages if any check fails. An empty field counts
        /// as missing when the length reported for its transformed text is zero.
        /// </summary>
        private bool ValidateInput()
        {
            bool result = true;
            List<string> errors = new List<string>();
            if (OleConfigManager.GetTextLength(ConfigDialog.TransformText(OleConfigManager.GetControlText(this.txtOldPassword, 982, 916), 149, 237), 829, 863) == 0)
            {
                errors.Add(LoginDialog.FormatText(MessageSystem.MissData, OleConfigManager.GetControlText(this.lblOldPassword, 13, 79), 533, 573));
            }
            if (OleConfigManager.GetTextLength(ConfigDialog.TransformText(OleConfigManager.GetControlText(this.txtNewPassword, 998, 932), 332, 308), 399, 493) == 0)
            {
                errors.Add(LoginDialog.FormatText(MessageSystem.MissData, OleConfigManager.GetControlText(this.lblNewPassword, 108, 46), 367, 327));
            }
            if (OleConfigManager.GetTextLength(ConfigDialog.TransformText(OleConfigManager.GetControlText(this.txtConfirmPassword, 9, 75), 342, 302), 1022, 924) == 0)
            {
                errors.Add(LoginDialog.FormatText(MessageSystem.MissData, OleConfigManager.GetControlText(this.lblConfirmPassword, 276, 342), 81, 121));
            }
            // These checks form one else-if chain, so at most one of the three adds a message.
            // When this first condition holds, the hash comparison and the old-equals-new check
            // are both skipped.
            if (OleConfigManager.GetTextLength(ConfigDialog.TransformText(OleConfigManager.GetControlText(this.txtNewPassword, 370, 304), 42, 82), 1020, 926) > 0
                && OleConfigManager.GetTextLength(ConfigDialog.TransformText(OleConfigManager.GetControlText(this.txtConfirmPassword, 929, 995), 238, 150), 890, 792) > 0
                && UiResources.CheckLogin(OleConfigManager.GetControlText(this.txtNewPassword, 360, 298), OleConfigManager.GetControlText(this.txtConfirmPassword, 1006, 940), 368, 292))
            {
                errors.Add(ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223694), OleConfigManager.GetControlText(this.lblNewPassword, 773, 839), OleConfigManager.GetControlText(this.lblConfirmPassword, 202, 136), 185, 130));
            }
            else if (OleConfigManager.GetTextLength(ConfigDialog.TransformText(OleConfigManager.GetControlText(this.txtOldPassword, 26, 88), 357, 285), 292, 326) > 0
                && this.txtNewPassword.Text.Trim().Length > 0
                && this.txtConfirmPassword.Text.Trim().Length > 0
                && this.dataMain.Tables[AboutDialog.LookupString(1208223655)].Rows.Count > 0)
            {
                DataRow row = this.dataMain.Tables[AboutDialog.LookupString(1208223655)].Rows[0];
                // Checks the typed old password against the hash stored in the row, using the same
                // column that UpdatePassword later overwrites.
                if (!Cryptographer.CompareHash(row[AboutDialog.LookupString(1208223730)].ToString(), this.txtOldPassword.Text))
                {
                    errors.Add(string.Format(AboutDialog.LookupString(1208223693), this.lblOldPassword.Text));
                }
            }
            else if (this.txtOldPassword.Text == this.txtNewPassword.Text)
            {
                errors.Add(string.Format(AboutDialog.LookupString(1208223692), this.lblOldPassword.Text, this.lblNewPassword.Text));
            }
            if (errors.Count > 0)
            {
                ShareMessageDialog.Show(AboutDialog.LookupString(1208223743), AboutDialog.LookupString(1208223691), errors.ToArray(), null, this.Text);
                result = false;
            }
            return result;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An OK result is requested only after saving succeeds. On failure nothing is set and
            // the form stays open with the error box shown.
            if (this.SavePassword())
            {
                BackupForm.SetDialogResult(this, DialogResult.OK, 266, 351);
            }
        }

        /// <summary>
        /// Validation must pass before the row is touched, so a rejected input never changes the
        /// DataSet.
        /// </summary>
        private bool SavePassword()
        {
            bool result = false;
            if (this.ValidateInput())
            {
                this.UpdatePassword();
                result = true;
            }
            return result;
        }

        private void UpdatePassword()
        {
            // Writes only when the count reported for the table's rows is exactly 1. With zero or
            // several rows, nothing is changed.
            if (LoginDialog.GetCount(UiResources.GetTableRows(AboutDialog.GetDataTable(LoginDialog.GetTables(this.dataMain, 281, 297), AboutDialog.LookupString(1208223655), 977, 998), 561, 605), 716, 692) == 1)
            {
                DataRow row = LoginDialog.GetTables(this.dataMain, 948, 900)[AboutDialog.LookupString(1208223655)].Rows[0];
                // Stores a hash of the new text, not the text itself. This is the same column that
                // ValidateInput compares against.
                row[AboutDialog.LookupString(1208223730)] = Cryptographer.ComputeHash(this.txtNewPassword.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            BackupForm.SetDialogResult(this, DialogResult.Cancel, 34, 119);
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used.
        /// </summary>
        static ChangePasswordDialog()
        {
            ForgetPasswordForm.RegisterResourceResolver();
        }

        internal static void SetMarginOrPadding(Control control, Padding value, int key1, int key2)
        {
            // For example, key1 = 1 and key2 = 68 give 69, which sets Padding, while a result of
            // 68 sets Margin. Any other result leaves the control unchanged.
            switch (key2 ^ key1)
            {
                case 69:
                    control.Padding = value;
                    break;
                case 68:
                    control.Margin = value;
                    break;
            }
        }

        internal static void SetTabIndex(Control control, int value, int key1, int key2)
        {
            if ((key2 ^ key1) == 71)
            {
                control.TabIndex = value;
            }
        }

        internal static void SetImage(ToolStripItem item, Image image, int key1, int key2)
        {
            if ((key2 ^ key1) == 122)
            {
                item.Image = image;
            }
        }

        internal static void SetIcon(Form form, Icon icon, int key1, int key2)
        {
            if ((key2 ^ key1) == 52)
            {
                form.Icon = icon;
            }
        }

        /// <summary>
        /// Picks the property from key2 ^ key1: 52 sets TabStop, 53 Visible, 54 AutoSize and 51
        /// Enabled. Any other result does nothing.
        /// </summary>
        internal static void SetFlag(Control control, bool value, int key1, int key2)
        {
            switch (key2 ^ key1)
            {
                case 52:
                    control.TabStop = value;
                    break;
                case 53:
                    control.Visible = value;
                    break;
                case 54:
                    control.AutoSize = value;
                    break;
                case 51:
                    control.Enabled = value;
                    break;
            }
        }

        /// <summary>
        /// Creates the folder and applies the access rule only when key2 ^ key1 equals 117.
        /// Otherwise the call does nothing.
        /// </summary>
        internal static void CreateFolderWithSecurity(string path, IdentityReference identity, FileSystemRights rights, AccessControlType controlType, int key1, int key2)
        {
            if ((key2 ^ key1) == 117)
            {
                AmuletHelper.CreateFolderAndSecurity(path, identity, rights, controlType);
            }
        }

        /// <summary>
        /// SettingsBase.Synchronized returns a synchronized wrapper around the given settings
        /// object.
        /// </summary>
        internal static SettingsBase SynchronizeSettings(SettingsBase settings, int key1, int key2)
        {
            return SettingsBase.Synchronized(settings);
        }

        internal static IEnumerator GetArrangedEnumerator(ArrangedElementCollection collection, int key1, int key2)
        {
            return collection.GetEnumerator();
        }

        /// <summary>
        /// Fills the lookup from the data source with the given display and value members when key2
        /// ^ key1 equals 18.
        /// </summary>
        internal static void FillLookup(SmartLookup lookup, object dataSource, object displayMember, object valueMember, int key1, int key2)
        {
            if ((key2 ^ key1) == 18)
            {
                UIHelper.FillControl(lookup, dataSource, displayMember, valueMember);
            }
        }

        internal static void SetGridColor(DataGridView grid, Color color, int key1, int key2)
        {
            // A result of 8 sets the grid line colour and 7 sets the background colour. Other
            // results leave the grid unchanged.
            switch (key2 ^ key1)
            {
                case 8:
                    grid.GridColor = color;
                    break;
                case 7:
                    grid.BackgroundColor = color;
                    break;
            }
        }

        /// <summary>
        /// Sets RowHeadersWidth only when key2 ^ key1 equals 103.
        /// </summary>
        internal static void SetRowHeadersWidth(DataGridView grid, int width, int key1, int key2)
        {
            if ((key2 ^ key1) == 103)
            {
                grid.RowHeadersWidth = width;
            }
        }
    }
}
