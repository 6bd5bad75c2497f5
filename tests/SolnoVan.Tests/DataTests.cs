/*
 * Runs the data managers against a real database file, made fresh for each test in its own
 * temporary folder and removed by Dispose. Tests write rows with a manager's UpdateRecord, read
 * them back with GetRecord and remove them with DeleteRecord; one test also checks the file
 * directly with TestDb.Scalar.
 */
using System;
using System.Data;
using System.IO;
using SolnoVan.Data;
using SolnoVan.Manager;
using Xunit;

namespace SolnoVan.Tests
{
    public class DataTests : IDisposable
    {
        /// <summary>
        /// The N-format Guid adds 32 hex digits with no hyphens, and xUnit builds a new instance
        /// for each test, so no two tests share a folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanData" + Guid.NewGuid().ToString("N"));
        private readonly string connStr;

        // Each test gets its own database, made from the shipped schema by the program's creation code.
        public DataTests()
        {
            Directory.CreateDirectory(folder);
            connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(connStr));
            // A second call on the same file returns false, so CreateDatabase does not overwrite
            // an existing database.
            Assert.False(AppDataClass.CreateDatabase(connStr));
        }

        public void Dispose()
        {
            // The recursive delete also removes any second database a test made in the folder,
            // such as Other.mdb.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CountrySavedIsReadBackChangedAndDeleted()
        {
            var manager = new OleCountryManager(connStr);
            // The database is still empty, so this DataSet is used only for its Country table's
            // columns and the new row is added to it.
            DataSet data = manager.GetRecord(1);
            DataRow row = data.Tables["Country"].NewRow();
            row["tt_name"] = "Thailand";
            row["is_delete"] = false;
            data.Tables["Country"].Rows.Add(row);

            // UpdateRecord returns the saved rows with their generated tt_id filled in.
            int key = Convert.ToInt32(manager.UpdateRecord(data).Tables["Country"].Rows[0]["tt_id"]);

            data = manager.GetRecord(key);
            Assert.Equal("Thailand", data.Tables["Country"].Rows[0]["tt_name"]);
            data.Tables["Country"].Rows[0]["tt_name"] = "Siam";
            manager.UpdateRecord(data);
            Assert.Equal("Siam", manager.GetRecord(key).Tables["Country"].Rows[0]["tt_name"]);
            // DeleteRecord returns how many rows it removed.
            Assert.Equal(1, manager.DeleteRecord(key));
            Assert.Empty(manager.GetRecord(key).Tables["Country"].Rows);
        }

        // AjarnOleDbData writes tbAjarn; OleAjarnManager reads the view ajarn over it.
        [Fact]
        public void AjarnInsertedGetsItsKeyAndIsReadByTheManager()
        {
            var manager = new OleAjarnManager(connStr);
            DataSet data = manager.GetRecord(1);
            DataRow row = data.Tables["Ajarn"].NewRow();
            row["tt_name"] = "Luang Pho Tuad";
            data.Tables["Ajarn"].Rows.Add(row);

            // The next assertion compares through object Equals, so the key must come back as a
            // boxed Int32 of 1; a long 1 would fail.
            object key = manager.UpdateRecord(data).Tables["Ajarn"].Rows[0]["tt_id"];

            Assert.Equal(1, key);
            Assert.Equal("Luang Pho Tuad", manager.GetRecord(1).Tables["Ajarn"].Rows[0]["tt_name"]);

            // A data object writes through the connection it was given, even after another one is
            // made on another database.
            string otherConnStr = connStr.Replace("SolnoVan.mdb", "Other.mdb");
            Assert.True(AppDataClass.CreateDatabase(otherConnStr));
            // The connection type is found by name in the program's assembly and is used only
            // through reflection.
            Type connectionType = typeof(AjarnOleDbData).Assembly.GetType("System.Data.OleDb.OleDbConnection");
            object connection = Activator.CreateInstance(connectionType, connStr);
            connectionType.GetMethod("Open").Invoke(connection, null);
            var ajarnData = (AjarnOleDbData)Activator.CreateInstance(typeof(AjarnOleDbData), connection);
            // This second object, on an unopened connection to Other.mdb, is thrown away; it only
            // has to exist.
            Activator.CreateInstance(typeof(AjarnOleDbData), Activator.CreateInstance(connectionType, otherConnStr));
            data = manager.GetRecord(1);
            row = data.Tables["Ajarn"].NewRow();
            row["tt_name"] = "Luang Pu Thuat";
            data.Tables["Ajarn"].Rows.Add(row);
            ajarnData.UpdateRecord(data.Tables["Ajarn"]);
            connectionType.GetMethod("Dispose", Type.EmptyTypes).Invoke(connection, null);
            // Count(*) comes back as a long; 2 means both inserts reached SolnoVan.mdb and none
            // went to Other.mdb.
            Assert.Equal(2L, TestDb.Scalar(connStr, "SELECT Count(*) FROM tbAjarn"));
        }

        // A temple name the amulets don't use yet joins the temple list.
        [Fact]
        public void TempleListFillsWithANewTempleName()
        {
            new OleAmuletManager(connStr).UpdateTempleNameRecord("Wat Chang Hai");

            DataTable list = new OleTempleManager(connStr).GetListRecord().Tables["Temple"];

            Assert.Single(list.Rows);
            Assert.Equal("Wat Chang Hai", list.Rows[0]["tt_name"]);

            // A temple added to the list is saved as a new row.
            DataRow added = list.NewRow();
            added["tt_name"] = "Wat Rakhang";
            list.Rows.Add(added);
            new OleTempleManager(connStr).UpdateRecord(list.DataSet);
            Assert.Equal(2, new OleTempleManager(connStr).GetListRecord().Tables["Temple"].Rows.Count);
        }

        [Fact]
        public void DeletingAMissingAmuletRemovesNothing()
        {
            // Key 42 was never saved, so nothing is deleted and the count is 0.
            Assert.Equal(0, new OleAmuletManager(connStr).DeleteRecord(42, folder + Path.DirectorySeparatorChar));
        }
    }
}
