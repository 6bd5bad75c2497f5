/*
 * Lets the user pick a front and a back photo, shows their thumbnails, and on OK copies them to
 * the session's image folder once for each row of a caller-supplied item table, saving one picture
 * record per copy. The constructor reads the AmuletImage schema from the session data path.
 * ShowDialog(DataSet) stores the items, and the Shown handler clears earlier choices. The photo
 * buttons set m_sFrontImage and m_sBackImage. OK runs SaveToImage, which calls GetSavePath once
 * per chosen photo to make temporary scaled files, then CaptureImage for each item and photo, and
 * finally hands the collected rows to OleMediaManager.UpdateRecord.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using SolnoVan;

using SolnoVan.Manager;
using SolnoVan.Sky;
using SolnoVan.Media;
using SolnoVan.Common;

namespace SolnoVan.Windows
{
    public class AddImageDialog : Form
    {
        #region Protected Methods
        // ====================================================

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // ====================================================
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnFront = new System.Windows.Forms.Button();
            this.lblBackImage = new System.Windows.Forms.Label();
            this.lblFrontImage = new System.Windows.Forms.Label();
            this.pbImageBack = new System.Windows.Forms.PictureBox();
            this.pbImageFront = new System.Windows.Forms.PictureBox();
            this.plButtons = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDeleteFrontImage = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnDeleteBackImage = new System.Windows.Forms.Button();
            this.ctlProgressBar = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageFront)).BeginInit();
            this.plButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFront
            // 
            this.btnFront.Location = new System.Drawing.Point(72, 6);
            this.btnFront.Name = "btnFront";
            this.btnFront.Size = new System.Drawing.Size(102, 30);
            this.btnFront.TabIndex = 1;
            this.btnFront.Text = "Photo Depan";
            this.btnFront.UseVisualStyleBackColor = true;
            this.btnFront.Click += new System.EventHandler(this.btnFront_Click);
            // 
            // lblBackImage
            // 
            this.lblBackImage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBackImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBackImage.Location = new System.Drawing.Point(322, 254);
            this.lblBackImage.Name = "lblBackImage";
            this.lblBackImage.Size = new System.Drawing.Size(209, 25);
            this.lblBackImage.TabIndex = 103;
            this.lblBackImage.Text = "Gambar Belakang";
            this.lblBackImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFrontImage
            // 
            this.lblFrontImage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblFrontImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFrontImage.Location = new System.Drawing.Point(72, 255);
            this.lblFrontImage.Name = "lblFrontImage";
            this.lblFrontImage.Size = new System.Drawing.Size(209, 25);
            this.lblFrontImage.TabIndex = 102;
            this.lblFrontImage.Text = "Gambar Depan";
            this.lblFrontImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbImageBack
            // 
            this.pbImageBack.BackColor = System.Drawing.Color.White;
            this.pbImageBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImageBack.Location = new System.Drawing.Point(322, 42);
            this.pbImageBack.Name = "pbImageBack";
            this.pbImageBack.Size = new System.Drawing.Size(209, 214);
            this.pbImageBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbImageBack.TabIndex = 101;
            this.pbImageBack.TabStop = false;
            // 
            // pbImageFront
            // 
            this.pbImageFront.BackColor = System.Drawing.Color.White;
            this.pbImageFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbImageFront.Location = new System.Drawing.Point(72, 42);
            this.pbImageFront.Name = "pbImageFront";
            this.pbImageFront.Size = new System.Drawing.Size(209, 214);
            this.pbImageFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbImageFront.TabIndex = 100;
            this.pbImageFront.TabStop = false;
            // 
            // plButtons
            // 
            this.plButtons.BackColor = System.Drawing.SystemColors.Control;
            this.plButtons.Controls.Add(this.btnOK);
            this.plButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plButtons.Location = new System.Drawing.Point(0, 319);
            this.plButtons.Name = "plButtons";
            this.plButtons.Size = new System.Drawing.Size(622, 32);
            this.plButtons.TabIndex = 106;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(492, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(125, 29);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDeleteFrontImage
            // 
            this.btnDeleteFrontImage.Location = new System.Drawing.Point(179, 6);
            this.btnDeleteFrontImage.Name = "btnDeleteFrontImage";
            this.btnDeleteFrontImage.Size = new System.Drawing.Size(102, 30);
            this.btnDeleteFrontImage.TabIndex = 2;
            this.btnDeleteFrontImage.Text = "Hapus";
            this.btnDeleteFrontImage.UseVisualStyleBackColor = true;
            this.btnDeleteFrontImage.Click += new System.EventHandler(this.btncDeleteFrontImage_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(322, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(102, 30);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "Photo Depan";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnDeleteBackImage
            // 
            this.btnDeleteBackImage.Location = new System.Drawing.Point(429, 6);
            this.btnDeleteBackImage.Name = "btnDeleteBackImage";
            this.btnDeleteBackImage.Size = new System.Drawing.Size(102, 30);
            this.btnDeleteBackImage.TabIndex = 4;
            this.btnDeleteBackImage.Text = "Hapus";
            this.btnDeleteBackImage.UseVisualStyleBackColor = true;
            this.btnDeleteBackImage.Click += new System.EventHandler(this.btncDeleteBackImage_Click);
            // 
            // ctlProgressBar
            // 
            this.ctlProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlProgressBar.Location = new System.Drawing.Point(0, 296);
            this.ctlProgressBar.Name = "ctlProgressBar";
            this.ctlProgressBar.Size = new System.Drawing.Size(622, 23);
            this.ctlProgressBar.TabIndex = 107;
            // 
            // AddImageDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 351);
            this.Controls.Add(this.ctlProgressBar);
            this.Controls.Add(this.plButtons);
            this.Controls.Add(this.btnDeleteBackImage);
            this.Controls.Add(this.btnDeleteFrontImage);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnFront);
            this.Controls.Add(this.lblBackImage);
            this.Controls.Add(this.lblFrontImage);
            this.Controls.Add(this.pbImageBack);
            this.Controls.Add(this.pbImageFront);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(628, 373);
            this.Name = "AddImageDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tambah Gambar Detil Perhiasan";
            this.Shown += new System.EventHandler(this.AddImageDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbImageBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImageFront)).EndInit();
            this.plButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        // ====================================================
        #endregion

        #region Private Variables
        // ====================================================

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnFront;
        private System.Windows.Forms.Label lblBackImage;
        private System.Windows.Forms.Label lblFrontImage;
        private System.Windows.Forms.PictureBox pbImageBack;
        private System.Windows.Forms.PictureBox pbImageFront;

        private System.Windows.Forms.Panel plButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnDeleteFrontImage;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnDeleteBackImage;
        private System.Windows.Forms.ProgressBar ctlProgressBar;

        private AppSession m_Session;
        /// <summary>
        /// Session data folder. It holds the AmuletImage schema file and is the root passed to
        /// OleMediaManager.
        /// </summary>
        private string m_CstyOwner = null;
        /// <summary>
        /// Items receiving the pictures. It is set only by ShowDialog(DataSet) and read only by
        /// SaveToImage.
        /// </summary>
        private DataSet m_dasAmulet = null;
        /// <summary>
        /// Holds the AmuletImage table. CaptureImage adds rows to it, and SaveToImage clears it at
        /// the start of each save.
        /// </summary>
        private DataSet m_dasOwner = null;
        /// <summary>
        /// An empty value means no front photo. During a save it is replaced by the path of the
        /// temporary "_normal" copy.
        /// </summary>
        private string m_sFrontImage = null;
        private string m_sBackImage = null;
        /// <summary>
        /// Supplies the current highest sequence per item and writes the picture records.
        /// </summary>
        private OleMediaManager m_Image = null;

        // ====================================================
        #endregion

        #region Constructors
        // ====================================================

        public AddImageDialog(AppSession session)
        {
            InitializeComponent();
            m_Session = session;
            // Must be assigned before InitializeObject, which builds both the schema path and the
            // media manager from it.
            m_CstyOwner = session.DataPath;
            InitializeObject();
        }

        // ====================================================
        #endregion

        #region Private Methods
        // ====================================================

        private void InitializeObject()
        {
            m_dasOwner = new DataSet();
            // ReadXmlSchema loads only structure, so the AmuletImage table starts empty. No
            // extension is appended, so the schema file must carry exactly this name.
            m_dasOwner.ReadXmlSchema(System.IO.Path.Combine(m_CstyOwner, "AmuletImage"));
            m_Image = new OleMediaManager(m_CstyOwner);
        }

        /// <summary>
        /// The passed DataSet must contain an "Amulet" table; its rows are the items that receive
        /// the pictures.
        /// </summary>
        public DialogResult ShowDialog(DataSet dasAmulet)
        {
            // The stored set is needed by OK. Calling the inherited parameterless ShowDialog
            // leaves it null, and SaveToImage then fails when a photo has been chosen.
            m_dasAmulet = dasAmulet;
            return base.ShowDialog();
        }

        /// <summary>
        /// A cancelled file dialog still replaces the stored path with whatever UIHelper returns.
        /// </summary>
        private void btnFront_Click(object sender, EventArgs e)
        {
            m_sFrontImage = OpenFileDialog();
            // The preview uses the session's thumbnail size. The full path is kept for the save.
            pbImageFront.Image = MediaHelper.GetThumbnailImage(m_sFrontImage, m_Session.ThumbnailWidth, m_Session.ThumbnailHeight);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            m_sBackImage = OpenFileDialog();
            pbImageBack.Image = MediaHelper.GetThumbnailImage(m_sBackImage, m_Session.ThumbnailWidth, m_Session.ThumbnailHeight);
        }

        private void btncDeleteFrontImage_Click(object sender, EventArgs e)
        {
            // Set to empty rather than null; SaveToImage treats both as "no photo". Files saved by
            // an earlier OK stay on the server.
            m_sFrontImage = string.Empty;
            pbImageFront.Image = null;
        }

        private void btncDeleteBackImage_Click(object sender, EventArgs e)
        {
            m_sBackImage = string.Empty;
            pbImageBack.Image = null;
        }

        private string OpenFileDialog()
        {
            // The user chooses one file, limited by the filter to jpg, jpeg, png, bmp and gif.
            return UIHelper.GetOpenFileName("Image Files|*.jpg;*.jpeg;*.png;*.bmp;*.gif");
        }

        private void SaveToImage()
        {
            int iAmuletID = 0;
            int iSequence = 0;

            // Picture rows from an earlier OK press must not be saved again.
            m_dasOwner.Clear();

            // With neither photo chosen, nothing is copied and the progress bar stays where it
            // was.
            if (string.IsNullOrEmpty(m_sFrontImage) && string.IsNullOrEmpty(m_sBackImage))
            {
                return;
            }

            // Integer division runs before the conversion, so each row's share is truncated: 3
            // rows give 26 each (78 total), and more than 80 rows give 0. An empty Amulet table
            // throws DivideByZeroException here.
            decimal fPercent = Convert.ToDecimal(80 / m_dasAmulet.Tables["Amulet"].Rows.Count);
            string sSaveThumbFront = string.Empty;
            string sSaveThumbBack = string.Empty;

            if (!string.IsNullOrEmpty(m_sFrontImage))
            {
                // The selected path is replaced by the scaled "_normal" copy, so the later
                // CaptureImage calls and File.Delete work on the temporary copy and not on the
                // user's original file.
                GetSavePath(m_sFrontImage, out m_sFrontImage, out sSaveThumbFront);
            }

            if (!string.IsNullOrEmpty(m_sBackImage))
            {
                GetSavePath(m_sBackImage, out m_sBackImage, out sSaveThumbBack);
            }

            // Every item row receives its own server copies of the same prepared files and its own
            // record.
            foreach (DataRow drwAmulet in m_dasAmulet.Tables["Amulet"].Rows)
            {
                // Keeps the dialog repainting and the progress bar moving while the loop copies
                // files on the UI thread.
                System.Windows.Forms.Application.DoEvents();
                // The column name must match the Amulet table and the AmuletImage schema exactly,
                // since the same key is written into each picture record.
                iAmuletID = Convert.ToInt32(drwAmulet["כנ금綞꺂⧮濊䵠䵠蕹ſ濊ओ"]);
                // Sequence numbers continue from the item's current maximum; when both photos are
                // set, the front takes max+1 and the back max+2, so each file name is unique per
                // item.
                iSequence = m_Image.GetMaxSequence(iAmuletID);

                if (!string.IsNullOrEmpty(m_sFrontImage))
                {
                    CaptureImage(m_sFrontImage, sSaveThumbFront, iAmuletID, ++iSequence, true);
                }

                if (!string.IsNullOrEmpty(m_sBackImage))
                {
                    CaptureImage(m_sBackImage, sSaveThumbBack, iAmuletID, ++iSequence, false);
                }

                // The truncated shares never pass 80 in total, and the bar is set to exactly 80
                // after the loop.
                ctlProgressBar.Value += Convert.ToInt32(fPercent);
            }

            // Removes the temporary scaled copies once every item has its own server copy. Empty
            // paths and failed deletes are ignored, so cleanup never stops the save.
            try
            {
                File.Delete(m_sFrontImage);
                File.Delete(sSaveThumbFront);
                File.Delete(m_sBackImage);
                File.Delete(sSaveThumbBack);
            }
            catch { }

            // 80 marks the end of copying. The last 20 is reserved for the database update.
            ctlProgressBar.Value = 80;

            // Records are saved only if at least one copy to the image server succeeded;
            // CaptureImage adds no row when its copy fails.
            if (m_dasOwner.Tables["AmuletImage"].Rows.Count > 0)
            {
                try
                {
                    // Because of the Clear at the start, only rows added during this save are
                    // sent.
                    m_Image.UpdateRecord(m_dasOwner);
                }
                catch (Exception exp)
                {
                    // The error is shown but not rethrown, so the bar still reaches 100, and the
                    // OK button's DialogResult then closes the dialog with OK.
                    ShareMessageDialog.Show(MessageSystem.FailToSaveHeader, MessageSystem.FailToSave, null, exp, this.Text, "AddImageDialog");
                }
            }

            ctlProgressBar.Value = 100;
        }

        /// <summary>
        /// Prepares two temporary files beside the source: a normal copy, reduced to 1024 pixels
        /// wide when larger, and a 150-wide thumbnail. "ring.jpg" gives "ring_normal.jpg" and
        /// "ring_normal_thumb.jpg".
        /// </summary>
        private void GetSavePath(string sSourcePath, out string sNormalPath, out string sThumbnailPath)
        {
            string sNameToExt = string.Empty;
            string[] asToRePath = null;
            string sNameToLower = null;
            Image imgSource = null;
            Image imgResult = null;
            int iHeight = 0;
            int iWidth = 0;

            sNameToExt = Path.GetFileName(sSourcePath);
            asToRePath = sNameToExt.Split('.');
            // The text after the last dot is treated as the extension; a name without a dot uses
            // the whole name, so "ring" becomes "ring_normal.ring".
            sNameToLower = asToRePath[(asToRePath.Length) - 1];
            // GetFileNameWithoutExtension strips only the last extension, so "a.b.jpg" becomes
            // "a.b_normal.jpg".
            sNameToExt = String.Format("{0}_normal.{1}", Path.GetFileNameWithoutExtension(sNameToExt), sNameToLower);
            // Built from the "_normal" name, so "ring.jpg" gives "ring_normal_thumb.jpg".
            sThumbnailPath = String.Format("{0}_thumb.{1}", Path.GetFileNameWithoutExtension(sNameToExt), sNameToLower);
            // Both temporary files go next to the photo being prepared.
            sNormalPath = FileHelper.ChangeFileName(sSourcePath, sNameToExt);
            sThumbnailPath = FileHelper.ChangeFileName(sSourcePath, sThumbnailPath);

            try
            {
                // Both targets start as full copies, and the overwrite flag replaces leftovers
                // from an earlier run. The thumbnail file is overwritten below with the resized
                // image.
                FileHelper.Copy(sSourcePath, sNormalPath, true);
                FileHelper.Copy(sSourcePath, sThumbnailPath, true);
            }
            catch
            { }

            // When GetImageLoad returns null, neither resize runs, and both files stay unchanged
            // copies of the source.
            imgSource = ShareImage.GetImageLoad(sNormalPath);

            // Only images wider than 1024 pixels are scaled down for the normal copy; narrower
            // ones keep the unchanged copy. A 2048x1536 source becomes 1024x768.
            if ((imgSource != null) && (imgSource.Size.Width > 1024))
            {
                iWidth = 1024;
                // Height keeps the aspect ratio and is held between 1 and 5000 pixels.
                iHeight = Math.Max(1, Math.Min(5000, (iWidth * imgSource.Size.Height) / imgSource.Size.Width));

                // Nearest-neighbour interpolation picks the closest source pixel without blending.
                imgResult = MediaHelper.ResizeImage(imgSource, imgSource.Size, iWidth, iHeight, InterpolationMode.NearestNeighbor);
                imgResult.Save(sNormalPath);
            }

            if (imgSource != null)
            {
                iWidth = 150;
                // Thumbnails are always 150 wide, scaled from the source: 600x800 gives 150x200.
                iHeight = Math.Max(1, Math.Min(5000, (iWidth * imgSource.Size.Height) / imgSource.Size.Width));

                imgResult = MediaHelper.ResizeImage(imgSource, imgSource.Size, iWidth, iHeight, InterpolationMode.NearestNeighbor);
                imgResult.Save(sThumbnailPath);
            }
        }

        /// <summary>
        /// Copies one prepared image and its thumbnail to the image server as "&lt;item
        /// id&gt;-&lt;sequence&gt;.&lt;ext&gt;", then queues an AmuletImage row. A failed copy
        /// skips the row.
        /// </summary>
        private void CaptureImage(string sSourcePath, string sThumbnailPath, int iAmuletID, int iSequence, bool bFront)
        {
            string sNameToExt = string.Empty;
            string[] asToRePath = null;
            string sNameToLower = null;
            string sFileName = null;
            string sSaveNormal = null;
            string sSaveThumbnail = null;
            DataRow drwImage = null;

            sNameToExt = Path.GetFileName(sSourcePath);
            asToRePath = sNameToExt.Split('.');
            // Item 12 with sequence 3 and the file "ring_normal.jpg" gives "12-3.jpg". Only the
            // source's extension survives.
            sNameToExt = String.Format("{0}-{1}", iAmuletID, iSequence);
            sNameToLower = asToRePath[(asToRePath.Length) - 1];
            sFileName = String.Format("{0}.{1}", sNameToExt, sNameToLower);
            sSaveNormal = String.Format("{0}\\{1}", m_Session.ImagePath, sFileName);
            // The server thumbnail name follows MediaHelper's rule, not the local "_thumb" name
            // made by GetSavePath.
            sSaveThumbnail = String.Format("{0}\\{1}", m_Session.ImagePath, MediaHelper.GetThumbnailFileName(sFileName));

            try
            {
                // The overwrite flag replaces any server file of the same name. A failure in
                // either copy returns before a row is built.
                FileHelper.Copy(sSourcePath, sSaveNormal, true);
                FileHelper.Copy(sThumbnailPath, sSaveThumbnail, true);
            }
            catch
            {
                return;
            }

            drwImage = m_dasOwner.Tables["AmuletImage"].NewRow();
            drwImage.BeginEdit();
            // ImageID is left empty for UpdateRecord to fill.
            drwImage["ImageID"] = DBNull.Value;
            // Uses the same key column that SaveToImage reads from the Amulet rows.
            drwImage["כנ금綞꺂⧮濊䵠䵠蕹ſ濊ओ"] = iAmuletID;
            drwImage["FileName"] = sFileName;
            // Front and back files share the id-sequence naming, so this flag is what tells them
            // apart.
            drwImage["IsFront"] = bFront;
            drwImage.EndEdit();
            m_dasOwner.Tables["AmuletImage"].Rows.Add(drwImage);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // There is no try/finally, so the default cursor comes back only when SaveToImage
            // returns normally.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            SaveToImage();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Clears the choices and progress each time the dialog is shown, so a reused dialog starts
        /// empty.
        /// </summary>
        private void AddImageDialog_Shown(object sender, EventArgs e)
        {
            pbImageFront.Image = null;
            pbImageBack.Image = null;
            m_sFrontImage = string.Empty;
            m_sBackImage = string.Empty;
            ctlProgressBar.Value = 0;
        }
        // ====================================================

        #endregion
    }
}
