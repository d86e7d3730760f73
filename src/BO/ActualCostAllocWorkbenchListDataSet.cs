using System.Data;

namespace Erp.BO
{
    /// <summary>
    /// List result set of the workbench search; its one table is ActualCostAllocWorkbenchList.
    /// </summary>
    public class ActualCostAllocWorkbenchListDataSet : DataSet
    {
        public ActualCostAllocWorkbenchListDataSet()
        {
            ActualCostAllocationWorkbenchDataSet.AddAllocationTable(this, "ActualCostAllocWorkbenchList");
        }
    }
}
