using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Erp.UI.Searches;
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
            ActualCostAllocationWorkbenchSearchForm form = Example.Program.CreateForm(new[] { dataFile }.Concat(arguments).ToArray());
            form.Show();
            return form;
        }

        private static ComboBox Category(Control form)
        {
            return (ComboBox)form.Controls.Find("cbmActualCostingCategoryID", true)[0];
        }

        [Fact]
        public void OpeningListsOnlyTheSessionSitesCategories()
        {
            using (ActualCostAllocationWorkbenchSearchForm form = Open("O'Hare"))
            {
                Assert.Equal(new object[] { "LAB", "MAT'L" }, Category(form).Items.Cast<object>());
                Assert.Equal(new Size(700, 282), form.Size);
            }
        }
    }
}
