/*
 * Protects a database file during a sync by copying it aside first and restoring from that copy if
 * the sync fails. It also upgrades the database schema in steps, each opening its own OleDb
 * connection, running statements through OleDataHelper and recording a version string in the
 * Version table. Version11 creates that table and inserts its row, which the later steps update,
 * so the steps must run in ascending order. The remaining helpers each perform one control, file,
 * thread or session operation only when the XOR of their two integer arguments matches a fixed
 * value; otherwise the call does not return.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SolnoVan.Sky;

namespace SolnoVan.Windows
{
    public static class AmuletSyncDB
    {
        /// <summary>
        /// Must run before AfterSync with the same two paths. File.Copy without an overwrite flag
        /// throws if the backup file already exists, so a leftover backup from an earlier run stops
        /// here.
        /// </summary>
        public static void BeforeSync(string dataFolderFileName, string backupFolderFileName)
        {
            File.Copy(dataFolderFileName, backupFolderFileName);
        }

        public static void AfterSync(bool isSuccess, string dataFolderFileName, string backupFolderFileName)
        {
            // On failure the synced data file is deleted and replaced by the backup copy; on
            // success the synced file is kept as it is.
            if (isSuccess == false)
            {
                File.Delete(dataFolderFileName);
                File.Copy(backupFolderFileName, dataFolderFileName);
            }

            // The backup is removed in both cases, so after the BeforeSync/AfterSync pair only the
            // data file remains.
            File.Delete(backupFolderFileName);
        }

        #region DBVersion
        /// <summary>
        /// Returns the sum of the counts from each ExecuteNonQuery call. The statements run one
        /// after another on one open connection and no transaction is opened here, so an exception
        /// midway leaves the earlier changes in place.
        /// </summary>
        public static int Version11(string connStr)
        {
            string commandText;
            int result = 0;
            string objValue = "1.0.0.0";

            using (OleDbConnection conn = new OleDbConnection(connStr))
            {
                conn.Open();

                // Creates the Version table that Version12 and Version14 later update.
                commandText = "Create Table [Version]([DBVersion] Text(25))";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Species] Modify [Title] Text(25)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Contact] Modify [Title] Text(25)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                // Inserts the single version row. The later steps use an Update with no Where
                // clause, which relies on this being the only row.
                commandText = "Insert Into [Version]([DBVersion]) Values(@DBVersion)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text,
                    new OleDbParameter("@DBVersion", objValue));
            }

            return result;
        }

        /// <summary>
        /// Widens Species and Contact text columns, adds the Measurement table and sets the stored
        /// version to 1.0.2.0. It expects the Version table that Version11 creates.
        /// </summary>
        public static int Version12(string connStr)
        {
            string commandText;
            int result = 0;
            string objValue = "1.0.2.0";

            using (OleDbConnection conn = new OleDbConnection(connStr))
            {
                conn.Open();

                commandText = "Alter Table [Species] Modify [FoodType] Text(15)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Species] Modify [ScientificName] Text(200)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Species] Modify [OtherName] Text(200)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Contact] Modify [Specie] Text(200)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Create Table [Measurement]([Specie] Text(200),[Label] Text(50),[Value] Text(25))";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                // With no Where clause, every row in Version gets the new value.
                commandText = "Update [Version] Set [DBVersion]=@DBVersion";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text,
                    new OleDbParameter("@DBVersion", objValue));
            }

            return result;
        }

        /// <summary>
        /// Adds four text columns to Contact and sets the version to 1.0.3.0. Like the other steps,
        /// it returns the summed counts.
        /// </summary>
        public static int Version14(string connStr)
        {
            string commandText;
            int result = 0;
            string objValue = "1.0.3.0";

            using (OleDbConnection conn = new OleDbConnection(connStr))
            {
                conn.Open();

                commandText = "Alter Table [Contact] Add Column [Token] Text(255)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Contact] Add Column [Item1] Text(255)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Contact] Add Column [Item2] Text(255)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Alter Table [Contact] Add Column [Item3] Text(255)";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text);

                commandText = "Update [Version] Set [DBVersion]=@DBVersion";
                result += OleDataHelper.ExecuteNonQuery(conn, commandText, CommandType.Text,
                    new OleDbParameter("@DBVersion", objValue));
            }

            return result;
        }
        #endregion

        internal static void SuspendControlLayout(Control control, int key1, int key2)
        {
            // The body runs only when key1 XOR key2 equals 39 or 40. For example, key1 5 and key2
            // 34 give 39. Any other pair falls to the default branch, which loops forever, so
            // callers must pass a matching pair.
            switch ((key2 ^ key1))
            {
                case 39:
                    control.SuspendLayout();
                    return;
                case 40:
                    control.SuspendLayout();
                    return;
                default:
                    while (true) { }
            }
        }

        internal static Control.ControlCollection GetControls(Control control, int key1, int key2)
        {
            // Returns the child collection only for an XOR of 106; any other pair never returns.
            switch ((key2 ^ key1))
            {
                case 106:
                    return control.Controls;
                default:
                    while (true) { }
            }
        }

        internal static void SetItemSize(ToolStripItem item, Size size, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 126:
                    item.Size = size;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void CloseForm(Form form, int key1, int key2)
        {
            // Uses the same gate as the other helpers, with 20 as the only accepted XOR value, for
            // example 16 and 4.
            switch ((key2 ^ key1))
            {
                case 20:
                    form.Close();
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void CopyFileOrWarn(string sourceFileName, string destFileName, int key1, int key2)
        {
            // Only copies. With no overwrite flag, File.Copy throws if the destination exists, and
            // that exception is not caught here.
            switch ((key2 ^ key1))
            {
                case 39:
                    File.Copy(sourceFileName, destFileName);
                    return;
                default:
                    while (true) { }
            }
        }

        internal static string GetConnectionString(OleDbConnectionStringBuilder builder, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                case 56:
                    return builder.ConnectionString;
                default:
                    while (true) { }
            }
        }

        internal static Thread GetCurrentThread(int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                // Returns the calling thread for an XOR of 12.
                case 12:
                    return Thread.CurrentThread;
                default:
                    while (true) { }
            }
        }

        internal static void SetMaxDbSize(AppSession session, int value, int key1, int key2)
        {
            // Writes the session's MaxDBSize only for an XOR of 58; otherwise the value is never
            // stored.
            switch ((key2 ^ key1))
            {
                case 58:
                    session.MaxDBSize = value;
                    return;
                default:
                    while (true) { }
            }
        }

        internal static void SetPictureImage(PictureBox pictureBox, Image image, int key1, int key2)
        {
            switch ((key2 ^ key1))
            {
                // Assigns the image for an XOR of 95; the previous image is not disposed here.
                case 95:
                    pictureBox.Image = image;
                    return;
                default:
                    while (true) { }
            }
        }
    }
}
