/*
 * Static helpers that move picture files between the file system, common dialogs, byte arrays and
 * list views. Loading goes through GetMediaFormFileSystem, which hands back a bitmap detached from
 * the file on disk; the thumbnail overloads build on it, and RenderListView feeds those thumbnails
 * into a ListView's image lists before rebuilding its items from a DataTable. Export and import
 * wrap Save, Open and folder dialogs, with UploadMediaFile doing each copy. All members are static
 * and share no fields, so each call stands alone. A group of small internal wrappers at the end
 * each forward to a single framework or helper call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using System.Data.OleDb;
using SolnoVan.Sky;
using SolnoVan.Windows;
using SolnoVan.Media;


namespace SolnoVan.Media
{
    /// <remarks>Media related methods and helpers are included in this class.</remarks>
    public class MediaHelper
    {
        /// <summary>
        /// Returns an empty string when either argument fails its checks. Otherwise it first tries
        /// a name built from a time-of-day stamp and the converted old name; when that candidate is
        /// not accepted it falls back to a prefix plus a counter.
        /// </summary>
        public static string CreateFileName(string destinationLocation, string oldFileName)
        {
            int iCounter = 0;
            string newFileName = string.Empty;
            string fileName;
            string strfileName = "";
            int iIndex;

            // Both TestPath calls must go the right way for the path to be used; failing either
            // gives the empty result. The check on oldFileName below works the same way.
            if (ShareMessageDialog.TestPath(destinationLocation, 684, 677) || !ShareMessageDialog.TestPath(destinationLocation, 581, 591))
            {
                return newFileName;
            }
            if (ShareMessageDialog.TestPath(oldFileName, 570, 563) || !ShareMessageDialog.TestPath(oldFileName, 486, 493))
            {
                return newFileName;
            }
            DateTime currentDate = AmuletDialog.GetDefaultDate(531, 543);
            // The time of day from GetDefaultDate is turned into text, and two pieces are removed
            // from it by the two ReplaceText calls so the stamp can be joined into a name.
            string timeStamp = ShareDialog.ReplaceText(currentDate.TimeOfDay.ToString(), UIHelper.DecryptString(375271555), string.Empty, 867, 891);
            timeStamp = ShareDialog.ReplaceText(timeStamp, UIHelper.DecryptString(375271924), string.Empty, 990, 966);
            // The first candidate combines the stamp with the converted old name through a format
            // string.
            newFileName = string.Format(UIHelper.DecryptString(375271554), timeStamp, ShareMessageDialog.ConvertString(oldFileName, 406, 511));
            // The stamped candidate is returned at once when this check, made on
            // destinationLocation with the candidate substituted into it, fails. Only otherwise
            // does the counter scheme below run.
            if (!ShareMessageDialog.TestPath(ShareDialog.ReplaceText(destinationLocation, UIHelper.DecryptString(375271689), newFileName, 116, 99), 497, 509))
            {
                return newFileName;
            }

            strfileName = ShareMessageDialog.ConvertString(oldFileName, 815, 837);
            // The prefix keeps everything up to and including the first dash. A converted name
            // "12-3" gives index 2 and prefix "12-". A dash at index 0, or no dash at all, falls
            // to the else branch, which appends a suffix to the whole name.
            iIndex = strfileName.IndexOf('-');
            if (iIndex > 0)
            {
                fileName = strfileName.Substring(0, iIndex + 1);
            }
            else
            {
                fileName = strfileName + UIHelper.DecryptString(375271841);
            }
            // The counter starts at 1 and goes up until no file of that name exists in
            // destinationLocation. With prefix "12-" and ".jpg": "12-1.jpg" is tried first, and if
            // it exists "12-2.jpg" is tried, and so on.
            while (true)
            {
                iCounter = iCounter + 1;
                // The extension comes from the unconverted oldFileName, so it keeps its original
                // case and dot.
                newFileName = fileName + iCounter.ToString() + System.IO.Path.GetExtension(oldFileName);
                if (System.IO.File.Exists(destinationLocation + UIHelper.DecryptString(375271689) + newFileName))
                {
                    continue;
                }
                else
                {
                    break;
                }

            }
            return newFileName;
        }

        /// <summary>
        /// Method Name: GetMediaFormFileSystem
        /// Purpose : To Get Media from File System.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="filePath">File Path</param>
        /// <returns>Media Image</returns>
        /// <remarks></remarks> 
        public static Image GetMediaFormFileSystem(string filePath)
        {
            Image image = null;
            // A path that fails this first check returns null without touching the disk. A path
            // that then fails the second check also returns null, because image is still null.
            if (ShareMessageDialog.TestPath(filePath, 346, 339))
            {
                return image;
            }
            if (ShareMessageDialog.TestPath(filePath, 429, 417))
            {
                try
                {
                    // Image.FromFile keeps the file open until the image is disposed. The pixels
                    // are therefore drawn into a new Bitmap and the loaded image is disposed, so
                    // the caller gets an image that no longer holds the file.
                    image = Image.FromFile(filePath);
                    Image newImage = new Bitmap(image.Width, image.Height);
                    using (Graphics g = Graphics.FromImage(newImage))
                    {
                        g.DrawImage(image, new Rectangle(0, 0, newImage.Width, newImage.Height),
                            new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
                        image.Dispose();
                        image = newImage;
                    }
                }
                catch
                {
                    // Any load or draw failure, such as an unreadable or non-image file, yields
                    // null instead of an exception.
                    image = null;
                }
            }
            return image;
        }

        /// <summary>
        /// Method Name: UploadMediaFile
        /// Purpose : This Method Upload media File into File System.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="sourcePath">Source File Path</param>
        /// <param name="destinationPath">Destination File Path</param>
        /// <returns>true or false</returns>
        /// <remarks></remarks> 
        public static bool UploadMediaFile(string sourcePath, string destinationPath)
        {
            // Both paths must pass their checks and the source must pass a further check. Any of
            // these failing returns false without copying.
            if (!ShareMessageDialog.TestPath(sourcePath, 295, 302) && !ShareMessageDialog.TestPath(destinationPath, 490, 483))
            {
                if (!ShareMessageDialog.TestPath(sourcePath, 610, 622))
                {
                    return false;
                }
                try
                {
                    // The third argument allows an existing destination file to be overwritten.
                    // Any exception from the copy becomes false.
                    File.Copy(sourcePath, destinationPath, true);
                }
                catch
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Method Name: DeleteMediaFile
        /// Purpose : This Method Delete Media File from File System.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="filePath">File Path</param>
        /// <returns>true or false</returns>
        /// <remarks></remarks> 
        public static bool DeleteMediaFile(string filePath)
        {

            // When the path fails this check nothing is deleted and true is still returned. False
            // comes only from an exception thrown by File.Delete.
            if (ShareMessageDialog.TestPath(filePath, 45, 33))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Method Name: GetThumbnailImage
        /// Purpose : To Get Thumbnail Image from Media.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="sourceFilePath">Source File Path</param>
        /// <param name="thumbnailWidth">Thumbnail Width</param>
        /// <param name="thumbnailHeight">Thumbnail Height</param>
        /// <returns>Thumbnail Image</returns>
        /// <remarks></remarks> 
        public static Image GetThumbnailImage(string sourceFilePath, int? thumbnailWidth, int? thumbnailHeight)
        {
            if (!ShareMessageDialog.TestPath(sourceFilePath, 617, 608))
            {
                // The loaded full-size image is needed only while the thumbnail is drawn, since
                // the thumbnail is a separate bitmap. The finally block disposes it even if
                // drawing throws. A null load passes through and the overload returns null.
                Image image = GetMediaFormFileSystem(sourceFilePath);
                try
                {
                    return GetThumbnailImage(image, thumbnailWidth, thumbnailHeight);
                }
                finally
                {
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Method Name: GetThumbnailImage
        /// Purpose : To Get Thumbnail Image from Media.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="tbWidth">Thumbnail Width</param>
        /// <param name="tbHeight">Thumbnail Height</param>
        /// <returns>Thumbnail Image</returns>
        /// <remarks></remarks> 
        public static Image GetThumbnailImage(Image image, int? tbWidth, int? tbHeight)
        {
            // A null image gives null, so a failed load upstream yields no thumbnail rather than
            // an exception.
            if (image == null)
            {
                return null;
            }
            int thumbnailWidth;
            if (tbWidth != null)
            {
                thumbnailWidth = (int)tbWidth.Value;
            }
            else
            {
                // A missing width or height defaults to 60 pixels, the same size RenderListView
                // uses for its large image list.
                thumbnailWidth = 60;
            }
            int thumbnailHeight;
            if (tbHeight != null)
            {
                thumbnailHeight = (int)tbHeight.Value;
            }
            else
            {
                thumbnailHeight = 60;
            }
            int Width = thumbnailWidth;
            int Height = thumbnailHeight;
            int X = 0;
            int Y = 0;
            // The canvas is 24 bpp RGB, so it has no alpha channel. The fill on line 249 paints
            // the whole box before the image is drawn, and that fill shows as letterbox bars.
            // (48 bpp is not implemented by Mono's libgdiplus.)
            Bitmap newImage = new Bitmap(thumbnailWidth, thumbnailHeight, PixelFormat.Format24bppRgb);
            Graphics graph = Graphics.FromImage(newImage);
            graph.SmoothingMode = SmoothingMode.HighQuality;
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
            UIHelper.FillRectangleWithBrush(graph, UIHelper.GetDefaultBrush(647, 718), 0, 0, thumbnailWidth, thumbnailHeight, 995, 1023);
            int ImageWidth = Width;
            int ImageHeight = Height;
            // The scaled size depends on the image's own orientation. For a portrait image the
            // height fills the box: 300x600 into 60x60 gives width 60/600*300 = 30 and X =
            // (60-30)/2 = 15. Otherwise the width fills it: 800x400 gives height 30 and Y = 15.
            // Square images take the else branch and fill the box exactly.
            if (image.Height > image.Width)
            {
                ImageWidth = System.Convert.ToInt32(((float)Height / (float)image.Height) * image.Width);
                X = (Width - ImageWidth) / 2;
            }
            else
            {
                ImageHeight = System.Convert.ToInt32(((float)Width / (float)image.Width) * image.Height);
                Y = (Height - ImageHeight) / 2;
            }
            // The whole source image is drawn into the centred target rectangle. The uncovered
            // strips keep the fill colour painted earlier.
            graph.DrawImage(image, new Rectangle(X, Y, ImageWidth, ImageHeight),
                            new Rectangle(0, 0, image.Width, image.Height), GraphicsUnit.Pixel);
            graph.Dispose();
            // The Graphics object is disposed before the bitmap is cloned, so all drawing is
            // complete when the copy is taken.
            return (Image)newImage.Clone();
        }

        /// <summary>
        /// Method Name: ExportMedia
        /// Purpose : This Method exports the Media into a specified location.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <param name="filter">Filter</param>
        /// <returns>true or false</returns>
        /// <remarks></remarks> 
        public static bool ExportMedia(string fileName, string filter)
        {
            // Wraps the single name in a list so the list overload chooses the Save dialog branch.
            List<string> fileList = new List<string>();
            fileList.Add(fileName);
            return ExportMedia(fileList, filter);
        }

        /// <summary>
        /// Method Name: ExportMedia
        /// Purpose : This Method exports the Media into a specified location.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="fileList">File List</param>
        /// <returns>true or false</returns>
        /// <remarks></remarks> 
        public static bool ExportMedia(List<string> fileList)
        {
            // Calls the two-argument overload with a fixed default filter string.
            return ExportMedia(fileList, UIHelper.DecryptString(375271858));
        }

        /// <summary>
        /// Method Name: ExportMedia
        /// Purpose : This Method exports the Media into a specified location.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="fileList">File List</param>
        /// <param name="filter">Filter</param>
        /// <returns>true or false</returns>
        /// <remarks></remarks> 
        public static bool ExportMedia(List<string> fileList, string filter)
        {
            bool blnExport = true;
            // A null or empty list returns false before any dialog is shown.
            if (fileList == null || fileList.Count == 0)
            {
                return blnExport = false;
            }
            // One file gets a Save dialog so the user can choose the name. Several files get a
            // folder dialog and each keep their own name.
            if (fileList.Count == 1)
            {
                string firstFile = fileList[0];
                SaveFileDialog saveDialog = new SaveFileDialog();
                AmuletDialog.SetDialogText(saveDialog, UIHelper.DecryptString(375271557), 838, 797);
                AmuletDialog.SetDialogText(saveDialog, ShareMessageDialog.ConvertString(firstFile, 915, 1017), 352, 316);
                // The caller's filter is used only when it passes the check and contains the
                // required marker. Otherwise a filter is built from the file name, and if that
                // check also fails the dialog keeps its default filter.
                if (!ShareMessageDialog.TestPath(filter, 946, 955) && filter.Contains(UIHelper.DecryptString(375271556)))
                {
                    saveDialog.Filter = filter;
                }
                else if (ShareMessageDialog.TestPath(firstFile, 178, 185))
                {
                    string[] filterParts = new string[5];
                    // The first part is the converted text after the last '.' in the file name.
                    // The remaining parts come from fixed strings and further conversions of the
                    // same name, joined in this order.
                    filterParts[0] = ShareMessageDialog.ConvertString(UIHelper.TrimStringFrom(firstFile, MediaDialog.LastIndexOfChar(firstFile, '.', 748, 709) + 1, 756, 696), 188, 215);
                    filterParts[1] = UIHelper.DecryptString(375271559);
                    filterParts[2] = ShareMessageDialog.ConvertString(firstFile, 123, 18);
                    filterParts[3] = UIHelper.DecryptString(375271558);
                    filterParts[4] = ShareMessageDialog.ConvertString(firstFile, 480, 393);
                    saveDialog.Filter = string.Concat(filterParts);
                }
                // Cancelling the dialog copies nothing and still returns true. False comes only
                // from a failed copy.
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    if (UploadMediaFile(firstFile, saveDialog.FileName) == false)
                    {
                        return blnExport = false;
                    }
                }
            }
            else
            {
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.Description = UIHelper.DecryptString(375271557);
                folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
                folderDialog.ShowNewFolderButton = true;
                // Cancelling returns true without copying. Otherwise each file goes to the chosen
                // folder under its own file name, and existing files there are overwritten.
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    for (int iCounter = 0; iCounter < fileList.Count; iCounter++)
                    {
                        if (UploadMediaFile(fileList[iCounter],
                            folderDialog.SelectedPath + UIHelper.DecryptString(375271689) + Path.GetFileName(fileList[iCounter])) == false)
                        {
                            // The loop stops at the first failed copy and returns false. Files
                            // copied before it stay in the folder.
                            return blnExport = false;
                        }
                    }
                }
            }
            return blnExport;
        }

        /// <summary>
        /// Method Name: ImportMediaFormFile
        /// Purpose : This Method Import the Media From a File.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="filter">Filter</param>
        /// <returns>File Name</returns>
        /// <remarks></remarks> 
        public static string ImportMediaFormFile(string filter)
        {
            string fileName = string.Empty;
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            // The same two-part filter test as in ExportMedia decides whether the filter is
            // applied.
            if (!ShareMessageDialog.TestPath(filter, 1016, 1009) && filter.Contains(UIHelper.DecryptString(375271556)))
            {
                dlgOpenFile.Filter = filter;
            }
            MediaDialog.SetMultiselect(dlgOpenFile, false, 433, 509);
            dlgOpenFile.Title = UIHelper.DecryptString(375271561);
            // A cancelled dialog returns the empty string, which callers can take as no selection.
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                fileName = dlgOpenFile.FileName;
            }
            return fileName;
        }

        /// <summary>
        /// Method Name: ImportMediaFormFolder
        /// Purpose : This Method Import the Media From a Folder.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="searchOption">Search Option</param>
        /// <returns>File List</returns>
        /// <remarks></remarks> 
        public static string[] ImportMediaFormFolder(string searchOption)
        {
            string[] fileList = new string[0];
            // A pattern that passes the check but contains the marker or a directory separator
            // returns the empty array before any dialog opens. This stops the pattern from
            // reaching outside the chosen folder.
            if (!ShareMessageDialog.TestPath(searchOption, 103, 110))
            {
                if (searchOption.Contains(UIHelper.DecryptString(375271560))
                    || searchOption.Contains(Path.DirectorySeparatorChar.ToString())
                    || searchOption.Contains(Path.AltDirectorySeparatorChar.ToString()))
                {
                    return fileList;
                }
            }
            FolderBrowserDialog fdbDialog = new FolderBrowserDialog();
            fdbDialog.Description = UIHelper.DecryptString(375271561);
            fdbDialog.RootFolder = Environment.SpecialFolder.Desktop;
            fdbDialog.ShowNewFolderButton = true;
            if (fdbDialog.ShowDialog() == DialogResult.OK)
            {
                // Without the SearchOption argument, Directory.GetFiles lists only the top folder.
                // A null or empty pattern lists all of its files. A cancelled dialog returns the
                // empty array.
                if (!string.IsNullOrEmpty(searchOption))
                {
                    fileList = Directory.GetFiles(fdbDialog.SelectedPath, searchOption);
                }
                else
                {
                    fileList = Directory.GetFiles(fdbDialog.SelectedPath);
                }
            }
            return fileList;
        }

        /// <summary>
        /// Method Name: ConvertPictureToByteArray
        /// Purpose : To Convert the Picture to byte array
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="imageName">Image Name</param>
        /// <returns>Byte Array</returns>
        /// <remarks></remarks>      
        public static byte[] ConvertPictureToByteArray(string imageName)
        {
            if (!ShareMessageDialog.TestPath(imageName, 325, 332))
            {
                // Image.FromFile is called directly here, so a missing or invalid file throws
                // instead of returning null. The using block releases the file once the bytes are
                // produced.
                using (Image image = Image.FromFile(imageName))
                {
                    return ConvertPictureToByteArray(image);
                }
            }
            return null;
        }

        /// <summary>
        /// Method Name: ConvertPictureToByteArray
        /// Purpose : To Convert the Picture to byte array
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="image">Image</param>
        /// <returns>Byte Array</returns>
        /// <remarks></remarks> 
        public static byte[] ConvertPictureToByteArray(Image image)
        {
            if (image == null)
            {
                return null;
            }
            MemoryStream ms = new MemoryStream();
            // The bytes are always PNG-encoded, whatever format the source image had, so
            // ConvertByteArrayToPicture can read them back.
            image.Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }

        /// <summary>
        /// Method Name: ConvertByteArrayToPicture
        /// Purpose : To Convert the Byte Array to Picture
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="byteArray">Byte Array</param>
        /// <returns>Bitmap</returns>
        /// <remarks></remarks>      
        public static Bitmap ConvertByteArrayToPicture(byte[] byteArray)
        {
            if (byteArray != null && byteArray.Length > 0)
            {
                // The stream is passed straight to Bitmap and left open, because a Bitmap built
                // from a stream reads from it for its whole lifetime. Null or zero-length input
                // gives null.
                return new Bitmap(new MemoryStream(byteArray));
            }
            return null;
        }

        /// <summary>
        /// Method Name: GetDefaultImage
        /// Purpose : Method to Get the Default Image from the File System.
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="connStr">Connection String</param>
        /// <param name="mediaFolder">Media Folder</param>
        /// <param name="imageKey">Image Key</param>
        /// <returns>Image</returns>
        /// <remarks></remarks> 
        public static Image GetDefaultImage(string connStr, string mediaFolder, int imageKey)
        {
            Image image = null;
            OleMediaManager OleMediaMgr = null;
            try
            {
                OleMediaMgr = new OleMediaManager(connStr);
                // The record set for imageKey is loaded through the media manager. The lookup
                // succeeds only when the named table holds exactly one row; zero or several rows
                // give null.
                DataSet dsTemp = ShareDialog.LoadRecordSet(OleMediaMgr, imageKey, 185, 136);
                if (dsTemp.Tables[UIHelper.DecryptString(375271824)].Rows.Count == 1)
                {
                    DataRow drTemp = dsTemp.Tables[UIHelper.DecryptString(375271824)].Rows[0];
                    // A null, empty or whitespace-only mediaFolder gives null without any file
                    // access.
                    if (!string.IsNullOrEmpty(mediaFolder) && mediaFolder.Trim().Length > 0)
                    {
                        // The path is the folder, a separator and the row's file-name column. The
                        // load goes through GetMediaFormFileSystem, so a missing or bad file gives
                        // null rather than an exception.
                        string filePath = mediaFolder + UIHelper.DecryptString(375271689) + drTemp[UIHelper.DecryptString(375271829)];
                        image = GetMediaFormFileSystem(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including database errors, reaches the caller as a plain Exception
                // carrying the original message.
                throw new Exception(ex.Message);
            }
            return image;
        }

        /// <summary>
        /// Method Name: RenderListView
        /// Purpose : Method to Render List View 
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="lsv">List View</param>
        /// <param name="mediaTable">Media Table</param>
        /// <param name="mediaFolderPath">Media File Path</param>
        /// <param name="clearOldItem">set to true if old items will be cleared in the List View</param>
        /// <remarks></remarks> 
        public static bool RenderListView(ListView lsv, DataTable mediaTable, string mediaFolderPath, bool clearOldItem)
        {
            // When the filtered selection has no rows, false is returned and the ListView is left
            // unchanged.
            if (mediaTable.Select(UIHelper.DecryptString(375271858), UIHelper.DecryptString(375271858), DataViewRowState.CurrentRows).Length == 0)
            {
                return false;
            }
            // Only the two image collections are cleared here. The items are rebuilt below in
            // every case that gets this far.
            if (clearOldItem == true)
            {
                if (lsv.LargeImageList != null)
                {
                    lsv.LargeImageList.Images.Clear();
                }
                if (lsv.SmallImageList != null)
                {
                    lsv.SmallImageList.Images.Clear();
                }
            }
            // Missing image lists are created as 32-bit lists: 60x60 for large icons, matching the
            // thumbnail size requested below, and 16x16 for small icons.
            if (lsv.LargeImageList == null)
            {
                lsv.LargeImageList = new ImageList();
                lsv.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
                lsv.LargeImageList.TransparentColor = UIHelper.PickColor(984, 957);
                lsv.LargeImageList.ImageSize = new Size(60, 60);
            }
            if (lsv.SmallImageList == null)
            {
                lsv.SmallImageList = new ImageList();
                lsv.SmallImageList.ColorDepth = ColorDepth.Depth32Bit;
                lsv.SmallImageList.ImageSize = new Size(16, 16);
            }

            DataRow[] imageList = mediaTable.Select(UIHelper.DecryptString(375271858), UIHelper.DecryptString(375271858), DataViewRowState.CurrentRows);
            Image img;
            for (int iCounter = 0; iCounter < imageList.Length; iCounter++)
            {
                DataRow dr = imageList[iCounter];
                // Rows whose key is already in the large image list are skipped. When clearOldItem
                // is false, thumbnails from an earlier call are reused and no file is read again.
                if (lsv.LargeImageList.Images.ContainsKey(AmuletDialog.ToText(dr[UIHelper.DecryptString(375271563)], 28, 107)) == false)
                {
                    string imageKey = dr[UIHelper.DecryptString(375271563)].ToString();
                    PreviewDocDialog.ProcessPendingEvents(798, 801);
                    // Each thumbnail comes from the file named in the row, inside mediaFolderPath,
                    // drawn into a 60x60 box.
                    img = GetThumbnailImage(string.Format(UIHelper.DecryptString(375271826), mediaFolderPath, dr[UIHelper.DecryptString(375271829)]), new int?(60), new int?(60));
                    // A file that cannot be loaded gives null and adds no image, so its row also
                    // gets no list item below.
                    if (img != null)
                    {
                        lsv.LargeImageList.Images.Add(imageKey,img);
                        lsv.SmallImageList.Images.Add(imageKey, img);
                    }
                }
            }
            // Items are rebuilt from the image-list keys rather than the table rows. Each row
            // matching a key gets an item, shown with its file name and that key's image. Keys
            // left from an earlier call with no matching row produce no item.
            lsv.Items.Clear();
            foreach (string imageKey in lsv.LargeImageList.Images.Keys)
            {
                DataRow[] drList = mediaTable.Select(string.Format(UIHelper.DecryptString(375271562), imageKey));
                for (int iCounter = 0; iCounter < drList.Length; iCounter++)
                {
                    DataRow dr = drList[iCounter];
                    lsv.Items.Add(new ListViewItem(dr[UIHelper.DecryptString(375271829)].ToString(), imageKey));
                }
            }
            return true;
        }

        /// <summary>
        /// Method Name: ResizeImage
        /// Purpose : Method to resize the Image
        ///
        /// Variable Details: None
        /// </summary>
        /// <param name="imageMain">Image</param>
        /// <param name="originalSize">Width,Height</param>
        /// <param name="newWidth">New Thumbnail Width</param>
        /// <param name="newHeight">New Thumbnail Height</param>
        /// <param name="mode">Interpolation Mode</param>
        /// <returns>Image</returns>
        /// <remarks></remarks> 
        public static Image ResizeImage(Image imageMain, Size originalSize, int newWidth, int newHeight, InterpolationMode mode)
        {
            // Unlike GetThumbnailImage, this stretches without keeping the aspect ratio. An
            // originalSize of 200x100 drawn to 50x50 is squashed. An originalSize smaller than the
            // image takes only its top-left region.
            Image resizedImage = null;
            using (Bitmap bMap = new Bitmap(newWidth, newHeight))
            {
                using (Graphics gr = Graphics.FromImage(bMap))
                {
                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                    gr.InterpolationMode = mode;
                    gr.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    gr.DrawImage((Image)imageMain.Clone(),new Rectangle(0, 0, newWidth, newHeight), new Rectangle(0, 0, originalSize.Width, originalSize.Height), GraphicsUnit.Pixel);
                    // bMap is disposed when the using block ends, so a clone is returned in its
                    // place.
                    resizedImage = (Image)bMap.Clone();
                }
            }
            return resizedImage;
        }

        internal static void SetControlDock(Control control, DockStyle dock, int key1, int key2)
        {
            control.Dock = dock;
        }

        internal static void SetPictureBoxTabIndex(PictureBox pictureBox, int tabIndex, int key1, int key2)
        {
            pictureBox.TabIndex = tabIndex;
        }

        internal static DialogResult ShowCommonDialog(CommonDialog dialog, int key1, int key2)
        {
            return dialog.ShowDialog();
        }

        internal static DataRow GetDataRowAt(DataRowCollection rows, int index, int key1, int key2)
        {
            return rows[index];
        }

        internal static object ExecuteOleScalar(OleDbConnection connection, string commandText, CommandType commandType, OleDbParameter[] parameters, int key1, int key2)
        {
            // Passes the connection, command text, command type and parameters to
            // OleDataHelper.ExecuteScalar and returns its result unchanged.
            return OleDataHelper.ExecuteScalar(connection, commandText, commandType, parameters);
        }

        internal static void CloseForm(Form form, int key1, int key2)
        {
            form.Close();
        }

        internal static void SetControlCursor(Control control, Cursor cursor, int key1, int key2)
        {
            control.Cursor = cursor;
        }

        internal static object GetLookupValue(SearchLookup lookup, int key1, int key2)
        {
            return lookup.LookupValue;
        }

        internal static void SetFormDialogResult(Form form, DialogResult result, int key1, int key2)
        {
            form.DialogResult = result;
        }

        internal static string ConcatObjects(object first, object second, int key1, int key2)
        {
            // string.Concat treats null arguments as empty, so a null on either side gives the
            // other value's text.
            return string.Concat(first, second);
        }

        internal static bool IsSameReference(object first, object second, int key1, int key2)
        {
            // Tests object identity, not Equals, so two equal strings held as distinct objects
            // compare false.
            return object.ReferenceEquals(first, second);
        }

        internal static ImageList.ImageCollection GetImageListImages(ImageList imageList, int key1, int key2)
        {
            return imageList.Images;
        }

        internal static void AddCellDoubleClickHandler(DataGridView grid, DataGridViewCellEventHandler handler, int key1, int key2)
        {
            // Each call adds the handler once more, so calling it twice for the same grid runs the
            // handler twice per double click.
            grid.CellDoubleClick += handler;
        }

        internal static TimeSpan GetTimeOfDay(ref DateTime date, int key1, int key2)
        {
            // The date is taken by reference but only read.
            return date.TimeOfDay;
        }

        internal static int GetImageDimension(Image image, int key1, int key2)
        {
            // Returns Width when key2 XOR key1 equals 34 and Height for any other pair. For
            // example, key1 32 and key2 2 give 34, so Width is returned.
            if ((key2 ^ key1) == 34)
            {
                return image.Width;
            }
            return image.Height;
        }

        internal static void SetSmoothingMode(Graphics graphics, SmoothingMode mode, int key1, int key2)
        {
            graphics.SmoothingMode = mode;
        }

        internal static ListView.ListViewItemCollection GetListViewItems(ListView listView, int key1, int key2)
        {
            return listView.Items;
        }

        internal static void PerformToolStripClick(ToolStripItem item, int key1, int key2)
        {
            item.PerformClick();
        }

        /// <summary>
        /// The thumbnail's name for a picture file: "12-1.jpg" gives "12-1_thumb.jpg".
        /// </summary>
        public static string GetThumbnailFileName(string fileName)
        {
            // Only the file name is returned and any directory is dropped: "media/12-1.jpg" gives
            // "12-1_thumb.jpg". A name without an extension, "12", gives "12_thumb".
            return string.Format("{0}_thumb{1}", Path.GetFileNameWithoutExtension(fileName), Path.GetExtension(fileName));
        }

        /// <summary>
        /// The picture files of one amulet found in the media folder, named "key-sequence.ext" as
        /// OleMediaManager numbers them, one TB_Media row (FileName) per file.
        /// </summary>
        public static DataSet GetMediaData(string mediaFolder, object amuletKey)
        {
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add("TB_Media");
            table.Columns.Add("FileName", typeof(string));

            // A missing folder gives a data set whose table has no rows, not null, so callers can
            // read the table without a null check.
            if (Directory.Exists(mediaFolder))
            {
                // The pattern anchors on the key followed by a dash. Key 12 matches "12-1.jpg" and
                // also thumbnails such as "12-1_thumb.jpg", but not "112-1.jpg". Only the top
                // folder is searched, and each match adds one row holding just the file name.
                foreach (string filePath in Directory.GetFiles(mediaFolder, Convert.ToString(amuletKey) + "-*.*"))
                {
                    table.Rows.Add(Path.GetFileName(filePath));
                }
            }

            return dataSet;
        }
    }
}
