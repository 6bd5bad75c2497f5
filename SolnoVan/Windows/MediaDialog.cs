/*
 * Manages the images attached to one amulet record, or to every amulet row of a supplied DataSet,
 * in a modal dialog where the user imports a file, deletes the selected image, marks one as
 * default or previews it full size. Both ShowDialog overloads clear the display, call LoadData to
 * fill dataSet through OleMediaManager, then ShowThumbnails to fill the list. Selecting a list
 * item runs lstView_ItemSelectionChanged, which sets mintMediaKey and calls DisplayMedia. Import,
 * delete and set-default each change files or records, then run LoadData, ShowThumbnails and
 * SelectDefaultItem in that order so the list is rebuilt from the database. mintAmuletKey and
 * mintMediaKey are the state the button handlers share.
 */
#region Namespace

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using App.Forms.Resources;
using SolnoVan.Helper;
using SolnoVan.Media;
using SolnoVan.Sky;
using SolnoVan.Windows;

#endregion

namespace SolnoVan.Windows
{
    public class MediaDialog : Form
    {
        #region Declarations

        /// <summary>
        /// The ampersand in a WinForms caption marks the next letter as the Alt-key mnemonic, so
        /// "&amp;Delete Media" responds to Alt+D.
        /// </summary>
        private const String CancelButtonCaption        = "Cancel";
        private const String ExportMediaCaption         = "&Export Media";
        private const String ImportMediaCaption         = "Im&port Media";
        private const String PreviewMediaToolTip        = "&Preview Media";
        private const String DeleteMediaCaption         = "&Delete Media";
        private const String OpenFileTitle              = "Insert Media(s) from file(s)";

        /// <summary>
        /// Each name below is computed once, when the class is first used, by passing its number to
        /// UIHelper.DecryptString. The results serve as table and column names, row filters, format
        /// strings, image list keys, resource names and message texts for the rest of the class.
        /// </summary>
        private static readonly String AmuletTableName       = UIHelper.DecryptString(375271753);
        private static readonly String MediaTableName        = UIHelper.DecryptString(375271824);
        private static readonly String AmuletKeyColumn       = UIHelper.DecryptString(375271722);
        private static readonly String MediaKeyColumn        = UIHelper.DecryptString(375271563);
        private static readonly String FileNameColumn        = UIHelper.DecryptString(375271829);
        private static readonly String IsDefaultColumn       = UIHelper.DecryptString(375271585);
        private static readonly String KeyFilterFormat       = UIHelper.DecryptString(375271562);
        private static readonly String DefaultFilterPrefix   = UIHelper.DecryptString(375271578);
        private static readonly String DefaultFilter         = UIHelper.DecryptString(375271592);
        private static readonly String ImageNameFormat       = UIHelper.DecryptString(375271583);
        private static readonly String FileNameFormat        = UIHelper.DecryptString(375271582);
        private static readonly String PathFormat            = UIHelper.DecryptString(375271826);
        private static readonly String ImportImageKey        = UIHelper.DecryptString(375271572);
        private static readonly String DeleteImageKey        = UIHelper.DecryptString(375271575);
        private static readonly String DefaultImageKey       = UIHelper.DecryptString(375271574);
        private static readonly String PreviewImageKey       = UIHelper.DecryptString(375271577);
        private static readonly String DefaultMediaNote      = UIHelper.DecryptString(375271589);
        private static readonly String IndexMediaNote        = UIHelper.DecryptString(375271588);
        private static readonly String DeleteConfirmMessage  = UIHelper.DecryptString(375271591);
        private static readonly String DeleteConfirmCaption  = UIHelper.DecryptString(375271590);
        private static readonly String ImportErrorCaption    = UIHelper.DecryptString(375271581);
        private static readonly String ImportErrorDetail     = UIHelper.DecryptString(375271580);
        private static readonly String SaveErrorCaption      = UIHelper.DecryptString(375271584);
        private static readonly String SaveErrorDetail       = UIHelper.DecryptString(375271587);
        private static readonly String LoadDataDetail        = UIHelper.DecryptString(375271576);
        private static readonly String RetrieveDataDetail    = UIHelper.DecryptString(375271579);
        private static readonly String DeleteErrorDetail     = UIHelper.DecryptString(375271593);
        private static readonly String SetDefaultErrorDetail = UIHelper.DecryptString(375271595);
        private static readonly String DialogFontName        = UIHelper.DecryptString(375271815);
        private static readonly String ImportImageResource   = UIHelper.DecryptString(375271596);
        private static readonly String DeleteImageResource   = UIHelper.DecryptString(375271600);
        private static readonly String DefaultImageResource  = UIHelper.DecryptString(375271604);
        private static readonly String PreviewImageResource  = UIHelper.DecryptString(375271609);
        private static readonly String ExportImageResource   = UIHelper.DecryptString(375271610);
        private static readonly String SetDefaultCaption     = UIHelper.DecryptString(375271606);
        private static readonly String InfoLabelCaption      = UIHelper.DecryptString(375271619);
        private static readonly String DialogCaption         = UIHelper.DecryptString(375271621);

