/*
 * Static helpers for WinForms controls. Most of them are text box validators, and each validator
 * passes its own anchored regular expression and alert message to one shared routine. The rest
 * select items in combo and list boxes, remove or re-add tab pages, and set date pickers within
 * their range. The validators work with a caller-held previous value. When the text matches, it
 * becomes the new fallback. When it does not, the box is rolled back to that fallback, so callers
 * must keep the same string variable across calls for one box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace BradeLix
{
    public class UTIL_ControlHelper : UTIL_BASE
    {
        public UTIL_ControlHelper()
        {
            
        }

        /// <summary>
        /// Returns true and records the text as the new fallback when it matches. Otherwise it
        /// shows the alert, puts the fallback back into the box, refocuses it and returns false.
        /// The restored fallback is not checked again, so whatever the caller first stored there is
        /// accepted as is.
        /// </summary>
        public static bool TextboxValidate(ref TextBox textBox, ref string prevValueText, string regularExpression, string alertMessage)
        {
            bool out_IsValide = true;
            // The pattern is compiled on every call. IsMatch accepts a match anywhere in the text,
            // so only the ^ and $ anchors in each caller's pattern force the whole text to
            // conform.
            Regex regex = new Regex(regularExpression);

            if (regex.IsMatch(textBox.Text))
            {
                prevValueText = textBox.Text;
            }
            else
            {
                MessageBox.Show(alertMessage, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                textBox.Text = prevValueText;
                textBox.Focus();
                // Starting the selection at TextLength puts the caret after the restored text with
                // nothing selected, so the user can keep typing at the end.
                textBox.Select(textBox.TextLength, textBox.TextLength);
                out_IsValide = false;
            }
            return out_IsValide;
        }

        public static bool TextBoxGeneralCodeValidate(ref TextBox textBox, ref string prevValueText, string fieldDescription)
        {
            // The star also matches an empty string, so clearing the box passes and an empty box
            // becomes the fallback.
            return TextboxValidate(ref textBox, ref prevValueText,
                                "^([a-zA-Z0-9]|_|-)*$",
                                fieldDescription + "จะต้องประกอบด้วยตัวอักษร a-z, A-Z, 0-9 หรือสัญลักษณ์ '_' (underscore) หรือ '-' (ยติภังค์/hyphen) เท่านั้น");
        }

        public static bool TextBoxUserIdValidate(ref TextBox textBox, ref string prevValueText)
        {
            // The first alternative accepts an empty box or a single letter, so the first typed
            // character can be checked on its own. After that a letter must lead, followed only by
            // letters, digits or underscores; '1abc' and '_abc' are rolled back.
            return TextboxValidate(ref textBox, ref prevValueText,
                                "(^[a-zA-Z]?$)|(^[a-zA-Z]([a-zA-Z0-9]|_)*$)",
                                "ชื่อผู้ใช้จะต้องประกอบด้วยตัวอักษร a-z, A-Z, 0-9 หรือสัญลักษณ์ '_' (underscore) อย่างน้อย 4 ตัวอักษร" 
                                  + "\nแต่ไม่เกิน 16 ตัวอักษร และจะต้องไม่นำหน้าด้วยตัวเลขหรือ '_'");
        }

        public static bool TextBoxPasswordValidate(ref TextBox textBox, ref string prevValueText)
        {
            // Accepts letters, digits and underscores in any order, and also an empty box.
            return TextboxValidate(ref textBox, ref prevValueText,
                                "(^([a-zA-Z0-9]|_)*$)",
                                "รหัสผ่านจะต้องประกอบด้วยตัวอักษร a-z, A-Z, 0-9 หรือสัญลักษณ์ '_' (underscore) อย่างน้อย 4 ตัวอักษร"
                                  + "\nแต่ไม่เกิน 16 ตัวอักษร");
        }

        public static bool TextBoxLotNumberValidate(ref TextBox textBox, ref string prevValueText)
        {
            // Same character set as the general code validator, with its own fixed message.
            return TextboxValidate(ref textBox, ref prevValueText,
                                "^([a-zA-Z0-9]|_|-)*$",
                                "หมายเลขล็อตจะต้องประกอบด้วยตัวอักษร a-z, A-Z, 0-9 หรือสัญลักษณ์ '_' (underscore) หรือ '-' (ยติภังค์/hyphen) เท่านั้น");
        }

        public static bool TextBoxDecimalValidate(ref TextBox textBox, ref string prevValueText, int decimalNumber)
        {            
            // Two alternatives keep partly typed numbers acceptable: digits and commas optionally
            // ending in a point, or the same followed by 1 to decimalNumber fraction digits. With
            // decimalNumber 2, '1,250.' and '1,250.75' pass, while '1,250.755' is rolled back.
            // Commas are accepted at any position. decimalNumber must be at least 1 so the built
            // {1,n} quantifier is valid.
            return TextboxValidate(ref textBox, ref prevValueText,
                                "(^[0-9,]*[.]?$)|(^[0-9,]*[.]?[0-9]{1," + decimalNumber.ToString() +  "}$)",
                                "จำนวนที่ป้อนจะต้องมากกว่าศูนย์ และเป็นจำนวนเต็มหรือเลขทศนิยมไม่เกิน " + decimalNumber.ToString() + " ตำแหน่งเท่านั้น!");                                
            
        }

        public static bool TextBoxDecimalValidate(ref TextBox textBox, ref string prevValueText)
        {
            // With no limit on fraction digits one pattern is enough; a lone '.' or an empty box
            // also passes.
            return TextboxValidate(ref textBox, ref prevValueText,
                                "^[0-9,]*[.]?[0-9]*$",
                                "จำนวนที่ป้อนจะต้องมากกว่าศูนย์ และเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น!");
        }

        public static bool TextBoxSignDecimalValidate(ref TextBox textBox, ref string prevValueText, int decimalNumber)
        {
            // Same shape as the unsigned version with an optional leading '+' or '-', so a box
            // holding only '-' passes while the number is still being typed.
            return TextboxValidate(ref textBox, ref prevValueText,
                                "(^[+-]?[0-9,]*[.]?$)|(^[+-]?[0-9,]*[.]?[0-9]{1," + decimalNumber.ToString() + "}$)",
                                "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมไม่เกิน " + decimalNumber.ToString() + " ตำแหน่งเท่านั้น!");
        }

        public static bool TextBoxSignDecimalValidate(ref TextBox textBox, ref string prevValueText)
        {
            return TextboxValidate(ref textBox, ref prevValueText,
                                "^[+-]?[0-9,]*[.]?[0-9]*$",
                                "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มหรือเลขทศนิยมเท่านั้น!");
        }

        public static bool TextBoxIntegerValidate(ref TextBox textBox, ref string prevValueText)
        {
            // Only digits and commas pass; a sign or a decimal point triggers the rollback.
            return TextboxValidate(ref textBox, ref prevValueText
                            , "^[0-9,]*$", "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มบวกเท่านั้น!");
        }

        public static bool TextBoxSignIntegerValidate(ref TextBox textBox, ref string prevValueText)
        {
            // Like the integer validator, but a single leading '+' or '-' is allowed, even on its
            // own.
            return TextboxValidate(ref textBox, ref prevValueText
                            , "^[+-]?[0-9,]*$", "จำนวนที่ป้อนจะต้องเป็นจำนวนเต็มเท่านั้น!");
        }

        public static bool TextBoxCreditCardNumberValidate(ref TextBox textBox, ref string prevValueText)
        {
            // Allows up to 16 digits with optional hyphens after each group of four, so a partial
            // entry passes while it is typed.
            return TextboxValidate(ref textBox, ref prevValueText
                , "^([0-9]{4}-?){0,3}[0-9]{0,4}$", "จำนวนที่ป้อนจะต้องเป็นตัวเลขหรือเครื่องหมาย - เท่านั้น!");
        }

        public static void ComboBoxRemoveAllItems(ref ComboBox comboBox)
        {
            while (comboBox.Items.Count > 0)
            {
                comboBox.Items.RemoveAt(0);
            }
        }

        /// <summary>
        /// Selects the item whose text equals value and returns its index. When nothing matches, it
        /// selects the first item if there is one and still returns -1, so -1 does not mean nothing
        /// is selected. For example, with items A, B, C and value 'X', A is selected and -1 is
        /// returned.
        /// </summary>
        public static int ComboBoxSelect(ref ComboBox comboBox, string value)
        {
            int out_SelectedIndex = -1;
            // Bound boxes use FindStringExact, which compares displayed text case-insensitively.
            // Unbound boxes compare each item's ToString() with ordinal equality, so the two paths
            // can disagree on case.
            if (comboBox.DataSource != null)
            {
                out_SelectedIndex = comboBox.FindStringExact(value);
            }
            else
            {
                    for(int I = 0; I < comboBox.Items.Count; I++)
                        if (comboBox.Items[I].ToString() == value)
                        {
                            out_SelectedIndex = I;
                            break;
                        }
            }

            if (out_SelectedIndex > -1)
            {
                comboBox.SelectedIndex = out_SelectedIndex;
            }
            else
            {
                if (comboBox.Items.Count > 0)
                {
                    comboBox.SelectedIndex = 0;
                }
            }
            return out_SelectedIndex;
        }

        /// <summary>
        /// The three-way result tells the caller whether SelectedIndex was actually changed, was
        /// already 0, or the box was empty and nothing happened.
        /// </summary>
        public static ComboBoxSelectFirstItemResult ComboBoxSelectFirstItem(ref ComboBox comboBox)
        {
            ComboBoxSelectFirstItemResult out_Result = ComboBoxSelectFirstItemResult.NoItem;
            if (comboBox.Items.Count > 0)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    out_Result = ComboBoxSelectFirstItemResult.FirstItemAlreadySelected;
                }
                else
                {
                    comboBox.SelectedIndex = 0;
                    out_Result = ComboBoxSelectFirstItemResult.ForceSelectFirstItem;
                }
            }
            return out_Result;
        }

        /// <summary>
        /// List box counterpart of ComboBoxSelectFirstItem with the same three outcomes.
        /// </summary>
        public static ListBoxSelectFirstItemResult ListBoxSelectFirstItem(ref ListBox listBox)
        {
            ListBoxSelectFirstItemResult out_Result = ListBoxSelectFirstItemResult.NoItem;
            if (listBox.Items.Count > 0)
            {
                if (listBox.SelectedIndex == 0)
                {
                    out_Result = ListBoxSelectFirstItemResult.FirstItemAlreadySelected;
                }
                else
                {
                    listBox.SelectedIndex = 0;
                    out_Result = ListBoxSelectFirstItemResult.ForceSelectFirstItem;
                }
            }
            return out_Result;
        }



        /// <summary>
        /// Removes the page from the control rather than hiding it. The caller must keep the same
        /// TabPage instance to add it back later with TabControl_AddTabPage.
        /// </summary>
        public static void TabControl_HideTabPage(ref TabControl tabControl, ref TabPage tabPage)
        {
            if (tabControl.TabPages.Contains(tabPage))
            {
                tabControl.TabPages.Remove(tabPage);
                // Mono leaves the page that comes to the selected index hidden; .NET shows it.
                if (tabControl.SelectedTab != null) tabControl.SelectedTab.Show();
            }
        }
        /// <summary>
        /// Appends at the end, so a re-added page does not return to its former position; the
        /// Contains check keeps a page from being added twice.
        /// </summary>
        public static void TabControl_AddTabPage(ref TabControl tabControl, ref TabPage tabPage)
        {
            if (!tabControl.TabPages.Contains(tabPage))
            {
                tabControl.TabPages.Add(tabPage);
            }
        }

        /// <summary>
        /// Assigning a Value outside MinDate..MaxDate throws, so out-of-range input shows today
        /// instead; for example, DateTime.MinValue from an unset field displays today's date.
        /// </summary>
        public static void SetDateTimePickerValue(ref DateTimePicker dateTimePickerControl, DateTime value)
        {
            if (value >= dateTimePickerControl.MinDate && value <= dateTimePickerControl.MaxDate)
            {
                dateTimePickerControl.Value = value;
            }
            else
            {
                dateTimePickerControl.Value = System.DateTime.Today;
            }
        }
        
    }
}
