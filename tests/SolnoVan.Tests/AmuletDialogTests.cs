/*
 * Tests the amulet award dialog and the trial row limit, each against a fresh database in its own
 * temp folder. The constructor builds the database with the program's creation code and fills in
 * the session fields the code under test reads. Dispose removes the folder. The dialog is never
 * shown. Its row is injected by reflection, then its Shown handler runs and its private boxes are
 * filled. Finally its OK handler is invoked, which copies the box values into that row.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolnoVan.Data;
using SolnoVan.Manager;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class AmuletDialogTests : IDisposable
    {
        /// <summary>
        /// Flags for the private instance fields and handlers that the tests reach through
        /// reflection.
        /// </summary>
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// A new GUID per test instance gives every test its own folder and database file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanDialogs" + Guid.NewGuid().ToString("N"));
        private readonly AppSession session = new AppSession();

        // A database made from the shipped schema, and the session the login would make for it.
        public AmuletDialogTests()
        {
            TestDb.FinalizeOldBrowsers();
            Directory.CreateDirectory(folder);
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(session.ConnectionString));
            session.ImageList2 = new ImageList();
            // The trial test counts against this limit: two rows pass and a third fails.
            session.MaxDBSize = 2;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static void Call(object target, string name, params object[] args)
        {
            // GetMethod returns null for a name that isn't found, so a renamed handler fails here
            // with NullReferenceException. An exception thrown inside the handler arrives wrapped
            // in TargetInvocationException.
            target.GetType().GetMethod(name, Private).Invoke(target, args);
        }

        private void Execute(string sql)
        {
            TestDb.Scalar(session.ConnectionString, sql);
        }

        // An award row of the amulet's record is filled in the dialog and saved into the row on OK.
        [Fact]
        public void AwardEnteredInTheDialogIsSavedIntoTheRow()
        {
            // The new row takes its schema from tbl_Award of record 1's DataSet but is never added
            // to its Rows, so only the dialog writes to it.
            DataRow award = new OleAmuletManager(session.ConnectionString).GetRecord(1).Tables["tbl_Award"].NewRow();

            using (AwardDialog dialog = new AwardDialog(session))
            {
                // Hands the dialog the row it edits, in place of whatever would open it, before
                // its Shown handler runs.
                typeof(AwardDialog).GetField("row", Private).SetValue(dialog, award);
                Call(dialog, "AwardDialog_Shown", dialog, EventArgs.Empty);
                ((TextBox)typeof(AwardDialog).GetField("tbCustomerName", Private).GetValue(dialog)).Text = "Somchai";
                ((TextBox)typeof(AwardDialog).GetField("tbCaption", Private).GetValue(dialog)).Text = "First prize";
                ((SolnoVan.Sky.DateTimeTextBox)typeof(AwardDialog).GetField("dtStartDate", Private).GetValue(dialog)).Value = new DateTime(2024, 5, 1);
                Call(dialog, "btnYes_Click", dialog, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // Same reference: the dialog wrote into the row it was given, so the checks below
                // read that row directly.
                Assert.Same(award, dialog.Row);
            }
            Assert.Equal("Somchai", award["Customer"]);
            Assert.Equal("First prize", award["CaptionCustomer"]);
            Assert.Equal(new DateTime(2024, 5, 1), award["DiscountDate"]);
        }

        // Without an activation code a table may hold up to the session's limit of rows, and no more.
        [Fact]
        public void TrialCheckRefusesATablePastTheLimit()
        {
            Execute("INSERT INTO Amulet (AmuletCode) VALUES ('A-1')");
            Execute("INSERT INTO Amulet (AmuletCode) VALUES ('A-2')");
            // With no activation code, two rows equal MaxDBSize of 2 and still pass.
            Assert.True(AmuletHelper.ValidatePrintDatabase(session, false, "Amulet"));

            Execute("INSERT INTO Amulet (AmuletCode) VALUES ('A-3')");
            // A third row exceeds the limit of 2, so the same check now returns false.
            Assert.False(AmuletHelper.ValidatePrintDatabase(session, false, "Amulet"));
        }
    }
}
