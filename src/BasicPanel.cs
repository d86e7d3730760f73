/*
 * Search criteria panel with one category combo. On first load it limits the combo's choices to
 * the session's plant and records which application opened the host search form. BuildWhereClause
 * turns the combo text into a where clause and stores it in the tables hashtable under the key the
 * search mode needs. The plant filter reads the session by casting the top-level control to
 * ActualCostAllocationWorkbenchSearchForm, so the panel must be hosted in that form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Erp.UI
{
   public class BasicPanel : Ice.Lib.Framework.EpiBasePanel, Ice.Lib.Searches.IEpiSearchPanel
   {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set once InitPanel has run, so a later Load event does not append the plant filter a
        /// second time.
        /// </summary>
        private bool combosLoaded = false;
        private Erp.Adapters.ActualCostingCategoryCombo cbmActualCostingCategoryID;
        private Ice.Lib.Framework.EpiLabel lblActualCostingCategory;
        private string whoCalled = null;

        public bool isListDataSetPanel
        {
          get { return isListDS; }
        }
        private bool isListDS = true;

        /// <summary>
        /// This constructor is used for Windows Forms only.
        /// </summary>
        public BasicPanel() : base()
        {
            InitializeComponent();
            this.Load += new System.EventHandler(this.BasicPanel_Load);
        }

        private void BasicPanel_Load(object sender, System.EventArgs e)
        {
            // The top-level control is null until the panel sits inside a form, and InitPanel
            // needs that form's session, so setup waits for both conditions.
            if ((combosLoaded == false) && (TopLevelControl != null))
            {
                this.InitPanel();
                combosLoaded = true;

                if (TopLevelControl is Ice.Lib.Searches.EpiSearchBase)
                {
                    whoCalled = ((Ice.Lib.Searches.EpiSearchBase)TopLevelControl).AppCalledFrom;
                }
                else if (TopLevelControl.GetType().GetInterface("INamedSearchForm") != null)
                {
                    // A host that is not an EpiSearchBase is matched by looking up the
                    // INamedSearchForm interface by name through reflection before this cast.
                    whoCalled = ((Ice.Lib.Searches.INamedSearchForm)TopLevelControl).AppCalledFrom;
                }
            }
        }

        protected virtual void InitPanel()
        {
            Ice.Core.Session session = ((Erp.UI.Searches.ActualCostAllocationWorkbenchSearchForm)this.TopLevelControl).Session;
            // Single quotes in the plant ID are doubled so the filter literal stays well formed; a
            // plant A'B gives Plant = 'A''B'.
            string plantFilter = string.Format("Plant = '{0}'", session.PlantID.Replace("'", "''"));
            cbmActualCostingCategoryID.AppendEpiFilters(new string[] { plantFilter });
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // A new delegate for the same target and method compares equal to the one
                    // added in the constructor, so this removes that subscription.
                    this.Load -= new System.EventHandler(this.BasicPanel_Load);
                }
                catch
                {
                    Ice.Lib.EpiMessageBox.Show(Ice.Lib.Framework.EpiString.GetString("EventDeregError") + this.Name);
                }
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand17 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicPanel));
            this.cbmActualCostingCategoryID = new Erp.Adapters.ActualCostingCategoryCombo();
            this.lblActualCostingCategory = new Ice.Lib.Framework.EpiLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cbmActualCostingCategoryID)).BeginInit();
            this.SuspendLayout();
            // 
            // cbmActualCostingCategoryID
            // 
            this.cbmActualCostingCategoryID.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridBand17.ColHeadersVisible = false;
            ultraGridBand17.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraGridBand17.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.cbmActualCostingCategoryID.DisplayLayout.BandsSerializer.Add(ultraGridBand17);
            this.cbmActualCostingCategoryID.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbmActualCostingCategoryID.EpiAltSearchMethod = null;
            this.cbmActualCostingCategoryID.EpiGuid = "35caa522-d3fd-4fdb-b847-3ff620181480";
            this.cbmActualCostingCategoryID.EpiLabel = "lblActualCostingCategory";
            this.cbmActualCostingCategoryID.Location = new System.Drawing.Point(242, 15);
            this.cbmActualCostingCategoryID.Name = "cbmActualCostingCategoryID";
            this.cbmActualCostingCategoryID.Size = new System.Drawing.Size(184, 22);
            this.cbmActualCostingCategoryID.TabIndex = 16;
            // 
            // lblActualCostingCategory
            // 
            resources.ApplyResources(appearance59, "appearance1");
            this.lblActualCostingCategory.Appearance = appearance59;
            this.lblActualCostingCategory.EpiGuid = "35eccd0a-7de3-4999-ad79-c5307fce7fc5";
            this.lblActualCostingCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualCostingCategory.Location = new System.Drawing.Point(20, 15);
            this.lblActualCostingCategory.Name = "lblActualCostingCategory";
            this.lblActualCostingCategory.Size = new System.Drawing.Size(216, 20);
            this.lblActualCostingCategory.TabIndex = 17;
            resources.ApplyResources(this.lblActualCostingCategory, "lblActualCostingCategory");
            // 
            // BasicPanel
            // 
            this.Controls.Add(this.lblActualCostingCategory);
            this.Controls.Add(this.cbmActualCostingCategoryID);
            this.Name = "BasicPanel";
            this.Size = new System.Drawing.Size(440, 134);
            this.Controls.SetChildIndex(this.cbmActualCostingCategoryID, 0);
            this.Controls.SetChildIndex(this.lblActualCostingCategory, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cbmActualCostingCategoryID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Forms Designer generated code

        #region Search Panel Event Implementations

        /// <summary>
        /// Builds a filter string for use by client.
        /// </summary>        
        public Hashtable BuildWhereClause(Ice.Lib.Searches.SearchOptions opts, Hashtable tables)
        {
            string startsWithColumn = opts.StartsWithColumn;
            string primaryTable = opts.PrimaryTableName;
            string whereClause = string.Empty;
            // Results are sorted by the column the user searches on; the search form later moves
            // this column to the front of the grid.
            opts.SortByColumn = startsWithColumn;
            // An empty combo leaves whereClause empty, and that empty string is still written to
            // the table entry below; a category X'1 yields ActualCostingCategoryID = 'X''1'.
            if (string.IsNullOrEmpty(cbmActualCostingCategoryID.Text) == false)
                whereClause = "ActualCostingCategoryID = '" + cbmActualCostingCategoryID.Text.Replace("\'", "\'\'") + "'";
            // List mode writes under BaseList whether or not that key exists; other modes only
            // replace an entry the caller already put in tables, so a missing primary table key
            // adds nothing.
            if (opts.DataSetMode == Ice.Lib.Searches.DataSetMode.ReturnList)
                tables["BaseList"] = whereClause;
            else if (tables.Contains(primaryTable))
                tables[primaryTable] = whereClause;
            return tables;
        }
        /// <summary>
        /// Clears the prompt fields.
        /// </summary>
        public void ClearPrompts()
        {
            cbmActualCostingCategoryID.Text = string.Empty;
            this.SetDefaults();
        }
        /// <summary>
        /// Set any default values for your panel controls here.
        /// </summary>
        private void SetDefaults()
        {
        }

        #endregion Search Panel Event Implementations
    }
}
