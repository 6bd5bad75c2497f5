/*
 * Opens the trade history window and reads its private date filter by reflection to check the
 * month it starts on.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SolnoVan.Sky;
using SolnoVan.Windows;
using Xunit;

namespace SolnoVan.Tests
{
    public class TradeHistoryTests
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public TradeHistoryTests()
        {
            // Runs before each test, since xUnit makes a new instance for every test.
            TestDb.FinalizeOldBrowsers();
        }

        // The window's date filters open on the current month, under that entry's own label.
        [Fact]
        public void DateFiltersOpenOnTheCurrentMonth()
        {
            using (TradeHistosyForm form = new TradeHistosyForm(new AppSession()))
            {
                form.Show();
                // Processing pending messages lets the shown form finish loading before its filter
                // is read.
                Application.DoEvents();
                DateFilterControl filter = (DateFilterControl)typeof(TradeHistosyForm).GetField("cv", Private).GetValue(form);

                Assert.Equal("本月", ((ComboBox)typeof(DateFilterControl).GetField("cbMode", Private).GetValue(filter)).Text);
                // The expected from date is the first day of this month, formatted as
                // year/month/day.
                Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString("yyyy/MM/dd"),
                    ((Control)typeof(DateFilterControl).GetField("txtFromDate", Private).GetValue(filter)).Text);
            }
        }
    }
}
