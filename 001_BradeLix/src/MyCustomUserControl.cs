/*
 * Declares result enums and styling data for custom controls, plus parameterless delegates for
 * image button mouse events.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public enum NumberFilter { PositiveOnly, NegativeOnly, AllValues }

    // ComboBoxSelectFirstItemResult
    public enum ComboBoxSelectFirstItemResult { FirstItemAlreadySelected, ForceSelectFirstItem, NoItem }

    /// <summary>
    /// Mirrors the combo box enum member for member, so list boxes share the same three outcomes.
    /// The grid version renames the members to refer to rows.
    /// </summary>
    public enum ListBoxSelectFirstItemResult { FirstItemAlreadySelected, ForceSelectFirstItem, NoItem }

    public enum DataGridViewSelectFirstRowResult { FirstRowAlreadySelected, ForceSelectFirstRow, NoRow }

    public enum MyMessageBoxButtons { OK, ExecuteCancel }

    /// <summary>
    /// Font is a reference type, so a copy of this struct shares the same Font object.
    /// </summary>
    public struct DataGridViewProperties
    {
        public Font Font;
        public Color ForeColor;
        public Color BackgroundColor;
    }

    public delegate void ImageButtonMouseClickHandler();
    public delegate void ImageButtonMouseDownHandler();
    public delegate void ImageButtonMouseHoverHandler();
    public delegate void ImageButtonMouseLeaveHandler();
    public delegate void ImageButtonMouseUpHandler();
}
