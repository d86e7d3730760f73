// Stand-in for the ERP adapter layer's costing category combo: lists the session's categories that meet its filters.
using System.Collections.Generic;
using System.Data;

namespace Erp.Adapters
{
    public class ActualCostingCategoryCombo : Infragistics.Win.UltraWinGrid.UltraCombo
    {
        private readonly List<string> filters = new List<string>();

        public string EpiGuid { get; set; }
        public string EpiLabel { get; set; }
        public object EpiAltSearchMethod { get; set; }

        public void AppendEpiFilters(string[] newFilters)
        {
            filters.AddRange(newFilters);
            Ice.Core.Session session = ((Ice.Lib.Searches.EpiSearchBase)TopLevelControl).Session;
            Items.Clear();
            foreach (DataRow row in session.Data.Tables["ActualCostingCategory"].Select("(" + string.Join(") AND (", filters) + ")"))
                Items.Add(row["ActualCostingCategoryID"]);
        }
    }
}
