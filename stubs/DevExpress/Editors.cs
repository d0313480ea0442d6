// Stand-in for DevExpress.XtraEditors (DevExpress WinForms): the user control base, the list
// editors, the editor settings types, the edit-value events and the error provider that puts error icons in grid cells.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public class ControlNavigator
    {
        public string Name { get; set; }
    }

    /// <summary>The drop-down list that edits a lookup cell.</summary>
    public class LookUpEdit : ComboBox
    {
        public void ShowPopup() { DroppedDown = true; }
    }

    /// <summary>The check list that edits a checked combo cell; it is always open.</summary>
    public class CheckedComboBoxEdit : CheckedListBox
    {
        public void ShowPopup() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo }
    public enum PopupBorderStyles { Default, Simple }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { }
    }

    /// <summary>A column of a lookup list: the field shown in the list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; }
        public string FieldName { get; set; }
    }

    /// <summary>A choice of an image combo: its value, text and image index.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
    }

    /// <summary>Images by index; TransparentColor is made transparent in each image added.</summary>
    public class ImageCollection
    {
        public Color TransparentColor { get; set; }
        public List<Image> Images { get; } = new List<Image>();

        public void AddImage(Image image)
        {
            Bitmap b = new Bitmap(image);
            if (!TransparentColor.IsEmpty)
                b.MakeTransparent(TransparentColor);
            Images.Add(b);
        }
    }

    /// <summary>The editor's value being turned into the cell's value; a handler that sets Handled gives the value.</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType { Default, None }
    public enum MaskType { None, DateTime }

    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3 }

    public class ErrorInfo
    {
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
    }

    /// <summary>A row object that tells its errors: the grid draws the icon of each cell's error type.</summary>
    public interface IDXDataErrorInfo
    {
        void GetError(ErrorInfo info);
        void GetPropertyError(string propertyName, ErrorInfo info);
    }

    public class GetErrorIconEventArgs : EventArgs
    {
        public GetErrorIconEventArgs(ErrorType errorType) { ErrorType = errorType; }
        public ErrorType ErrorType { get; private set; }
        public Image ErrorIcon { get; set; }
    }
    public delegate void GetErrorIconEventHandler(GetErrorIconEventArgs e);

    public static class DXErrorProvider
    {
        private static readonly Dictionary<ErrorType, Image> Icons = new Dictionary<ErrorType, Image>();

        /// <summary>Lets the program give the icon of an error type (the User types have none of their own).</summary>
        public static event GetErrorIconEventHandler GetErrorIcon;

        internal static Image Icon(ErrorType type)
        {
            Image icon;
            if (type == ErrorType.None)
                return null;
            if (!Icons.TryGetValue(type, out icon))
            {
                Icon system = type == ErrorType.Warning ? SystemIcons.Warning
                    : type == ErrorType.Information ? SystemIcons.Information : SystemIcons.Error;
                GetErrorIconEventArgs e = new GetErrorIconEventArgs(type);
                e.ErrorIcon = new Bitmap(system.ToBitmap(), 16, 16);
                if (GetErrorIcon != null)
                    GetErrorIcon(e);
                Icons[type] = icon = e.ErrorIcon;
            }
            return icon;
        }
    }
}
