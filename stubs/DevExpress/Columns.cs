// Stand-in for DevExpress.XtraGrid.Columns and DevExpress.XtraGrid.Views.Base (DevExpress WinForms):
// grid columns, their options, the base view and the view events that live in Views.Base.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        /// <summary>
        /// AllowMove, AllowSize, AllowFocus, AllowGroup and AllowIncrementalSearch are only stored
        /// in this stub, so a user can still resize or focus such a column; DevExpress stops
        /// resizing when AllowSize is false and stops focusing when AllowFocus is false.
        /// </summary>
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        /// <summary>
        /// Nothing in this stub reads these options, because the stub has no filtering; in
        /// DevExpress they control the column's filter button and its auto filter row cell.
        /// </summary>
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>
    /// A column: FieldName names the property shown. A column is shown when Visible, in VisibleIndex
    /// order, unless the view groups by it (GroupIndex, or among the view's first GroupCount SortInfo).
    /// </summary>
    public class GridColumn
    {
        private bool _visible;
        private int _visibleIndex = -1;
        private int _groupIndex = -1;

        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string ColumnEditName { get; set; }
        public int Width { get; set; } = 75;
        public object Tag { get; set; }
        public StringAlignment ImageAlignment { get; set; }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridView View { get; internal set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return _visible ? _visibleIndex : -1; }
            set { _visibleIndex = value; _visible = value >= 0; Changed(); }
        }

        public int GroupIndex
        {
            get { return _groupIndex; }
            set { _groupIndex = value; Changed(); }
        }

        private void Changed()
        {
            if (View != null)
                View.LayoutChanged();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;

        internal GridColumnCollection(GridView view) { _view = view; }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns)
                Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = _view;
            base.InsertItem(index, item);
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Never, Always }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public enum ShowButtonModeEnum { Default, ShowAlways }

    public abstract class BaseView : ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
}
