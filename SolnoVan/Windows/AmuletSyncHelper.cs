/*
 * Runs a database sync and offers thin wrappers over WinForms and data calls. SyncDB takes a
 * backup with BeforeSync, then applies up to three version steps in fixed order, then finishes
 * with AfterSync(true). If anything fails, it shows an error dialog, rolls back with
 * AfterSync(false) when the backup exists, and returns false. The static constructor registers a
 * resource resolver before any member of the class first runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SolnoVan.Sky;
using System.Drawing;
using App.Utilities;

namespace SolnoVan.Windows
{
    public static class AmuletSyncHelper
    {
        /// <summary>
        /// Returns true only when every step through AfterSync(true) completes without throwing.
        /// </summary>
        public static bool SyncDB(AppSession session)
        {
            bool result = true;
            // Set only after BeforeSync returns, so a failure inside BeforeSync itself skips the
            // rollback call.
            bool backupTaken = false;
            // These path calls sit outside the try block, so an exception here leaves SyncDB
            // uncaught instead of returning false.
            string backupPath = ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), RestoreForm.GetSessionValue(session, 348, 334), RestoreForm.GetSessionValue(session, 291, 304), 253, 198);
            string dbPath = ForgetPasswordForm.FormatMessage(AboutDialog.LookupString(1208223633), RestoreForm.GetSessionValue(session, 443, 428), RestoreForm.GetSessionValue(session, 522, 537), 116, 79);

            try
            {
                AmuletSyncDB.BeforeSync(dbPath, backupPath);
                backupTaken = true;

                // Each version step is gated on its own, so one call may run none, some or all of
                // them, always in the order 11, 12, 14.
                if (UiResources.CheckLogin(RestoreForm.GetSessionValue(session, 116, 108), AboutDialog.LookupString(1208223525), 320, 278))
                {
                    AmuletSyncDB.Version11(RestoreForm.GetSessionValue(session, 980, 961));
                }

                if (UiResources.CheckLogin(RestoreForm.GetSessionValue(session, 609, 633), AboutDialog.LookupString(1208223658), 571, 621))
                {
                    AmuletSyncDB.Version12(RestoreForm.GetSessionValue(session, 223, 202));
                }

                // The Version14 step is chosen by comparing DBVersion directly and receives the
                // raw connection string.
                if (session.DBVersion == AboutDialog.LookupString(1208223668))
                {
                    AmuletSyncDB.Version14(session.ConnectionString);
                }

                // If AfterSync(true) throws, backupTaken is already true, so the catch block still
                // calls AfterSync(false).
                AmuletSyncDB.AfterSync(true, dbPath, backupPath);
            }
            catch (Exception ex)
            {
                ShareMessageDialog.Show(AboutDialog.LookupString(1208223524), AboutDialog.LookupString(1208223523), null, ex, AboutDialog.LookupString(1208223522));
                // Called with false after the error dialog, once the backup was taken, so the sync
                // is undone using the same paths captured before the try block.
                if (backupTaken)
                {
                    AmuletSyncDB.AfterSync(false, dbPath, backupPath);
                }
                result = false;
            }

            return result;
        }

        static AmuletSyncHelper()
        {
            ForgetPasswordForm.RegisterResourceResolver();
        }

        internal static Icon GetFormIcon(Form form, int key1, int key2)
        {
            return form.Icon;
        }

        internal static void MergeDataSets(DataSet target, DataSet source, int key1, int key2)
        {
            // DataSet.Merge changes target in place and leaves source as it was.
            target.Merge(source);
        }

        internal static void SetLookupLanguage(SmartLookup lookup, string language, int key1, int key2)
        {
            UIHelper.LookupSetMLang(lookup, language);
        }

        internal static bool ValidateContainer(ContainerControl container, int key1, int key2)
        {
            // Container validation returns false when validation of the active control is
            // cancelled.
            return container.Validate();
        }

        internal static bool ValidateActivation(AppSession session, string value, int key1, int key2)
        {
            return AmuletHelper.ValidateActivate(session, value);
        }

        internal static int GetToolbarSize(AppSession session, int key1, int key2)
        {
            // Picks width or height from the two keys: 16 and 8 XOR to 24, giving TBWidth, while
            // 16 and 9 give 25, giving TBHeight.
            if ((key1 ^ key2) == 24)
            {
                return session.TBWidth;
            }
            return session.TBHeight;
        }

        internal static void SetCellBorderStyle(DataGridView grid, DataGridViewCellBorderStyle style, int key1, int key2)
        {
            grid.CellBorderStyle = style;
        }

        internal static void SetDataMember(DataGridView grid, string dataMember, int key1, int key2)
        {
            grid.DataMember = dataMember;
        }

        internal static void SetDataSource(DataGridView grid, object dataSource, int key1, int key2)
        {
            grid.DataSource = dataSource;
        }

        internal static void AddColumns(DataColumnCollection columns, DataColumn[] newColumns, int key1, int key2)
        {
            // Columns are appended in array order, and a name already in the collection makes
            // AddRange throw.
            columns.AddRange(newColumns);
        }
    }
}
