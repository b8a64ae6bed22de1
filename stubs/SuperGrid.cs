// Stand-in for the DevComponents DotNetBar SuperGrid that EditPL's two lists use. It is not
// SuperGrid: a DataGridView inside a Control, with rows, cells' Value and Tag, row selection,
// RowClick, RowMouseDown, CellValueChanged (for editable columns) and Click, and only the
// members EditPL calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Alignment { MiddleCenter }

    public class CellVisualStyle
    {
        /// <summary>
        /// The alignment is only stored here. Nothing passes it to the DataGridView, so cells keep
        /// that grid's default alignment. In SuperGrid, by contrast, the default cell style's
        /// alignment places the contents of every cell.
        /// </summary>
        public Alignment Alignment { get; set; }
    }

    public class CellStyles
    {
        public CellVisualStyle Default { get; } = new CellVisualStyle();
    }

    public class GridPanelVisualStyles
    {
        public CellStyles CellStyles { get; } = new CellStyles();
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    using DevComponents.DotNetBar.SuperGrid.Style;

    public enum ColumnHeaderClickBehavior { OnlySort }
    public enum RelativeSelection { None }
    public enum SelectionGranularity { Row }

    public class FilterColorTable
    {
        public Color SysFunction { get; set; }
    }

    public class GridColumn
    {
        internal readonly DataGridViewTextBoxColumn View = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable };

        public string Name { get { return View.HeaderText; } set { View.Name = value; View.HeaderText = value; } }
        public int Width { get { return View.Width; } set { View.Width = value; } }
        public bool AllowEdit { get { return !View.ReadOnly; } set { View.ReadOnly = !value; } }
        public string ToolTip { get { return View.ToolTipText; } set { View.ToolTipText = value; } }
    }

    public class GridElement
    {
        public object Tag { get; set; }
    }

    public class GridCell : GridElement
    {
        internal GridRow Row;
        object _value;

        public int ColumnIndex { get; internal set; }

        public object Value
        {
            get { return Row.View != null ? Row.View.Cells[ColumnIndex].Value : _value; }
            set { if (Row.View != null) Row.View.Cells[ColumnIndex].Value = value; else _value = value; }
        }
    }

    public class GridRow : GridElement
    {
        readonly List<GridCell> _cells = new List<GridCell>();
        internal DataGridViewRow View;

        public GridRow(params object[] values)
        {
            foreach (var v in values) {
                var cell = new GridCell { Row = this, ColumnIndex = _cells.Count };
                cell.Value = v;
                _cells.Add(cell);
            }
        }

        public GridCell this[int index]
        {
            get
            {
                while (_cells.Count <= index) _cells.Add(new GridCell { Row = this, ColumnIndex = _cells.Count });
                return _cells[index];
            }
        }

        internal IEnumerable<object> Values { get { return _cells.Select(c => c.Value); } }

        public bool IsSelected
        {
            get { return View != null && View.Selected; }
            set { if (View != null) View.Selected = value; }
        }
    }

    public class SelectedElementCollection : List<GridElement>
    {
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        internal DataGridView View;

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            View.Columns.Insert(index, item.View);
        }
    }

    /// <summary>Adding a row never changes which rows are selected.</summary>
    public class GridRowCollection : IEnumerable<GridElement>
    {
        internal DataGridView View;
        readonly List<GridRow> _rows = new List<GridRow>();

        public int Count { get { return _rows.Count; } }

        public GridElement this[int index] { get { return _rows[index]; } }

        public void Add(GridRow row)
        {
            var selected = _rows.Where(r => r.IsSelected).ToList();
            int i = View.Rows.Add(row.Values.ToArray());
            row.View = View.Rows[i];
            row.View.Tag = row;
            _rows.Add(row);
            View.ClearSelection();
            foreach (var r in selected) r.IsSelected = true;
        }

        public void Clear()
        {
            View.Rows.Clear();
            foreach (var r in _rows) r.View = null;
            _rows.Clear();
        }

        public IEnumerator<GridElement> GetEnumerator() { return _rows.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GridPanel
    {
        readonly DataGridView _view;

        internal GridPanel(DataGridView view)
        {
            _view = view;
            Columns = new GridColumnCollection { View = view };
            Rows = new GridRowCollection { View = view };
        }

        public GridColumnCollection Columns { get; }
        public GridRowCollection Rows { get; }
        public GridPanelVisualStyles DefaultVisualStyles { get; } = new GridPanelVisualStyles();
        public ColumnHeaderClickBehavior ColumnHeaderClickBehavior { get; set; }
        public RelativeSelection InitialSelection { get; set; }
        public SelectionGranularity SelectionGranularity { get; set; }
        public bool MultiSelect { get { return _view.MultiSelect; } set { _view.MultiSelect = value; } }
        public bool ShowRowHeaders { get { return _view.RowHeadersVisible; } set { _view.RowHeadersVisible = value; } }

        public SelectedElementCollection GetSelectedRows()
        {
            var list = new SelectedElementCollection();
            list.AddRange(_view.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => (GridElement)r.Tag));
            return list;
        }

        public void SetSelectedRows(int startIndex, int count, bool selected)
        {
            for (int i = startIndex; i < startIndex + count && i < _view.Rows.Count; i++) {
                _view.Rows[i].Selected = selected;
            }
        }

        public void Select(GridRow row)
        {
            if (!_view.MultiSelect) _view.ClearSelection();
            row.IsSelected = true;
        }
    }

    public class GridRowClickEventArgs : EventArgs
    {
        public GridRow GridRow { get; internal set; }
    }

    public class GridRowMouseEventArgs : EventArgs
    {
        public GridRow GridRow { get; internal set; }
        public MouseButtons Button { get; internal set; }
    }

    public class GridCellValueChangedEventArgs : EventArgs
    {
        public GridCell GridCell { get; internal set; }
    }

    public class SuperGridControl : Control
    {
        readonly DataGridView _view = new DataGridView {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            BackgroundColor = Color.White
        };

        public SuperGridControl()
        {
            PrimaryGrid = new GridPanel(_view);
            Controls.Add(_view);
            _view.CellMouseClick += (s, e) => {
                if (e.RowIndex >= 0) RowClick?.Invoke(this, new GridRowClickEventArgs { GridRow = (GridRow)_view.Rows[e.RowIndex].Tag });
            };
            _view.CellMouseDown += (s, e) => {
                if (e.RowIndex >= 0) RowMouseDown?.Invoke(this, new GridRowMouseEventArgs { GridRow = (GridRow)_view.Rows[e.RowIndex].Tag, Button = e.Button });
            };
            _view.Click += (s, e) => OnClick(e);
            // Raised after the edit has ended, so a handler may rebuild the rows, with the edited
            // row selected again: Enter has moved the selection to the next row by then.
            _view.CellValueChanged += (s, e) => {
                var row = e.RowIndex < 0 ? null : _view.Rows[e.RowIndex].Tag as GridRow;
                if (row == null) return;
                var cell = row[e.ColumnIndex];
                BeginInvoke(new Action(() => {
                    _view.ClearSelection();
                    row.IsSelected = true;
                    CellValueChanged?.Invoke(this, new GridCellValueChangedEventArgs { GridCell = cell });
                }));
            };
        }

        public GridPanel PrimaryGrid { get; }
        public FilterColorTable FilterExprColors { get; } = new FilterColorTable();

        public event EventHandler<GridRowClickEventArgs> RowClick;
        public event EventHandler<GridRowMouseEventArgs> RowMouseDown;
        public event EventHandler<GridCellValueChangedEventArgs> CellValueChanged;
    }
}
