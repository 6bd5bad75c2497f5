/*
 * Builds a small window whose only control is a menu strip with one root item. Its drop-down holds
 * ten entries in a fixed order, and the handlers behind them open the configuration, password,
 * backup, restore and about dialogs or launch an external program. Every handler works through the
 * AppSession given to the constructor. The password path loads a schema, merges in the stored
 * record, requires exactly one row, and writes back only the edited value. The static helpers at
 * the end each set or read a single property, and they ignore their trailing integer pair.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using App.Utilities;

namespace SolnoVan.Windows
{
    /// <summary>
    /// Amulet config tool window
    /// </summary>
    public class AmuletConfigMenuForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem rootMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configMenuItem;
        private System.Windows.Forms.ToolStripMenuItem externalToolMenuItem;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripMenuItem backupMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreMenuItem;
        private System.Windows.Forms.ToolStripSeparator separator3;
        private System.Windows.Forms.ToolStripMenuItem reservedMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordMenuItem;
        private System.Windows.Forms.ToolStripSeparator separator1;
        /// <summary>
        /// Set once in the constructor and read by SetMenuImages and every click handler, so it
        /// must be assigned before any menu item can be clicked.
        /// </summary>
        private AppSession session;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(), not from the finalizer,
        /// then lets the base Form release its own handle.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates every item before wiring any of them, because the drop-down list refers to all
        /// ten at once. The list order sets the menu order, and reservedMenuItem is added but
        /// hidden. The final ResumeLayout(false) and PerformLayout calls lay out the strip before
        /// the form, so the form measures a strip that is already sized.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.rootMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.externalToolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.reservedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            AmuletSyncDB.SuspendControlLayout( this.mainMenuStrip, 825, 798 );
            AmuletSyncDB.SuspendControlLayout( this, 741, 717 );

            System.Windows.Forms.ToolStripItemCollection menuItems = UiResources.GetToolStripItems( this.mainMenuStrip, 344, 276 );
            LoginDialog.AddToolStripItems( menuItems, new System.Windows.Forms.ToolStripItem[] {
            this.rootMenuItem}, 135, 167 );
            ConfigDialog.SetControlLocation( this.mainMenuStrip, new System.Drawing.Point( 0, 0 ), 970, 934 );
            RestoreForm.SetControlName( this.mainMenuStrip, AboutDialog.LookupString( 1208223642 ), 614, 600 );
            ChangePasswordDialog.SetMarginOrPadding( this.mainMenuStrip, new System.Windows.Forms.Padding( 7, 2, 0, 2 ), 441, 508 );
            UiResources.SetControlSize( this.mainMenuStrip, new System.Drawing.Size( 331, 24 ), 238, 152 );
            ChangePasswordDialog.SetTabIndex( this.mainMenuStrip, 1, 851, 788 );
            RestoreForm.SetControlName( this.mainMenuStrip, AboutDialog.LookupString( 1208223642 ), 351, 352 );

            System.Windows.Forms.ToolStripItemCollection dropDownItems = SolnoVan.Manager.OleConfigManager.GetDropDownItems( this.rootMenuItem, 303, 378 );
            LoginDialog.AddToolStripItems( dropDownItems, new System.Windows.Forms.ToolStripItem[]
            {
                this.configMenuItem,
                this.changePasswordMenuItem,
                this.separator1,
                this.externalToolMenuItem,
                this.separator2,
                this.backupMenuItem,
                this.restoreMenuItem,
                this.separator3,
                this.reservedMenuItem,
                this.aboutMenuItem
            }, 598, 630 );
            this.rootMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            RestoreForm.SetToolItemText( this.rootMenuItem, AboutDialog.LookupString( 1208223641 ), 246, 213 );
            AmuletSyncDB.SetItemSize( this.rootMenuItem, new System.Drawing.Size( 43, 20 ), 864, 798 );
            RestoreForm.SetToolItemText( this.rootMenuItem, AboutDialog.LookupString( 1208223640 ), 159, 187 );

            RestoreForm.SetToolItemText( this.configMenuItem, AboutDialog.LookupString( 1208223719 ), 297, 266 );
            AmuletSyncDB.SetItemSize( this.configMenuItem, new System.Drawing.Size( 152, 22 ), 1010, 908 );
            RestoreForm.SetToolItemText( this.configMenuItem, AboutDialog.LookupString( 1208223718 ), 22, 50 );
            ForgetPasswordForm.AddClickHandler( this.configMenuItem, new System.EventHandler( this.OnConfigClick ), 83, 6 );

            RestoreForm.SetToolItemText( this.changePasswordMenuItem, AboutDialog.LookupString( 1208223717 ), 880, 851 );
            AmuletSyncDB.SetItemSize( this.changePasswordMenuItem, new System.Drawing.Size( 152, 22 ), 209, 175 );
            RestoreForm.SetToolItemText( this.changePasswordMenuItem, AboutDialog.LookupString( 1208223716 ), 499, 471 );
            ForgetPasswordForm.AddClickHandler( this.changePasswordMenuItem, new System.EventHandler( this.OnChangePasswordClick ), 475, 398 );

            RestoreForm.SetToolItemText( this.separator1, AboutDialog.LookupString( 1208223715 ), 745, 714 );
            AmuletSyncDB.SetItemSize( this.separator1, new System.Drawing.Size( 149, 6 ), 634, 516 );

            RestoreForm.SetToolItemText( this.externalToolMenuItem, AboutDialog.LookupString( 1208223714 ), 420, 391 );
            AmuletSyncDB.SetItemSize( this.externalToolMenuItem, new System.Drawing.Size( 152, 22 ), 772, 890 );
            RestoreForm.SetToolItemText( this.externalToolMenuItem, AboutDialog.LookupString( 1208223713 ), 946, 918 );
            ForgetPasswordForm.AddClickHandler( this.externalToolMenuItem, new System.EventHandler( this.OnExternalToolClick ), 743, 690 );

            RestoreForm.SetToolItemText( this.separator2, AboutDialog.LookupString( 1208223712 ), 591, 620 );
            AmuletSyncDB.SetItemSize( this.separator2, new System.Drawing.Size( 149, 6 ), 488, 406 );

            RestoreForm.SetToolItemText( this.backupMenuItem, AboutDialog.LookupString( 1208223727 ), 227, 192 );
            AmuletSyncDB.SetItemSize( this.backupMenuItem, new System.Drawing.Size( 152, 22 ), 614, 536 );
            RestoreForm.SetToolItemText( this.backupMenuItem, AboutDialog.LookupString( 1208223726 ), 753, 725 );
            ForgetPasswordForm.AddClickHandler( this.backupMenuItem, new System.EventHandler( this.OnBackupClick ), 433, 484 );

            RestoreForm.SetToolItemText( this.restoreMenuItem, AboutDialog.LookupString( 1208223725 ), 296, 267 );
            AmuletSyncDB.SetItemSize( this.restoreMenuItem, new System.Drawing.Size( 152, 22 ), 951, 969 );
            RestoreForm.SetToolItemText( this.restoreMenuItem, AboutDialog.LookupString( 1208223620 ), 8, 44 );
            this.restoreMenuItem.Click += new System.EventHandler( this.OnRestoreClick );

            this.separator3.Name = AboutDialog.LookupString( 1208223724 );
            this.separator3.Size = new System.Drawing.Size( 149, 6 );

            this.reservedMenuItem.Name = AboutDialog.LookupString( 1208223723 );
            this.reservedMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.reservedMenuItem.Text = AboutDialog.LookupString( 1208223722 );
            this.reservedMenuItem.Visible = false;

            this.aboutMenuItem.Name = AboutDialog.LookupString( 1208223721 );
            this.aboutMenuItem.Size = new System.Drawing.Size( 152, 22 );
            this.aboutMenuItem.Text = AboutDialog.LookupString( 1208223720 );
            this.aboutMenuItem.Click += new System.EventHandler( this.OnAboutClick );

            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 16F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 331, 322 );
            this.Controls.Add( this.mainMenuStrip );

            this.Font = new System.Drawing.Font( AboutDialog.LookupString( 1208223672 ), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0xde ) ) );
            this.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );

            this.Name = AboutDialog.LookupString( 1208223735 );
            this.Text = AboutDialog.LookupString( 1208223734 );

            this.mainMenuStrip.ResumeLayout( false );
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        /// <summary>
        /// InitializeComponent must run before SetMenuImages, since the images are put on items
        /// that it creates. The session is stored before the images are set because the image
        /// lookups read it.
        /// </summary>
        public AmuletConfigMenuForm( AppSession session )
        {
            InitializeComponent();
            this.session = session;
            SetMenuImages();
        }

        /// <summary>
        /// Exposes the root item so other code can show or merge this menu elsewhere.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem RootMenu
        {
            get
            {
                return rootMenuItem;
            }
        }

        /// <summary>
        /// Runs once, before the first instance or static member of this class is used.
        /// </summary>
        static AmuletConfigMenuForm()
        {
            ForgetPasswordForm.RegisterResourceResolver();
        }

        /// <summary>
        /// Looks up each image by a string key. configMenuItem and reservedMenuItem take theirs
        /// from a list obtained from the session, while aboutMenuItem reads session.ImageList2
        /// directly.
        /// </summary>
        private void SetMenuImages()
        {
            ChangePasswordDialog.SetImage( configMenuItem, SolnoVan.Manager.OleConfigManager.GetImages( SolnoVan.Manager.OleConfigManager.GetSessionImageList( session, 880, 876 ), 78, 116 )[AboutDialog.LookupString( 1208223733 )], 512, 634 );
            reservedMenuItem.Image = SolnoVan.Manager.OleConfigManager.GetImages( SolnoVan.Manager.OleConfigManager.GetSessionImageList( session, 170, 182 ), 641, 699 )[AboutDialog.LookupString( 1208223732 )];
            aboutMenuItem.Image = session.ImageList2.Images[AboutDialog.LookupString( 1208223731 )];
        }

        ///<summary>Change database </summary>
        private void OnConfigClick( object sender, EventArgs e )
        {
            // The dialog is created outside the try block, so the finally block disposes it only
            // once construction has succeeded.
            ConfigDialog dialog = new ConfigDialog( session );

            try
            {
                // The cast assumes this handler is attached only to a ToolStripMenuItem. The
                // clicked item's Text is passed along with the dialog.
                RestoreForm.SetControlName( dialog, ( (ToolStripMenuItem)sender ).Text, 864, 863 );
                ChangePasswordDialog.SetIcon( dialog, AmuletSyncHelper.GetFormIcon( this, 497, 415 ), 375, 323 );

                dialog.ShowDialog();
            }
            finally
            {
                if( dialog != null )
                {
                    ( (IDisposable)dialog ).Dispose();
                }
            }
        }

        ///<summary>Change password</summary>
        private void OnChangePasswordClick( object sender, EventArgs e )
        {
            DataSet data;
            DataRow newRow, storedRow;

            ChangePasswordDialog dialog = new ChangePasswordDialog( session );

            try
            {
                data = new DataSet();
                AmuletSyncHelper.MergeDataSets( data, UiResources.LoadSchema( RestoreForm.GetSessionValue( session, 569, 556 ), AboutDialog.LookupString( 1208223655 ), 577, 589 ), 285, 291 );
                LoginDialog.ClearDataSet( data, 898, 942 );
                AmuletSyncHelper.MergeDataSets( data, new SolnoVan.Manager.OleConfigManager( RestoreForm.GetSessionValue( session, 448, 469 ) ).GetRecord(), 276, 298 );
                LoginDialog.ClearDataSet( data, 890, 855 );

                // The && short-circuits: the dialog opens only when the table holds exactly one
                // row. With zero or several rows the click does nothing and shows no message.
                if( LoginDialog.GetCount( UiResources.GetTableRows( AboutDialog.GetDataTable( LoginDialog.GetTables( data, 407, 423 ), AboutDialog.LookupString( 1208223655 ), 993, 982 ), 735, 691 ), 456, 432 ) == 1
                    && dialog.ShowDialog( data ) == DialogResult.OK )
                {
                    DataSet mainData = dialog.DataMain;
                    // Reads row 0 of the dialog's edited copy, which the check above guarantees
                    // exists in the source data.
                    newRow = UiResources.GetTableRows( AboutDialog.GetDataTable( LoginDialog.GetTables( mainData, 254, 206 ), AboutDialog.LookupString( 1208223655 ), 427, 412 ), 540, 624 )[0];

                    // Row 0 of the originally loaded data. The user id comes from this row, not
                    // from the edited copy.
                    storedRow = AboutDialog.GetDataTable( LoginDialog.GetTables( data, 675, 659 ), AboutDialog.LookupString( 1208223655 ), 723, 740 ).Rows[0];
                    // Copies only the edited column into the stored row, so the other stored
                    // values stay as they were loaded.
                    UIHelper.FillRow( storedRow, AboutDialog.LookupString( 1208223730 ), newRow[AboutDialog.LookupString( 1208223730 )] );

                    // The message depends on SavePassword's result. For example, an id of 0 gives
                    // false, and the failure text is shown.
                    if( SavePassword( Convert.ToInt32( storedRow[AboutDialog.LookupString( 1208223729 )] ), newRow[AboutDialog.LookupString( 1208223730 )].ToString() ) )
                    {
                        ShareWarningDialog.Show( AboutDialog.LookupString( 1208223728 ), this.Text );
                    }
                    else
                    {
                        ShareWarningDialog.Show( AboutDialog.LookupString( 1208223743 ), this.Text );
                    }

                    newRow = null;
                    storedRow = null;
                    mainData = null;
                }

                data = null;
            }
            finally
            {
                if( dialog != null )
                {
                    ( (IDisposable)dialog ).Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true only if userId is positive and UpdatePassword does not throw. A
        /// non-positive id skips the update without a message.
        /// </summary>
        private bool SavePassword( int userId, string password )
        {
            bool saved = false;

            if( userId > 0 )
            {
                try
                {
                    new SolnoVan.Manager.OleConfigManager( RestoreForm.GetSessionValue( session, 533, 512 ) ).UpdatePassword( userId, password );
                    saved = true;
                }
                catch( Exception ex )
                {
                    // A thrown exception shows this error dialog and leaves saved false. The
                    // caller then also shows its own failure message, so the user sees two
                    // dialogs.
                    ShareMessageDialog.Show( MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, (string[])null, ex, SolnoVan.Manager.OleConfigManager.GetControlText( this, 1010, 944 ), AboutDialog.LookupString( 1208223742 ) );
                }
            }

            return saved;
        }

        private void OnExternalToolClick( object sender, EventArgs e )
        {
            try
            {
                // Builds the start info from a looked-up string. Any exception from the launch is
                // caught and discarded, so a failed start shows nothing.
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo( AboutDialog.LookupString( 1208223741 ) );
                RestoreForm.StartProcess( info, 691, 706 );
            }
            catch
            {
            }
        }

        /// <summary>Backup dialog </summary>
        private void OnBackupClick( object sender, EventArgs e )
        {
            BackupForm form = null;

            try
            {
                // The form comes from BackupForm.GetInstance rather than a constructor. Its icon
                // is taken from the session's MDI parent, not from this window.
                form = BackupForm.GetInstance( session );
                ChangePasswordDialog.SetIcon( form, AmuletSyncHelper.GetFormIcon( LoginDialog.GetMdiParent( session, 356, 331 ), 639, 528 ), 748, 728 );
                RestoreForm.SetControlName( form, ( (ToolStripMenuItem)sender ).Text, 415, 416 );
                form.ShowDialog();
            }
            catch( Exception ex )
            {
                // Any failure while obtaining, preparing or showing the form is reported here
                // instead of propagating out of the click event.
                ShareMessageDialog.Show( MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, (string[])null, ex, this.Text, AboutDialog.LookupString( 1208223740 ) );
            }
        }

        /// <summary>Recovery dialog</summary>
        private void OnRestoreClick( object sender, EventArgs e )
        {
            RestoreForm form = null;

            try
            {
                // Same sequence as the backup handler: get the instance, set the icon from the MDI
                // parent, pass the item text, then show it modally.
                form = RestoreForm.GetInstance( session );
                ChangePasswordDialog.SetIcon( form, AmuletSyncHelper.GetFormIcon( LoginDialog.GetMdiParent( session, 419, 396 ), 48, 95 ), 1017, 973 );
                RestoreForm.SetControlName( form, ( (ToolStripMenuItem)sender ).Text, 18, 45 );
                form.ShowDialog();
            }
            catch( Exception ex )
            {
                ShareMessageDialog.Show( MessageSystem.FailToInitializeFormSysMsg, MessageSystem.FailToInitializeForm, (string[])null, ex, this.Text, AboutDialog.LookupString( 1208223739 ) );
            }
        }

        private void OnAboutClick( object sender, EventArgs e )
        {
            // Created before the try block so the finally block disposes it after the modal dialog
            // closes.
            AboutDialog dialog = new AboutDialog( session );

            try
            {
                RestoreForm.SetControlName( dialog, ( (ToolStripMenuItem)sender ).Text, 1, 62 );
                ChangePasswordDialog.SetIcon( dialog, AmuletSyncHelper.GetFormIcon( this, 527, 609 ), 33, 21 );
                dialog.ShowDialog();
            }
            finally
            {
                if( dialog != null )
                {
                    ( (IDisposable)dialog ).Dispose();
                }
            }
        }

        /// <summary>
        /// This and the helpers below pass straight through to the named member, and key1 and key2
        /// are not used.
        /// </summary>
        internal static void SetImageScaling( ToolStripItem item, ToolStripItemImageScaling scaling, int key1, int key2 )
        {
            item.ImageScaling = scaling;
        }

        internal static string GetItemText( ToolStripItem item, int key1, int key2 )
        {
            return item.Text;
        }

        internal static DataRow GetRow( DataRowCollection rows, int index, int key1, int key2 )
        {
            return rows[index];
        }

        internal static object GetAppDomainData( AppDomain domain, string name, int key1, int key2 )
        {
            return domain.GetData( name );
        }

        internal static Stream GetManifestStream( Assembly assembly, string name, int key1, int key2 )
        {
            return assembly.GetManifestResourceStream( name );
        }

        internal static long GetStreamLength( Stream stream, int key1, int key2 )
        {
            return stream.Length;
        }

        internal static int ReadStream( Stream stream, byte[] buffer, int offset, int count, int key1, int key2 )
        {
            return stream.Read( buffer, offset, count );
        }

        internal static void BindTextBox( DataRow row, string columnName, TextBox textBox, int key1, int key2 )
        {
            UIHelper.FillRow( row, columnName, textBox );
        }

        internal static void SetAutoSizeColumns( DataGridView grid, DataGridViewAutoSizeColumnsMode mode, int key1, int key2 )
        {
            grid.AutoSizeColumnsMode = mode;
        }

        /// <summary>
        /// Chooses which column property receives value from key2 ^ key1. For example, key1 = 1 and
        /// key2 = 33 give 32, which sets DataPropertyName. Results other than 32, 33 or 34 change
        /// nothing.
        /// </summary>
        internal static void ConfigureColumn( DataGridViewColumn column, string value, int key1, int key2 )
        {
            switch( key2 ^ key1 )
            {
            case 32:
                column.DataPropertyName = value;
                break;
            case 33:
                column.HeaderText = value;
                break;
            case 34:
                column.Name = value;
                break;
            }
        }

        /// <summary>
        /// Sets the NullText property of the given NullTextBox.
        /// </summary>
        internal static void SetNullText( SolnoVan.Sky.NullTextBox textBox, string text, int key1, int key2 )
        {
            textBox.NullText = text;
        }
    }
}
