// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms): the cell editors of the grid.
// Each item gives a cell's text and the WinForms control that edits the cell: a text box, or a
// drop-down list for the items that offer choices.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Classic }

    /// <summary>A choice of a list editor: the value stored, the cell text and the text in the list.</summary>
    internal class Choice
    {
        public object Value;
        public string Text;
        public string ListText;
        public override string ToString() { return ListText; }
    }

    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();

        /// <summary>Raised (sender: the editor control) when the editor has opened in the cell.</summary>
        public event EventHandler Enter;
        /// <summary>Raised (sender: the editor control) when the editor closes, the cell holding its value.</summary>
        public event EventHandler Leave;
        public event ConvertEditValueEventHandler ParseEditValue;

        /// <summary>
        /// Clone here is MemberwiseClone, a shallow copy, so the clone shares the Appearance,
        /// DisplayFormat and EditFormat objects with the original. DevExpress's Clone builds a new
        /// item and copies the properties into it.
        /// </summary>
        public virtual object Clone() { return MemberwiseClone(); }
        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. In DevExpress they bracket a batch of
        /// property changes and hold back update notifications until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        internal static string Format(object value, FormatInfo format)
        {
            IFormattable f = value as IFormattable;
            if (f != null && format != null && !string.IsNullOrEmpty(format.FormatString))
                return f.ToString(format.FormatString, null);
            return Convert.ToString(value);
        }

        internal static object Member(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
                return item;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(member, true);
            return p == null ? null : p.GetValue(item);
        }

        internal static List<Choice> Choices(object dataSource, string valueMember, string displayMember, IList<LookUpColumnInfo> columns)
        {
            List<Choice> list = new List<Choice>();
            IEnumerable items = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IEnumerable;
            if (items != null)
                foreach (object o in items)
                {
                    string text = Convert.ToString(Member(o, displayMember));
                    list.Add(new Choice { Value = Member(o, valueMember), Text = text,
                        ListText = columns.Count > 1 ? string.Join("  ", columns.Select(c => Convert.ToString(Member(o, c.FieldName)))) : text });
                }
            return list;
        }

        /// <summary>The choices of a list editor, or null for a text editor.</summary>
        internal virtual List<Choice> GetChoices() { return null; }

        /// <summary>Text of a cell value; the column's format serves when the item has none.</summary>
        internal virtual string GetDisplayText(object value, FormatInfo columnFormat)
        {
            List<Choice> choices = GetChoices();
            Choice c = choices == null ? null : choices.Find(x => Equals(x.Value, value));
            if (c != null)
                return c.Text;
            return Format(value, string.IsNullOrEmpty(DisplayFormat.FormatString) ? columnFormat : DisplayFormat);
        }

        internal virtual Control CreateEditor(object value)
        {
            List<Choice> choices = GetChoices();
            if (choices == null)
                return new TextBox { Text = Format(value, string.IsNullOrEmpty(EditFormat.FormatString) ? DisplayFormat : EditFormat) };
            return Fill(new ComboBox(), choices, value);
        }

        internal static ComboBox Fill(ComboBox combo, List<Choice> choices, object value)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(choices.ToArray());
            combo.SelectedItem = choices.Find(x => Equals(x.Value, value));
            return combo;
        }

        internal virtual object GetEditorValue(Control editor)
        {
            ComboBox combo = editor as ComboBox;
            if (combo == null)
                return editor.Text;
            return combo.SelectedItem == null ? null : ((Choice)combo.SelectedItem).Value;
        }

        /// <summary>Value of the editor's text when no ParseEditValue handler gave one.</summary>
        internal virtual object Parse(string text) { return text; }

        internal void OnEnter(Control editor) { if (Enter != null) Enter(editor, EventArgs.Empty); }
        internal void OnLeave(Control editor) { if (Leave != null) Leave(editor, EventArgs.Empty); }

        internal object ParseValue(object value)
        {
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
            if (ParseEditValue != null)
                ParseEditValue(this, e);
            return e.Handled || !(e.Value is string) ? e.Value : Parse((string)e.Value);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        /// <summary>
        /// The mask is stored but never applied here: the editor is a plain TextBox that accepts
        /// any text. In DevExpress the mask restricts and formats what is typed.
        /// </summary>
        public MaskProperties Mask { get; } = new MaskProperties();
        public DefaultBoolean AllowNullInput { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        /// <summary>Most characters typed in the text box; 0 for no limit.</summary>
        public int MaxLength { get; set; }

        internal override Control CreateEditor(object value)
        {
            Control editor = base.CreateEditor(value);
            TextBox box = editor as TextBox;
            if (box != null && MaxLength > 0)
                box.MaxLength = MaxLength;
            return editor;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        internal override Control CreateEditor(object value)
        {
            return new TextBox { Text = Convert.ToString(value), Multiline = true, AcceptsReturn = true, Height = 80, ScrollBars = ScrollBars.Vertical };
        }
    }

    public class RepositoryItemCalcEdit : RepositoryItemTextEdit
    {
        internal override object Parse(string text)
        {
            decimal d;
            if (text.Trim().Length == 0)
                return null;
            return decimal.TryParse(text, out d) ? (object)d : text;
        }
    }

    /// <summary>A date typed as text, read in the current culture.</summary>
    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        /// <summary>
        /// CalendarTimeProperties, CalendarView, ShowToday and VistaDisplayMode are never read
        /// here, because the editor is a text box. In DevExpress they shape the date editor's
        /// calendar popup.
        /// </summary>
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public CalendarView CalendarView { get; set; }
        public bool ShowToday { get; set; }
        public DefaultBoolean VistaDisplayMode { get; set; }

        internal override object Parse(string text)
        {
            DateTime d;
            if (text.Trim().Length == 0)
                return null;
            return DateTime.TryParse(text, out d) ? (object)d.Date : text;
        }
    }

    /// <summary>A time typed as text; an emptied time is DateTime.MinValue.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemTextEdit
    {
        internal override object Parse(string text)
        {
            DateTime d;
            if (text.Trim().Length == 0)
                return DateTime.MinValue;
            return DateTime.TryParse(text, out d) ? (object)d : text;
        }
    }

    /// <summary>A drop-down list of the DataSource's items: ValueMember is stored, DisplayMember shown.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public bool ImmediatePopup { get; set; }
        public KeyShortcut CloseUpKey { get; set; }
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public int PopupWidth { get; set; }

        internal override List<Choice> GetChoices()
        {
            return Choices(DataSource, ValueMember, DisplayMember, Columns);
        }

        internal override Control CreateEditor(object value)
        {
            return Fill(new LookUpEdit(), GetChoices(), value);
        }
    }

    /// <summary>A list of check boxes over the DataSource's items; the value is the checked values joined by ", ".</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemTextEdit
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        /// <summary>
        /// SelectAllItemVisible is never read in this stub, so the list has no select-all entry.
        /// DevExpress adds one at the top when it is true.
        /// </summary>
        public bool SelectAllItemVisible { get; set; }

        private static string[] Split(object value)
        {
            return Convert.ToString(value).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
        }

        private List<Choice> GetList()
        {
            return Choices(DataSource, ValueMember, DisplayMember, new LookUpColumnInfo[0]);
        }

        internal override string GetDisplayText(object value, FormatInfo columnFormat)
        {
            List<Choice> choices = GetList();
            return string.Join(", ", Split(value).Select(v => { Choice c = choices.Find(x => Convert.ToString(x.Value) == v); return c == null ? v : c.Text; }));
        }

        internal override Control CreateEditor(object value)
        {
            CheckedComboBoxEdit box = new CheckedComboBoxEdit { CheckOnClick = true, IntegralHeight = false, Height = 120 };
            string[] values = Split(value);
            foreach (Choice c in GetList())
                box.Items.Add(c, values.Contains(Convert.ToString(c.Value)));
            return box;
        }

        internal override object GetEditorValue(Control editor)
        {
            return string.Join(", ", ((CheckedListBox)editor).CheckedItems.Cast<Choice>().Select(c => Convert.ToString(c.Value)));
        }
    }

    /// <summary>A drop-down list of Items; the cell shows the item's image (alone when GlyphAlignment is Center).</summary>
    public class RepositoryItemImageComboBox : RepositoryItemTextEdit
    {
        public List<ImageComboBoxItem> Items { get; } = new List<ImageComboBoxItem>();
        public ImageCollection SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }

        internal override List<Choice> GetChoices()
        {
            return Items.Select(i => new Choice { Value = i.Value, ListText = i.Description }).ToList();
        }

        internal override string GetDisplayText(object value, FormatInfo columnFormat)
        {
            ImageComboBoxItem item = Items.Find(i => Equals(i.Value, value));
            return item == null || GlyphAlignment == HorzAlignment.Center ? "" : item.Description;
        }

        internal Image GetImage(object value)
        {
            ImageComboBoxItem item = Items.Find(i => Equals(i.Value, value));
            if (item == null || SmallImages == null || item.ImageIndex < 0 || item.ImageIndex >= SmallImages.Images.Count)
                return null;
            return SmallImages.Images[item.ImageIndex];
        }
    }

    /// <summary>A link text; a click on the cell raises OpenLink.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        /// <summary>
        /// SingleClick is never read here. In DevExpress it sets whether a single click on the
        /// editor activates the link.
        /// </summary>
        public bool SingleClick { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public event OpenLinkEventHandler OpenLink;

        internal void OnOpenLink(object value)
        {
            if (OpenLink != null)
                OpenLink(this, new OpenLinkEventArgs(value));
        }
    }
}
