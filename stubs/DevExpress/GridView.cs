// Stand-in for DevExpress.XtraGrid.Views.Grid (DevExpress WinForms): the grid view. It reads the
// rows of its GridControl's DataSource, sorts and groups them, and drives the control's DataGridView
// (virtual mode): cell texts, styles, error icons, group rows, focus, the cell editor and the view's
// events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded }
    public enum DrawFocusRectStyle { CellFocus, RowFocus }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        /// <summary>
        /// This stub ignores AutoExpandAllGroups and never collapses a group, so every group row is
        /// followed by all its rows; in DevExpress, group rows start collapsed unless this option
        /// is set.
        /// </summary>
        public bool AutoExpandAllGroups { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        /// <summary>
        /// These options are only stored here: a header click never sorts, groups or filters,
        /// because each DataGridView column is NotSortable. In DevExpress a user can sort, group
        /// and filter by default.
        /// </summary>
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool PrintDetails { get; set; }
        public bool PrintFooter { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        /// <summary>
        /// Like the other settings the stub does not read, ShowGroupPanel and ShowDetailButtons
        /// have no effect: no group panel or detail button is drawn. DevExpress shows the group
        /// panel by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
            : base(rowHandle, appearance)
        {
            Column = column;
        }
        public GridColumn Column { get; private set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>Lets a handler choose the editor of the cell about to be edited.</summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            RepositoryItem = repositoryItem;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>Raised on a right click; the control's ContextMenuStrip opens if Allow stays true.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridHitInfo hitInfo) { HitInfo = hitInfo; }
        public GridHitInfo HitInfo { get; private set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class IndicatorObjectInfoArgs
    {
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get; internal set; }
    }

    /// <summary>Row header painting: a handler sets Info.DisplayText, or draws itself and sets Handled.</summary>
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, Graphics graphics, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Graphics = graphics;
            Bounds = bounds;
            Info = new IndicatorObjectInfoArgs { IsRowIndicator = true };
        }
        public int RowHandle { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>A shown row: a data row (Handle &gt;= 0) or a group row (Handle &lt; 0) with its text.</summary>
    internal class RowInfo
    {
        public int Handle;
        public int Level;
        public string Text;
    }

    /// <summary>
    /// Row handles are the data rows in shown order (0..RowCount-1), group rows have negative
    /// handles, and GridControl.InvalidRowHandle means no row.
    /// </summary>
    public class GridView : BaseView
    {
        private static Font _linkFont;
        private IList _list;
        private PropertyDescriptorCollection _props;
        private readonly List<int> _order = new List<int>();
        internal readonly List<RowInfo> Rows = new List<RowInfo>();
        private int _updates;
        private int _lastFocused = GridControl.InvalidRowHandle;
        private bool _populating;
        private bool _dirty;
        private Control _editor;
        private RepositoryItem _editItem;
        private int _editHandle;
        private GridColumn _editColumn;
        private object _openValue;
        private object _source;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridColumnCollection Columns { get; private set; }
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public int GroupCount { get; set; }
        public string GroupFormat { get; set; }
        public int IndicatorWidth { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowObjectEventHandler RowUpdated;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event EventHandler DoubleClick;

        private bool Attached { get { return GridControl != null && GridControl.MainView == this; } }
        private DataGridView Grid { get { return GridControl.Grid; } }

        /// <summary>
        /// This stub counts only the data rows and leaves out its group rows; DevExpress RowCount
        /// counts the shown group rows as well.
        /// </summary>
        public int RowCount { get { return _order.Count; } }
        public bool IsVisible { get { return Attached && GridControl.Visible; } }

        /// <summary>The shown columns, in VisibleIndex order.</summary>
        public List<GridColumn> VisibleColumns
        {
            get
            {
                List<GridColumn> groups = GroupColumns();
                return Columns.Where(c => c.Visible && !groups.Contains(c)).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();
            }
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _order.Count ? _list[_order[rowHandle]] : null;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _order.Count ? _order[rowHandle] : GridControl.InvalidRowHandle;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Property(row, column.FieldName);
            return p == null ? null : p.GetValue(row);
        }

        /// <summary>Stores the value through the column's property, converted to its type.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            PropertyDescriptor p = Property(row, column.FieldName);
            if (p == null || p.IsReadOnly)
                return;
            Type type = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value != null && !type.IsInstanceOfType(value))
                value = p.Converter.CanConvertFrom(value.GetType()) ? p.Converter.ConvertFrom(value) : Convert.ChangeType(value, type);
            p.SetValue(row, value);
            if (Attached)
                Grid.Invalidate();
        }

        public void BeginUpdate() { _updates++; }

        public void EndUpdate()
        {
            if (_updates > 0 && --_updates == 0)
                LayoutChanged();
        }

        public int FocusedRowHandle
        {
            get
            {
                DataGridViewCell c = Attached ? Grid.CurrentCell : null;
                return c == null || c.RowIndex >= Rows.Count ? GridControl.InvalidRowHandle : Rows[c.RowIndex].Handle;
            }
            set
            {
                int i = Rows.FindIndex(r => r.Handle == value);
                if (Attached && i >= 0 && Grid.ColumnCount > 0)
                    Grid.CurrentCell = Grid[Grid.CurrentCell == null ? 0 : Grid.CurrentCell.ColumnIndex, i];
            }
        }

        public GridColumn FocusedColumn
        {
            get
            {
                DataGridViewCell c = Attached ? Grid.CurrentCell : null;
                return c == null ? null : (GridColumn)Grid.Columns[c.ColumnIndex].Tag;
            }
            set
            {
                if (!Attached || Grid.CurrentCell == null)
                    return;
                foreach (DataGridViewColumn c in Grid.Columns)
                    if (c.Tag == value)
                        Grid.CurrentCell = Grid[c.Index, Grid.CurrentCell.RowIndex];
            }
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            GridHitInfo info = new GridHitInfo();
            if (!Attached)
                return info;
            DataGridView.HitTestInfo t = Grid.HitTest(pt.X, pt.Y);
            info.InRow = t.RowIndex >= 0 && t.RowIndex < Rows.Count;
            info.RowHandle = info.InRow ? Rows[t.RowIndex].Handle : GridControl.InvalidRowHandle;
            info.Column = t.ColumnIndex >= 0 ? (GridColumn)Grid.Columns[t.ColumnIndex].Tag : null;
            return info;
        }

        /// <summary>Opens the editor of the focused cell: the column's item, or the one a CustomRowCellEditForEditing handler gives.</summary>
        public void ShowEditor()
        {
            int handle = FocusedRowHandle;
            GridColumn col = FocusedColumn;
            if (_editor != null || handle < 0 || col == null || !OptionsBehavior.Editable || !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly)
                return;
            PropertyDescriptor p = Property(GetRow(handle), col.FieldName);
            if (p == null || p.IsReadOnly)
                return;
            CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(handle, col, col.ColumnEdit);
            if (CustomRowCellEditForEditing != null)
                CustomRowCellEditForEditing(this, e);
            _editItem = e.RepositoryItem ?? new RepositoryItemTextEdit();
            _editHandle = handle;
            _editColumn = col;
            _editor = _editItem.CreateEditor(GetRowCellValue(handle, col));
            _openValue = _editItem.GetEditorValue(_editor);
            Rectangle r = Grid.GetCellDisplayRectangle(Grid.CurrentCell.ColumnIndex, Grid.CurrentCell.RowIndex, false);
            _editor.SetBounds(r.X, r.Y, r.Width, Math.Max(r.Height, _editor.Height));
            _editor.PreviewKeyDown += (s, a) => a.IsInputKey |= a.KeyCode == Keys.Enter || a.KeyCode == Keys.Escape;
            _editor.KeyDown += EditorKeyDown;
            // Closed once the focus has moved: Mono would give it back to the grid otherwise.
            _editor.Leave += (s, a) => GridControl.BeginInvoke((Action)(() => CloseEditor(true, false)));
            if (_editor is ComboBox)
                ((ComboBox)_editor).SelectionChangeCommitted += (s, a) => CloseEditor(true, true);
            GridControl.Controls.Add(_editor);
            _editor.BringToFront();
            _editor.Focus();
            _editItem.OnEnter(_editor);
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            TextBox box = sender as TextBox;
            bool newLine = box != null && box.Multiline && !e.Control;
            if (e.KeyCode == Keys.Escape || (e.KeyCode == Keys.Enter && !newLine))
            {
                e.Handled = e.SuppressKeyPress = true;
                CloseEditor(e.KeyCode == Keys.Enter, true);
            }
        }

        /// <summary>Closes the editor; a commit of an edited value stores it parsed and raises RowUpdated when it changed.</summary>
        internal void CloseEditor(bool commit, bool focusGrid)
        {
            Control editor = _editor;
            if (editor == null)
                return;
            _editor = null;
            object edited = _editItem.GetEditorValue(editor);
            if (commit && !Equals(edited, _openValue))
            {
                object value = _editItem.ParseValue(edited);
                if (!Equals(value, GetRowCellValue(_editHandle, _editColumn)))
                {
                    try
                    {
                        SetRowCellValue(_editHandle, _editColumn, value);
                        // This stub raises RowUpdated after each committed cell edit that changes
                        // the value. DevExpress raises it once the row's changes are posted, for
                        // example when the focus leaves the row.
                        if (RowUpdated != null)
                            RowUpdated(this, new RowObjectEventArgs(_editHandle, GetRow(_editHandle)));
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            // An editor closed while it has the focus gives it to the grid.
            focusGrid |= editor.ContainsFocus;
            Control focused = focusGrid ? null : FocusedIn(GridControl.FindForm());
            GridControl.Controls.Remove(editor);
            if (focusGrid)
                GridControl.Grid.Focus();
            else if (focused != null)
                focused.Focus();
            _editItem.OnLeave(editor);
            editor.Dispose();
            if (_dirty)
                Populate();
        }

        /// <summary>The focused control inside c, or null.</summary>
        private static Control FocusedIn(Control c)
        {
            if (c == null || c.Focused)
                return c;
            foreach (Control child in c.Controls)
            {
                Control f = FocusedIn(child);
                if (f != null)
                    return f;
            }
            return null;
        }

        internal void LayoutChanged()
        {
            if (Attached)
                GridControl.Schedule();
        }

        private PropertyDescriptor Property(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field))
                return null;
            PropertyDescriptor p = _props == null ? null : _props.Find(field, false);
            // Mono reads a plain list's properties on its first row: a row of another class reads its own.
            return p != null && p.ComponentType.IsInstanceOfType(row) ? p : TypeDescriptor.GetProperties(row).Find(field, false);
        }

        internal string CellText(object row, GridColumn col)
        {
            PropertyDescriptor p = Property(row, col.FieldName);
            object value = p == null ? null : p.GetValue(row);
            return col.ColumnEdit != null ? col.ColumnEdit.GetDisplayText(value, col.DisplayFormat) : RepositoryItem.Format(value, col.DisplayFormat);
        }

        internal string GetDisplayText(int rowHandle, GridColumn col)
        {
            return CellText(GetRow(rowHandle), col);
        }

        /// <summary>Texts of a shown row: the group text alone, or one text per given column.</summary>
        internal string[] RowTexts(RowInfo row, List<GridColumn> columns)
        {
            return row.Handle < 0 ? new[] { new string(' ', 4 * row.Level) + row.Text } : columns.Select(c => GetDisplayText(row.Handle, c)).ToArray();
        }

        /// <summary>Grouping columns: those with a GroupIndex, then the first GroupCount sorted columns.</summary>
        private List<GridColumn> GroupColumns()
        {
            List<GridColumn> groups = Columns.Where(c => c.GroupIndex >= 0).OrderBy(c => c.GroupIndex).ToList();
            foreach (GridColumnSortInfo s in SortInfo.Take(GroupCount))
                if (!groups.Contains(s.Column))
                    groups.Add(s.Column);
            return groups;
        }

        private void BuildRows()
        {
            _order.Clear();
            Rows.Clear();
            if (_list == null)
                return;
            List<GridColumn> groups = GroupColumns();
            IEnumerable<int> rows = Enumerable.Range(0, _list.Count);
            IOrderedEnumerable<int> sorted = null;
            foreach (GridColumn col in groups.Concat(SortInfo.Select(s => s.Column).Where(c => !groups.Contains(c))))
            {
                GridColumn c = col;
                // This stub sorts and groups by each cell's display text with the current
                // culture's string order, so with numbers "10" sorts before "9". DevExpress sorts
                // most columns by their values.
                Func<int, string> key = i => CellText(_list[i], c);
                bool desc = SortInfo.Exists(s => s.Column == c && s.SortOrder == ColumnSortOrder.Descending);
                StringComparer cmp = StringComparer.CurrentCulture;
                if (sorted == null)
                    sorted = desc ? rows.OrderByDescending(key, cmp) : rows.OrderBy(key, cmp);
                else
                    sorted = desc ? sorted.ThenByDescending(key, cmp) : sorted.ThenBy(key, cmp);
            }
            _order.AddRange(sorted ?? rows);

            string format = (GroupFormat ?? "{0}: [#image]{1} {2}").Replace("[#image]", "");
            string[] last = new string[groups.Count];
            int groupHandle = 0;
            for (int h = 0; h < _order.Count; h++)
            {
                bool changed = h == 0;
                for (int l = 0; l < groups.Count; l++)
                {
                    string text = CellText(_list[_order[h]], groups[l]);
                    if (!changed && text == last[l])
                        continue;
                    changed = true;
                    last[l] = text;
                    Rows.Add(new RowInfo { Handle = --groupHandle, Level = l, Text = string.Format(format, groups[l].Caption, text, "").Trim() });
                }
                Rows.Add(new RowInfo { Handle = h, Level = groups.Count });
            }
        }

        /// <summary>Reads the data source again and rebuilds the columns and rows of the DataGridView.</summary>
        internal void Populate()
        {
            if (_editor != null || _updates > 0)
            {
                _dirty = true;
                return;
            }
            _dirty = false;
            DataGridView g = Grid;
            int focus = FocusedRowHandle;
            int first = g.FirstDisplayedScrollingRowIndex;
            GridColumn focusColumn = FocusedColumn;
            object ds = GridControl.DataSource;
            _list = ds == null ? null : ListBindingHelper.GetList(ds) as IList;
            _props = _list == null ? null : ListBindingHelper.GetListItemProperties(ds);
            BuildRows();
            // A new data source shows from its first row; a refresh of the same one keeps its place.
            if (ds != _source)
            {
                _source = ds;
                focus = Rows.Count > 0 ? Rows[0].Handle : focus;
                first = 0;
            }

            _populating = true;
            g.RowCount = 0;
            g.Columns.Clear();
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            foreach (GridColumn c in VisibleColumns)
                g.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Tag = c,
                    HeaderText = c.OptionsColumn.ShowCaption ? c.Caption ?? c.FieldName : "",
                    Width = Math.Max(c.Width, 5),
                    FillWeight = Math.Max(c.Width, 1),
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    AutoSizeMode = c.OptionsColumn.FixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet
                });
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            if (IndicatorWidth > 0)
                g.RowHeadersWidth = IndicatorWidth;
            g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            g.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
            g.SelectionMode = OptionsSelection.EnableAppearanceFocusedCell ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            bool focusColor = Appearance.FocusedCell.Options.UseBackColor;
            g.DefaultCellStyle.SelectionBackColor = focusColor ? Appearance.FocusedCell.BackColor : SystemColors.Highlight;
            g.DefaultCellStyle.SelectionForeColor = focusColor ? SystemColors.ControlText : SystemColors.HighlightText;
            g.RowCount = g.ColumnCount == 0 ? 0 : Rows.Count;
            if (first >= 0 && first < Rows.Count)
                g.FirstDisplayedScrollingRowIndex = first;
            if (Rows.Exists(r => r.Handle == focus))
                FocusedRowHandle = focus;
            FocusedColumn = focusColumn;
            _populating = false;
            FocusChanged();
        }

        internal void FocusChanged()
        {
            int handle = FocusedRowHandle;
            if (_populating || handle == _lastFocused)
                return;
            int prev = _lastFocused;
            _lastFocused = handle;
            CloseEditor(true, false);
            if (FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        private Image ErrorIcon(object row, string field, out string text)
        {
            IDXDataErrorInfo data = row as IDXDataErrorInfo;
            ErrorInfo info = new ErrorInfo();
            if (data != null)
            {
                if (field == null)
                    data.GetError(info);
                else
                    data.GetPropertyError(field, info);
            }
            text = info.ErrorText;
            return DXErrorProvider.Icon(info.ErrorType);
        }

        /// <summary>Draws a cell's images: the image combo's image, and the error icon at the right.</summary>
        internal void DrawImages(Graphics g, Rectangle r, int rowHandle, GridColumn col)
        {
            string text;
            RepositoryItemImageComboBox combo = col.ColumnEdit as RepositoryItemImageComboBox;
            Image image = combo == null ? null : combo.GetImage(GetRowCellValue(rowHandle, col));
            if (image != null)
                g.DrawImage(image, combo.GlyphAlignment == HorzAlignment.Center ? r.X + (r.Width - 16) / 2 : r.X + 2, r.Y + (r.Height - 16) / 2, 16, 16);
            Image icon = ErrorIcon(GetRow(rowHandle), col.FieldName, out text);
            if (icon != null)
                g.DrawImage(icon, r.Right - 18, r.Y + (r.Height - 16) / 2, 16, 16);
        }

        private GridColumn ColumnAt(int index)
        {
            return (GridColumn)Grid.Columns[index].Tag;
        }

        internal void CellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < Rows.Count)
                e.Value = Rows[e.RowIndex].Handle < 0 ? "" : GetDisplayText(Rows[e.RowIndex].Handle, ColumnAt(e.ColumnIndex));
        }

        /// <summary>Cell style: the column's and rows' appearance, then what RowStyle and RowCellStyle handlers set.</summary>
        internal void CellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            int handle = Rows[e.RowIndex].Handle;
            GridColumn col = ColumnAt(e.ColumnIndex);
            if (handle < 0)
                return;
            AppearanceObject a = new AppearanceObject { ForeColor = col.AppearanceCell.ForeColor, Font = col.AppearanceCell.Font };
            if (Appearance.Row.Options.UseBackColor)
                a.BackColor = Appearance.Row.BackColor;
            if (col.ColumnEdit is RepositoryItemHyperLinkEdit)
            {
                a.ForeColor = Color.Blue;
                a.Font = _linkFont ?? (_linkFont = new Font(Control.DefaultFont, FontStyle.Underline));
            }
            if (RowStyle != null)
                RowStyle(this, new RowStyleEventArgs(handle, a));
            if (RowCellStyle != null)
                RowCellStyle(this, new RowCellStyleEventArgs(handle, col, a));
            if (!a.BackColor.IsEmpty)
                e.CellStyle.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty)
                e.CellStyle.ForeColor = a.ForeColor;
            e.CellStyle.Font = a.Font;
            string text;
            if (ErrorIcon(GetRow(handle), col.FieldName, out text) != null)
                e.CellStyle.Padding = new Padding(0, 0, 18, 0);
        }

        internal void CellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            int handle = Rows[e.RowIndex].Handle;
            if (e.ColumnIndex < 0)
            {
                string text;
                RowIndicatorCustomDrawEventArgs a = new RowIndicatorCustomDrawEventArgs(handle, e.Graphics, e.CellBounds);
                if (CustomDrawRowIndicator != null)
                    CustomDrawRowIndicator(this, a);
                Image icon = ErrorIcon(GetRow(handle), null, out text);
                if (a.Handled || (a.Info.DisplayText == null && icon == null))
                {
                    e.Handled = a.Handled;
                    return;
                }
                e.PaintBackground(e.ClipBounds, false);
                if (icon != null)
                    e.Graphics.DrawImage(icon, e.CellBounds.X + 2, e.CellBounds.Y + (e.CellBounds.Height - 16) / 2, 16, 16);
                TextRenderer.DrawText(e.Graphics, a.Info.DisplayText, Grid.Font, e.CellBounds, SystemColors.ControlText, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
            else if (handle < 0)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, e.CellBounds);
                e.Handled = true;
            }
            else
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                DrawImages(e.Graphics, e.CellBounds, handle, ColumnAt(e.ColumnIndex));
                e.Handled = true;
            }
        }

        /// <summary>Writes a group row's text over the whole row.</summary>
        internal void RowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= Rows.Count || Rows[e.RowIndex].Handle >= 0)
                return;
            RowInfo row = Rows[e.RowIndex];
            int x = (Grid.RowHeadersVisible ? Grid.RowHeadersWidth : 0) + 4 + 16 * row.Level - Grid.HorizontalScrollingOffset;
            using (Font bold = new Font(Grid.Font, FontStyle.Bold))
                TextRenderer.DrawText(e.Graphics, row.Text, bold, new Rectangle(x, e.RowBounds.Y, e.RowBounds.Right - x, e.RowBounds.Height),
                    SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        internal void CellToolTipTextNeeded(DataGridViewCellToolTipTextNeededEventArgs e)
        {
            string text;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < Rows.Count && Rows[e.RowIndex].Handle >= 0
                && ErrorIcon(GetRow(Rows[e.RowIndex].Handle), ColumnAt(e.ColumnIndex).FieldName, out text) != null)
                e.ToolTipText = text;
        }

        internal void CellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= Rows.Count)
                return;
            RepositoryItemHyperLinkEdit link = ColumnAt(e.ColumnIndex).ColumnEdit as RepositoryItemHyperLinkEdit;
            if (link != null && Rows[e.RowIndex].Handle >= 0)
                link.OnOpenLink(GetRowCellValue(Rows[e.RowIndex].Handle, ColumnAt(e.ColumnIndex)));
            else
                ShowEditor();
        }

        internal void GridKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter)
            {
                ShowEditor();
                e.Handled = _editor != null;
            }
        }

        /// <summary>Typing on a cell opens its editor with the typed character.</summary>
        internal void GridKeyPress(KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
                return;
            ShowEditor();
            TextBox box = _editor as TextBox;
            if (box != null)
            {
                box.Text = e.KeyChar.ToString();
                box.SelectionStart = 1;
            }
            e.Handled = _editor != null;
        }

        internal void GridMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (hit.InRow)
                FocusedRowHandle = hit.RowHandle;
            PopupMenuShowingEventArgs a = new PopupMenuShowingEventArgs(hit);
            if (PopupMenuShowing != null)
                PopupMenuShowing(this, a);
            if (a.Allow && GridControl.ContextMenuStrip != null)
                GridControl.ContextMenuStrip.Show(Grid, e.Location);
        }

        internal void OnDoubleClick(EventArgs e)
        {
            if (DoubleClick != null)
                DoubleClick(this, e);
        }

        internal void ColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (!_populating)
                ((GridColumn)e.Column.Tag).Width = e.Column.Width;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
    }
}
