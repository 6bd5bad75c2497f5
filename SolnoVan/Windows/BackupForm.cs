/*
 * Builds a backup archive of the session's database file and media folder at a path the user picks
 * in a save dialog. GetInstance hands out one shared form, so Form_Shown resets its progress bar
 * and path each time it appears. Pressing OK runs BackupAndCompress, which calls InitialParam to
 * derive a temporary folder tree from the path, copies the database file and each file of the
 * media folder into it, zips the tree to the chosen path and deletes it again, advancing the
 * progress bar at each stage. The static helpers at the end are thin wrappers that set a property
 * or forward one call.
 */
using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Security.Policy;
using SolnoVan.Sky;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using SolnoVan.Manager;
using App.Utilities;

namespace SolnoVan.Windows
{
    public class BackupForm : Form
    {
        AppSession session;
        /// <summary>
        /// Shared form returned by GetInstance; it is reused across openings rather than rebuilt
        /// each time.
        /// </summary>
        static BackupForm instance;
        SaveFileDialog fileDialog;

        string strPath;
        string strServerName;
        string strDatabase;
        /// <summary>
        /// Temporary working folder that holds strFolderDB and strFolderMedia; it is deleted before
        /// the copy starts and again after it has been compressed.
        /// </summary>
        string strFolder;
        string strFolderDB;
        string strFolderMedia;
        string strFileName;
        /// <summary>
        /// Snapshot of the media folder's top-level files, taken in InitialParam before any copying
        /// begins.
        /// </summary>
        string[] files;

        public static BackupForm GetInstance(AppSession session)
        {
            // A new form is built on first use, or when ControlUtilities.CheckControlFocus returns
            // true for the existing one; otherwise the same instance is returned.
            if (instance == null)
            {
                instance = new BackupForm(session);
            }
            else
            {
                if (ControlUtilities.CheckControlFocus(instance, 640, 674))
                {
                    instance = new BackupForm(session);
                }
            }

            return instance;
        }

        public BackupForm(AppSession session)
        {
            InitializeComponent();
            this.session = session;
            ConfigForm();
        }

        void ConfigForm()
        {
            fileDialog = new SaveFileDialog();
            UiResources.ConfigureFileDialog(fileDialog, AboutDialog.LookupString(1208223625), 807, 873);
            UiResources.ConfigureFileDialog(fileDialog, AboutDialog.LookupString(1208223726), 263, 328);
            UiResources.ConfigureFileDialog(fileDialog, RestoreForm.GetSessionValue(session, 485, 503), 777, 857);
            ControlUtilities.SetRestoreDirectory(fileDialog, true, 712, 717);
            // Default file name is filled from the current date and time, formatted with two
            // looked-up patterns.
            fileDialog.FileName = string.Format(AboutDialog.LookupString(1208223368), DateTime.Now.ToString(AboutDialog.LookupString(1208223383)), DateTime.Now.ToString(AboutDialog.LookupString(1208223382)));
        }

        void cmdPath_Click(object sender, EventArgs e)
        {
            PathHandler_Click();
        }

        void PathHandler_Click()
        {
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // txtPath is read-only, so this dialog is the only way a target path gets into the
                // form.
                txtPath.Text = fileDialog.FileName;
            }
        }

        void InitialParam()
        {
            // Derives every path the backup needs from txtPath and the session, so it must run
            // before any folder is created or file copied.
            strPath = ForgetPasswordForm.GetAppInfoValue(139, 226);
            strServerName = ConfigDialog.TransformText(txtPath.Text, 637, 516);
            strDatabase = ConfigDialog.TransformText(txtPath.Text, 227, 153);
            strFolder = LoginDialog.FormatText(AboutDialog.LookupString(1208223637), strServerName, 627, 603);
            strFolderDB = LoginDialog.FormatText(AboutDialog.LookupString(1208223636), strFolder, 999, 975);
            strFolderMedia = string.Format(AboutDialog.LookupString(1208223635), strFolder);
            strFileName = string.Format(AboutDialog.LookupString(1208223633), session.DatabaseFolder, session.DatabaseFileName);

            files = Directory.GetFiles(session.MediaFolder);
        }

        void RemoveTempFoleder()
        {
            try
            {
                // Any failure here is swallowed, so a missing or undeletable temp folder does not
                // abort the backup.
                RestoreForm.DeletePath(strFolder, 350, 336);
            }
            catch
            {

            }
        }

