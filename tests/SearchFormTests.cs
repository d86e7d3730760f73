/*
 * Drives the allocation workbench search dialog through its buttons, built the way the example
 * host builds it, against a data.xml file beside the test binaries. Open puts that file in front
 * of the test's arguments, so a test's first argument is the site and the rest are the flags that
 * Program.CreateForm reads from index 2 on. Open also shows the form, which raises Load before any
 * test code runs. Search types a category into the criteria combo and clicks Search, and Shown
 * reads back the allocation IDs in the grid's display order. Each test then checks the grid, the
 * combo, the returned data set or the dialog result.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Searches;
using Ice.Lib.Searches;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Opens the search dialog as the example joins it and drives it through its buttons.
    /// </summary>
    public class SearchFormTests
    {
        private static ActualCostAllocationWorkbenchSearchForm Open(params string[] arguments)
        {
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            // Concat puts the data file first, so "list" or "full" lands at index 2, where
            // CreateForm checks for "full", and "desc" or "auto" can sit anywhere from index 2 on.
            ActualCostAllocationWorkbenchSearchForm form = Example.Program.CreateForm(new[] { dataFile }.Concat(arguments).ToArray());
            form.Show();
            return form;
        }

        private static ComboBox Category(Control form)
        {
            // Find with true searches every descendant by control name; an empty result makes [0]
            // throw, so a renamed combo fails the test here rather than later.
            return (ComboBox)form.Controls.Find("cbmActualCostingCategoryID", true)[0];
        }

        private static void Search(ActualCostAllocationWorkbenchSearchForm form, string category)
        {
            Category(form).Text = category;
            form.btnSearch.PerformClick();
        }

        private static string[] Shown(DataGridView grid)
        {
            // Rows are read in display order, so a grid sort shows in the result; DataBoundItem is
            // a DataRowView only while the grid is bound to a DataTable.
            return grid.Rows.Cast<DataGridViewRow>().Select(row => (string)((DataRowView)row.DataBoundItem)["ActualCostAllocationID"]).ToArray();
        }

        [Fact]
        public void OpeningListsOnlyTheSessionSitesCategories()
        {
            // With only a site given, args has two entries and CreateForm picks list mode; the
            // site name holds an apostrophe, and the combo is expected to list only that site's
            // two categories.
            using (ActualCostAllocationWorkbenchSearchForm form = Open("O'Hare"))
            {
                Assert.Equal(new object[] { "LAB", "MAT'L" }, Category(form).Items.Cast<object>());
                Assert.Equal(new Size(700, 282), form.Size);
            }
        }

        [Fact]
        public void ListSearchShowsTheCategorysAllocationsSortedWithTheFirstActive()
        {
            using (ActualCostAllocationWorkbenchSearchForm form = Open("MfgSys", "list"))
            {
                Search(form, "STD");
                DataGridView grid = form.ugdSearchResults;
                Assert.Equal("ActualCostAllocWorkbenchList", ((DataTable)grid.DataSource).TableName);
                Assert.Equal(new[] { "A001", "A003" }, Shown(grid));
                Assert.Equal(0, grid.Columns["ActualCostAllocationID"].DisplayIndex);
                // The grid's SortOrder is set only by DataGridView.Sort, which the SortIndicator
                // setter calls, so this shows that a sort was applied and in which direction.
                Assert.Equal(SortOrder.Ascending, grid.SortOrder);
                Assert.Equal(0, grid.CurrentRow.Index);
                // unpinCriteriaPanel hides windowDockingArea1, so false here means the search
                // collapsed the criteria area.
                Assert.False(form.windowDockingArea1.Visible);
            }
        }

        [Fact]
        public void DescendingSearchWithoutCategoryShowsEveryAllocationReversed()
        {
            // "desc" sits at index 3, so IndexOf from 2 finds it and SortDescending is true; an
            // empty category is expected to match all six allocations of the site.
            using (ActualCostAllocationWorkbenchSearchForm form = Open("MfgSys", "list", "desc"))
            {
                Search(form, string.Empty);
                Assert.Equal(new[] { "B003", "B002", "B001", "A003", "A002", "A001" }, Shown(form.ugdSearchResults));
                Assert.Equal(SortOrder.Descending, form.ugdSearchResults.SortOrder);
            }
        }

        [Fact]
        public void FullRecordSearchMatchesACategoryWithAnApostropheExactly()
        {
            // args[2] is "full", so both the data set mode and the named search mode are Full and
            // the grid is expected to show the ActualCostAllocationHead table.
            using (ActualCostAllocationWorkbenchSearchForm form = Open("O'Hare", "full"))
            {
                Search(form, "MAT'L");
                Assert.Equal("ActualCostAllocationHead", ((DataTable)form.ugdSearchResults.DataSource).TableName);
                Assert.Equal(new[] { "B002", "B003" }, Shown(form.ugdSearchResults));
            }
        }

        [Fact]
        public void TheRowPickedReturnsWithOk()
        {
            using (ActualCostAllocationWorkbenchSearchForm form = Open("MfgSys", "list"))
            {
                Search(form, "STD");
                DataGridView grid = form.ugdSearchResults;
                // Moves the current row to the second one, which the grid's BindingContext
                // position follows, so OnClickSelect copies A003 rather than A001.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                // Button.PerformClick does nothing while the button cannot be selected, and the
                // search left the criteria area hidden; clicking the top tab area pins it back so
                // btnAdd can fire.
                form._SearchFormUnpinnedTabAreaTop.PerformClick();
                form.btnAdd.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("A003", form.returnDS.Tables[0].Rows.Cast<DataRow>().Single()["ActualCostAllocationID"]);
            }
        }

        [Fact]
        public void AutoSelectTakesOnlyASingleResult()
        {
            using (ActualCostAllocationWorkbenchSearchForm form = Open("MfgSys", "list", "auto"))
            {
                // Two allocations match in list mode, so auto select is expected to leave the
                // dialog open and returnDS empty.
                Search(form, "STD");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.Empty(form.returnDS.Tables);
            }
            // A new form is opened in full mode with auto; OVH is expected to match one
            // allocation, which is returned and closes the dialog with OK.
            using (ActualCostAllocationWorkbenchSearchForm form = Open("MfgSys", "full", "auto"))
            {
                Search(form, "OVH");
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("A002", form.returnDS.Tables[0].Rows.Cast<DataRow>().Single()["ActualCostAllocationID"]);
            }
        }

        [Fact]
        public void NewSearchClearsTheCategoryAndOnlyTheCurrentModesResults()
        {
            using (ActualCostAllocationWorkbenchSearchForm form = Open("MfgSys", "list"))
            {
                Search(form, "STD");
                // Keeps the list table bound by the first search so the end of the test can check
                // that New Search left it alone.
                DataTable list = (DataTable)form.ugdSearchResults.DataSource;
                // Both modes are switched together because SearchEngine picks the where clause by
                // DataSetMode, while the named search mode is set separately.
                form.oSearchOptions.NamedSearch.SearchDSMode = SearchDataSetMode.Full;
                form.oSearchOptions.DataSetMode = DataSetMode.ReturnFull;
                // The earlier search hid the criteria area, so it is pinned again before btnSearch
                // can be clicked; the category text STD is still in the combo.
                form._SearchFormUnpinnedTabAreaTop.PerformClick();
                form.btnSearch.PerformClick();
                DataTable full = (DataTable)form.ugdSearchResults.DataSource;
                Assert.Equal(2, full.Rows.Count);
                // Pinned again because the second search hid the criteria area once more.
                form._SearchFormUnpinnedTabAreaTop.PerformClick();
                form.btnNewSearch.PerformClick();
                Assert.Equal(string.Empty, Category(form).Text);
                Assert.Equal(0, full.Rows.Count);
                Assert.Equal(2, list.Rows.Count);
            }
        }

        [Fact]
        public void RecordModeWritesNoClauseForAnAbsentPrimaryTable()
        {
            using (Erp.UI.BasicPanel panel = new Erp.UI.BasicPanel())
            {
                SearchOptions opts = new SearchOptions();
                opts.PrimaryTableName = "ActualCostAllocationHead";
                opts.StartsWithColumn = "ActualCostAllocationID";
                opts.DataSetMode = DataSetMode.ReturnFull;
                Category(panel).Text = "STD";
                // The hashtable has no entry for the primary table, unlike the one SearchEngine
                // seeds with an empty string, and the panel is expected to add nothing even with a
                // category typed.
                Assert.Empty(panel.BuildWhereClause(opts, new Hashtable()));
                // The sort column is still expected to be set, to the StartsWithColumn value.
                Assert.Equal("ActualCostAllocationID", opts.SortByColumn);
            }
        }
    }
}