        #endregion

        #region Properties

        /// <summary>
        /// Supplies the connection string, media folder, icon and image list used throughout the
        /// dialog.
        /// </summary>
        private AppSession session;
        /// <summary>
        /// Shared instance handed out by GetInstance and reused until it is disposed.
        /// </summary>
        private static MediaDialog mainDialog;
        /// <summary>
        /// Holds the media rows of the current amulet. It is refilled by LoadData, and new rows are
        /// added to it by RenderImage before InsertRecords saves them.
        /// </summary>
        private DataSet dataSet                     = new DataSet();
        /// <summary>
        /// Amulet rows passed in by the DataSet overload of ShowDialog; null when the dialog was
        /// opened with a single key.
        /// </summary>
        private DataSet dasAmulet                   = null;
        private String mstrConnectionString         = String.Empty;
        /// <summary>
        /// Amulet whose media is listed. In DataSet mode LoadData copies it from the first amulet
        /// row.
        /// </summary>
        private int? mintAmuletKey                  = null;
        /// <summary>
        /// Key of the selected media item; null when nothing is selected. Delete, set-default and
        /// preview do nothing while it is null.
        /// </summary>
        private int? mintMediaKey                   = null;
        /// <summary>
        /// Full-size image of the selected item, handed to the zoom dialog by btnPreview_Click.
        /// </summary>
        private Image mimgResultMedia               = null;
        private OleMediaManager mmgrOleMediaManager = null;
        private ImageFullSizeDialog mZoomDialog     = null;
        /// <summary>
        /// True when the dialog works on a supplied DataSet; RenderImages then imports the file
        /// once for every amulet row, and each new row is marked default.
        /// </summary>
        private bool mblnIsExternalDataSet          = false;

        #endregion

        #region Controls

        private IContainer components = null;
        private Panel pnlBottom;
        private Button btnCancel;
        private ToolStrip tlsMedia;
        private ToolStripButton btnImport;
        private ToolStripSeparator tssImport;
        private ToolStripButton btnDelete;
        private ToolStripSeparator tssDelete;
        private ToolStripButton btnSetDefault;
        private ToolStripButton btnPreview;
        private ToolStripButton btnExport;
        private SplitContainer splMedia;
        private ListView lstView;
        private PictureBox pic;
        private Panel pnlInfo;
        private Label lblMatrixId;

        #endregion

        #region Constructors