        bool BackupAndCompress()
        {
            string path;

            bool result = true;

            try
            {
                // Progress steps below are 5+5+5+30+30+20+5 = 100, matching the ProgressBar
                // default Maximum of 100; a larger total would make setting Value throw.
                progressBar1.Value = 0;
                ControlUtilities.PurgeActivationCodes(session, 898, 969);
                InitialParam();
                ProgressHandler(5);
                RemoveTempFoleder();
                ProgressHandler(5);

                // Each folder is created with Modify rights allowed for the world (Everyone) SID.
                ChangePasswordDialog.CreateFolderWithSecurity(strFolder, new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow, 296, 349);
                ChangePasswordDialog.CreateFolderWithSecurity(strFolderDB, new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow, 484, 401);
                ChangePasswordDialog.CreateFolderWithSecurity(strFolderMedia, new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, AccessControlType.Allow, 712, 701);

                ProgressHandler(5);
                AmuletSyncDB.CopyFileOrWarn(strFileName, string.Format(AboutDialog.LookupString(1208223633), strFolderDB, RestoreForm.GetSessionValue(session, 236, 255)), 443, 412);
                ProgressHandler(30);

                // An empty media folder gets a one-line text file, so it holds at least one file
                // before compression.
                if (files.Length == 0)
                {
                    StreamWriter sw = ControlUtilities.CreateTextWriter(LoginDialog.FormatText(AboutDialog.LookupString(1208223632), strFolderMedia, 750, 710), 488, 440);
                    ForgetPasswordForm.WriteLineText(sw, AboutDialog.LookupString(1208223380), 972, 957);
                    sw.Close();
                }
                else
                {
                    foreach (string s in files)
                    {
                        // Strips everything up to and including the last occurrence of a looked-up
                        // separator from the source path and appends the rest to strFolderMedia.
                        path = string.Format(AboutDialog.LookupString(1208223633), strFolderMedia, s.Replace(s.Substring(0, s.LastIndexOf(AboutDialog.LookupString(1208223381)) + 1), string.Empty));
                        AmuletSyncDB.CopyFileOrWarn(s, path, 196, 227);
                    }
                }

                ProgressHandler(30);
                // Compresses the whole temp tree into the file chosen in txtPath.
                ZipHelper.CompressFolder(txtPath.Text, strFolder);

                ProgressHandler(20);
                RemoveTempFoleder();
                ProgressHandler(5);

                ShareWarningDialog.Show(string.Format(AboutDialog.LookupString(1208223379), txtPath.Text), this.Text);
            }
            catch (Exception ex)
            {
                // Any exception shows an error dialog with its details and returns false; the temp
                // folder is then left for the next run's first RemoveTempFoleder to clear.
                ShareMessageDialog.Show(AboutDialog.LookupString(1208223378), AboutDialog.LookupString(1208223377), null, ex, this.Text);
                result = false;
            }

            return result;
        }

        void CmdOk_Click(object sender, EventArgs e)
        {
            OkButtonHandler_Click();
        }

        void OkButtonHandler_Click()
        {
            // Nothing happens until a path has been chosen.
            if (ConfigDialog.TransformText(txtPath.Text, 381, 261).Length <= 0)
            {
                return;
            }

            if (BackupAndCompress() == true)
            {
                // Set only on success; on a form opened with ShowDialog this closes it with OK.
                DialogResult = DialogResult.OK;
            }
        }

        void CmdCancel_Click(object sender, EventArgs e)
        {
            SetDialogResult(this, DialogResult.Cancel, 39, 114);
        }

        void Form_Shown(object sender, EventArgs e)
        {
            // Needed because the same instance is reused, so the previous run's progress and path
            // would otherwise remain.
            progressBar1.Value = 0;
            txtPath.Clear();
        }

