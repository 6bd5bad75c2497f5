/*
 * Tests two master-data windows through one shared scenario: the dynamic list form on Country, and
 * the trader form. The constructor makes a fresh database and clears the static instance field of
 * the country and trader managers. AddSaveEditDeleteAndRefuse shows the window and checks its
 * layout. It then drives add, save, rename, delete and an empty-name save through the private
 * handlers, reading each result back with SQL. Answer runs a handler that opens a modal confirm or
 * message window and answers it from a timer, so the handler returns.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SolnoVan.Common;
using SolnoVan.Data;
using SolnoVan.Manager;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class MasterTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanMaster" + Guid.NewGuid().ToString("N"));
        private readonly AppSession session = new AppSession();

        // The managers keep the first connection string they are given, so the ones these windows
        // use are made again for this test's database.
        public MasterTests()
        {
            TestDb.FinalizeOldBrowsers();
            Directory.CreateDirectory(folder);
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(session.ConnectionString));
            // Nulling each type's private static instance makes the window build a new manager
            // with this database's connection string.
            foreach (Type type in new[] { typeof(OleCountryManager), typeof(OleTraderManager) })
                type.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static object Field(object target, string name)
        {
            return target.GetType().GetField(name, Private).GetValue(target);
        }

        private static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, Private).Invoke(target, args);
        }

        // Runs action while a timer answers the first modal window of type T that it opens.
        private static bool Answer<T>(DialogResult answer, Action action) where T : Form
        {
            // Records whether any window of type T opened while the action ran.
            bool asked = false;
            // Ticks every 50 ms, inside the modal loop the action starts.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is T)
                        {
                            asked = true;
                            // Stopped first so a later window of type T is not answered too.
                            timer.Stop();
                            // Setting DialogResult on a modal form closes it and gives that value
                            // to ShowDialog.
                            form.DialogResult = answer;
                            return;
                        }
                    }
                };
                timer.Start();
                // The action waits in the modal window until it is answered; if none opens, it
                // returns and asked stays false.
                action();
            }
            return asked;
        }

        private DataTable Read(string sql)
        {
            // Reads through OleManagerHelper on the same connection; only the first table of the
            // result is used.
            return OleManagerHelper.GetRecord(session.ConnectionString, sql, 0, string.Empty, "Data").Tables[0];
        }

        // Add, save (read back), rename, delete, and an empty name refused, through the window's
        // own handlers; nameBox and grid name the window's fields, select reads the name by key.
        private void AddSaveEditDeleteAndRefuse(Form form, string nameBox, string grid, string select)
        {
            TextBox name = (TextBox)Field(form, nameBox);
            // The record side shows its buttons and fields whole at the window's own size.
            form.Show();
            SplitContainer split = (SplitContainer)Field(form, "splitContainer");
            foreach (string control in new[] { "btnAdd", "btnSave", "btnDelete", "btnClose", nameBox })
                Assert.True(((Control)Field(form, control)).Right <= split.Panel2.Width, control + " is cut off");
            Call(form, "btnAdd_Click", form, EventArgs.Empty);
            name.Text = "Siam";
            Assert.True((bool)Call(form, "SaveData"));
            // SaveData leaves the new key in primaryKey; if it were still null, Value would throw.
            int key = ((int?)Field(form, "primaryKey")).Value;
            Assert.Equal("Siam", Read(string.Format(select, key)).Rows[0][0]);
            // The grid's bound table holds just the one saved row.
            Assert.Single(((DataTable)((DataGridView)Field(form, grid)).DataSource).Rows);

            name.Text = "Thailand";
            Assert.True((bool)Call(form, "SaveData"));
            Assert.Equal("Thailand", Read(string.Format(select, key)).Rows[0][0]);

            // Delete asks through ShareConfirmDialog; answered OK, it removes the row and clears
            // primaryKey.
            Assert.True(Answer<ShareConfirmDialog>(DialogResult.OK, () => Call(form, "btnDelete_Click", form, EventArgs.Empty)));
            Assert.Empty(Read(string.Format(select, key)).Rows);
            Assert.Null(Field(form, "primaryKey"));

            Call(form, "btnAdd_Click", form, EventArgs.Empty);
            // Whitespace only: the save shows a ShareMessageDialog, returns false and adds no row
            // to the grid.
            name.Text = "  ";
            bool saved = true;
            Assert.True(Answer<ShareMessageDialog>(DialogResult.OK, () => saved = (bool)Call(form, "SaveData")));
            Assert.False(saved);
            Assert.Empty(((DataTable)((DataGridView)Field(form, grid)).DataSource).Rows);
        }

        [Fact]
        public void DynamicMasterFormEditsTheCountryList()
        {
            using (DynamicMasterForm form = new DynamicMasterForm(session))
            {
                // A list that MasterInterfaceManager has no manager for is not opened.
                Exception refused = Assert.Throws<TargetInvocationException>(() => Call(form, "SetMaster", "AjarnGroup", "AjarnGroup", MasterType.AjarnGroup));
                // Reflection wraps the NotSupportedException in TargetInvocationException, hence
                // the check on the inner exception.
                Assert.IsType<NotSupportedException>(refused.InnerException);

                // Country has a manager, so the window opens on it for the shared scenario.
                Call(form, "SetMaster", "Country", "Country", MasterType.Country);
                AddSaveEditDeleteAndRefuse(form, "txtName", "gridMaster", "SELECT tt_name FROM Country WHERE tt_id = {0}");
            }
        }

        [Fact]
        public void TraderFormEditsTheTraders()
        {
            using (TraderForm form = new TraderForm(session))
            {
                // Its Shown handler runs by hand first, before the shared scenario shows the form.
                Call(form, "TraderForm_Shown", form, EventArgs.Empty);
                AddSaveEditDeleteAndRefuse(form, "txtName", "gridTrader", "SELECT trad_full_name FROM trader WHERE trader_key = {0}");
            }
        }
    }
}
