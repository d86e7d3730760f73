using System.Windows.Forms;

namespace Erp.Adapters
{
    /// <summary>
    /// Criteria area of the search form: a tab control whose first tab holds the basic criteria panel.
    /// </summary>
    public class SearchTabPanel : System.Windows.Forms.UserControl
    {
        public SearchTabPanel()
        {
            TabPage basicTab = new TabPage("Basic");
            basicTab.Controls.Add(new Erp.UI.BasicPanel { Dock = DockStyle.Fill });
            this.SearchTabControl1.TabPages.Add(basicTab);
            this.SearchTabControl1.Dock = DockStyle.Fill;
            this.Controls.Add(this.SearchTabControl1);
        }

        public Infragistics.Win.UltraWinTabControl.UltraTabControl SearchTabControl1 { get; } = new Infragistics.Win.UltraWinTabControl.UltraTabControl();

        public string EpiGuid { get; set; }
    }
}
