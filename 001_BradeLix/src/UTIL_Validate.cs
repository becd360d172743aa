/*
 * Static checks for code formats and day-first date strings. The Check* variants are for WinForms
 * Validating handlers: on bad input they show a warning box and set Cancel on the event arguments
 * so focus stays on the control. All patterns are ASCII-only and case-sensitive; an empty code
 * fails because a first character is required.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace BradeLix
{
    class UTIL_Validate : UTIL_BASE
    {
        #region Constructor
        public UTIL_Validate() {
        }
        #endregion


        #region Static Methods
        /// <summary>
        /// First character an uppercase ASCII letter or digit, then any mix of those, '-' and '_'.
        /// "AB-01" passes; "ab", "-A" and "A B" fail. The message is filled in only on failure.
        /// </summary>
        public static CodeValidation IsValidCode(string code) {
            CodeValidation cv = new CodeValidation();

            Regex regEx = new Regex("^([A-Z]|[0-9])([A-Z]|[0-9]|-|_)*$");   // ASCII
            if (regEx.IsMatch(code)) {
                cv.IsValid = true;
                cv.InvalidMessage = String.Empty;
            }
            else {
                cv.IsValid = false;
                cv.InvalidMessage = "รูปแบบรหัสไม่ถูกต้อง !" + Environment.NewLine + Environment.NewLine +
                    "(รหัสจะต้องเป็นตัวอักษรพิมพ์ใหญ่ภาษาอังกฤษหรือตัวเลข หรือเครื่องหมาย _ (underscore) " +
                    "หรือ - (hyphen) เท่านั้น โดยจะต้องขึ้นต้นด้วยตัวอักษรพิมพ์ใหญ่ภาษาอังกฤษหรือตัวเลข " +
                    "และไม่มีช่องว่างภายในรหัส)";
            }

            return cv;
        }   // end function

        public static bool IsValidCodeWithAtSign(string code) {
            // Same as IsValidCode except that the first character may also be '@'; "@ADMIN"
            // passes, while an '@' after the first position fails.
            Regex regEx = new Regex("^([A-Z]|[0-9]|@)([A-Z]|[0-9]|-|_)*$");     // ASCII
            return regEx.IsMatch(code);
        }   // end function

        public static bool IsValidItemCode(string itemCode) {
            // Uses the same pattern as IsValidCode but returns a plain bool without a message.
            Regex regEx = new Regex("^([A-Z]|[0-9])([A-Z]|[0-9]|-|_)*$");   // ASCII
            return regEx.IsMatch(itemCode);
        }   // end function

        public static DateValidation IsValidThaiDateFormatString(string dateText) {
            DateValidation dv = new DateValidation();
            // Day 1 to 31 and month 1 to 12, each with an optional leading zero, then a four-digit
            // year; '/' and '-' may be mixed as separators.
            Regex regEx = new Regex("^((0?[1-9])|([1-2][0-9])|(3[0-1]))(/|-)((0?[1-9])|(1[0-2]))(/|-)[0-9]{4}$");
            if (regEx.IsMatch(dateText)) {
                try {
                    char[] x = { '/', '-' };
                    string[] a = dateText.Split(x);
                    int day = Convert.ToInt32(a[0]);
                    int month = Convert.ToInt32(a[1]);
                    int year = Convert.ToInt32(a[2]);
                    // The regex accepts day 31 in any month, so the DateTime constructor does the
                    // calendar check; an impossible day throws, and the catch marks the date
                    // invalid. The year is passed as written, and the DateTime constructor reads
                    // it as a Gregorian year.
                    DateTime dt = new DateTime(year, month, day);
                    dv.ResultDate = dt;
                    dv.IsValid = true;
                }
                catch {
                    dv.IsValid = false;
                }
            }
            else {
                dv.IsValid = false;
            }
            return dv;
        }   // end function


        /// <summary>
        /// Returns false and sets e.Cancel only when the warning box returns OK; a valid code
        /// returns true and leaves e alone.
        /// </summary>
        public static bool CheckValidCode(ref CancelEventArgs e, string code) {
            bool chkResult = true;
            CodeValidation cv = IsValidCode(code);
            if (!cv.IsValid) {
                if (MessageBox.Show(cv.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning) == DialogResult.OK) {
                    e.Cancel = true;
                    chkResult = false;
                }
            }
            return chkResult;
        }   // end function

        /// <summary>
        /// Same flow as CheckValidCode, but built on IsValidCodeWithAtSign with its own message
        /// text.
        /// </summary>
        public static bool CheckValidCodeWithAtSign(ref CancelEventArgs e, string code) {
            bool chkResult = true;
            if (!IsValidCodeWithAtSign(code)) {
                if (MessageBox.Show("รูปแบบรหัสไม่ถูกต้อง !" + Environment.NewLine + Environment.NewLine +
                        "(รหัสจะต้องเป็นตัวอักษรพิมพ์ใหญ่ภาษาอังกฤษหรือตัวเลข หรือเครื่องหมาย _ (underscore) " +
                        "หรือ - (hyphen) เท่านั้น โดยจะต้องขึ้นต้นด้วยตัวอักษรพิมพ์ใหญ่ภาษาอังกฤษหรือตัวเลข" +
                        "หรือเครื่องหมาย @ (at sign) และไม่มีช่องว่างภายในรหัส)", APP_Config.CaptionWarning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK) {
                    e.Cancel = true;
                    chkResult = false;
                }
            }
            return chkResult;
        }   // end function
        #endregion
    }
}