        /// <summary>
        /// Returns the shared dialog, creating a new one only when none exists yet or the earlier
        /// one has been disposed, for example after it was closed.
        /// </summary>
        public static MediaDialog GetInstance(AppSession session)
        {
            if (mainDialog == null || mainDialog.IsDisposed)
            {
                mainDialog = new MediaDialog(session);
            }

            return mainDialog;
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Exposes the media DataSet that LoadData and RenderImage fill.
        /// </summary>
        public DataSet ImageDataSet
        {
            get
            {
                return this.dataSet;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Starts as true and is cleared only at the end of the constructor, so
        /// lstView_ItemSelectionChanged ignores any selection events raised while the controls are
        /// being built.
        /// </summary>
        private bool ParentIsLpOrOt = true;

        /// <summary>
        /// The designer controls must exist before InitializeComponents assigns their images, and
        /// the media schema and manager must exist before any ShowDialog call reaches LoadData.
        /// </summary>
        public MediaDialog(AppSession session)
        {
            // Required call
            InitializeComponent();
            this.session = session;

            this.mstrConnectionString = session.ConnectionString;

            this.InitializeData();
            this.InitializeComponents();
            this.InitializeManager();

            this.ParentIsLpOrOt = false;
        }

        #endregion

        #region Public Method

        #region Show

        /// <summary>
        /// Opens the dialog for one amulet key. dasAmulet is cleared so LoadData does not replace
        /// the key with one taken from an earlier DataSet.
        /// </summary>
        public DialogResult ShowDialog(int amuletKey)
        {
            this.mintAmuletKey          = amuletKey;
            this.mblnIsExternalDataSet  = false;
            this.dasAmulet              = null;

            this.DisplayDetails();
            this.LoadData();
            this.ShowThumbnails();

            return base.ShowDialog();
        }


        /// <summary>
        /// Opens the dialog for a supplied set of amulet rows. LoadData takes the key from the
        /// first row; if the amulet table has no rows, mintAmuletKey stays null, LoadData's .Value
        /// call throws, and the catch block shows the read-failure message.
        /// </summary>
        public DialogResult ShowDialog(DataSet dasAmulet)
        {
            this.mintAmuletKey         = null;
            this.mblnIsExternalDataSet = true;

            this.DisplayDetails();
            this.dasAmulet = dasAmulet;
            this.LoadData();
            this.ShowThumbnails();

            return base.ShowDialog();
        }

        #endregion

        #endregion

        #region Private Methods

        #region Initialize

        /// <summary>
        /// Replaces the designer images of the toolbar buttons with entries looked up by key in the
        /// session's shared image list.
        /// </summary>
        private void InitializeComponents()
        {
            this.Icon = session.MainIcon;

            #region Button Images

            btnImport.Image     = session.ImageList.Images[ImportImageKey];
            btnDelete.Image     = session.ImageList.Images[DeleteImageKey];
            btnSetDefault.Image = session.ImageList.Images[DefaultImageKey];
            btnPreview.Image    = session.ImageList.Images[PreviewImageKey];
            btnExport.Image     = session.ImageList.Images[PreviewImageKey];

            #endregion
        }

        /// <summary>
        /// Gives dataSet the empty media table layout read from the database, so Clear and Merge in
        /// LoadData and NewRow in RenderImage have the columns they expect.
        /// </summary>
        private void InitializeData()
        {
            this.dataSet        = new DataSet();

            this.dataSet    = AmuletHelper.GetDataSetSchema(session.ConnectionString, MediaTableName);
        }

        /// <summary>
        /// Creates the database manager used for every read and write, and one zoom dialog that is
        /// reused for each preview.
        /// </summary>
        private void InitializeManager()
        {
            mmgrOleMediaManager = new OleMediaManager(mstrConnectionString);
            this.mZoomDialog   = new ImageFullSizeDialog(session);
        }

        #endregion

        #region Event Handler

        #region Form Handler

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Selection runs once the form is visible, so the first list item or the default item is
        /// displayed as the dialog opens.
        /// </summary>
        private void frmMediaFile_Shown(object sender, EventArgs e)
        {
            this.SelectDefaultItem();
        }

        #endregion

        #region Import

        private void btnImport_Click(object sender, EventArgs e)
        {
            // ImportFile returns at once when the path it is given is empty.
            this.ImportFile(MediaHelper.ImportMediaFormFile(OpenFileTitle));
        }

        #endregion

        #region Delete

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The confirmation dialog is shown only when an item is selected. After the delete,
            // the list is rebuilt and the default item is selected again, because the deleted item
            // no longer exists.
            if (mintMediaKey != null && ShareConfirmDialog.Show(DeleteConfirmMessage, DeleteConfirmCaption, this.Text) == DialogResult.OK)
            {
                this.DeleteMedia();
                this.LoadData();
                this.ShowThumbnails();
                this.SelectDefaultItem();
            }
        }

        #endregion

        #region Default

        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            // SetDefaultMedia writes to the database only, so the reload that follows is what
            // shows the new default in the list and in the info label.
            if (mintMediaKey != null)
            {
                this.SetDefaultMedia();
                this.LoadData();
                this.ShowThumbnails();
                this.SelectDefaultItem();
            }
        }

        #endregion

        #region Preview

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Both the image and the key are needed; DisplayMedia leaves the image null when the
            // record or its file cannot be read.
            if (mimgResultMedia != null && mintMediaKey != null)
            {
                this.mZoomDialog.ShowDialog(mimgResultMedia, mintMediaKey.Value);
            }
        }

        #endregion

        #region Export

        private void btnExport_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Co-worker

        #region LV / Thumbnail

        /// <summary>
        /// ItemSelectionChanged fires for deselection as well as selection, and both run this code.
        /// Because MultiSelect is off, moving to another item raises the old item's event first and
        /// the new item's last, so the new item ends up displayed.
        /// </summary>
        private void lstView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Prevent thumbnail to jump out if it is loading
            if (ParentIsLpOrOt)
            {
                return;
            }

            // The key is cleared first so that an item without an image key leaves nothing
            // selected for the button handlers.
            this.mintMediaKey = null;
            if (String.IsNullOrEmpty(e.Item.ImageKey))
            {
                return;
            }

            // The item's image key holds the media key as text, for example "42" becomes 42. Text
            // that is not a number makes Convert.ToInt32 throw.
            this.mintMediaKey = Convert.ToInt32(e.Item.ImageKey);

            // Show as current data set
            this.DisplayMedia(mintMediaKey.Value, e.ItemIndex);
        }

