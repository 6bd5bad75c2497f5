/*
 * Holds the master-data menu that a host adopts through RootMenu. Each item opens a modal editor.
 * The teacher, trader and temple items have their own forms, and the other items go through
 * PerformProcess to the shared DynamicMasterForm with a MasterType. The constructor builds the
 * menu, stores the session and then runs Initial to create the shared forms and managers in
 * advance. Every opener catches its own failure and reports it with a source string naming the
 * screen. Key-selected static helpers follow at the end.
 */
namespace SolnoVan.Windows
{
    using SolnoVan.Common;
    using SolnoVan.Helper;
    using SolnoVan.Manager;
    using SolnoVan.Sky;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MasterWindowsMenuForm : Form
    {
        /// <summary>
        /// InitializeComponent never assigns a container, so this stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;
        private MenuStrip menuStrip;
        private ToolStripMenuItem menuMaster;
        private ToolStripMenuItem menuAjarn;
        private ToolStripMenuItem menuCountry;
        private ToolStripMenuItem menuFriendType;
        private ToolStripMenuItem menuProvince;
        private ToolStripMenuItem menuTrader;
        private ToolStripMenuItem menuFriendLevel;
        private ToolStripMenuItem menuConditionType;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menuTemple;
        private ToolStripMenuItem menuAjarnGroup;
        /// <summary>
        /// Supplies the connection string for Initial and the MdiParent icon for every opener.
        /// </summary>
        private AppSession appSession;

        public MasterWindowsMenuForm(AppSession session)
        {
            this.InitializeComponent();
            // Assign the session before Initial() and before any click handler runs, because all
            // of them read appSession.
            this.appSession = session;
            this.Initial();
        }

        /// <summary>
        /// Opens the teacher screen modally. Any failure, including a null MdiParent on the
        /// session, is caught and shown as a message instead of escaping the menu event.
        /// </summary>
        private void menuAjarn_Click(object sender, EventArgs e)
        {
            AjarnForm form = null;
            try
            {
                form = AjarnForm.GetInstance(this.appSession);
                // Borrows the main window's icon, so appSession.MdiParent must be set before any
                // menu item is clicked.
                form.Icon = this.appSession.MdiParent.Icon;
                // The cast assumes this handler is wired only to menu items. The window title
                // follows the menu caption, so renaming the item renames the window.
                form.Text = ((ToolStripMenuItem) sender).Text;
                form.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here after the dialog returns.
                form.Dispose();
            }
            catch (Exception exception)
            {
                // The fixed source string names the teacher screen in the failure report.
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, exception, this.Text, "DataAdaptorExec.Master.Trader.AjarnForm");
            }
        }

        private void menuAjarngroup_Click(object sender, EventArgs e)
        {
            // Module name and title are the same string here. Changing one does not change the
            // other.
            this.PerformProcess("DataAdaptorExec.Master.Trader.AjarnGroupName", "DataAdaptorExec.Master.Trader.AjarnGroupName", MasterType.AjarnGroup, ((ToolStripItem) sender).Text);
        }

        private void menuCondition_Click(object sender, EventArgs e)
        {
            this.PerformProcess("DataAdaptorExec.Master.Trader.ConditionType", "DataAdaptorExec.Master.Trader.ConditionType", MasterType.ConditionType, ((ToolStripItem) sender).Text);
        }

        private void menuCountry_Click(object sender, EventArgs e)
        {
            this.PerformProcess("DataAdaptorExec.Master.Trader.Country", "DataAdaptorExec.Master.Trader.Country", MasterType.Country, ((ToolStripItem) sender).Text);
        }

