// Stand-in for the ERP client's search dialog base, its search options and the criteria panel contracts.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;

namespace Ice.Lib.Searches
{
    public enum SearchDataSetMode
    {
        List,
        Full
    }

    public enum DataSetMode
    {
        ReturnList,
        ReturnFull
    }

    public interface IEpiSearchPanel
    {
        Hashtable BuildWhereClause(SearchOptions opts, Hashtable tables);
        void ClearPrompts();
    }

    public interface INamedSearchForm
    {
        string AppCalledFrom { get; }
    }

    public class NamedSearch
    {
        public SearchDataSetMode SearchDSMode { get; set; }
        public bool AutoSelect { get; set; }
    }

    public class SearchOptions
    {
        public NamedSearch NamedSearch { get; } = new NamedSearch();
        public string PrimaryTableName { get; set; }
        public string StartsWithColumn { get; set; }
        public string SortByColumn { get; set; }
        public bool SortDescending { get; set; }
        public DataSetMode DataSetMode { get; set; }
    }

    public class NamedSearchCombo : UltraCombo
    {
        public object Sender { get; set; }
    }

    public class EpiSearchBase : Form
    {
        public DataSet returnDS = new DataSet();
        public Panel pnlSearchCrit = new Panel();
        public Button btnAdd = new Button(), btnNewSearch = new Button(), btnSearch = new Button(), btnClearResults = new Button(),
            btnCancel = new Button(), btnOptions = new Button(), btnNamedSearch = new Button();
        public NamedSearchCombo cmbNamedSearch = new NamedSearchCombo();
        public UltraStatusBar ultraStatusBar1 = new UltraStatusBar(), ultraStatusBar2 = new UltraStatusBar();
        public UltraDockManager ultraDockManager1 = new UltraDockManager();
        public UnpinnedTabArea _SearchFormUnpinnedTabAreaLeft = new UnpinnedTabArea(), _SearchFormUnpinnedTabAreaRight = new UnpinnedTabArea(),
            _SearchFormUnpinnedTabAreaTop = new UnpinnedTabArea(), _SearchFormUnpinnedTabAreaBottom = new UnpinnedTabArea();
        public WindowDockingArea windowDockingArea1 = new WindowDockingArea();
        public DockableWindow dockableWindow1 = new DockableWindow();
        public UltraGrid ugdSearchResults = new UltraGrid();
        public Panel pnlSearchGrid = new Panel();
        public SearchOptions oSearchOptions = new SearchOptions();
        public Ice.Data.SearchEngine oSearchEngine;
        public int origFormHeight;

        public EpiSearchBase()
        {
            oSearchEngine = new Ice.Data.SearchEngine(this);
            btnAdd.Text = "OK";
            btnSearch.Text = "Search";
            btnNewSearch.Text = "New Search";
            btnClearResults.Text = "Clear";
            btnOptions.Text = "Options";
            btnCancel.Text = "Cancel";
            btnNamedSearch.Text = "Named";
            btnClearResults.Enabled = btnOptions.Enabled = btnNamedSearch.Enabled = cmbNamedSearch.Enabled = false;
            cmbNamedSearch.SetBounds(40, 6, 392, 22);
            btnNamedSearch.Location = new System.Drawing.Point(468, 5);
            btnNamedSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            _SearchFormUnpinnedTabAreaTop.Text = "Search Criteria";
            pnlSearchCrit.Controls.AddRange(new Control[] { btnAdd, btnSearch, btnNewSearch, btnClearResults, btnOptions, btnCancel, btnNamedSearch, cmbNamedSearch });
            dockableWindow1.Dock = DockStyle.Fill;
            dockableWindow1.Controls.Add(pnlSearchCrit);
            windowDockingArea1.Controls.Add(dockableWindow1);
            pnlSearchGrid.Controls.Add(ugdSearchResults);
            Controls.AddRange(new Control[] { pnlSearchGrid, windowDockingArea1, _SearchFormUnpinnedTabAreaTop, _SearchFormUnpinnedTabAreaBottom,
                _SearchFormUnpinnedTabAreaLeft, _SearchFormUnpinnedTabAreaRight, ultraStatusBar2, ultraStatusBar1 });
            btnSearch.Click += (sender, e) => OnClickSearch();
            btnNewSearch.Click += (sender, e) => OnClickNewSearch();
            btnAdd.Click += (sender, e) =>
            {
                OnClickSelect();
                OnClickOk();
            };
            _SearchFormUnpinnedTabAreaTop.Click += (sender, e) => PinCriteriaPanel();
            Load += (sender, e) => SetFormSize();
        }

        public Ice.Core.Session Session { get; set; }
        public string AppCalledFrom { get; set; }

        protected virtual void OnClickSearch()
        {
        }

        protected virtual void OnClickNewSearch()
        {
            foreach (IEpiSearchPanel panel in SearchPanels(this))
                panel.ClearPrompts();
            PinCriteriaPanel();
        }

        protected virtual void SetFormSize()
        {
        }

        protected void OnClickSelect()
        {
            CurrencyManager rows = (CurrencyManager)BindingContext[ugdSearchResults.DataSource];
            if (rows.Position < 0)
                return;
            DataRow data = ((DataRowView)rows.Current).Row;
            DataTable selected = data.Table.Clone();
            selected.ImportRow(data);
            returnDS.Tables.Clear();
            returnDS.Tables.Add(selected);
        }

        protected void OnClickOk()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected void unpinCriteriaPanel()
        {
            windowDockingArea1.Visible = false;
            _SearchFormUnpinnedTabAreaTop.Height = 24;
        }

        private void PinCriteriaPanel()
        {
            _SearchFormUnpinnedTabAreaTop.Height = 0;
            windowDockingArea1.Visible = true;
        }

        protected void SetupColumnCaptions()
        {
        }

        protected void resetDefaultGridColumns()
        {
        }

        internal static IEnumerable<IEpiSearchPanel> SearchPanels(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child is IEpiSearchPanel)
                    yield return (IEpiSearchPanel)child;
                foreach (IEpiSearchPanel panel in SearchPanels(child))
                    yield return panel;
            }
        }
    }
}
