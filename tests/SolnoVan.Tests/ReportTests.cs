/*
 * Tests that each report menu item hands the preview the amulets of its status. The constructor
 * makes a database and points the session's report folder at the temp folder. ReportCodes clicks
 * an item and catches the preview from a timer ticking in its modal loop. It checks the report
 * path, takes the table of the single bound data source, and returns its codes in sorted order.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using SolnoVan.Data;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class ReportTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "SolnoVanReport" + Guid.NewGuid().ToString("N"));
        private readonly AppSession session = new AppSession();

        public ReportTests()
        {
            TestDb.FinalizeOldBrowsers();
            Directory.CreateDirectory(folder);
            session.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(folder, "SolnoVan.mdb");
            AppDataClass.CreateDatabase(session.ConnectionString);
            session.ReportFolder = folder;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        // Clicks a report item; a timer inside the preview's modal loop reads what its viewer was
        // handed and closes it.
        private string[] ReportCodes(ToolStripItem item)
        {
            DataTable bound = null;
            // Not in a using block; it is disposed after PerformClick returns, by which time the
            // preview is closed.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // ToArray copies the open forms, since Close changes the collection.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (form is PreviewDocDialog)
                    {
                        timer.Stop();
                        ReportViewer viewer = (ReportViewer)typeof(PreviewDocDialog).GetField("rvwReport", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                        Assert.EndsWith("AmuletList.rdlc", viewer.LocalReport.ReportPath);
                        // Single() throws if the viewer was handed anything but exactly one data
                        // source.
                        bound = (DataTable)viewer.LocalReport.DataSources.Single().Value;
                        form.Close();
                    }
                }
            };
            timer.Start();
            item.PerformClick();
            timer.Dispose();
            // If no preview opened, bound stays null and this line throws.
            return bound.Rows.Cast<DataRow>().Select(row => (string)row["amt_Code"]).OrderBy(code => code).ToArray();
        }

        [Fact]
        public void ReportItemsHandThePreviewTheSavedAmuletsOfTheirStatus()
        {
            // A-1 has quantity 1 and A-2 quantity 0, so the items can tell them apart.
            TestDb.Scalar(session.ConnectionString, "INSERT INTO Amulet (AmuletCode, amt_Amulet_Qty, amt_Register_Date) VALUES ('A-1', 1, '2024-01-02'), ('A-2', 0, '2024-02-03')");

            using (AmuletReportMenuForm menu = new AmuletReportMenuForm(session))
            {
                ToolStripItemCollection items = menu.RootMenu.DropDownItems;
                // Item 0 lists both, item 1 only the amulet with quantity 1, and item 2 only the
                // one with quantity 0.
                Assert.Equal(new[] { "A-1", "A-2" }, ReportCodes(items[0]));
                Assert.Equal(new[] { "A-1" }, ReportCodes(items[1]));
                Assert.Equal(new[] { "A-2" }, ReportCodes(items[2]));
            }
        }
    }
}
