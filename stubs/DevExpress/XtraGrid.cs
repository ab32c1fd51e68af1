// Stand-in for the DevExpress grid view types and selection event: plain stand-in. Abstract views the BrariVan grid implements over a DataGridView.
using System;
using System.Data;

namespace DevExpress.XtraGrid.Views.Base
{
    // A view over the rows of a grid; row handles are row indexes in display order.
    public abstract class ColumnView
    {
        public abstract int RowCount { get; }

        public abstract DataRow GetDataRow(int rowHandle);

        public abstract int[] GetSelectedRows();

        public abstract void SelectRow(int rowHandle);

        public abstract void ClearSelection();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public abstract class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
    }
}

namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }
}
