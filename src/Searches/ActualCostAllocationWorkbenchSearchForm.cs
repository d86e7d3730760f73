/*
 * Search form for the actual cost allocation workbench that holds two result datasets and fills
 * one of them per search, chosen by the named search's list or full mode. OnClickSearch binds the
 * grid to that dataset, has the search engine fill it, and either accepts a lone result at once or
 * lays out the grid. OnClickNewSearch clears the same dataset. BasicPanel reads this form's
 * Session when it loads, and its BuildWhereClause sets the sort column that OnClickSearch later
 * moves to the front.
 */
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinTabControl;
using Ice.Lib.Searches;
using Erp.UI;
using Ice.Lib.Framework;
using Ice;
using Ice.Data;
using Erp.BO;

namespace Erp.UI.Searches
{
    public class ActualCostAllocationWorkbenchSearchForm : Ice.Lib.Searches.EpiSearchBase
    {
        private System.ComponentModel.IContainer components = null;
        private Erp.BO.ActualCostAllocationWorkbenchDataSet ds;
        private Erp.BO.ActualCostAllocWorkbenchListDataSet dsList;
        private Erp.Adapters.SearchTabPanel searchTabPanel1;

        /// <summary>
        /// Midtier Search constructor.
        /// </summary>
        public ActualCostAllocationWorkbenchSearchForm(Ice.Lib.Framework.Win2WebArgs args)
            : base()
        {
            //Component designer initializations
            InitializeComponent();
        }

        /// <summary>
        /// Windows Forms Search constructor.
        /// </summary>
        public ActualCostAllocationWorkbenchSearchForm()
            : base()
        {
            //This constructor is called in a Windows application
            //Component designer initializations
            InitializeComponent();
        }

        /// <summary>
        /// Perform the search.
        /// </summary>
        protected override void OnClickSearch()
        {
            if (oSearchOptions.NamedSearch.SearchDSMode == SearchDataSetMode.List)
            {
                ugdSearchResults.DataSource = dsList;
                oSearchEngine.SearchIt(oSearchOptions, dsList);
                // Exactly one row with AutoSelect on selects that row and closes the form,
                // skipping the grid layout below; zero or two rows fall through.
                if (dsList.Tables[0].Rows.Count == 1 && oSearchOptions.NamedSearch.AutoSelect == true)
                {
                    OnClickSelect();
                    OnClickOk();
                    return;
                }
            }
            else
            {
                // Full mode binds the grid to the whole ds, replacing the ActualCostAllocationHead
                // binding set in InitializeComponent.
                ugdSearchResults.DataSource = ds;
                oSearchEngine.SearchIt(oSearchOptions, ds);
                if (ds.Tables[0].Rows.Count == 1 && oSearchOptions.NamedSearch.AutoSelect == true)
                {
                    OnClickSelect();
                    OnClickOk();
                    return;
                }
            }

            unpinCriteriaPanel();
            SetupColumnCaptions();
            resetDefaultGridColumns();

            // Only on the first tab is the sort column placed first and marked ascending or
            // descending; the Columns lookup expects SortByColumn to name a column of the bound
            // band.
            if (searchTabPanel1.SearchTabControl1.SelectedIndex == 0)
            {
                ugdSearchResults.DisplayLayout.Bands[0].Columns[oSearchOptions.SortByColumn].Header.VisiblePosition = 0;
                if (oSearchOptions.SortDescending == false)
                    ugdSearchResults.DisplayLayout.Bands[0].Columns[oSearchOptions.SortByColumn].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                else
                    ugdSearchResults.DisplayLayout.Bands[0].Columns[oSearchOptions.SortByColumn].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

                // Activation is guarded because an empty result has no row 0.
                if (ugdSearchResults.Rows.Count > 0)
                    ugdSearchResults.Rows[0].Activate();
            }
        }

        /// <summary>
        /// Do the standard new search processing.
        /// </summary>
        protected override void OnClickNewSearch()
        {
            base.OnClickNewSearch();
            // Clears only the dataset the current mode binds, matching the choice made in
            // OnClickSearch.
            if (oSearchOptions.NamedSearch.SearchDSMode == SearchDataSetMode.List)
                dsList.Clear();
            else
                ds.Clear();
        }

