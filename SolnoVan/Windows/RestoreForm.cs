/*
 * Restores the database file and the media files from a backup the user picks, closing open MDI
 * child windows first if the user agrees. The Shown handler offers to close those windows, Browse
 * puts the chosen path into a read-only box, and OK checks the path, asks for confirmation and
 * runs executeDatabaseSync. That method calls setResource to build every path from the chosen file
 * and the session. It then sets the live database aside and copies the backup over it, replaces
 * the media files and clears the restore folder, stepping the progress bar as it goes. The static
 * helpers at the end each perform one action chosen by the XOR of two keys.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using App.Utilities;
using SolnoVan;
using SolnoVan.Manager;
using SolnoVan.Helper;

namespace SolnoVan.Windows
{
	/// <summary>
	/// Form ใช้สำหรับ สั่ง Sync Database
	/// </summary>
	public class RestoreForm : Form
	{
		//========== Form Component ==========
		private IContainer components;

		private Panel mFullScreen;

		private Button  mButtonCancel	, mButtonOk , mButtonBrowse;

		private TextBox mTextDatabaseFile;

		private Label	mLabelHead, lblProgressHead;
		private ProgressBar mProgressBarSync;
		//====================================

		private AppSession mAppSession;

		/// <summary>
		/// singleton instance
		/// </summary>
		private static RestoreForm mInstance;

		/// <summary>
		/// คำสั่งเรียกห้า DialodBox ค้นหาข้อมูล
		/// </summary>
		private OpenFileDialog mOpenFileDialog;

		/// <summary>
		/// These fields are filled by setResource at the start of each restore and read by
		/// executeDatabaseSync and deleteRestoreFolder, so they hold nothing useful before OK is
		/// first pressed.
		/// </summary>
		private string mAppInfo;
		private string mBackupName;
		private string mBackupFileName;
		private string mRestoreFolder;
		private string mDatabaseFolderO;
		private string mMediaFolderO;
		private string mExtraFolderO;
		private string mDatabaseFileNameO;
		private string mBackupFolderPath;
		private string[] mMediaFiles;

		#region IDisposable Members
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// Bottom-docked controls are laid out from the last added backwards, so mFullScreen, added
		/// last, sits lowest, with the progress bar and its label above it; the locations agree at
		/// 96, 72 and 46.
		/// </summary>
		private void InitializeComponent()
		{
			this.mFullScreen = new Panel();
			this.mButtonCancel = new Button();
			this.mButtonOk = new Button();
			this.mButtonBrowse = new Button();
			this.mTextDatabaseFile = new TextBox();
			this.mLabelHead = new Label();
			this.lblProgressHead = new Label();
			this.mProgressBarSync = new ProgressBar();
			this.mFullScreen.SuspendLayout();
			this.SuspendLayout();
			// 
			// mFullScreen
			// 
			this.mFullScreen.BackColor = ForgetPasswordForm.GetThemeColor(480, 432);
			this.mFullScreen.Controls.Add(this.mButtonCancel);
			this.mFullScreen.Controls.Add(this.mButtonOk);
			this.mFullScreen.Dock = DockStyle.Bottom;
			this.mFullScreen.Location = new Point(0, 96);
			this.mFullScreen.Margin = new Padding(3, 4, 3, 4);
			this.mFullScreen.Name = AboutDialog.LookupString(1208223673);
			this.mFullScreen.Size = new Size(784, 32);
			this.mFullScreen.TabIndex = 65;
			// 
			// mButtonCancel
			// 
			this.mButtonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.mButtonCancel.DialogResult = DialogResult.Cancel;
			this.mButtonCancel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
			this.mButtonCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.mButtonCancel.Location = new Point(631, 1);
			this.mButtonCancel.Margin = new Padding(3, 4, 3, 4);
			this.mButtonCancel.Name = AboutDialog.LookupString(1208223623);
			this.mButtonCancel.Size = new Size(120, 30);
			this.mButtonCancel.TabIndex = 4;
			this.mButtonCancel.Text = AboutDialog.LookupString(1208223622);
			this.mButtonCancel.UseVisualStyleBackColor = true;
			this.mButtonCancel.Click += new EventHandler(this.mButtonCancel__Click);
			// 
			// mButtonOk
			// 
			this.mButtonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.mButtonOk.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
			this.mButtonOk.ImageAlign = ContentAlignment.MiddleLeft;
			this.mButtonOk.Location = new Point(505, 1);
			this.mButtonOk.Margin = new Padding(3, 4, 3, 4);
			this.mButtonOk.Name = AboutDialog.LookupString(1208223621);
			this.mButtonOk.Size = new Size(120, 30);
			this.mButtonOk.TabIndex = 3;
			this.mButtonOk.Text = AboutDialog.LookupString(1208223620);
			this.mButtonOk.UseVisualStyleBackColor = true;
			this.mButtonOk.Click += new EventHandler(this.mButtonOk__Click);
			// 
			// mButtonBrowse
			// 
			this.mButtonBrowse.Location = new Point(703, 12);
			this.mButtonBrowse.Name = AboutDialog.LookupString(1208223619);
			this.mButtonBrowse.Size = new Size(58, 26);
			this.mButtonBrowse.TabIndex = 67;
			this.mButtonBrowse.Text = AboutDialog.LookupString(1208223618);
			this.mButtonBrowse.UseVisualStyleBackColor = true;
			this.mButtonBrowse.Click += new EventHandler(this.mButtonBrowse__Click);
			// 
			// mTextDatabaseFile
			// 
			this.mTextDatabaseFile.BackColor = ForgetPasswordForm.GetThemeColor(629, 548);
			this.mTextDatabaseFile.Location = new Point(160, 12);
			this.mTextDatabaseFile.Name = AboutDialog.LookupString(1208223617);
			this.mTextDatabaseFile.ReadOnly = true;
			this.mTextDatabaseFile.Size = new Size(537, 26);
			this.mTextDatabaseFile.TabIndex = 66;
			// 
			// mLabelHead
			// 
			this.mLabelHead.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
			this.mLabelHead.Location = new Point(7, 12);
			this.mLabelHead.Name = AboutDialog.LookupString(1208223616);
			this.mLabelHead.Size = new Size(147, 26);
			this.mLabelHead.TabIndex = 68;
			this.mLabelHead.Text = "RESTORE";
			this.mLabelHead.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblProgressHead
			// 
			this.lblProgressHead.Dock = DockStyle.Bottom;
			this.lblProgressHead.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
			this.lblProgressHead.ForeColor = Color.DarkRed;
			this.lblProgressHead.Location = new Point(0, 46);
			this.lblProgressHead.Name = "lblProgressHead";
			this.lblProgressHead.Size = new Size(784, 26);
			this.lblProgressHead.TabIndex = 69;
			this.lblProgressHead.Text = "Progress";
			this.lblProgressHead.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// mProgressBarSync
			// 
			this.mProgressBarSync.Dock = DockStyle.Bottom;
			this.mProgressBarSync.Location = new Point(0, 72);
			this.mProgressBarSync.Name = "pgbProgressBar";
			this.mProgressBarSync.Size = new Size(784, 24);
			this.mProgressBarSync.Step = 0;
			this.mProgressBarSync.TabIndex = 70;
			// 
			// RestoreForm
			// 
			this.AutoScaleDimensions = new SizeF(8F, 18F);
			this.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = mButtonCancel;
			ClientSize = new System.Drawing.Size(784, 128);
			this.Controls.Add(this.lblProgressHead);
			this.Controls.Add(this.mProgressBarSync);
			this.Controls.Add(this.mButtonBrowse);
			this.Controls.Add(this.mTextDatabaseFile);
			this.Controls.Add(this.mLabelHead);
			this.Controls.Add(this.mFullScreen);
			this.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222))); 
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "SyncDB";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Sync";
			this.Shown += new EventHandler(this.Form__Shown);
			this.mFullScreen.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Returns the shared instance and makes a new one once the old form has been disposed
		/// after closing.
		/// </summary>
		public static RestoreForm GetInstance(AppSession session) 
		{
			// A form shown with ShowDialog is only hidden when it closes, not disposed, so the
			// same instance comes back here with its last path still in the text box.
			if (mInstance == null || mInstance.IsDisposed)
			{
				mInstance = new RestoreForm(session);
			}
			return mInstance;
		}

		public RestoreForm(AppSession session) 
		{
			// The session must be stored before initialOpenFileDialog runs, because that method
			// reads mAppSession.BackupFolder.
			InitializeComponent();
			mAppSession = session;
			initialOpenFileDialog();
		}

		#region Private Method's

		private void initialOpenFileDialog() 
		{
			mOpenFileDialog = new OpenFileDialog();
			UiResources.ConfigureFileDialog(mOpenFileDialog, AboutDialog.LookupString(1208223625), 461, 387);
			UiResources.ConfigureFileDialog(mOpenFileDialog, AboutDialog.LookupString(1208223620), 953, 1014);
			mOpenFileDialog.InitialDirectory = mAppSession.BackupFolder;
			// RestoreDirectory puts the process's current directory back after the dialog closes,
			// so relative paths used later are not moved to the backup folder.
			mOpenFileDialog.RestoreDirectory = true;
		}

		private void mButtonBrowse__Click(object sender, EventArgs e) 
		{
			setDatabaseFullName();
		}

		private void setDatabaseFullName() 
		{
			// Cancelling the file dialog leaves any earlier path in the box unchanged.
			if (mOpenFileDialog.ShowDialog() == DialogResult.OK) 
			{
				mTextDatabaseFile.Text = mOpenFileDialog.FileName;
			}
		}

		private void mButtonOk__Click(object sender, EventArgs e) 
		{
			// Each break leaves DialogResult unset, so the dialog stays open after an empty path,
			// a declined confirmation or a failed restore.
			do // not a loop. just for hack
			{
				// The text box is read-only and only Browse fills it, so this test catches OK
				// pressed before any file was chosen.
				if (OleConfigManager.GetTextLength(ConfigDialog.TransformText(mTextDatabaseFile.Text, 467, 427), 885, 791) <= 0)
					break;

				if (UiResources.ShowShareConfirm(AboutDialog.LookupString(1208223624), AboutDialog.LookupString(1208223639), this.Text, 293, 295) != DialogResult.OK)
					break;

				if (executeDatabaseSync() == false)
					break;

				// The upgrade runs only after a successful restore, and only when the restored
				// version differs from the expected one.
				if (mAppSession.DBCurrentVersion != mAppSession.DBVersion)
				{
					AmuletSyncHelper.SyncDB(mAppSession);
				}

				// Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
				// caller.
				DialogResult = DialogResult.OK;
			}
			while (false);

		}

		private void mButtonCancel__Click(object sender, EventArgs e) 
		{
			DialogResult = DialogResult.Cancel;
		}
		#endregion

		/// <summary>
		/// The three restore subfolders are formatted from mRestoreFolder, which is formatted from
		/// mBackupName, so the lines must keep this order.
		/// </summary>
		private void setResource() 
		{
			string backupFolderName = AboutDialog.LookupString(1208223638);
			mAppInfo = ForgetPasswordForm.GetAppInfoValue(361, 256);
			mBackupName = ConfigDialog.TransformText(mTextDatabaseFile.Text, 808, 849);
			mBackupFileName = ConfigDialog.TransformText(mTextDatabaseFile.Text, 144, 234);
			mRestoreFolder = string.Format(AboutDialog.LookupString(1208223637), mBackupName);

			mDatabaseFolderO = string.Format(AboutDialog.LookupString(1208223636), mRestoreFolder);
			mMediaFolderO = string.Format(AboutDialog.LookupString(1208223635), mRestoreFolder);
			mExtraFolderO = string.Format(AboutDialog.LookupString(1208223634), mRestoreFolder);

			mBackupFolderPath = string.Format(AboutDialog.LookupString(1208223633), mAppSession.DatabaseFolder, backupFolderName);

			mDatabaseFileNameO = string.Format(AboutDialog.LookupString(1208223633), mAppSession.DatabaseFolder, mAppSession.DatabaseFileName);

			// If the media folder is missing this throws, and executeDatabaseSync reports it
			// before any file has been deleted or moved.
			mMediaFiles = Directory.GetFiles(mAppSession.MediaFolder);

		}

		/// <summary>
		/// Failures are ignored so that a missing or locked folder does not stop the restore. It
		/// runs both before and after the copy.
		/// </summary>
		private void deleteRestoreFolder() 
		{
			try
			{
				AmuletHelper.DeleteFolder(mRestoreFolder);
			}
			catch { }
		}

		/// <summary>
		/// Reports success or failure so the caller can skip the version upgrade and leave the
		/// dialog open. Any exception from a step stops the remaining steps, shows the error and
		/// returns false; steps already done stay done.
		/// </summary>
		private bool executeDatabaseSync()
		{
			bool Status = true;

			try
			{
				// Reset so a second attempt after a failure starts again from zero.
				this.mProgressBarSync.Value = 0;
				setResource();
				// The steps add up to exactly 100 (5+5+20+5+20+20+20+5), the progress bar's
				// default Maximum. A larger total would make Value go past Maximum and throw.
				progressStep(5);
				deleteRestoreFolder();
				progressStep(5);

				// It runs before the database is touched, so if it throws the old database stays
				// in place.
				LoginDialog.FolderExists(mTextDatabaseFile.Text, 515, 637);
				progressStep(20);
				// The current database file is set aside before the backup copy is made, and put
				// back at this path if the copy fails.
				string savedDatabase = mDatabaseFileNameO + ".restore";
				// Any copy left over from an earlier attempt is removed first, because File.Move
				// throws when its target already exists.
				File.Delete(savedDatabase);
				// With no current database nothing is set aside, and a failed copy then leaves no
				// database file at all.
				if (File.Exists(mDatabaseFileNameO))
					File.Move(mDatabaseFileNameO, savedDatabase);
				progressStep(5);
				try
				{
					AmuletSyncDB.CopyFileOrWarn(string.Format(AboutDialog.LookupString(1208223633), mDatabaseFolderO, mAppSession.DatabaseFileName), mDatabaseFileNameO, 421, 386);
				}
				catch
				{
					if (File.Exists(savedDatabase))
					{
						// The partial copy is deleted first, again because File.Move will not
						// overwrite.
						File.Delete(mDatabaseFileNameO);
						File.Move(savedDatabase, mDatabaseFileNameO);
					}
					// Rethrown so the outer catch shows the error and returns false.
					throw;
				}
				File.Delete(savedDatabase);
				progressStep(20);

				// mMediaFiles was listed in setResource, before any restored file arrives, so only
				// the old media files are deleted here.
				foreach (string mediaFile in mMediaFiles)
				{
					File.Delete(mediaFile);
				}
				progressStep(20);

				string[] backupMediaFiles = ConfigDialog.ListFilePaths(mMediaFolderO, 875, 787);
				foreach (string backupMediaFile in backupMediaFiles)
				{
					AmuletSyncDB.CopyFileOrWarn(backupMediaFile, string.Format(AboutDialog.LookupString(1208223633), mAppSession.MediaFolder, ConfigDialog.TransformText(backupMediaFile, 917, 1007)), 241, 214);
				}
				File.Delete(string.Format(AboutDialog.LookupString(1208223632), mAppSession.MediaFolder));
				progressStep(20);

				deleteRestoreFolder();
				progressStep(5);
				mAppSession.DeleteActivateCodeDB();

				ShareWarningDialog.Show(AboutDialog.LookupString(1208223647), this.Text);

			}
			catch (Exception GenException)
			{
				// The exception itself is passed, so the message dialog can offer its details
				// pane.
				ShareMessageDialog.Show(AboutDialog.LookupString(1208223646), AboutDialog.LookupString(1208223645), null, GenException, this.Text);
				Status = false;
			}

			return Status;
		}

		private void Form__Shown(object sender, EventArgs e)
		{
			// Reset on every showing, since a reused instance keeps the bar where the last run
			// left it.
			this.mProgressBarSync.Value = 0;
			AboutDialog.ClearOrSelectText(mTextDatabaseFile, 459, 449);

			// With no open child windows there is nothing to close and no need to ask.
			if (LoginDialog.GetMdiParent(mAppSession, 501, 474).MdiChildren.Length <= 0)
				return;

			// Declining closes this dialog as cancelled, so no restore runs while child windows
			// are still open.
			if (UiResources.ShowShareConfirm(AboutDialog.LookupString(1208223644), AboutDialog.LookupString(1208223643), this.Text, 444, 446) != DialogResult.OK)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}

			// The children array is taken once before the loop, so closing a form does not shift
			// the indexes being walked.
			Form[] arrChildren = LoginDialog.GetMdiParent(mAppSession, 293, 266).MdiChildren;

			for (int i = 0; i < arrChildren.Length; i++)
			{
				Form oldForm = arrChildren[i];
				oldForm.Close();
			}
		}

		/// <summary>
		/// It adds to Value directly; Step is 0 in the designer, so PerformStep would not move the
		/// bar.
		/// </summary>
		private void progressStep(int step) 
		{
			ProgressBar Progress = this.mProgressBarSync;
			Progress.Value = Progress.Value + step;
		}

		/// <summary>
		/// Deletes the folder only when key1 XOR key2 is 14, for example 1 and 15; any other pair
		/// never returns.
		/// </summary>
		internal static void DeletePath(string path, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 14:
					AmuletHelper.DeleteFolder(path);
					return;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// The XOR of the keys picks the session property, for example 5 and 17 give 20 and return
		/// MediaFolder; 22 and values outside 18 to 25 never return.
		/// </summary>
		internal static string GetSessionValue(AppSession session, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 18:
					return session.BackupFolder;
				case 19:
					return session.DatabaseFileName;
				case 20:
					return session.MediaFolder;
				case 21:
					return session.ConnectionString;
				case 23:
					return session.DatabaseFolder;
				case 24:
					return session.DBVersion;
				case 25:
					return session.SoftwareName;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// 8 and 48 give 56, which sets the keyword on the builder; nothing else returns.
		/// </summary>
		internal static void SetConnectionValue(OleDbConnectionStringBuilder builder, string keyword, object value, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 56:
					builder[keyword] = value;
					return;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// 1 and 30 give 31 and set BackColor; 32 sets ForeColor.
		/// </summary>
		internal static void SetControlColors(Control control, Color color, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 31:
					control.BackColor = color;
					return;
				case 32:
					control.ForeColor = color;
					return;
				default:
					while (true) { }
			}
		}

		internal static void SetControlName(Control control, string value, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 62:
					control.Name = value;
					return;
				case 63:
					control.Text = value;
					return;
				default:
					while (true) { }
			}
		}

		internal static void SetToolItemText(ToolStripItem item, string value, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 35:
					item.Name = value;
					return;
				case 36:
					item.Text = value;
					return;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Changes only the UI culture used for resource lookup, not CurrentCulture, which governs
		/// number and date formatting.
		/// </summary>
		internal static void SetUiCulture(Thread thread, CultureInfo culture, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 41:
					thread.CurrentUICulture = culture;
					return;
				default:
					while (true) { }
			}
		}

		/// <summary>
		/// Process.Start runs only when the keys XOR to 113.
		/// </summary>
		internal static Process StartProcess(ProcessStartInfo startInfo, int key1, int key2)
		{
			switch ((key2 ^ key1))
			{
				case 113:
					return Process.Start(startInfo);
				default:
					while (true) { }
			}
		}
	}
}
