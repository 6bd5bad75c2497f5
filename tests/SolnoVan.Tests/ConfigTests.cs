/*
 * Tests three things: the schema upgrade step, the configuration menu's password save, and the
 * change-password dialog's refusal of a mismatched repeat. Each test gets a fresh database in its
 * own temp folder, which the first two tests query through TestDb.Scalar. The dialog tests reach
 * private members by reflection. The mismatch test closes the modal message from a timer so the
 * click handler can return.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SolnoVan.Data;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class ConfigTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "config-" + Guid.NewGuid().ToString("N"));
        private readonly string connStr;

        public ConfigTests()
        {
            TestDb.FinalizeOldBrowsers();
            Directory.CreateDirectory(folder);
            connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            AppDataClass.CreateDatabase(connStr);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private object Sql(string sql)
        {
            return TestDb.Scalar(connStr, sql);
        }

        [Fact]
        public void SyncFromVersion12SetsVersionAndAddsColumns()
        {
            // Contact is rebuilt with only two columns and the version is set back, so Version14
            // finds the old shape to upgrade.
            Sql("DROP TABLE Contact");
            Sql("CREATE TABLE Contact (Title TEXT, Specie TEXT)");
            Sql("UPDATE Version SET DBVersion = '1.0.2.0'");

            AmuletSyncDB.Version14(connStr);

            Assert.Equal("1.0.3.0", Sql("SELECT DBVersion FROM Version"));
            // Selecting the added columns throws if any is missing, so this query is itself the
            // check that they exist.
            Sql("SELECT Token, Item1, Item2, Item3 FROM Contact");
        }

        [Fact]
        public void ConfigMenuSavesPasswordOnlyForAStoredRecord()
        {
            AppSession session = new AppSession { ConnectionString = connStr, ImageList = new ImageList(), ImageList2 = new ImageList() };
            using (AmuletConfigMenuForm menu = new AmuletConfigMenuForm(session))
            {
                MethodInfo save = typeof(AmuletConfigMenuForm).GetMethod("SavePassword", BindingFlags.NonPublic | BindingFlags.Instance);

                // Key 1 saves and returns true; key 0 returns false and writes nothing.
                Assert.True((bool)save.Invoke(menu, new object[] { 1, "new-hash" }));
                Assert.False((bool)save.Invoke(menu, new object[] { 0, "other-hash" }));
            }
            // Only the first hash ends up stored for Key1 = 1.
            Assert.Equal("new-hash", Sql("SELECT Password FROM FILL WHERE Key1 = 1"));
        }

        [Fact]
        public void ChangePasswordRefusesMismatchedRepeat()
        {
            using (ChangePasswordDialog dialog = new ChangePasswordDialog(new AppSession()))
            {
                SetText(dialog, "txtOldPassword", "old");
                SetText(dialog, "txtNewPassword", "new1");
                SetText(dialog, "txtConfirmPassword", "new2");
                MethodInfo ok = typeof(ChangePasswordDialog).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance);

                int messages = 0;
                // A WinForms Timer ticks on the UI thread, which the modal message's own loop
                // keeps pumping while the handler waits.
                using (Timer timer = new Timer { Interval = 100 })
                {
                    // The refusal is a modal message; close it once it is up.
                    timer.Tick += (s, e) =>
                    {
                        // ToArray copies the forms first, because closing one changes
                        // Application.OpenForms during the loop.
                        foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f is ShareMessageDialog).ToArray())
                        {
                            messages++;
                            form.Close();
                        }
                    };
                    timer.Start();
                    // The handler stays inside the modal message until the timer closes it.
                    ok.Invoke(dialog, new object[] { null, EventArgs.Empty });
                }

                // Exactly one message was shown, and DialogResult stays None, so the dialog does
                // not close.
                Assert.Equal(1, messages);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
            }
        }

        /// <summary>
        /// Sets the Text of a private TextBox field; the cast throws if the field is another type.
        /// </summary>
        private static void SetText(Form form, string field, string text)
        {
            ((TextBox)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = text;
        }
    }
}
