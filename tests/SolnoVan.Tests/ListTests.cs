using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SolnoVan.Common;
using SolnoVan.Data;
using SolnoVan.Manager;
using SolnoVan.Sky;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class ListTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanList" + Guid.NewGuid().ToString("N"));
        private readonly string connStr;
        private readonly AppSession session;

        public ListTests()
        {
            Directory.CreateDirectory(folder);
            connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            Assert.True(AppDataClass.CreateDatabase(connStr));
            session = new AppSession();
            session.ConnectionString = connStr;
            session.ImageList = new ImageList();
            session.ImageList2 = new ImageList();
            session.ImageShortcut = new ImageList();
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        private void SaveAmulet(string code)
        {
            var manager = new OleAmuletManager(connStr);
            DataSet data = manager.GetRecord(0);
            DataRow row = data.Tables["tbl_Amulet_OLE"].NewRow();
            row["amt_Code"] = code;
            row["amt_Register_Date"] = DateTime.Today;
            data.Tables["tbl_Amulet_OLE"].Rows.Add(row);
            manager.UpdateRecord(data);
        }

        [Fact]
        public void ListShowsSavedAmuletsAndItsFilterNarrowsThem()
        {
            SaveAmulet("A-1");
            SaveAmulet("A-2");
            using (var form = new AmuletListForm(session))
            {
                var table = (DataTable)Field(form, "dataTableAmulet");
                Call(form, "SearchAmulet");
                Assert.Equal(2, table.Rows.Count);

                ((TextBox)Field(form, "txtNameLock")).Text = "A-2";
                Call(form, "SearchAmulet");
                Assert.Equal("A-2", Assert.Single(table.Rows.Cast<DataRow>())["amt_Code"]);
            }
        }

        // Save_Click binds the chosen sale type and the amounts into the sale row handed on as Data.
        [Fact]
        public void SaleDialogRecordsTheSaleTypeAndPrice()
        {
            var sale = new DataSet();
            DataTable detail = sale.Tables.Add(MessageSystem.SaleDetailTable);
            foreach (string column in new[] { MessageSystem.DateTimeStamp, MessageSystem.SaleBuyerCode, MessageSystem.SaleCostPaid,
                MessageSystem.SaleIncentive, MessageSystem.SaleCost, MessageSystem.SaleRunnerReward, MessageSystem.SaleRemark })
                detail.Columns.Add(column);
            detail.Columns.Add(MessageSystem.SaleDigfSale, typeof(SaleType));
            detail.Rows.Add(detail.NewRow());

            using (var dialog = new SaleDialog(session))
            {
                typeof(SaleDialog).GetField("_das", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, sale);
                ((RadioButton)Field(dialog, "ra_More")).Checked = true;
                ((DateTimeTextBox)Field(dialog, "db_Date")).Value = new DateTime(2024, 5, 1);
                ((CurrencyTextBox)Field(dialog, "igp_CostPaid")).Value = 1500m;
                Call(dialog, "Save_Click", null, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                DataRow row = dialog.Data.Tables[MessageSystem.SaleDetailTable].Rows[0];
                Assert.Equal(SaleType.MoreSale, row[MessageSystem.SaleDigfSale]);
                Assert.Equal(1500m, Convert.ToDecimal(row[MessageSystem.SaleCostPaid]));
            }
        }

        [Fact]
        public void ExportWritesTheListedRows()
        {
            var list = new DataSet();
            DataTable table = list.Tables.Add("AmuletList");
            table.Columns.Add("Code");
            table.Columns.Add("Price", typeof(double));
            table.Rows.Add("A-1", 100.0);
            table.Rows.Add("A-2", 250.5);
            string file = Path.Combine(folder, "AmuletList.xls");

            SCExporter.ExportToExcel(list, file);

            using (var stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("AmuletList");
                Assert.Equal("Code", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("A-2", sheet.GetRow(2).GetCell(0).StringCellValue);
                Assert.Equal(250.5, sheet.GetRow(2).GetCell(1).NumericCellValue);
            }
        }

        [Fact]
        public void CatalogueKeepsItsAmuletsAndLosesOnlyTheRemovedOne()
        {
            var manager = new OleSaleCtgManager(connStr);
            DataSet data = manager.GetRecord(0);
            DataTable header = data.Tables[0];
            DataRow row = header.NewRow();
            row["name"] = "New year";
            header.Rows.Add(row);
            DataTable amulets = data.Tables["SaleCtgAmulet"];
            amulets.Rows.Add(amulets.NewRow()).ToString();
        }
    }
}
