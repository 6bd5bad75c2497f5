/*
 * Tests the save-all confirmation dialog, which saves one amulet row to the database under codes
 * built from a base code. Each test uses its own temp folder as database, media and database
 * folder, with a fresh database. OpenSaveAll builds a filled Amulet row in the collection
 * manager's DataSet, injects it and base code "A" into the dialog's private fields, and runs the
 * Shown handler. The tests then call Validate and DoSaveAmuletData by reflection and read the
 * stored rows back with SQL.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolnoVan.Data;
using SolnoVan.Manager;
using SolnoVan.Sky;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class CollectionTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanCollection" + Guid.NewGuid().ToString("N"));
        private readonly string connStr;
        private readonly AppSession session;

        public CollectionTests()
        {
            TestDb.FinalizeOldBrowsers();
            Directory.CreateDirectory(folder);
            connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(connStr));
            session = new AppSession();
            session.ConnectionString = connStr;
            session.MediaFolder = folder;
            session.DatabaseFolder = folder;
            session.NoImagePath = Path.Combine(folder, "noimage.jpg");
            session.ImageList = new ImageList();
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Returns the invoked method's result as object, so callers cast bool results themselves.
        /// </summary>
        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        /// <summary>
        /// Casts a private field's value to T; a wrong T throws InvalidCastException.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        // The dialog as ShowDialog leaves it: one amulet to copy under code "A", then its Shown work.
        private SaveAllConfirmDialog OpenSaveAll(decimal cost)
        {
            DataSet main = new OleCollectionManager(connStr).GetAmulet();
            DataRow row = main.Tables["Amulet"].NewRow();
            // All five lookup ids get 1 so the row has a value in each.
            foreach (string column in new[] { "CategoryId", "MaterialId", "AjarnId", "ProvinceId", "ConditionId" })
                row[column] = 1;
            row["Name"] = "Phra Somdej";
            row["BuyFrTrader"] = "Khun Somchai";
            // Cost is the only value the tests vary; both sale prices are zero.
            row["Cost"] = cost;
            row["SalePrice"] = 0m;
            row["SalePrice2"] = 0m;
            main.Tables["Amulet"].Rows.Add(row);

            var dialog = new SaveAllConfirmDialog(session);
            SetField(dialog, "_dasMain", main);
            SetField(dialog, "_code", "A");
            // Runs the Shown handler only after the row and code are set, so it sees the dialog as
            // ShowDialog would leave it.
            Call(dialog, "AmuletSaveAllDialog_Shown", dialog, EventArgs.Empty);
            return dialog;
        }

        private object Scalar(string sql, params object[] values)
        {
            return TestDb.Scalar(connStr, sql, values);
        }

        [Fact]
        public void APriceChangedInTheDialogIsSavedAndReadsBack()
        {
            var dialog = OpenSaveAll(100m);
            Field<CurrencyTextBox>(dialog, "txtCost").Value = 250m;

            // Validate has to pass before the save is tried; DoSaveAmuletData is called here with
            // 1.
            Assert.True((bool)Call(dialog, "Validate"));
            Assert.True((bool)Call(dialog, "DoSaveAmuletData", 1));

            Assert.Equal(250.0, Convert.ToDouble(Scalar("SELECT Cost FROM Amulet WHERE SeqId = ?", dialog.LastAmuletKey)));
        }

        // Manual codes are the base code plus 01, 02, ...; one already taken stops the whole batch.
        [Fact]
        public void ATakenCodeSavesNothing()
        {
            // Base code A with 1 gives code A01, saved by a first dialog.
            Assert.True((bool)Call(OpenSaveAll(100m), "DoSaveAmuletData", 1));

            var dialog = OpenSaveAll(300m);
            // With 2 the batch would be A01 and A02, and A01 is already taken, so the call returns
            // false.
            Assert.False((bool)Call(dialog, "DoSaveAmuletData", 2));
            // LastAmuletKey staying 0 and the count staying 1 show that neither code of the
            // refused batch was written.
            Assert.Equal(0, dialog.LastAmuletKey);
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT Count(*) FROM Amulet")));
        }
    }
}
