/*
 * Tests the sale dialog, the amulet list form with its filter, and the Excel exporter. The
 * constructor gives each test a temp folder and a session with its image lists. The two form tests
 * add a database there themselves; the export test needs none. Forms are driven through
 * reflection: private controls are filled or read and private click handlers invoked. Results are
 * then read from the dialog's Data, the form's bound table and grid, or the workbook NPOI opens
 * from the written file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using SolnoVan.Common;
using SolnoVan.Sky;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class ListTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanList" + Guid.NewGuid().ToString("N"));
        private readonly AppSession session;

        public ListTests()
        {
            TestDb.FinalizeOldBrowsers();
            Directory.CreateDirectory(folder);
            session = new AppSession();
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

        // Save_Click binds the chosen sale type and the amounts into the sale row handed on as Data.
        [Fact]
        public void SaleDialogRecordsTheSaleTypeAndPrice()
        {
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            SolnoVan.Data.AppDataClass.CreateDatabase(session.ConnectionString);
            var sale = new DataSet();
            // The sale table is built by hand with the column names MessageSystem defines. Only
            // the sale type column is typed, so it holds a SaleType value rather than text.
            DataTable detail = sale.Tables.Add(MessageSystem.SaleDetailTable);
            foreach (string column in new[] { MessageSystem.DateTimeStamp, MessageSystem.SaleBuyerCode, MessageSystem.SaleCostPaid,
                MessageSystem.SaleIncentive, MessageSystem.SaleCost, MessageSystem.SaleRunnerReward, MessageSystem.SaleRemark })
                detail.Columns.Add(column);
            detail.Columns.Add(MessageSystem.SaleDigfSale, typeof(SaleType));
            // One empty row, which Save_Click fills.
            detail.Rows.Add(detail.NewRow());

            using (var dialog = new SaleDialog(session))
            {
                // Injects the hand-built DataSet as the dialog's data before the click.
                typeof(SaleDialog).GetField("_das", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, sale);
                ((RadioButton)Field(dialog, "ra_Dry")).Checked = true;
                ((DateTimeTextBox)Field(dialog, "db_Date")).Value = new DateTime(2024, 5, 1);
                ((CurrencyTextBox)Field(dialog, "igp_CostPaid")).Value = 1500m;
                ((CurrencyTextBox)Field(dialog, "ig_Discount")).Value = 50m;
                ((CurrencyTextBox)Field(dialog, "igp_Cost")).Value = 30m;
                ((CurrencyTextBox)Field(dialog, "igp_WinnerShare")).Value = 20m;
                // A typed buyer that no trader matches does not stop the save.
                ((SmartLookup)Field(dialog, "sb_Buyer")).Text = "Khun Nobody";
                Call(dialog, "Save_Click", null, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                DataRow row = dialog.Data.Tables[MessageSystem.SaleDetailTable].Rows[0];
                // Checking ra_Dry gives SaleType.DrySale.
                Assert.Equal(SaleType.DrySale, (SaleType)row[MessageSystem.SaleDigfSale]);
                // Worked through: 1500 minus a budget of 0, minus (50 + 30 + 20), is 1400.
                Assert.Equal(1500m, Convert.ToDecimal(row[MessageSystem.SaleCostPaid]));
                // Paid = amount - budget - (discount + cost + share).
                Assert.Equal(1400m, ((CurrencyTextBox)Field(dialog, "igp_Paid")).Value);
            }
        }

        // The search lists the saved amulets; a code typed in the filter narrows the list to it.
        [Fact]
        public void ListShowsTheSavedAmuletsAndItsFilterNarrowsThem()
        {
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            SolnoVan.Data.AppDataClass.CreateDatabase(session.ConnectionString);
            // Two amulets with different codes, so the filter has something to narrow.
            TestDb.Scalar(session.ConnectionString, "INSERT INTO Amulet (AmuletCode, amt_Register_Date) VALUES ('A-1', '2024-01-02'), ('B-2', '2024-02-03')");

            using (var list = new AmuletListForm(session))
            {
                // References to the form's bound table and its grid, kept so both can be checked
                // after each search.
                DataTable shown = (DataTable)Field(list, "dataTableAmulet");
                DataGridView grid = (DataGridView)Field(list, "dgvTradeHistosy");
                // The form is shown before searching so the grid is live and the assertions can
                // read its rows, not only the table.
                list.Show();
                // With an empty filter the search lists both amulets.
                Call(list, "btnSerch_Click", null, EventArgs.Empty);
                Assert.Equal(2, shown.Rows.Count);
                // Each found amulet is a row of the grid, with no empty new-row line below them.
                Assert.Equal(new[] { "A-1", "B-2" }, grid.Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["codeColumn"].Value).OrderBy(code => code));

                ((TextBox)Field(list, "txtNameLock")).Text = "B-2";
                // With B-2 typed into txtNameLock, the same table is refilled with one row.
                Call(list, "btnSerch_Click", null, EventArgs.Empty);
                Assert.Equal("B-2", Assert.Single(shown.Rows.Cast<DataRow>())["amt_Code"]);
                // The grid follows the table: one row, with code B-2.
                Assert.Equal("B-2", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["codeColumn"].Value);
            }
        }

        [Fact]
        public void ExportWritesTheListedRows()
        {
            var list = new DataSet();
            DataTable table = list.Tables.Add("AmuletList");
            table.Columns.Add("Code");
            table.Columns.Add("Price", typeof(double));
            table.Columns.Add("Sold", typeof(bool));
            table.Rows.Add("A-1", 100.0, false);
            table.Rows.Add("A-2", 250.5, true);
            string file = Path.Combine(folder, "AmuletList.xls");

            // The sheet takes the table's name; row 0 holds the column names and data start at row
            // 1.
            SCExporter.ExportToExcel(list, file);

            using (var stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("AmuletList");
                Assert.Equal("Code", sheet.GetRow(0).GetCell(0).StringCellValue);
                // Row 2 is the second data row, A-2.
                Assert.Equal("A-2", sheet.GetRow(2).GetCell(0).StringCellValue);
                // The double column is written as a number, and the bool column below as the text
                // True.
                Assert.Equal(250.5, sheet.GetRow(2).GetCell(1).NumericCellValue);
                // A yes/no column keeps each row's value.
                Assert.Equal("True", sheet.GetRow(2).GetCell(2).StringCellValue);
            }
        }
    }
}
