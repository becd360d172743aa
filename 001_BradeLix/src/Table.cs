/*
 * Shared constants and colours for grid tables: a checkbox cell that stores 1 or 0 as int, a
 * checkbox value enum, UI mode codes, read/write codes and colour pairs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class TBL_UI_Checkbox
{
    /// <summary>
    /// Returns a new cell each time; its ValueType is int and it maps checked to 1 and unchecked to
    /// 0 through TBL_Checkbox_Value.
    /// </summary>
    public static DataGridViewCheckBoxCell create()
    {
        DataGridViewCheckBoxCell dgvCheckbox = new DataGridViewCheckBoxCell();
        dgvCheckbox.ValueType = typeof(int);
        dgvCheckbox.TrueValue = (int)TBL_Checkbox_Value.CONST_CHECKED;
        dgvCheckbox.FalseValue = (int)TBL_Checkbox_Value.CONST_NOT_CHECKED;
        return dgvCheckbox;
    }
}

public class TBL_Checkbox_Color
{
    public static Color back_color = Color.Black;
    public static Color disabled_color = Color.Blue;
    public static Color fore_color = Color.White;
}

public enum TBL_Checkbox_Value
{
    CONST_CHECKED = 1,
    CONST_NOT_CHECKED = 0
};


public class TBL_UI_Mode
{
    /// <summary>
    /// Compared per page against the sale screen's detail input mode.
    /// </summary>
    public const int CONST_BROWSE = 0;
    public const int CONST_NEW = 1;
    public const int CONST_UPDATE = 2;
}

public class TBL_RW_Right
{
    /// <summary>
    /// Read-only is 1 and write is 0.
    /// </summary>
    public const int CONST_READ_ONLY = 1;
    public const int CONST_WRITE = 0;
}

public class TBL_UI_Current_Color
{
    public static Color back_color = Color.Blue;
    public static Color fore_color = Color.White;
}

public class TBL_UI_ReadOnly_Color
{
    public static Color back_color = Color.LightGray;
    public static Color fore_color = Color.Black;
}
