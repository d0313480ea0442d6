// Stand-in for DevExpress.XtraGrid (DevExpress WinForms): the grid control. It hosts a DataGridView
// that its MainView (a GridView) fills from DataSource, and exports the shown rows to files.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>
    /// Shows DataSource (a list, or a list with its own property descriptors) through MainView. An
    /// IBindingList's changes show by themselves; other lists after RefreshDataSource.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Grid = new DataGridView();
        private object _dataSource;
        private BaseView _mainView;
        private ContextMenuStrip _menu;
        private bool _initializing;
        private bool _pending;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.VirtualMode = true;
            Grid.ReadOnly = true;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.BackgroundColor = SystemColors.Window;
            // A binding context of its own: Mono's DataGridView drops its current cell whenever a
            // parent's binding context changes.
            Grid.BindingContext = new BindingContext();
            Grid.CellValueNeeded += (s, e) => View(v => v.CellValueNeeded(e));
            Grid.CellFormatting += (s, e) => View(v => v.CellFormatting(e));
            Grid.CellPainting += (s, e) => View(v => v.CellPainting(e));
            Grid.RowPostPaint += (s, e) => View(v => v.RowPostPaint(e));
            Grid.CellToolTipTextNeeded += (s, e) => View(v => v.CellToolTipTextNeeded(e));
            Grid.CurrentCellChanged += (s, e) => View(v => v.FocusChanged());
            Grid.CellMouseClick += (s, e) => View(v => v.CellMouseClick(e));
            Grid.KeyDown += (s, e) => View(v => v.GridKeyDown(e));
            Grid.KeyPress += (s, e) => View(v => v.GridKeyPress(e));
            Grid.MouseUp += (s, e) => View(v => v.GridMouseUp(e));
            Grid.Scroll += (s, e) => View(v => v.CloseEditor(true, true));
            Grid.ColumnWidthChanged += (s, e) => View(v => v.ColumnWidthChanged(e));
            Grid.DoubleClick += (s, e) =>
            {
                OnDoubleClick(e);
                View(v => v.OnDoubleClick(e));
            };
            Controls.Add(Grid);
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        /// <summary>
        /// LevelTree, ViewCollection, RepositoryItems and EmbeddedNavigator are only held by this
        /// stub: no detail view or navigator is ever shown, and a column's editor comes only from
        /// its ColumnEdit. DevExpress builds master-detail levels from LevelTree and can show the
        /// navigator.
        /// </summary>
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        /// <summary>Opened by the view on a right click, when its PopupMenuShowing handlers allow it.</summary>
        public override ContextMenuStrip ContextMenuStrip
        {
            get { return _menu; }
            set { _menu = value; }
        }

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                GridView old = _mainView as GridView;
                if (old != null && old != value)
                    old.CloseEditor(false, false);
                _mainView = value;
                if (value != null)
                    value.GridControl = this;
                RefreshDataSource();
            }
        }

        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                // A new list ends the open editor, its value going to the row it was opened on.
                if (value != _dataSource)
                    View(v => v.CloseEditor(true, false));
                IBindingList list = _dataSource as IBindingList;
                if (list != null)
                    list.ListChanged -= OnListChanged;
                _dataSource = value;
                list = value as IBindingList;
                if (list != null)
                    list.ListChanged += OnListChanged;
                RefreshDataSource();
            }
        }

        private void View(Action<GridView> action)
        {
            GridView view = _mainView as GridView;
            if (view != null)
                action(view);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            Schedule();
        }

        /// <summary>Refreshes soon, once, on the control's thread.</summary>
        internal void Schedule()
        {
            if (_pending)
                return;
            if (!IsHandleCreated)
            {
                if (!InvokeRequired)
                    RefreshDataSource();
                return;
            }
            _pending = true;
            BeginInvoke((Action)(() =>
            {
                _pending = false;
                RefreshDataSource();
            }));
        }

        public void RefreshDataSource()
        {
            if (_initializing)
                return;
            GridView view = _mainView as GridView;
            if (view != null)
                view.Populate();
            else
            {
                Grid.RowCount = 0;
                Grid.Columns.Clear();
            }
        }

        public void BeginInit() { _initializing = true; }

        public void EndInit()
        {
            _initializing = false;
            RefreshDataSource();
        }

        private GridView Shown()
        {
            RefreshDataSource();
            return (GridView)_mainView;
        }

        public void ExportToXls(string filePath) { Export.Xls(Shown(), filePath); }
        public void ExportToHtml(string filePath) { Export.Html(Shown(), filePath); }
        public void ExportToPdf(string filePath) { Export.Pdf(Shown(), filePath); }
        public void ExportToRtf(string filePath) { Export.Rtf(Shown(), filePath); }
    }
}