        /// <summary>
        /// Double-clicking the list or the picture runs the same code as the Preview button,
        /// including its null checks.
        /// </summary>
        private void Thumbnail_DoubleClick(object sender, EventArgs e)
        {
            this.btnPreview.PerformClick();
        }

        private void pic_DoubleClick(object sender, EventArgs e)
        {
            this.btnPreview.PerformClick();
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region Data Row

        #region Retrieve

        /// <summary>
        /// Refills dataSet with the media rows of the current amulet. In DataSet mode the key is
        /// first taken from the first amulet row. AcceptChanges marks the merged rows unchanged, so
        /// only rows added later by RenderImage are pending for InsertRecords. Any failure,
        /// including a null key, is reported in a message box and leaves dataSet cleared.
        /// </summary>
        private void LoadData()
        {
            try
            {
                if (this.dasAmulet != null && this.dasAmulet.Tables[AmuletTableName].Rows.Count > 0)
                {
                    this.mintAmuletKey = Convert.ToInt32(this.dasAmulet.Tables[AmuletTableName].Rows[0][AmuletKeyColumn]);
                }

                this.dataSet.Clear();
                this.dataSet.Merge(mmgrOleMediaManager.GetListRecord(mintAmuletKey.Value));
                this.dataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, LoadDataDetail);
            }
        }

        /// <summary>
        /// Reads a single media record into a new DataSet. The DataSet is created before the read,
        /// so a failed read returns an empty DataSet rather than null, and DisplayMedia's table
        /// check then returns early.
        /// </summary>
        private DataSet RetrieveData(int intPrimaryKey)
        {
            DataSet dasData = null;

            try
            {
                dasData = new DataSet();
                dasData.Merge(mmgrOleMediaManager.GetRecord(intPrimaryKey));
                dasData.AcceptChanges();
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToReadHeader, MessageSystem.FailToRead, null, ex, this.Text, RetrieveDataDetail);
            }

