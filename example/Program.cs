// The host's part: opens the search dialog on a data file and a site, and prints the row that it returns.
using System;
using System.Data;
using System.Windows.Forms;
using Erp.UI.Searches;
using Ice.Lib.Searches;

namespace Example
{
    /// <summary>
    /// The start: opens the search dialog as the client does and prints the row that it returns.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: Example.exe <data file> <site> [list|full] [auto] [desc]");
                return 2;
            }
            using (ActualCostAllocationWorkbenchSearchForm form = CreateForm(args))
            {
                if (form.ShowDialog() != DialogResult.OK)
                    return 1;
                foreach (DataTable table in form.returnDS.Tables)
                    foreach (DataRow row in table.Rows)
                        Console.WriteLine(string.Join("\t", row.ItemArray));
            }
            return 0;
        }

        /// <summary>
        /// Joins the dialog to a session on the data file and site, with the options that the other arguments give.
        /// </summary>
        public static ActualCostAllocationWorkbenchSearchForm CreateForm(string[] args)
        {
            bool list = args.Length < 3 || args[2] != "full";
            SearchOptions options = new SearchOptions();
            options.PrimaryTableName = "ActualCostAllocationHead";
            options.StartsWithColumn = "ActualCostAllocationID";
            options.DataSetMode = list ? DataSetMode.ReturnList : DataSetMode.ReturnFull;
            options.SortDescending = Array.IndexOf(args, "desc", 2) >= 0;
            options.NamedSearch.SearchDSMode = list ? SearchDataSetMode.List : SearchDataSetMode.Full;
            options.NamedSearch.AutoSelect = Array.IndexOf(args, "auto", 2) >= 0;
            ActualCostAllocationWorkbenchSearchForm form = new ActualCostAllocationWorkbenchSearchForm();
            form.Session = new Ice.Core.Session(args[0], args[1]);
            form.AppCalledFrom = "Example";
            form.oSearchOptions = options;
            return form;
        }
    }
}
