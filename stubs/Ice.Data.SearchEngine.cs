// Stand-in for the client's search engine: collects the criteria panels' where clauses and fills a result set from the session's tables.
using System.Collections;
using System.Data;
using Ice.Lib.Searches;

namespace Ice.Data
{
    public class SearchEngine
    {
        private readonly EpiSearchBase form;

        public SearchEngine(EpiSearchBase form)
        {
            this.form = form;
        }

        public void SearchIt(SearchOptions opts, DataSet ds)
        {
            Hashtable tables = new Hashtable();
            tables[opts.PrimaryTableName] = string.Empty;
            foreach (IEpiSearchPanel panel in EpiSearchBase.SearchPanels(form))
                tables = panel.BuildWhereClause(opts, tables);
            string where = (string)tables[opts.DataSetMode == DataSetMode.ReturnList ? "BaseList" : opts.PrimaryTableName];
            string sort = opts.SortByColumn + (opts.SortDescending ? " DESC" : string.Empty);
            DataTable results = ds.Tables[0];
            results.Clear();
            foreach (DataRow row in form.Session.Data.Tables[opts.PrimaryTableName].Select(where, sort))
                results.ImportRow(row);
        }
    }
}
