using System;
using System.Collections.Generic;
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
    public class AmuletFormTests : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanAmuletForm" + Guid.NewGuid().ToString("N"));
        private readonly AppSession session = new AppSession();
        private readonly List<string[]> messages = new List<string[]>();

        // A database made from the shipped schema, and the session the login would make for it.
        public AmuletFormTests()
        {
            Directory.CreateDirectory(folder);
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(session.ConnectionString));
            session.MediaFolder = folder;
            session.ImageList = new ImageList();
            session.ImageList2 = new ImageList();
            session.MaxDBSize = 10;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Private).GetValue(target);
        }

        // Runs a handler of the window. A dialog it opens is handled by onDialog (message dialogs are
        // noted and closed), so no modal loop waits for a user.
        private void Click(AmuletForm form, string handler, Action<Form> onDialog = null)
        {
            Run(() => form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, EventArgs.Empty }), onDialog);
        }

        private void Run(Action action, Action<Form> onDialog = null)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is ShareMessageDialog)
                    {
                        messages.Add(Field<string[]>(open, "lineTexts") ?? new string[0]);
                        open.Close();
                        return;
                    }
                    if (open.Modal && !(open is AmuletForm))
                    {
                        if (onDialog != null)
                            onDialog(open);
                        else
                            open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        private void Execute(string sql)
        {
            TestDb.Scalar(session.ConnectionString, sql);
        }

        private AmuletForm NewForm()
        {
            // The managers are shared per process and keep the first database they were given.
            typeof(OleAmuletManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            typeof(OleSlipManager).GetField("_instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            return new AmuletForm(session);
        }

        // A blank record through the window's own new-record button, with the required fields filled.
        private AmuletForm NewRecord(string code)
        {
            AmuletForm form = NewForm();
            Click(form, "EditButton_Click");
            FillRequired(form, code);
            return form;
        }

        private static void FillRequired(AmuletForm form, string code)
        {
            Field<TextBox>(form, "purchaseCodeTextBox").Text = code;
            Field<SmartLookup>(form, "materialLookup").SetValues("1", "Wat Rakang", "Wat Rakang");
            Field<SmartLookup>(form, "amuletDetailLookup").SetValues("2", "Somdej", 2);
        }

        // A stored amulet opened the way the list window opens it.
        private AmuletForm StoredRecord()
        {
            Execute("INSERT INTO Amulet (AmuletCode) VALUES ('A-1')");
            AmuletForm form = NewForm();
            Run(() => form.ActivateForm(1));
            Assert.Equal("A-1", Field<TextBox>(form, "purchaseCodeTextBox").Text);
            return form;
        }

        // Save: a stored amulet given a new code in the window is saved, and the list's manager reads
        // the new code back.
        [Fact]
        public void AmuletEditedInTheWindowIsSaved()
        {
            using (AmuletForm form = StoredRecord())
            {
                FillRequired(form, "A-2");
                Click(form, "AddButton_Click");

                Assert.Equal(1, Field<int?>(form, "itemId"));
                DataTable stored = new OleAmuletManager(session.ConnectionString).GetRecord(1).Tables["tbl_Amulet_OLE"];
                Assert.Equal("A-2", stored.Rows[0]["amt_Code"]);
            }
        }

        // Awards: an award entered through the window's award dialog joins the record's award rows,
        // which the save hands to the manager with the record (the award table's own SQL is hidden,
        // so the stored row itself cannot be checked).
        [Fact]
        public void AwardAddedInTheWindowGoesWithTheRecord()
        {
            using (AmuletForm form = StoredRecord())
            {
                Click(form, "DetailToolStripButton_Click", dialog =>
                {
                    Field<TextBox>(dialog, "tbCustomerName").Text = "Somchai";
                    Field<TextBox>(dialog, "tbCaption").Text = "First prize";
                    Field<DateTimeTextBox>(dialog, "dtStartDate").Value = new DateTime(2024, 5, 1);
                    dialog.GetType().GetMethod("btnYes_Click", Private).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                });

                DataTable awards = Field<DataSet>(form, "reportDataSet").Tables["tbl_Award"];
                Assert.Equal(1, awards.Rows.Count);
                Assert.Equal(DataRowState.Added, awards.Rows[0].RowState);
                Assert.Equal("First prize", awards.Rows[0]["CaptionCustomer"]);
                Assert.True((bool)form.GetType().GetMethod("IsDataChanged", Private).Invoke(form, null));
            }
        }

        // Validation: without the amulet code the save is refused with one missing-data line, and
        // nothing is stored.
        [Fact]
        public void RecordWithoutItsCodeIsRefused()
        {
            using (AmuletForm form = NewRecord(""))
            {
                Click(form, "AddButton_Click");

                Assert.Single(messages);
                Assert.Equal(new[] { string.Format(MessageSystem.MissData, Field<Label>(form, "purchaseCodeLabel").Text) }, messages[0]);
                Assert.Null(Field<int?>(form, "itemId"));
                Assert.Equal(0, new OleAmuletManager(session.ConnectionString).GetFirstRecord());
            }
        }
    }
}
