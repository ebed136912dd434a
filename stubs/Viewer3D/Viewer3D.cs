// Stand-in for the managed 3D viewer of the second generation, written from the calls in
// ScanWnd.Navigation.cs: the view control with its layout root, the model view with its view presets,
// the measurement data grids and the rows selected for view. It draws no 3D model.
using System.Windows.Controls;

namespace Viewer3D
{
    /// <summary>
    /// The view control; its content is the Grid LayoutRoot that holds the model view and the
    /// overlay shapes.
    /// </summary>
    public class View3D : UserControl
    {
        public View3D()
        {
            Content = new Grid();
        }

        public Grid LayoutRoot
        {
            get { return Content as Grid; }
        }
    }

    /// <summary>
    /// The 3D model view of one foot: ChangeProperty sets its seven view properties and SelectTwo to
    /// SelectFive pick view steps 2 to 5. Nothing is drawn, so the calls change nothing visible.
    /// </summary>
    public class ModelView : Control
    {
        public void ChangeProperty(double? p1, double? p2, double? p3, double? p4, double? p5, double? p6, double? p7)
        {
        }

        public void SelectTwo(bool selected) { }
        public void SelectThree(bool selected) { }
        public void SelectFour(bool selected) { }
        public void SelectFive(bool selected) { }
    }

    /// <summary>
    /// A measurement data grid; Row[i].Selected selects or deselects its i-th item.
    /// </summary>
    public class DataGridView : DataGrid
    {
        public DataGridView()
        {
            Row = new RowCollection(this);
        }

        public RowCollection Row { get; private set; }
    }

    public class RowCollection
    {
        private readonly DataGrid _grid;

        public RowCollection(DataGrid grid)
        {
            _grid = grid;
        }

        public GridRow this[int index]
        {
            get { return new GridRow(_grid, _grid.Items[index]); }
        }
    }

    public class GridRow
    {
        private readonly DataGrid _grid;
        private readonly object _item;

        public GridRow(DataGrid grid, object item)
        {
            _grid = grid;
            _item = item;
        }

        public bool Selected
        {
            get { return _grid.SelectedItems.Contains(_item); }
            set
            {
                if (!value)
                    _grid.SelectedItems.Remove(_item);
                else if (!Selected)
                    _grid.SelectedItems.Add(_item);
            }
        }
    }

    /// <summary>
    /// The row of each measurement grid that is selected for view.
    /// </summary>
    public class SelectViews
    {
        public int Girth_Select_View;
        public int Width_Select_View;
        public int Height_Select_View;
        public int Angle_Select_View;
    }
}
