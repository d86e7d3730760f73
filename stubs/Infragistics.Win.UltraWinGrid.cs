// Stand-in for the Infragistics grid and combo, built on the Windows Forms DataGridView and ComboBox.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum SortIndicator
    {
        Ascending,
        Descending
    }

    public enum AllowAddNew
    {
        Yes
    }

    public enum CellClickAction
    {
        Default,
        RowSelect
    }

    public enum HeaderClickAction
    {
        SortSingle
    }

    public enum RowConnectorStyle
    {
        None
    }

    public enum ViewStyle
    {
        SingleBand
    }

    public enum ViewStyleBand
    {
        OutlookGroupBy
    }

    public class UltraGrid : DataGridView
    {
        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            AllowUserToAddRows = false;
        }

        public UltraGridLayout DisplayLayout { get; private set; }

        public new object DataSource
        {
            get { return base.DataSource; }
            // A DataSet is bound through its first table only, whereas the Infragistics grid can
            // show a DataSet's tables as bands.
            set { base.DataSource = value is DataSet ? ((DataSet)value).Tables[0] : value; }
        }

        public new UltraGridRowsCollection Rows
        {
            get { return new UltraGridRowsCollection(base.Rows); }
        }

        /// <summary>
        /// Override settings take effect once, when the control is created; the Infragistics grid
        /// also applies layout changes made later.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UltraGridOverride settings = DisplayLayout.Override;
            ReadOnly = settings.AllowUpdate == DefaultableBoolean.False;
            AllowUserToDeleteRows = settings.AllowDelete != DefaultableBoolean.False;
            if (settings.CellClickAction == CellClickAction.RowSelect)
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
    }

    public class UltraCombo : ComboBox, ISupportInitialize
    {
        public UltraGridLayout DisplayLayout { get; } = new UltraGridLayout(null);

        public new AutoCompleteMode AutoCompleteMode
        {
            set
            {
                base.AutoCompleteMode = (System.Windows.Forms.AutoCompleteMode)value;
                AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UltraGridLayout
    {
        public UltraGridLayout(DataGridView grid)
        {
            if (grid != null)
                Bands.Add(new UltraGridBand(grid));
        }

        public List<UltraGridBand> Bands { get; } = new List<UltraGridBand>();
        public List<UltraGridBand> BandsSerializer { get { return Bands; } }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public UIElementBorderStyle BorderStyle { get; set; }
        public int MaxBandDepth { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public class UltraGridOverride
    {
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
    }

    public class UltraGridBand
    {
        private readonly DataGridView grid;

        /// <summary>
        /// Key and parent index are ignored and the band has no grid, so Columns here has nothing
        /// to read; the Infragistics band keeps its key.
        /// </summary>
        public UltraGridBand(string key, int parentIndex)
        {
        }

        internal UltraGridBand(DataGridView grid)
        {
            this.grid = grid;
        }

        public bool ColHeadersVisible { get; set; }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public UltraGridColumnsCollection Columns { get { return new UltraGridColumnsCollection(grid); } }
    }

    public class UltraGridColumnsCollection
    {
        private readonly DataGridView grid;

        internal UltraGridColumnsCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public UltraGridColumn this[string key] { get { return new UltraGridColumn(grid.Columns[key]); } }
    }

    public class UltraGridColumn
    {
        private readonly DataGridViewColumn column;

        internal UltraGridColumn(DataGridViewColumn column)
        {
            this.column = column;
        }

        public UltraGridColumnHeader Header { get { return new UltraGridColumnHeader(column); } }

        public SortIndicator SortIndicator
        {
            set { column.DataGridView.Sort(column, value == SortIndicator.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending); }
        }
    }

    public class UltraGridColumnHeader
    {
        private readonly DataGridViewColumn column;

        internal UltraGridColumnHeader(DataGridViewColumn column)
        {
            this.column = column;
        }

        public int VisiblePosition { set { column.DisplayIndex = value; } }
    }

    public class UltraGridRowsCollection
    {
        private readonly DataGridViewRowCollection rows;

        internal UltraGridRowsCollection(DataGridViewRowCollection rows)
        {
            this.rows = rows;
        }

        public int Count { get { return rows.Count; } }
        public UltraGridRow this[int index] { get { return new UltraGridRow(rows[index]); } }
    }

    public class UltraGridRow
    {
        private readonly DataGridViewRow row;

        internal UltraGridRow(DataGridViewRow row)
        {
            this.row = row;
        }

        public void Activate()
        {
            row.DataGridView.CurrentCell = row.Cells[0];
        }
    }
}
