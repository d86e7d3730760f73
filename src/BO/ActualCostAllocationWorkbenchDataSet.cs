using System.Data;

namespace Erp.BO
{
    /// <summary>
    /// Full-record result set of the workbench search; its first table is ActualCostAllocationHead.
    /// </summary>
    public class ActualCostAllocationWorkbenchDataSet : DataSet
    {
        public ActualCostAllocationWorkbenchDataSet()
        {
            this.ActualCostAllocationHead = AddAllocationTable(this, "ActualCostAllocationHead");
        }

        public DataTable ActualCostAllocationHead { get; private set; }

        /// <summary>
        /// Adds an allocation table with the columns that the search filters and sorts on.
        /// </summary>
        internal static DataTable AddAllocationTable(DataSet dataSet, string tableName)
        {
            DataTable table = dataSet.Tables.Add(tableName);
            table.Columns.Add("ActualCostAllocationID", typeof(string));
            table.Columns.Add("Plant", typeof(string));
            table.Columns.Add("ActualCostingCategoryID", typeof(string));
            return table;
        }
    }
}