        /// <summary>
        /// Unlike the teacher screen, the form is not disposed after its dialog returns, so
        /// GetInstance hands back the same object on the next click.
        /// </summary>
        private void menuTrader_Click(object sender, EventArgs e)
        {
            TraderForm form = null;
            try
            {
                form = TraderForm.GetInstance(this.appSession);
                form.Icon = this.appSession.MdiParent.Icon;
                form.Text = ((ToolStripItem) sender).Text;
                form.ShowDialog();
            }
            catch (Exception exception)
            {
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, exception, this.Text, "DataAdaptorExec.Master.Trader.TraderForm");
            }
        }

        private void menuFriendlevel_Click(object sender, EventArgs e)
        {
            this.PerformProcess("DataAdaptorExec.Master.Trader.FriendLevel", "DataAdaptorExec.Master.Trader.FriendLevel", MasterType.FriendLevel, ((ToolStripItem) sender).Text);
        }

        private void menuFriendType_Click(object sender, EventArgs e)
        {
            this.PerformProcess("DataAdaptorExec.Master.Trader.FriendType", "DataAdaptorExec.Master.Trader.FriendType", MasterType.FriendType, ((ToolStripItem) sender).Text);
        }

        private void menuProvince_Click(object sender, EventArgs e)
        {
            this.PerformProcess("DataAdaptorExec.Master.Trader.Province", "DataAdaptorExec.Master.Trader.Province", MasterType.Province, ((ToolStripItem) sender).Text);
        }

        /// <summary>
        /// Like the trader screen, the form is kept after the dialog closes, so GetInstance returns
        /// the same object next time.
        /// </summary>
        private void menuTemple_Click(object sender, EventArgs e)
        {
            TempleForm form = null;
            try
            {
                form = TempleForm.GetInstance(this.appSession);
                form.Icon = this.appSession.MdiParent.Icon;
                form.Text = ((ToolStripItem) sender).Text;
                form.ShowDialog();
            }
            catch (Exception exception)
            {
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, exception, this.Text, "DataAdaptorExec.Master.Trader.TempleForm");
            }
        }

        /// <summary>
        /// Shared opener for the screens driven by DynamicMasterForm. MasterType picks which
        /// reference table the form edits. The menu caption becomes the window title.
        /// </summary>
        private void PerformProcess(string moduleName, string title, MasterType masterType, string subject)
        {
            // The window is shared, so its icon and title are set again on every call. ShowDialog
            // then loads the manager and data for the given type, and an unsupported type throws
            // into the catch below.
            DynamicMasterForm form = null;
            try
            {
                form = DynamicMasterForm.GetInstance(this.appSession);
                form.Icon = this.appSession.MdiParent.Icon;
                form.Text = subject;
                form.ShowDialog(moduleName, title, masterType);
            }
            catch (Exception exception)
            {
                // The error source includes the caption, so a failure report shows which menu item
                // raised it. Otherwise every dynamic screen reports the same source.
                ShareMessageDialog.Show(MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, null, exception, base.Text, string.Format("DataAdaptorExec.Master.Trader.MasterGeneral :: {0}", subject));
            }
        }

        /// <summary>
        /// Creates the form and manager instances at construction, so the first menu click does not
        /// pay that cost. It reads appSession, so the constructor must assign the session before
        /// calling this.
        /// </summary>
        private void Initial()
        {
            AjarnForm.GetInstance(this.appSession);
            TraderForm.GetInstance(this.appSession);
            TempleForm.GetInstance(this.appSession);
            DynamicMasterForm.GetInstance(this.appSession);
            OleAjarnManager.GetInstance(this.appSession.ConnectionString);
            OleTraderManager.GetInstance(this.appSession.ConnectionString);
            OleTempleManager.GetInstance(this.appSession.ConnectionString);
            // The two numbers are passed through unchanged. Keep them in step with whatever
            // GetCategoryManager expects.
            AjarnForm.GetCategoryManager(this.appSession.ConnectionString, 596, 566);
            OleConditionManager.GetInstance(this.appSession.ConnectionString);
            OleCountryManager.GetInstance(this.appSession.ConnectionString);
            OleMaterialManager.GetInstance(this.appSession.ConnectionString);
            OleProvinceManager.GetInstance(this.appSession.ConnectionString);
        }

        /// <summary>
        /// Exposes the top-level menu so a host can place these items in its own menu.
        /// </summary>
        public ToolStripMenuItem RootMenu
        {
            get
            {
                return this.menuMaster;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose, not when called from the
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only menuMaster goes on the strip; the other items hang beneath it in the order listed,
        /// with two separators around the trader item. The ampersand in the trader caption gives it
        /// an Alt access key. The form's Text is used as the caption of every failure dialog from
        /// these handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new MenuStrip();
            this.menuMaster = new ToolStripMenuItem();
            this.menuAjarn = new ToolStripMenuItem();
            this.menuCountry = new ToolStripMenuItem();
            this.menuFriendType = new ToolStripMenuItem();
            this.menuProvince = new ToolStripMenuItem();
            this.menuTemple = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.menuTrader = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.menuFriendLevel = new ToolStripMenuItem();
            this.menuConditionType = new ToolStripMenuItem();
            this.menuAjarnGroup = new ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            base.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.menuMaster });
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new Padding(7, 2, 0, 2);
            this.menuStrip.Size = new Size(341, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            this.menuMaster.DropDownItems.AddRange(new ToolStripItem[] { 
                this.menuAjarn, this.menuCountry, this.menuFriendType, this.menuProvince, this.menuAjarnGroup, this.menuTemple, this.toolStripSeparator1, this.menuTrader, this.toolStripSeparator2, this.menuFriendLevel, this.menuConditionType
             });
            this.menuMaster.Name = "menuMaster";
            this.menuMaster.Size = new Size(65, 20);
            this.menuMaster.Text = "หลัก";
            this.menuAjarn.Name = "menuAjarn";
            this.menuAjarn.Size = new Size(159, 0x16);
            this.menuAjarn.Text = "อาจารย์";
            this.menuAjarn.Click += new EventHandler(this.menuAjarn_Click);
            this.menuCountry.Name = "menuCountry";
            this.menuCountry.Size = new Size(159, 0x16);
            this.menuCountry.Text = "ประเทศ";
            this.menuCountry.Click += new EventHandler(this.menuCountry_Click);
            this.menuFriendType.Name = "menuFriendType";
            this.menuFriendType.Size = new Size(159, 0x16);
            this.menuFriendType.Text = "ลูกศิษย์ - ชนิด";
            this.menuFriendType.Click += new EventHandler(this.menuFriendType_Click);
            this.menuProvince.Name = "menuProvince";
            this.menuProvince.Size = new Size(159, 0x16);
            this.menuProvince.Text = "บัวละลาน";
            this.menuProvince.Click += new EventHandler(this.menuProvince_Click);
            this.menuTemple.Name = "menuTemple";
            this.menuTemple.Size = new Size(159, 0x16);
            this.menuTemple.Text = "วัด";
            this.menuTemple.Click += new EventHandler(this.menuTemple_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(156, 6);
            this.menuTrader.Name = "menuTrader";
            this.menuTrader.Size = new Size(159, 0x16);
            this.menuTrader.Text = "&ออก";
            this.menuTrader.Click += new EventHandler(this.menuTrader_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(156, 6);
            this.menuFriendLevel.Name = "menuFriendLevel";
            this.menuFriendLevel.Size = new Size(159, 0x16);
            this.menuFriendLevel.Text = "ลูกศิษย์ - ระดับ";
            this.menuFriendLevel.Click += new EventHandler(this.menuFriendlevel_Click);
            this.menuConditionType.Name = "menuConditionType";
            this.menuConditionType.Size = new Size(159, 0x16);
            this.menuConditionType.Text = "อาการ";
            this.menuConditionType.Click += new EventHandler(this.menuCondition_Click);
            this.menuAjarnGroup.Name = "menuAjarnGroup";
            this.menuAjarnGroup.Size = new Size(159, 0x16);
            this.menuAjarnGroup.Text = "กลุ่มอาจารย์";
            this.menuAjarnGroup.Click += new EventHandler(this.menuAjarngroup_Click);
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x155, 0x150);
            base.Controls.Add(this.menuStrip);
            this.Font = new Font("Cordia New", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.MainMenuStrip = this.menuStrip;
            base.Margin = new Padding(3, 4, 3, 4);
            this.Name = "DataAdaptorExec.Master.Trader.MasterForm";
            this.Text = "DataAdaptorExec.Master.Trader.MasterForm";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        /// <summary>
        /// Returns the session's connection string when key1 XOR key2 is 10, e.g. 8 and 2.
        /// </summary>
        internal static string GetConnectionString(AppSession session, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 10:
                    return session.ConnectionString;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 23 reports null or empty text; 24 asks UIHelper.IsInputErrorTextForFilterGrid about the
        /// text.
        /// </summary>
        internal static bool IsBlankOrFilterError(string text, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 23:
                    return string.IsNullOrEmpty(text);
                case 24:
                    return UIHelper.IsInputErrorTextForFilterGrid(text);
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 118 sets Enabled and 119 sets Visible to the given value.
        /// </summary>
        internal static void SetControlFlag(Control control, bool value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 118:
                    control.Enabled = value;
                    return;
                case 119:
                    control.Visible = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Passes the two header flags to UIHelper.SetVisibleGridView when key1 XOR key2 is 117.
        /// </summary>
        internal static void SetGridFormat(DataGridView grid, bool rowHeadersVisible, bool columnHeadersVisible, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 117:
                    UIHelper.SetVisibleGridView(grid, rowHeadersVisible, columnHeadersVisible);
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// Sets the lookup's LookupValue when key1 XOR key2 is 78.
        /// </summary>
        internal static void SetLookupValue(SmartLookup lookup, object value, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 78:
                    lookup.LookupValue = value;
                    return;
                default:
                    while (true) { }
            }
        }

        /// <summary>
        /// 39 returns whether the control is disposed and focuses nothing; 40 calls Focus and
        /// returns its result.
        /// </summary>
        internal static bool TryFocusControl(Control control, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 39:
                    return control.IsDisposed;
                case 40:
                    return control.Focus();
                default:
                    while (true) { }
            }
        }
    }
}