        /// <summary>
        /// Default the size of the search form.
        /// </summary>
        protected override void SetFormSize()
        {
            Height = 282; 
            Width = 700;
            windowDockingArea1.Height = 210;
            // Taken after Height is set, so the recorded original height is 282.
            origFormHeight = Height;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


#region Windows Forms Designer generated code

        /// <summary>
        /// This method is required for Windows Designer support.
        /// The designer can only reflect Components initialized in this method.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand9 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActualCostAllocationWorkbenchSearchForm));
            this.ds = new Erp.BO.ActualCostAllocationWorkbenchDataSet();
            this.dsList = new Erp.BO.ActualCostAllocWorkbenchListDataSet();
            this.searchTabPanel1 = new Erp.Adapters.SearchTabPanel();
            ((System.ComponentModel.ISupportInitialize)(this.returnDS)).BeginInit();
            this.pnlSearchCrit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNamedSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar2)).BeginInit();
            this.ultraStatusBar2.SuspendLayout();
            this.windowDockingArea1.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugdSearchResults)).BeginInit();
            this.pnlSearchGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearchCrit
            // 
            this.pnlSearchCrit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearchCrit.Controls.Add(this.searchTabPanel1);
            this.pnlSearchCrit.Size = new System.Drawing.Size(580, 447);
            this.pnlSearchCrit.Controls.SetChildIndex(this.btnOptions, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.searchTabPanel1, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.btnCancel, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.btnSearch, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.btnNewSearch, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.cmbNamedSearch, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.btnNamedSearch, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.btnClearResults, 0);
            this.pnlSearchCrit.Controls.SetChildIndex(this.btnAdd, 0);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(468, 30);
            // 
            // cmbNamedSearch
            // 
            ultraGridBand9.ColHeadersVisible = false;
            this.cmbNamedSearch.DisplayLayout.BandsSerializer.Add(ultraGridBand9);
            this.cmbNamedSearch.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cmbNamedSearch.Sender = null;
            // 
            // ultraStatusBar1
            // 
            this.ultraStatusBar1.Location = new System.Drawing.Point(0, 215);
            this.ultraStatusBar1.Size = new System.Drawing.Size(580, 21);
            // 
            // btnNewSearch
            // 
            this.btnNewSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewSearch.Location = new System.Drawing.Point(468, 78);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(468, 54);
            // 
            // btnClearResults
            // 
            this.btnClearResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearResults.Location = new System.Drawing.Point(468, 102);
            // 
            // ultraDockManager1
            // 
            this.ultraDockManager1.DefaultGroupSettings.ForceSerialization = true;
            this.ultraDockManager1.DefaultPaneSettings.ForceSerialization = true;
            // 
            // ultraStatusBar2
            // 
            this.ultraStatusBar2.Location = new System.Drawing.Point(0, 190);
            this.ultraStatusBar2.Size = new System.Drawing.Size(580, 25);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(468, 150);
            // 
            // btnOptions
            // 
            this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOptions.Location = new System.Drawing.Point(468, 126);
            // 
            // _SearchFormUnpinnedTabAreaLeft
            // 
            this._SearchFormUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._SearchFormUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 190);
            // 
            // _SearchFormUnpinnedTabAreaRight
            // 
            this._SearchFormUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._SearchFormUnpinnedTabAreaRight.Location = new System.Drawing.Point(580, 0);
            this._SearchFormUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 190);
            // 
            // _SearchFormUnpinnedTabAreaTop
            // 
            this._SearchFormUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._SearchFormUnpinnedTabAreaTop.Size = new System.Drawing.Size(580, 0);
            // 
            // _SearchFormUnpinnedTabAreaBottom
            // 
            this._SearchFormUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._SearchFormUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 190);
            this._SearchFormUnpinnedTabAreaBottom.Size = new System.Drawing.Size(580, 0);
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Top;
            this.windowDockingArea1.Size = new System.Drawing.Size(580, 468);
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Size = new System.Drawing.Size(580, 465);
            // 
            // ugdSearchResults
            // 
            this.ugdSearchResults.DataSource = this.ds.ActualCostAllocationHead;
            this.ugdSearchResults.DisplayLayout.MaxBandDepth = 1;
            this.ugdSearchResults.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugdSearchResults.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugdSearchResults.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugdSearchResults.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugdSearchResults.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugdSearchResults.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugdSearchResults.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ugdSearchResults.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugdSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugdSearchResults.Size = new System.Drawing.Size(580, 0);
            this.ugdSearchResults.TabIndex = 60;
            // 
            // pnlSearchGrid
            // 
            this.pnlSearchGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchGrid.Size = new System.Drawing.Size(580, 0);
            this.pnlSearchGrid.Controls.SetChildIndex(this.ugdSearchResults, 0);
            // 
            // ds
            // 
            this.ds.DataSetName = "InvoiceReceiptMatchDataSet";
            this.ds.Locale = new System.Globalization.CultureInfo("en-US");
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dsList
            // 
            this.dsList.DataSetName = "APInvoiceMatchListDataSet";
            this.dsList.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsList.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // searchTabPanel1
            // 
            this.searchTabPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTabPanel1.EpiGuid = "d4b1e06d-ca53-4d51-94a0-aae310c0db4d";
            this.searchTabPanel1.Location = new System.Drawing.Point(40, 36);
            this.searchTabPanel1.Name = "searchTabPanel1";
            this.searchTabPanel1.Size = new System.Drawing.Size(392, 170);
            this.searchTabPanel1.TabIndex = 8;
            // 
            // ActualCostAllocationWorkbenchSearchForm
            // 
            this.ClientSize = new System.Drawing.Size(580, 236);
            this.Name = "ActualCostAllocationWorkbenchSearchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ultraStatusBar1.SetStatusBarText(this, "23");
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.returnDS)).EndInit();
            this.pnlSearchCrit.ResumeLayout(false);
            this.pnlSearchCrit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbNamedSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraStatusBar2)).EndInit();
            this.ultraStatusBar2.ResumeLayout(false);
            this.windowDockingArea1.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugdSearchResults)).EndInit();
            this.pnlSearchGrid.ResumeLayout(false);
            this.pnlSearchGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsList)).EndInit();
            this.ResumeLayout(false);

        }
#endregion Windows Forms Designer generated code
    }
}
