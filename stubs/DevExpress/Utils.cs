// Stand-in for DevExpress.Utils and DevExpress.Data (DevExpress WinForms): the small shared types the
// program's grids and editors set.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, NoWrap, Wrap }

    /// <summary>Format of a value shown as text.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>Colours and font of a cell or row; an unset Font reads as the default font.</summary>
    public class AppearanceObject
    {
        private Font _font;

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get { return _font ?? Control.DefaultFont; } set { _font = value; } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}