        void ProgressHandler(int step)
        {
            // Adds step to the current value; ProgressBar.Value throws when the sum exceeds
            // Maximum.
            this.progressBar1.Value = this.progressBar1.Value + step;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.cmdPath = new System.Windows.Forms.Button();

            this.panel1 = new System.Windows.Forms.Panel();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOk = new System.Windows.Forms.Button();

            this.progressBar1 = new System.Windows.Forms.ProgressBar();

            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.Font = new System.Drawing.Font(AboutDialog.LookupString(1208223672), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblPath.Location = new System.Drawing.Point(7, 12);
            this.lblPath.Name = AboutDialog.LookupString(1208223616);
            this.lblPath.Size = new System.Drawing.Size(147, 26);
            this.lblPath.TabIndex = 13;
            this.lblPath.Text = AboutDialog.LookupString(1208223631);
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPath
            // 
            this.txtPath.BackColor = ForgetPasswordForm.GetThemeColor(830, 879);
            this.txtPath.Location = new System.Drawing.Point(160, 12);
            this.txtPath.Name = AboutDialog.LookupString(1208223617);
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(537, 26);
            this.txtPath.TabIndex = 1;
            // 
            // cmdPath
            // 
            this.cmdPath.Location = new System.Drawing.Point(703, 12);
            this.cmdPath.Name = AboutDialog.LookupString(1208223619);
            this.cmdPath.Size = new System.Drawing.Size(58, 26);
            this.cmdPath.TabIndex = 2;
            this.cmdPath.Text = AboutDialog.LookupString(1208223618);
            this.cmdPath.UseVisualStyleBackColor = true;
            this.cmdPath.Click += new System.EventHandler(cmdPath_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = ForgetPasswordForm.GetThemeColor(772, 852);
            this.panel1.Controls.Add(this.cmdCancel);
            this.panel1.Controls.Add(this.cmdOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 74);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = AboutDialog.LookupString(1208223673);
            this.panel1.Size = new System.Drawing.Size(794, 32);
            this.panel1.TabIndex = 64;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Font = new System.Drawing.Font(AboutDialog.LookupString(1208223672), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cmdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCancel.Location = new System.Drawing.Point(641, 1);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdCancel.Name = AboutDialog.LookupString(1208223623);
            this.cmdCancel.Size = new System.Drawing.Size(120, 30);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = AboutDialog.LookupString(1208223622);
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(CmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdOk.Font = new System.Drawing.Font(AboutDialog.LookupString(1208223672), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cmdOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdOk.Location = new System.Drawing.Point(515, 1);
            this.cmdOk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdOk.Name = AboutDialog.LookupString(1208223376);
            this.cmdOk.Size = new System.Drawing.Size(120, 30);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = AboutDialog.LookupString(1208223726);
            this.cmdOk.UseVisualStyleBackColor = true;
            this.cmdOk.Click += new System.EventHandler(CmdOk_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.Location = new System.Drawing.Point(0, 50);
            this.progressBar1.Name = AboutDialog.LookupString(1208223628);
            this.progressBar1.Size = new System.Drawing.Size(794, 24);
            this.progressBar1.Step = 0;
            this.progressBar1.TabIndex = 65;
            // 
            // BackupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(794, 106);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmdPath);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath);
            this.Font = new System.Drawing.Font(AboutDialog.LookupString(1208223672), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(800, 130);
            this.Name = AboutDialog.LookupString(1208223391);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = AboutDialog.LookupString(1208223390);
            this.Shown += new System.EventHandler(Form_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Forwards to OleManagerHelper.GetRecord; key1 and key2 are not used.
        /// </summary>
        internal static DataSet FetchRecordSet(string command, string tableName, int compareCount, string production, string menuName, int key1, int key2)
        {
            return OleManagerHelper.GetRecord(command, tableName, compareCount, production, menuName);
        }

        internal static void SetDock(Control control, DockStyle value, int key1, int key2)
        {
            control.Dock = value;
        }

        internal static void SetDialogResult(Form form, DialogResult value, int key1, int key2)
        {
            form.DialogResult = value;
        }

        internal static void SetProgressValue(ProgressBar bar, int value, int key1, int key2)
        {
            bar.Value = value;
        }

        /// <summary>
        /// Processes queued window messages so the UI can repaint during long work on the UI
        /// thread.
        /// </summary>
        internal static void ProcessPendingEvents(int key1, int key2)
        {
            System.Windows.Forms.Application.DoEvents();
        }

        internal static void ApplyCulture(AppSession session, CultureInfo value, int key1, int key2)
        {
            session.CultureInfo = value;
        }

        internal static Evidence GetEvidence(Assembly assembly, int key1, int key2)
        {
            return assembly.Evidence;
        }

        /// <summary>
        /// Returns -1 when value is not found, as string.LastIndexOf does.
        /// </summary>
        internal static int FindLastIndex(string text, string value, int key1, int key2)
        {
            return text.LastIndexOf(value);
        }

        internal static void FillRowValue(DataRow row, string name, NullTextBox txtControl, int key1, int key2)
        {
            UIHelper.FillRow(row, name, txtControl);
        }

        internal static void SetDefaultCellStyle(DataGridView data, DataGridViewCellStyle value, int key1, int key2)
        {
            data.DefaultCellStyle = value;
        }

        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose's null check skips
        /// it.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        Button cmdPath;
        TextBox txtPath;
        Label lblPath;
        Panel panel1;
        Button cmdOk;
        Button cmdCancel;
        ProgressBar progressBar1;
    }
}