            return dasData;
        }

        #endregion

        #endregion

        #region Display

        /// <summary>
        /// Clears the preview, the selected key and the info label.
        /// </summary>
        private void DisplayDetails()
        {
            // Clean
            this.pic.Image  = null;
            this.mintMediaKey   = null;
            this.lblMatrixId.Visible = false;
        }

        /// <summary>
        /// The list is hidden and switched to LargeIcon while MediaHelper.RenderListView fills it,
        /// then its previous view is restored. CheckDefaultMedia runs only when rows exist and may
        /// leave mintMediaKey set to the first row's key.
        /// </summary>
        private void ShowThumbnails()
        {
            this.lstView.Items.Clear();
            this.DisplayDetails();

            if (this.dataSet.Tables[MediaTableName].Rows.Count > 0)
            {
                View vieCurrent = this.lstView.View;
                this.lstView.Visible = false;
                this.lstView.View = View.LargeIcon;

                MediaHelper.RenderListView(this.lstView, this.dataSet.Tables[MediaTableName], this.session.MediaFolder, true);

                this.lstView.View = vieCurrent;
                this.lstView.Visible = true;
                this.CheckDefaultMedia();
            }
        }

        /// <summary>
        /// Shows the selected record: mimgResultMedia holds the full file for preview, and the
        /// picture box loads the file whose name comes from AmuletHelper.GetFileNameTB, which is
        /// the name RenderImage uses for the 150-pixel thumbnail.
        /// </summary>
        private void DisplayMedia(int intMediaKey, int intIndex)
        {
            this.lblMatrixId.Visible = false;
            this.pic.Image           = null;
            this.mimgResultMedia     = null;

            // Get from DB
            DataSet dasMedia = this.RetrieveData(intMediaKey);
            if (!dasMedia.Tables.Contains(MediaTableName) || dasMedia.Tables[MediaTableName].Rows.Count == 0)
            {
                return;
            }

            DataRow drwRecord = dasMedia.Tables[MediaTableName].Rows[0];
            string strPath = String.Format(PathFormat, this.session.MediaFolder, drwRecord[FileNameColumn]);

            this.mimgResultMedia = MediaHelper.GetMediaFormFileSystem(strPath);
            this.pic.Image = MediaHelper.GetMediaFormFileSystem(String.Format(PathFormat, this.session.MediaFolder, AmuletHelper.GetFileNameTB(drwRecord[FileNameColumn].ToString())));

            // The default note takes priority. Otherwise the second list entry (index 1, counting
            // from zero) shows the other note, and every other entry leaves the label hidden.
            if (Convert.ToBoolean(drwRecord[IsDefaultColumn]))
            {
                this.lblMatrixId.Visible = true;
                this.lblMatrixId.Text    = DefaultMediaNote;
            }
            else if (intIndex == 1)
            {
                this.lblMatrixId.Visible = true;
                this.lblMatrixId.Text    = IndexMediaNote;
            }
        }

        /// <summary>
        /// Selecting an item raises ItemSelectionChanged, which displays it. With no default row,
        /// the first item is selected, and it is set only if it is not already selected, since the
        /// event fires only when the state changes.
        /// </summary>
        private void SelectDefaultItem()
        {
            if (this.lstView.Items.Count > 0)
            {
                // Adding the boolean true to the prefix appends the text "True" to the filter.
                DataRow[] drwDefault = this.dataSet.Tables[MediaTableName].Select(DefaultFilterPrefix + true);
                if (drwDefault.Length > 0)
                {
                    this.SelectMedia(drwDefault[0][MediaKeyColumn]);
                }
                else if (!this.lstView.Items[0].Selected)
                {
                    this.lstView.Items[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// FindItemWithText returns the first item whose text starts with the given string, so the
        /// file name of the matched row picks the list item. Nothing is selected unless exactly one
        /// row has the key.
        /// </summary>
        private void SelectMedia(object objMediaKey)
        {
            DataRow[] drwFind = this.dataSet.Tables[MediaTableName].Select(String.Format(KeyFilterFormat, objMediaKey));
            if (drwFind.Length == 1)
            {
                ListViewItem lviMedia = this.lstView.FindItemWithText(drwFind[0][FileNameColumn].ToString());
                if (lviMedia != null && !lviMedia.Selected)
                {
                    lviMedia.Selected = true;
                }
            }
        }

        #endregion

        #region Operations

        /// <summary>
        /// Saves the rows RenderImage added. On failure it shows the error and returns false, which
        /// ImportFile does not check.
        /// </summary>
        private bool InsertRecords()
        {
            bool isOK = true;

            try
            {
                mmgrOleMediaManager.InsertRecords(this.dataSet);
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(SaveErrorCaption, SaveErrorCaption, null, ex, this.Text, SaveErrorDetail);
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// The splash is centred on the client area in screen coordinates: with a 794-wide client
        /// and a 200-wide splash, x = 397 - 100 = 297. It is closed after the import whether it
        /// succeeded or not.
        /// </summary>
        private void ImportFile(string strPath)
        {
            if (strPath.Length == 0)
            {
                return;
            }

            SplashForm frmSplash = new SplashForm();
            Rectangle rctClient = this.ClientRectangle;
            frmSplash.Location = this.PointToScreen(new Point(rctClient.Width / 2 - frmSplash.Width / 2, rctClient.Height / 2 - frmSplash.Height / 2));
            frmSplash.Show(this.ParentForm);

            // Records are saved and the list rebuilt only when every file copy succeeded.
            if (this.RenderImages(strPath))
            {
                this.InsertRecords();
                this.LoadData();
                this.ShowThumbnails();
                this.SelectDefaultItem();
            }

            frmSplash.CloseSplash();
        }

        /// <summary>
        /// In DataSet mode the file is imported once per amulet row, and Application.DoEvents lets
        /// the UI repaint between copies. The first exception stops the loop, and rows already
        /// added stay unsaved in dataSet until the next LoadData clears them.
        /// </summary>
        private bool RenderImages(string strPath)
        {
            bool isOK = true;

            try
            {
                if (this.mblnIsExternalDataSet)
                {
                    foreach (DataRow drwAmulet in this.dasAmulet.Tables[AmuletTableName].Rows)
                    {
                        Application.DoEvents();
                        this.RenderImage(strPath, Convert.ToInt32(drwAmulet[AmuletKeyColumn]));
                    }
                }
                else
                {
                    this.RenderImage(strPath, mintAmuletKey.Value);
                }
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(ImportErrorCaption, ImportErrorCaption, null, ex, this.Text, ImportErrorDetail);
                isOK = false;
            }

            return isOK;
        }

        #region Data Row

        /// <summary>
        /// Copies one file into the media folder under the next image number for the amulet, writes
        /// a resized main copy and a thumbnail, and adds an unsaved row for it.
        /// </summary>
        private void RenderImage(string strPath, int intAmuletKey)
        {
            // The extension is the text after the last dot: "shot.v2.jpg" gives "jpg"; a name with
            // no dot yields the whole name.
            string[] split = UIHelper.GetFileName(strPath).Split('.');

            // Numbering continues from the highest number stored for the amulet: a maximum of 3
            // makes the new image number 4.
            int intImageNo      = mmgrOleMediaManager.GetMaxImageNumber(intAmuletKey);
            String strImageName = String.Format(ImageNameFormat, intAmuletKey, ++intImageNo);
            string strCopyName  = String.Format(FileNameFormat, strImageName, split[split.Length - 1]);
            string strMainPath  = String.Format(PathFormat, session.MediaFolder, strCopyName);
            string strThumbPath = String.Format(PathFormat, session.MediaFolder, AmuletHelper.GetFileNameTB(strCopyName));

            // Overwrite is allowed, so an existing file with the generated name is replaced.
            File.Copy(strPath, strMainPath, true);

            Image imgMedia      = MediaHelper.GetMediaFormFileSystem(strMainPath);
            int intWidth        = 0;
            int intHeight       = 0;
            Image imgMediaMain  = null;

            // Preserved Aspect Ratio
            if (imgMedia != null)
            {
                // Only images wider than 1024 pixels are shrunk, keeping the aspect ratio; the
                // product is taken before the division to keep integer precision. A 2048x1536
                // image becomes 1024x768; a 2000x20000 one would give 10240 and is clamped to
                // 5000.
                if (imgMedia.Size.Width > 1024)
                {
                    intWidth  = 1024;
                    intHeight = Math.Max(1, Math.Min(5000, 1024 * imgMedia.Size.Height / imgMedia.Size.Width));

                    imgMediaMain = MediaHelper.ResizeImage(imgMedia, imgMedia.Size, intWidth, intHeight, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor);
                    imgMediaMain.Save(strMainPath);
                }
            }

            // The thumbnail is always 150 wide and is scaled from the original image, not from the
            // shrunk copy: 2048x1536 gives 150 * 1536 / 2048 = 112 pixels high, clamped to the
            // range 1 to 5000.
            intWidth  = 150;
            intHeight = Math.Max(1, Math.Min(5000, 150 * imgMedia.Size.Height / imgMedia.Size.Width));

            imgMediaMain = MediaHelper.ResizeImage(imgMedia, imgMedia.Size, intWidth, intHeight, System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor);
            imgMediaMain.Save(strThumbPath);

            DataRow drwNewRow = null;
            drwNewRow = this.dataSet.Tables[MediaTableName].NewRow();
            // The media key is left as DBNull for the database to assign when InsertRecords saves
            // the row.
            drwNewRow[MediaKeyColumn] = System.DBNull.Value;
            drwNewRow[AmuletKeyColumn] = intAmuletKey;
            drwNewRow[FileNameColumn] = strCopyName;

            if (this.mblnIsExternalDataSet)
            {
                drwNewRow[IsDefaultColumn] = true;
            }
            else
            {
                // In single-amulet mode, the new row becomes default only when the table held no
                // rows before it, that is, for an amulet's first image.
                drwNewRow[IsDefaultColumn] = (this.dataSet.Tables[MediaTableName].Rows.Count == 0);
            }

            this.dataSet.Tables[MediaTableName].Rows.Add(drwNewRow);

            drwNewRow = null;
        }

        #endregion

        #region Data Row

        /// <summary>
        /// Removes the main file and the thumbnail before the database record, and only when
        /// exactly one row has the selected key. If a file delete throws, the record is kept and
        /// the error is shown. File.Delete does not throw for a missing file.
        /// </summary>
        private void DeleteMedia()
        {
            try
            {
                DataRow[] drwFind = dataSet.Tables[MediaTableName].Select(String.Format(KeyFilterFormat, this.mintMediaKey.Value));
                if (drwFind.Length == 1)
                {
                    string strFileName  = Convert.ToString(drwFind[0][FileNameColumn]);
                    string strImagePath = String.Format(PathFormat, this.session.MediaFolder, strFileName);
                    string strThumbPath = String.Format(PathFormat, this.session.MediaFolder, AmuletHelper.GetFileNameTB(strFileName));

                    File.Delete(strImagePath);
                    File.Delete(strThumbPath);

                    mmgrOleMediaManager.DeleteRecord(this.mintMediaKey.Value);
                }
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, null, ex, this.Text, DeleteErrorDetail);
            }
        }

        #endregion

        /// <summary>
        /// When rows exist but none matches the default filter, the first row is made default in
        /// the database. dataSet is not reloaded here, so the rows in memory keep their old default
        /// flags until the next LoadData.
        /// </summary>
        private void CheckDefaultMedia()
        {
            this.mintMediaKey = null;

            if (this.dataSet.Tables[MediaTableName].Rows.Count > 0)
            {
                DataRow[] drwDefault = this.dataSet.Tables[MediaTableName].Select(DefaultFilter);
                if (drwDefault.Length == 0)
                {
                    DataRow drwFirst = this.dataSet.Tables[MediaTableName].Rows[0];
                    this.mintMediaKey = Convert.ToInt32(drwFirst[MediaKeyColumn]);
                    this.SetDefaultMedia();
                }
            }
        }

        /// <summary>
        /// Needs both keys; otherwise it does nothing. Errors are reported and not rethrown, so the
        /// callers still reload the list afterwards.
        /// </summary>
        private void SetDefaultMedia()
        {
            if (this.mintAmuletKey.HasValue && this.mintMediaKey.HasValue)
            {
                try
                {
                    mmgrOleMediaManager.UpdateDefaultImage(this.mintAmuletKey.Value, this.mintMediaKey.Value);
                }
                catch (Exception ex)
                {
                    ShareMessageDialog.Show(MessageSystem.FailToDeleteHeader, MessageSystem.FailToDelete, null, ex, this.Text, SetDefaultErrorDetail);
                }
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the split view with the list on the left and the picture with its
        /// info panel on the right, and the bottom panel with the close button, then wires each
        /// control event to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MediaDialog));
            this.pnlBottom = new Panel();
            this.btnCancel = new Button();
            this.tlsMedia = new ToolStrip();
            this.btnImport = new ToolStripButton();
            this.tssImport = new ToolStripSeparator();
            this.btnDelete = new ToolStripButton();
            this.tssDelete = new ToolStripSeparator();
            this.btnSetDefault = new ToolStripButton();
            this.btnPreview = new ToolStripButton();
            this.btnExport = new ToolStripButton();
            this.splMedia = new SplitContainer();
            this.lstView = new ListView();
            this.pic = new PictureBox();
            this.pnlInfo = new Panel();
            this.lblMatrixId = new Label();
            this.pnlBottom.SuspendLayout();
            this.tlsMedia.SuspendLayout();
            this.splMedia.Panel1.SuspendLayout();
            this.splMedia.Panel2.SuspendLayout();
            this.splMedia.SuspendLayout();
            ((ISupportInitialize)(this.pic)).BeginInit();
            this.pnlInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = UIHelper.PickColor(432, 495);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 346);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(794, 32);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font(DialogFontName, 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(666, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(125, 29);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = CancelButtonCaption;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // tlsMedia
            // 
            this.tlsMedia.GripStyle = ToolStripGripStyle.Hidden;
            this.tlsMedia.Items.AddRange(new ToolStripItem[] {
            this.btnImport,
            this.tssImport,
            this.btnDelete,
            this.tssDelete,
            this.btnSetDefault,
            this.btnPreview,
            this.btnExport});
            this.tlsMedia.Location = new Point(0, 0);
            this.tlsMedia.Name = "tlsMedia";
            this.tlsMedia.Size = new Size(794, 25);
            this.tlsMedia.TabIndex = 4;
            // 
            // btnImport
            // 
            this.btnImport.Image = ((Image)(resources.GetObject(ImportImageResource)));
            this.btnImport.ImageTransparentColor = Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(83, 22);
            this.btnImport.Text = ImportMediaCaption;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // tssImport
            // 
            this.tssImport.Name = "tssImport";
            this.tssImport.Size = new Size(6, 25);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((Image)(resources.GetObject(DeleteImageResource)));
            this.btnDelete.ImageTransparentColor = Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(72, 22);
            this.btnDelete.Text = DeleteMediaCaption;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // tssDelete
            // 
            this.tssDelete.Name = "tssDelete";
            this.tssDelete.Size = new Size(6, 25);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Image = ((Image)(resources.GetObject(DefaultImageResource)));
            this.btnSetDefault.ImageTransparentColor = Color.Magenta;
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new Size(97, 22);
            this.btnSetDefault.Text = SetDefaultCaption;
            this.btnSetDefault.Click += new EventHandler(this.btnSetDefault_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Alignment = ToolStripItemAlignment.Right;
            this.btnPreview.Image = ((Image)(resources.GetObject(PreviewImageResource)));
            this.btnPreview.ImageTransparentColor = Color.Magenta;
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new Size(100, 22);
            this.btnPreview.Text = PreviewMediaToolTip;
            this.btnPreview.Click += new EventHandler(this.btnPreview_Click);
            // 
            // btnExport
            // 
            this.btnExport.Image = ((Image)(resources.GetObject(ExportImageResource)));
            this.btnExport.ImageTransparentColor = Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(93, 22);
            this.btnExport.Text = ExportMediaCaption;
            this.btnExport.Visible = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // splMedia
            // 
            this.splMedia.Dock = DockStyle.Fill;
            this.splMedia.Location = new Point(0, 25);
            this.splMedia.Name = "splMedia";
            // 
            // splMedia.Panel1
            // 
            this.splMedia.Panel1.Controls.Add(this.lstView);
            // 
            // splMedia.Panel2
            // 
            this.splMedia.Panel2.Controls.Add(this.pic);
            this.splMedia.Panel2.Controls.Add(this.pnlInfo);
            this.splMedia.Size = new Size(794, 321);
            this.splMedia.SplitterDistance = 384;
            this.splMedia.SplitterWidth = 6;
            this.splMedia.TabIndex = 5;
            // 
            // lstView
            // 
            this.lstView.Dock = DockStyle.Fill;
            this.lstView.Font = new Font(DialogFontName, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstView.ForeColor = UIHelper.PickColor(579, 546);
            this.lstView.FullRowSelect = true;
            this.lstView.Location = new Point(0, 0);
            this.lstView.MultiSelect = false;
            this.lstView.Name = "lstView";
            this.lstView.ShowItemToolTips = true;
            this.lstView.Size = new Size(384, 321);
            this.lstView.TabIndex = 0;
            this.lstView.UseCompatibleStateImageBehavior = false;
            this.lstView.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.lstView_ItemSelectionChanged);
            this.lstView.DoubleClick += new EventHandler(this.Thumbnail_DoubleClick);
            // 
            // pic
            // 
            this.pic.BackColor = Color.White;
            this.pic.Dock = DockStyle.Fill;
            this.pic.Location = new Point(0, 0);
            this.pic.Name = "pic";
            this.pic.Size = new Size(404, 293);
            this.pic.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pic.TabIndex = 4;
            this.pic.TabStop = false;
            this.pic.DoubleClick += new EventHandler(this.pic_DoubleClick);
            // 
            // pnlInfo
            // 
            this.pnlInfo.BackColor = SystemColors.Info;
            this.pnlInfo.Controls.Add(this.lblMatrixId);
            this.pnlInfo.Dock = DockStyle.Bottom;
            this.pnlInfo.Location = new Point(0, 293);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new Size(404, 28);
            this.pnlInfo.TabIndex = 5;
            // 
            // lblMatrixId
            // 
            this.lblMatrixId.Dock = DockStyle.Fill;
            this.lblMatrixId.Font = new Font(DialogFontName, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMatrixId.ForeColor = Color.Navy;
            this.lblMatrixId.Location = new Point(0, 0);
            this.lblMatrixId.Name = "lblMatrixId";
            this.lblMatrixId.Size = new Size(404, 28);
            this.lblMatrixId.TabIndex = 0;
            this.lblMatrixId.Text = InfoLabelCaption;
            this.lblMatrixId.TextAlign = ContentAlignment.MiddleLeft;
            this.lblMatrixId.Visible = false;
            // 
            // MediaDialog
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(8F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(794, 378);
            this.Controls.Add(this.splMedia);
            this.Controls.Add(this.tlsMedia);
            this.Controls.Add(this.pnlBottom);
            this.Font = new Font(DialogFontName, 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 400);
            this.Name = "MediaDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = DialogCaption;
            this.Shown += new EventHandler(this.frmMediaFile_Shown);
            this.pnlBottom.ResumeLayout(false);
            this.tlsMedia.ResumeLayout(false);
            this.tlsMedia.PerformLayout();
            this.splMedia.Panel1.ResumeLayout(false);
            this.splMedia.Panel2.ResumeLayout(false);
            this.splMedia.ResumeLayout(false);
            ((ISupportInitialize)(this.pic)).EndInit();
            this.pnlInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 108 the connection string, 109 the product code, 110 the report folder.
        /// </summary>
        internal static string GetSessionSetting(AppSession session, int key1, int key2)
        {
            // Picks the session value from the XOR of the two keys: key1 = 100 and key2 = 8 give
            // 1100100 XOR 0001000 = 1101100, which is 108.
            switch ((key2 ^ key1))
            {
                case 108:
                    return session.ConnectionString;
                case 109:
                    return session.ProductCode;
                case 110:
                    return session.ReportFolder;
                default:
                    while (true) { }
            }
        }

        internal static int LastIndexOfChar(string text, char value, int key1, int key2)
        {
            // Returns the last position of the character when the keys XOR to 41, for example 40
            // and 1; "a.b.c" with '.' gives 3.
            switch ((key2 ^ key1))
            {
                case 41:
                    return text.LastIndexOf(value);
                default:
                    while (true) { }
            }
        }

        internal static void SetMultiselect(OpenFileDialog dialog, bool value, int key1, int key2)
        {
            // Sets the dialog's Multiselect property when the keys XOR to 76, for example 64 and
            // 12.
            switch ((key2 ^ key1))
            {
                case 76:
                    dialog.Multiselect = value;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
