/*
 * Static helpers for converting and formatting values. They parse strings and objects into
 * numbers, dates and booleans, falling back to a default instead of throwing, and format numbers
 * with thousand separators. They also title-case text, map order statuses and Thai month names,
 * spell amounts in Thai or English words for currency text, round prices to quarter or half baht,
 * and do previous-month and date-range arithmetic. Spelled amounts flow from
 * NumberToCurrencyString into ReadNumberTh or ReadNumberEn, which split long digit strings into
 * six-digit groups and call private one- and two-digit readers. Nothing is stored between calls,
 * and every ToProperText overload ends in the five-argument decimal form.
 */
using System;
using System.Text.RegularExpressions;
using CrystalDecisions.Shared;

namespace BradeLix
{
    /// <summary>
    /// Every member is static, so callers use UTIL_Data members directly, and the public
    /// constructor does no setup.
    /// </summary>
    public class UTIL_Data : UTIL_BASE
    {
        public UTIL_Data() { }

        #region Public functions

        /// <summary>
        /// Matches only the ASCII letters A to Z and a to z, so Thai or accented letters return
        /// false; ToTitleCase relies on this to decide which characters change case. A new Regex is
        /// built on each call.
        /// </summary>
        public static bool IsAlphabet(char character)
        {
            Regex wordRegex = new Regex(@"^([a-zA-Z])$");
            return wordRegex.IsMatch(character.ToString());
        }

        /// <summary>
        /// Only the ASCII digits 0 to 9 count; ToProperText uses this to tell a leading sign or
        /// symbol apart from the first digit.
        /// </summary>
        public static bool IsNumeric(char character)
        {
            Regex numericRegex = new Regex(@"^([0-9])$");
            return numericRegex.IsMatch(character.ToString());
        }

        /// <summary>
        /// Union of the two checks above: an ASCII letter or an ASCII digit.
        /// </summary>
        public static bool IsAlphaNumeric(char character)
        {
            Regex wordRegex = new Regex(@"^([a-zA-Z0-9])$");
            return wordRegex.IsMatch(character.ToString());
        }

        /// <summary>
        /// Returns 0 for an empty string and for any text Convert.ToInt32 rejects, such as "12.5"
        /// or a number beyond the int range, so a real 0 and a failed parse look the same. Parsing
        /// follows the current culture.
        /// </summary>
        public static int StringToInt(string text)
        {
            int value = 0;
            if (text != string.Empty)
            {
                try { value = Convert.ToInt32(text); }
                catch { value = 0; }
            }

            return value;
        }

        /// <summary>
        /// Same shape as StringToInt: empty or unparsable text gives 0, and the decimal separator
        /// is the current culture's.
        /// </summary>
        public static decimal StringToDecimal(string text)
        {
            decimal value = 0;
            if (text != string.Empty)
            {
                try { value = Convert.ToDecimal(text); }
                catch { value = 0; }
            }

            return value;
        }

        /// <summary>
        /// Returns null for empty text or when parsing fails, so callers can tell a missing date
        /// from a real one.
        /// </summary>
        public static DateTime? DBDateTimeTextToDateTimeNullable(string dbDateTimeText)
        {
            DateTime? value = null;

            if (dbDateTimeText != string.Empty)
            {
                // The fixed en-US culture makes day/month order and month names independent of the
                // current culture.
                try { value = Convert.ToDateTime(dbDateTimeText, new System.Globalization.CultureInfo("en-US")); }
                catch { }
            }

            return value;
        }

        public static DateTime DBDateTimeTextToDateTime(string dbDateTimeText)
        {
            // This fixed date is returned for empty or unparsable text, whereas ToDateTime below
            // falls back to DateTime.MinValue.
            DateTime value = new DateTime(1900, 1, 1);

            if (dbDateTimeText != string.Empty)
            {
                try { value = Convert.ToDateTime(dbDateTimeText, new System.Globalization.CultureInfo("en-US")); }
                catch { }
            }

            return value;
        }

        /// <summary>
        /// Formats a number for display, and an exact zero returns zeroText unchanged. With
        /// fixDecimal, exactly decimalNumber places are shown. Otherwise whole values show no
        /// decimals. Values with more than four decimal places show decimalNumber places, values
        /// with three or four show four, and values with one or two show two, always after rounding
        /// to decimalNumber. A negative decimalNumber keeps the raw digits minus trailing zeros.
        /// Any exception leaves text as it was when thrown, often empty.
        /// </summary>
        public static string ToProperText(decimal value, int decimalNumber, bool fixDecimal, bool withThousandSeparator, string zeroText)
        {
            string text = string.Empty;

            if (value != 0)
            {
                // Math.Floor keeps the fraction non-negative even for negative values: -2.5 floors
                // to -3, leaving 0.5.
                decimal fraction = value - Math.Floor(value);
                try
                {
                    if (fixDecimal)
                    {
                        // Example: 3.1 with decimalNumber 2 gives "3.10".
                        text = value.ToString("0." + RepeatString("0", decimalNumber));
                    }
                    else
                    {
                        // Whole values skip the decimal logic and print through Convert.ToInt32,
                        // which throws outside the int range; the catch below then leaves text
                        // empty.
                        if (fraction > 0)
                        {
                            if (decimalNumber > -1)
                            {
                                decimal roundedValue = Math.Round(value, decimalNumber);
                                // Scaling by 10000 and checking for a leftover fraction tests
                                // whether the value has more than four decimal places. Example
                                // with decimalNumber 3: 1.23456 × 10000 = 12345.6 leaves 0.6, so
                                // the value rounded to 1.235 prints as "1.235".
                                decimal valueTimes10000 = value * 10000;
                                decimal beyondFourDecimals = valueTimes10000 - Math.Floor(valueTimes10000);
                                if (beyondFourDecimals != 0)
                                    text = roundedValue.ToString("0." + RepeatString("0", decimalNumber));
                                else
                                {
                                    // With at most four places, scaling by 100 separates three- or
                                    // four-place values from one- or two-place ones. Example with
                                    // decimalNumber 2: 12.3456 gives 1234.56, so the rounded 12.35
                                    // prints as "12.3500". By contrast, 12.5 gives exactly 1250,
                                    // so it prints "12.50".
                                    decimal valueTimes100 = value * 100;
                                    decimal beyondTwoDecimals = valueTimes100 - Math.Floor(valueTimes100);
                                    if (beyondTwoDecimals != 0)
                                        text = roundedValue.ToString("0." + RepeatString("0", 4));
                                    else
                                        text = roundedValue.ToString("0." + RepeatString("0", 2));
                                }
                            }
                            else
                            {
                                // The default text keeps the decimal's stored scale, so trailing
                                // zeros are stripped here. A fraction is known to exist, so the
                                // loop stops at a nonzero digit before the decimal point: 1.2500
                                // prints as "1.25".
                                text = value.ToString();
                                while (text.Substring(text.Length - 1, 1) == "0")
                                    text = text.Substring(0, text.Length - 1);
                            }
                        }
                        else
                            text = Convert.ToInt32(value).ToString("0");
                    }

                    // The separator pass works on the finished text, so it applies after whichever
                    // branch above produced it.
                    if (withThousandSeparator)
                    {
                        if (text != string.Empty)
                        {
                            string cashSymbol = string.Empty;
                            string textAfterCashSymbol = text;

                            // A first character that isn't an ASCII digit, such as a minus sign,
                            // is held aside so that commas count digits only.
                            if (!IsNumeric(text.Substring(0, 1)[0]))
                            {
                                cashSymbol = text.Substring(0, 1);
                                textAfterCashSymbol = text.Substring(1, text.Length - 1);
                            }

                            int decimalPosition = textAfterCashSymbol.IndexOf('.');
                            // Commas go every three digits left of the decimal point, or left of
                            // the end when there is none; inserting from right to left keeps the
                            // lower positions valid. Example: "1234567.89" has its point at 7, so
                            // commas go in at 4 and then at 1, giving "1,234,567.89". The loop
                            // stops before position 0, so no leading comma appears.
                            int digitPosition = (decimalPosition > 0 ? decimalPosition - 3 : textAfterCashSymbol.Length - 3);
                            while (digitPosition > 0)
                            {
                                textAfterCashSymbol = textAfterCashSymbol.Insert(digitPosition, ",");
                                digitPosition -= 3;
                            }

                            text = cashSymbol + textAfterCashSymbol;
                        }
                    }
                }
                catch { }
            }
            else
                text = zeroText;

            return text;
        }

        /// <summary>
        /// The shorter overloads fill in defaults: fixDecimal false, separators off and a zeroText
        /// of "0". The one-argument form passes -1, so trailing zeros are trimmed.
        /// </summary>
        public static string ToProperText(decimal value, int decimalNumber, bool fixDecimal, bool withThousandSeparator)
        {
            return ToProperText(value, decimalNumber, fixDecimal, withThousandSeparator, "0");
        }

        public static string ToProperText(decimal value, int decimalNumber, bool withThousandSeparator)
        {
            return ToProperText(value, decimalNumber, false, withThousandSeparator, "0");
        }

        public static string ToProperText(decimal value, int decimalNumber)
        {
            return ToProperText(value, decimalNumber, false, false, "0");
        }

        public static string ToProperText(decimal value)
        {
            return ToProperText(value, -1);
        }

        /// <summary>
        /// The object overloads convert through ToDecimal(object) first, so null, empty or
        /// unparsable input is formatted as zero and returns the zero text.
        /// </summary>
        public static string ToProperText(object value, int decimalNumber, bool fixDecimal, bool withThousandSeparator, string zeroText)
        {
            return ToProperText(ToDecimal(value), decimalNumber, fixDecimal, withThousandSeparator, zeroText);
        }

        public static string ToProperText(object value, int decimalNumber, bool fixDecimal, bool withThousandSeparator)
        {
            return ToProperText(ToDecimal(value), decimalNumber, fixDecimal, withThousandSeparator);
        }

        public static string ToProperText(object value, int decimalNumber, bool withThousandSeparator)
        {
            return ToProperText(ToDecimal(value), decimalNumber, false, withThousandSeparator);
        }

        public static string ToProperText(object value, int decimalNumber)
        {
            return ToProperText(ToDecimal(value), decimalNumber);
        }

        public static string ToProperText(object value)
        {
            return ToProperText(ToDecimal(value), -1);
        }

        /// <summary>
        /// Capitalizes the first ASCII letter at the start or after a space and lowercases every
        /// other ASCII letter; Thai letters, digits and punctuation are copied as they are.
        /// Example: "hELLO o'BRIEN" becomes "Hello O'brien", because only a space, not an
        /// apostrophe or tab, resets the flag. A leading digit leaves the flag set, so "1st"
        /// becomes "1St".
        /// </summary>
        public static string ToTitleCase(string text)
        {
            string newText = string.Empty;
            bool nextUpper = true;
            for (int i = 0; i < text.Length; i++)
            {
                if (IsAlphabet(text[i]))
                {
                    if (nextUpper)
                    {
                        newText += text[i].ToString().ToUpper();
                        nextUpper = false;
                    }
                    else
                        newText += text[i].ToString().ToLower();
                }
                else
                {
                    newText += text[i].ToString();
                    if (text[i].ToString() == " ")
                        nextUpper = true;
                }
            }

            return newText;
        }

        /// <summary>
        /// Null, empty text and a lone +, - or . all return 0 before any parse is tried. Any other
        /// unparsable text also gives 0, and parsing uses the current culture.
        /// </summary>
        public static decimal ToDecimal(string value)
        {
            decimal convertValue = 0;
            if (value != null)
            {
                if (value != string.Empty)
                {
                    if (value == "+" || value == "-" || value == ".")
                        convertValue = 0;
                    else
                    {
                        try { convertValue = Convert.ToDecimal(value); }
                        catch { }
                    }
                }
            }

            return convertValue;
        }

        /// <summary>
        /// Object form of the same rules. The sign checks compare the value's ToString text, but
        /// Convert.ToDecimal converts the object itself, so a boxed number such as the int GetAges
        /// passes converts through its own type.
        /// </summary>
        public static decimal ToDecimal(object value)
        {
            decimal convertValue = 0;
            if (value != null)
            {
                if (value.ToString() != string.Empty)
                {
                    if (value.ToString() == "+" || value.ToString() == "-" || value.ToString() == ".")
                        convertValue = 0;
                    else
                    {
                        try { convertValue = Convert.ToDecimal(value); }
                        catch { }
                    }
                }
            }

            return convertValue;
        }

        /// <summary>
        /// Unlike ToDecimal, a lone "." isn't special-cased; it fails to parse and lands in the
        /// catch, still giving 0. Values outside the Int16 range also give 0.
        /// </summary>
        public static Int16 ToInt16(object value)
        {
            Int16 convertValue = 0;
            if (value != null)
            {
                if (value.ToString() != string.Empty)
                {
                    if (value.ToString() == "+" || value.ToString() == "-")
                        convertValue = 0;
                    else
                    {
                        try { convertValue = Convert.ToInt16(value); }
                        catch { }
                    }
                }
            }

            return convertValue;
        }

        /// <summary>
        /// For a decimal argument Convert.ToInt32 rounds halves to even, so 2.5 gives 2; the
        /// callers here pass digit characters or values that are already floored or rounded.
        /// Out-of-range values give 0.
        /// </summary>
        public static int ToInt32(object value)
        {
            int convertValue = 0;
            if (value != null)
            {
                if (value.ToString() != string.Empty)
                {
                    if (value.ToString() == "+" || value.ToString() == "-")
                        convertValue = 0;
                    else
                    {
                        try { convertValue = Convert.ToInt32(value); }
                        catch { }
                    }
                }
            }

            return convertValue;
        }

        public static DateTime ToDateTime(object value)
        {
            // new DateTime() is DateTime.MinValue, returned for null, empty or unparsable input.
            // Strings are parsed with the current culture, unlike the en-US helpers above.
            DateTime convertValue = new DateTime();
            if (value != null)
            {
                if (value.ToString() != string.Empty)
                {
                    try { convertValue = Convert.ToDateTime(value); }
                    catch { }
                }
            }

            return convertValue;
        }

        /// <summary>
        /// Convert.ToBoolean accepts bools, numbers (nonzero is true) and the strings "True" or
        /// "False" in any case; anything else, including an empty string, ends in the catch and
        /// gives false.
        /// </summary>
        public static bool ToBoolean(object value)
        {
            bool convertValue = false;
            if (value != null)
            {
                try { convertValue = Convert.ToBoolean(value); }
                catch { }
            }

            return convertValue;
        }

        /// <summary>
        /// Writes an order status as its one-letter code, and any other value, such as None, gives
        /// an empty string. StringToOrderStatus below reads the same letters back.
        /// </summary>
        public static string OrderStatusToString(OrderStatus orderStatus)
        {
            string orderStatusText = string.Empty;

            switch (orderStatus)
            {
                case OrderStatus.Opened:
                    orderStatusText = "O";
                    break;
                case OrderStatus.Posted:
                    orderStatusText = "P";
                    break;
                case OrderStatus.Cancelled:
                    orderStatusText = "C";
                    break;
            }

            return orderStatusText;
        }

        /// <summary>
        /// Case-insensitive inverse of OrderStatusToString: "p" and "P" both give Posted, while
        /// unknown or empty text gives None. The text must not be null, since ToUpper is called on
        /// it.
        /// </summary>
        public static OrderStatus StringToOrderStatus(string orderStatusText)
        {
            OrderStatus orderStatus = OrderStatus.None;

            switch (orderStatusText.ToUpper())
            {
                case "O":
                    orderStatus = OrderStatus.Opened;
                    break;
                case "P":
                    orderStatus = OrderStatus.Posted;
                    break;
                case "C":
                    orderStatus = OrderStatus.Cancelled;
                    break;
            }

            return orderStatus;
        }

        /// <summary>
        /// Build list of array for use in where in (....) clause
        /// </summary>
        public static string ArrayToList(string[] values)
        {
            // Each value is wrapped in single quotes, with embedded quotes doubled and null
            // treated as empty, and the results are joined by commas. Example: {"A", "O'B", null}
            // gives 'A','O''B',''. An empty array gives an empty string.
            string text = string.Empty;

            for (int i = 0; i < values.Length; i++)
            {
                if (text != string.Empty)
                    text += ",";
                text += "'" + (values[i] ?? string.Empty).Replace("'", "''") + "'";
            }

            return text;
        }

        /// <summary>
        /// A count of zero or less returns an empty string; ToProperText and ZeroLeadingNumber use
        /// this method to build runs of "0".
        /// </summary>
        public static string RepeatString(string text, int repeatNumber)
        {
            string repeatedString = string.Empty;
            for (int i = 0; i < repeatNumber; i++)
                repeatedString += text;

            return repeatedString;
        }

        public static string ZeroLeadingNumber(int value, int digitNumber)
        {
            string valueInText = string.Empty;
            // Pads with digitNumber - 1 zeros, appends the absolute value, then keeps the
            // rightmost digitNumber characters. Example: (7, 3) builds "007" and returns it.
            // (1234, 3) builds "001234" and returns "234", so extra high digits are cut off and a
            // minus sign never appears.
            valueInText += RepeatString("0", digitNumber - 1);
            // Math.Abs throws OverflowException for int.MinValue.
            value = Math.Abs(value);
            valueInText += value.ToString().Trim();
            valueInText = valueInText.Substring(valueInText.Length - digitNumber, digitNumber);
            return valueInText;
        }

        /// <summary>
        /// Month numbers 1 to 12 map to Thai month names, and any other number gives an empty
        /// string. GetMonth below reads the same names back.
        /// </summary>
        public static string GetNameOfThaiMonth(int month)
        {
            string thaiMonth = string.Empty;
            switch (month)
            {
                case 1:
                    thaiMonth = "มกราคม";
                    break;
                case 2:
                    thaiMonth = "กุมภาพันธ์";
                    break;
                case 3:
                    thaiMonth = "มีนาคม";
                    break;
                case 4:
                    thaiMonth = "เมษายน";
                    break;
                case 5:
                    thaiMonth = "พฤษภาคม";
                    break;
                case 6:
                    thaiMonth = "มิถุนายน";
                    break;
                case 7:
                    thaiMonth = "กรกฎาคม";
                    break;
                case 8:
                    thaiMonth = "สิงหาคม";
                    break;
                case 9:
                    thaiMonth = "กันยายน";
                    break;
                case 10:
                    thaiMonth = "ตุลาคม";
                    break;
                case 11:
                    thaiMonth = "พฤศจิกายน";
                    break;
                case 12:
                    thaiMonth = "ธันวาคม";
                    break;
            }

            return thaiMonth;
        }

        /// <summary>
        /// Matches the exact names produced by GetNameOfThaiMonth; unmatched text returns
        /// default(Month).
        /// </summary>
        public static Month GetMonth(string thaiMonth)
        {
            Month currentMonth = default(Month);

            switch (thaiMonth)
            {
                case "มกราคม":
                    currentMonth = Month.January;
                    break;
                case "กุมภาพันธ์":
                    currentMonth = Month.February;
                    break;
                case "มีนาคม":
                    currentMonth = Month.March;
                    break;
                case "เมษายน":
                    currentMonth = Month.April;
                    break;
                case "พฤษภาคม":
                    currentMonth = Month.May;
                    break;
                case "มิถุนายน":
                    currentMonth = Month.June;
                    break;
                case "กรกฎาคม":
                    currentMonth = Month.July;
                    break;
                case "สิงหาคม":
                    currentMonth = Month.August;
                    break;
                case "กันยายน":
                    currentMonth = Month.September;
                    break;
                case "ตุลาคม":
                    currentMonth = Month.October;
                    break;
                case "พฤศจิกายน":
                    currentMonth = Month.November;
                    break;
                case "ธันวาคม":
                    currentMonth = Month.December;
                    break;
            }

            return currentMonth;
        }

        /// <summary>
        /// Maps one digit character to its Thai word; "0" and anything else give an empty string,
        /// which lets zero digits drop out of a composed number.
        /// </summary>
        private static string read1digitTh(string number)
        {
            string text = string.Empty;
            switch (number)
            {
                case "1":
                    text = "หนึ่ง";
                    break;
                case "2":
                    text = "สอง";
                    break;
                case "3":
                    text = "สาม";
                    break;
                case "4":
                    text = "สี่";
                    break;
                case "5":
                    text = "ห้า";
                    break;
                case "6":
                    text = "หก";
                    break;
                case "7":
                    text = "เจ็ด";
                    break;
                case "8":
                    text = "แปด";
                    break;
                case "9":
                    text = "เก้า";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Reads a two-character string as a Thai number from 0 to 99. Exactly two characters are
        /// expected, since a shorter string makes Substring throw.
        /// </summary>
        private static string read2digitTh(string twoDigitsNumber)
        {
            string text = string.Empty;
            string digit1 = twoDigitsNumber.Substring(0, 1);
            string digit2 = twoDigitsNumber.Substring(1, 1);

            // A leading 0 reads only the units. Tens digits 1 and 2 have their own tens wording,
            // and any other tens digit becomes its digit word followed by the tens word. When the
            // tens digit is 1 or more, a units 1 becomes a special ending in place of the plain
            // digit word, and a units 0 adds nothing.
            switch (digit1)
            {
                case "0":
                    text = read1digitTh(digit2);
                    break;
                case "1":
                    if (digit2 == "1")
                        text = "สิบเอ็ด";
                    else
                    {
                        text = "สิบ";
                        text += read1digitTh(digit2);
                    }
                    break;
                case "2":
                    if (digit2 == "1")
                        text = "ยี่สิบเอ็ด";
                    else
                    {
                        text = "ยี่สิบ";
                        text += read1digitTh(digit2);
                    }
                    break;
                default:
                    text = read1digitTh(digit1);
                    if (digit2 == "1")
                        text += "สิบเอ็ด";
                    else
                    {
                        text += "สิบ";
                        text += read1digitTh(digit2);
                    }
                    break;
            }

            return text;
        }

        public static string ReadNumberTh(string number)
        {
            return ReadNumberTh(number, false);
        }

        /// <summary>
        /// Spells a non-negative digit string in Thai. Strings of up to six digits are read place
        /// by place. Longer strings are split: the last six are read plainly and the rest are read
        /// with isOverMillion, which appends the millions word. A lone digit above a million is
        /// read directly with that word.
        /// </summary>
        public static string ReadNumberTh(string number, bool isOverMillion)
        {
            string text = string.Empty;

            if (number.Length > 6)
            {
                string leftNumber = number.Substring(0, number.Length - 6);
                string rightNumber = number.Substring(number.Length - 6, 6);

                // Example: "1234567" splits into "1" and "234567". The right part is read first,
                // then the left part, read as millions, is placed in front.
                text = ReadNumberTh(rightNumber, false);
                text = ReadNumberTh(leftNumber, true) + text;
            }
            else if ((number.Length == 1) && (isOverMillion))
                text = read1digitTh(number) + "ล้าน";
            else
            {
                // Digits are walked from the right, so digitNumber is the place: 1 for units and 2
                // for tens, up to 6 for hundred-thousands. Each place's words are put in front of
                // the text built so far. Zero digits are skipped, so "1005" reads only its
                // thousands and its units.
                for (int digitNumber = 1; digitNumber <= number.Length; digitNumber++)
                {
                    string digit = number.Substring(number.Length - digitNumber, 1);
                    int digitValue = ToInt32(digit);

                    if (digitValue > 0)
                        switch (digitNumber)
                        {
                            case 1:
                                text = read1digitTh(digit) + text;
                                break;
                            case 2:
                                // The tens step rereads the last two digits together and
                                // overwrites the units text, because read2digitTh already covers
                                // the units. That is why "11" reads "สิบเอ็ด". The millions suffix
                                // is added after the loop.
                                digit = number.Substring(number.Length - 2, 2);
                                text = read2digitTh(digit);
                                break;
                            // Places 3 to 6 add the digit word followed by the Thai word for
                            // hundreds, thousands, ten-thousands or hundred-thousands.
                            case 3:
                                text = read1digitTh(digit) + "ร้อย" + text;
                                break;
                            case 4:
                                text = read1digitTh(digit) + "พัน" + text;
                                break;
                            case 5:
                                text = read1digitTh(digit) + "หมื่น" + text;
                                break;
                            case 6:
                                text = read1digitTh(digit) + "แสน" + text;
                                break;
                        }
                }
                // The millions word is added only when something was read, so an all-zero group
                // stays empty.
                if (isOverMillion && text != string.Empty) text += "ล้าน";
            }

            return text;
        }

        /// <summary>
        /// English counterpart of read1digitTh: "1" to "9" give words, and anything else, including
        /// "0", gives an empty string.
        /// </summary>
        private static string read1digitEn(string number)
        {
            string text = string.Empty;
            switch (number)
            {
                case "1":
                    text = "One";
                    break;
                case "2":
                    text = "Two";
                    break;
                case "3":
                    text = "Three";
                    break;
                case "4":
                    text = "Four";
                    break;
                case "5":
                    text = "Five";
                    break;
                case "6":
                    text = "Six";
                    break;
                case "7":
                    text = "Seven";
                    break;
                case "8":
                    text = "Eight";
                    break;
                case "9":
                    text = "Nine";
                    break;
                default:
                    text = "";
                    break;
            }

            return text;
        }

        /// <summary>
        /// Reads two characters as English 0 to 99. The teens have their own words, and the other
        /// tens take a hyphen and a units word only when the units are nonzero, so "45" is
        /// "Forty-Five" and "40" is "Forty". "00" gives an empty string.
        /// </summary>
        private static string read2digitEn(string twoDigitsNumber)
        {
            string text = string.Empty;
            string digit1 = twoDigitsNumber.Substring(0, 1);
            string digit2 = twoDigitsNumber.Substring(1, 1);

            switch (digit1)
            {
                case "0":
                    text = read1digitEn(digit2);
                    break;
                case "1":
                    switch (digit2)
                    {
                        case "0":
                            text = "Ten";
                            break;
                        case "1":
                            text = "Eleven";
                            break;
                        case "2":
                            text = "Twelve";
                            break;
                        case "3":
                            text = "Thirteen";
                            break;
                        case "4":
                            text = "Fourteen";
                            break;
                        case "5":
                            text = "Fifteen";
                            break;
                        case "6":
                            text = "Sixteen";
                            break;
                        case "7":
                            text = "Seventeen";
                            break;
                        case "8":
                            text = "Eighteen";
                            break;
                        case "9":
                            text = "Nineteen";
                            break;
                    }
                    break;
                case "2":
                    text = "Twenty" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
                case "3":
                    text = "Thirty" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
                case "4":
                    text = "Forty" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
                case "5":
                    text = "Fifty" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
                case "6":
                    text = "Sixty" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
                case "7":
                    text = "Seventy" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
                case "8":
                    text = "Eighty" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
                case "9":
                    text = "Ninety" + (digit2 != "0" ? "-" : "") + read1digitEn(digit2);
                    break;
            }

            return text;
        }

        public static string ReadNumberEn(string number)
        {
            return ReadNumberEn(number, false);
        }

        /// <summary>
        /// Spells a non-negative digit string in English. Strings longer than six digits split off
        /// the last six, as in ReadNumberTh. Six-digit strings split 3/3 and five-digit strings
        /// split 2/3 around " Thousand", and four digits or fewer go through the place loop.
        /// </summary>
        public static string ReadNumberEn(string number, bool isOverMillion)
        {
            string text = string.Empty;
            string leftNumber;
            string rightNumber;
            if (number.Length > 6)
            {
                leftNumber = number.Substring(0, number.Length - 6);
                rightNumber = number.Substring(number.Length - 6, 6);
                text = ReadNumberEn(rightNumber, false);
                // A space goes between the parts only when the lower part has text. Example:
                // "2000000" reads "000000" as empty, so the result is just "Two Million".
                if (text != string.Empty) text = " " + text;
                text = ReadNumberEn(leftNumber, true) + text;
            }
            else if ((number.Length == 1) && (isOverMillion))
                text = read1digitEn(number) + " Million";
            else
            {
                if (number.Length == 6)
                {
                    leftNumber = number.Substring(0, 3);
                    rightNumber = number.Substring(3, 3);
                    text = ReadNumberEn(rightNumber, false);
                    // The thousands part is added only when the upper three digits read as
                    // non-empty, so "000500" yields just "Five Hundred".
                    string leftText = ReadNumberEn(leftNumber, false);
                    if (leftText != string.Empty) text = leftText + " Thousand" + (text != string.Empty ? " " : "") + text;
                }
                else if (number.Length == 5)
                {
                    leftNumber = number.Substring(0, 2);
                    rightNumber = number.Substring(2, 3);
                    text = ReadNumberEn(rightNumber, false);
                    if (text != string.Empty) text = " " + text;
                    // Example: "12005" reads "12" as "Twelve" and "005" as "and Five", giving
                    // "Twelve Thousand and Five".
                    text = read2digitEn(leftNumber) + " Thousand" + text;
                }
                else
                    for (int digitNumber = 1; digitNumber <= number.Length; digitNumber++)
                    {
                        string digit = number.Substring(number.Length - digitNumber, 1);
                        int digitValue = ToInt32(digit);

                        if (digitValue > 0)
                            switch (digitNumber)
                            {
                                case 1:
                                    digit = number.Substring(number.Length - 1, 1);
                                    // The units alone get an "and " prefix only when there are
                                    // three or more digits and the tens digit is 0, as in "105",
                                    // which reads "One Hundred and Five".
                                    if ((number.Length > 2) && (number.Substring(number.Length - 2, 1) == "0"))
                                    {
                                        text = "and ";
                                    }
                                    text += read1digitEn(digit);
                                    break;
                                case 2:
                                    digit = number.Substring(number.Length - 2, 2);
                                    // A nonzero tens digit replaces the units text with the full
                                    // two-digit reading, prefixed by "and " when there are more
                                    // than two digits. Example: "215" gives "and Fifteen", and the
                                    // hundreds step then makes "Two Hundred and Fifteen".
                                    text = (number.Length > 2 ? "and " : "") + read2digitEn(digit);
                                    break;
                                case 3:
                                    // Hundreds and thousands add a separating space only when
                                    // lower places produced text, so "1000" reads "One Thousand"
                                    // and "1234" reads "One Thousand Two Hundred and Thirty-Four".
                                    text = read1digitEn(digit) + " Hundred" + (text != string.Empty ? " " : "") + text;
                                    break;
                                case 4:
                                    text = read1digitEn(digit) + " Thousand" + (text != string.Empty ? " " : "") + text;
                                    break;
                            }
                    }
                // As in the Thai reader, " Million" is added only to a group that produced text.
                if (isOverMillion && text != string.Empty) text += " Million";
            }

            return text;
        }

        public static string NumberToCurrencyString(decimal value)
        {
            return NumberToCurrencyString(value, Language.Thai);
        }

        /// <summary>
        /// Builds the amount in words: the baht part, then the currency word, then either the
        /// satang part with its word or an ending that marks an exact amount. The Thai strings fill
        /// the same positions as " Bahts", " Satangs", " and " and " Only". Language.English
        /// selects English, and any other value gives Thai.
        /// </summary>
        public static string NumberToCurrencyString(decimal value, Language language)
        {
            string text = string.Empty;
            string bahtText = string.Empty;
            string satangText = string.Empty;

            // The value is rounded to APP_Config.CurrencyDecimalShow places. The baht part is its
            // floor, and the satang part is the remaining fraction times 100, rounded. Example,
            // after rounding to 1234.56: baht 1234 and satang 56, which reads in English as "One
            // Thousand Two Hundred and Thirty-Four Bahts and Fifty-Six Satangs". Baht amounts
            // beyond the int range become 0 through ToInt32.
            value = Math.Round(value, APP_Config.CurrencyDecimalShow);
            int bahtValue = ToInt32(Math.Floor(value));
            int satangValue = ToInt32(Math.Round((value - Math.Floor(value)) * 100));
            bahtText = bahtValue.ToString();
            // A zero satang leaves satangText empty, which selects the exact-amount ending below.
            if (satangValue > 0)
                satangText = satangValue.ToString();

            text = language == Language.English ? ReadNumberEn(bahtText) : ReadNumberTh(bahtText);
            text += language == Language.English ? " Bahts" : "บาท";
            if (satangText != string.Empty)
            {
                // The joining word is used only when there is a baht amount, so an amount under
                // one baht has no " and " between its parts.
                text += (bahtValue > 0 ? language == Language.English ? " and " : " " : "") + (language == Language.English ? ReadNumberEn(satangText) : ReadNumberTh(satangText));
                text += language == Language.English ? " Satangs" : "สตางค์";
            }
            else
            {
                text += language == Language.English ? " Only" : "ถ้วน";
            }
            // Trim removes the leading space that the English currency word leaves when the baht
            // text is empty.
            text = text.Trim();

            return text;
        }

        /// <summary>
        /// Returns an age in whole years from year and month only, measured against today's date.
        /// The year difference goes up by one when today's month is more than six months past the
        /// birth month, and down by one when the birth month is more than five months ahead of
        /// today's. A birthMonth of 0 or less skips this adjustment, and a birthYear of 0 or less
        /// returns 0. Example: birth month 2 with today in month 10 adds one; birth month 11 with
        /// today in month 3 subtracts one.
        /// </summary>
        public static decimal GetAges(int birthYear, int birthMonth)
        {
            decimal ages = 0;
            // DateTime.Year is always the Gregorian year, so birthYear is compared as a Gregorian
            // year too.
            int currentYear = ToInt32(DateTime.Today.Year.ToString(APP_Config.ChristianCultureInfo));
            int currentMonth = DateTime.Today.Month;

            if (birthYear > 0)
            {
                decimal ageYear = ToDecimal(currentYear - birthYear);
                if (birthMonth > 0)
                {
                    int ageMonth = 0;

                    if (currentMonth > birthMonth)
                    {
                        if ((currentMonth - birthMonth) > 6)
                        {
                            ageMonth++;
                        }
                    }
                    else
                    {
                        if ((birthMonth - currentMonth) > 5)
                        {
                            ageMonth--;
                        }
                    }

                    ages = ageYear + ageMonth;
                }
                else
                {
                    ages = ageYear;
                }
            }
            else
            {
                ages = 0;
            }

            return ages;
        }

        /// <summary>
        /// Case-insensitive, so "a5" gives PaperA5. Unknown text falls back to PaperA4, and the
        /// text must not be null. PaperSize is the Crystal Reports enum from
        /// CrystalDecisions.Shared.
        /// </summary>
        public static PaperSize TextToPaperSize(string paperSizeInText)
        {
            PaperSize paperSize = PaperSize.PaperA4;

            paperSizeInText = paperSizeInText.ToUpper();
            switch (paperSizeInText)
            {
                case "A4":
                    paperSize = PaperSize.PaperA4;
                    break;
                case "A5":
                    paperSize = PaperSize.PaperA5;
                    break;
                case "LETTER":
                    paperSize = PaperSize.PaperLetter;
                    break;
            }

            return paperSize;
        }

        /// <summary>
        /// Round price to the nearest quarter baht (.00, .25, .50, .75),
        /// ex: 12.20 = 12.25, 12.90 = 13.00
        /// </summary>
        public static decimal RoundPriceSatang25(decimal price)
        {
            decimal forRound = 0;

            decimal result = 0;
            // The fraction is always in [0, 1) because it comes from Math.Floor. Cut-offs at .13,
            // .38, .63 and .88 pick the quarter: 12.12 stays 12.00, 12.13 becomes 12.25, 12.40
            // becomes 12.50 and 12.88 becomes 13.00. Negative prices use the same fraction, so
            // -1.20 floors to -2 with a fraction of .80 and gives -1.25.
            decimal intPrice = Math.Floor(price);
            decimal floatPrice = price - intPrice;

            if (floatPrice >= 0.88m)
                intPrice++;
            else if (floatPrice >= 0.63m)
                forRound = 0.75m;
            else if (floatPrice >= 0.38m)
                forRound = .5m;
            else if (floatPrice >= 0.13m)
                forRound = .25m;
            else
                forRound = 0;

            result = intPrice + forRound;
            return result;
        }

        /// <summary>
        /// Round price to the nearest half baht, ex: 12.30 = 12.50
        /// </summary>
        public static decimal RoundPriceSatang50(decimal price)
        {
            decimal forRound = 0;
            decimal result = 0;
            decimal intPrice = Math.Floor(price);
            decimal floatPrice = price - intPrice;

            // A fraction of .75 or more moves up to the next baht, one above .25 becomes .50, and
            // .25 or less drops to .00. So 12.25 gives 12.00 while 12.26 gives 12.50, and 12.75
            // gives 13.00.
            if (floatPrice >= 0.75m)
                intPrice++;
            else if (floatPrice > 0.25m)
                forRound = .5m;

            result = intPrice + forRound;
            return result;
        }

        /// <summary>
        /// round price to .00, ex: 12.01 = 12.00
        /// </summary>
        public static decimal RoundPriceToBaht(decimal price)
        {
            // Math.Round on a decimal rounds halves to the even baht: 12.50 gives 12 and 13.50
            // gives 14.
            return Math.Round(price);
        }

        /// <summary>
        /// Last date of the previous month, ex. 10 June = 31 May
        /// </summary>
        public static DateTime GetLastDateOfLastMonth(DateTime date)
        {
            // Subtracting the day number always lands one day before the 1st, which is the last
            // day of the previous month. The time of day is kept unchanged.
            DateTime returnDate = date.AddDays(date.Day * -1);

            return returnDate;
        }

        /// <summary>
        /// First date of the month, ex. 9 Oct = 1 Oct
        /// </summary>
        public static DateTime GetFirstDateOfMonth(DateTime date)
        {
            // Because the previous step keeps the time of day, the result is the 1st at the
            // input's time, not at midnight.
            DateTime returnDate = GetLastDateOfLastMonth(date).AddDays(1);

            return returnDate;
        }
        /// <summary>
        /// Number of days of the previous month, ex. 1 Feb 2011 = 31 Jan 2011 = 31
        /// </summary>
        public static int GetLastMonthDays(DateTime date)
        {
            // The last day's number equals that month's length, so leap years follow from the
            // calendar: a date in March of a leap year gives 29.
            int lastMonthDays = GetLastDateOfLastMonth(date).Day;

            return lastMonthDays;
        }
        /// <summary>
        /// 1 Feb 2011 = 31 Jan 2011 = 01
        /// 1 Feb 2012 = 31 Jan 2012 = 01
        /// 
        /// 1 Jan 2011 = 31 Dec 2010 = 12
        /// </summary>
        public static int GetLastMonth(DateTime date)
        {
            int lastMonth = GetLastDateOfLastMonth(date).Month;

            return lastMonth;
        }
        /// <summary>
        /// 1 Feb 2011 = 31 Jan 2011 = 2011
        /// 1 Feb 2012 = 31 Jan 2012 = 2012
        /// 
        /// 1 Jan 2011 = 31 Dec 2010 = 2010
        /// </summary>
        public static int GetLastMonthYear(DateTime date)
        {
            int lastMonthYear = GetLastDateOfLastMonth(date).Year;

            return lastMonthYear;
        }

        /// <summary>
        /// input: 2020-09-28, 1 year => result: 2019-09-28 to 2020-09-28
        /// input: 2020-10-01, 6 months => result: 2020-04-01 to 2020-10-01
        /// </summary>
        public static DateRange GetPreviousDateRange(DateTime endDate, StandardDateRangeList dateRange)
        {
            // Counting endDate itself, the week range steps back 6 days to span seven dates, and
            // the two-week range steps back 13 days to span fourteen. Month and year ranges use
            // AddMonths and AddYears, which clamp to the month's last day, so one month before the
            // 31st of March is the last day of February. An enum value with no case leaves
            // FromDate as default(DateRange) held it.
            DateRange result = default(DateRange);
            
            result.ToDate = endDate;
            switch (dateRange)
            {
                case StandardDateRangeList.OneDay:
                    result.FromDate = result.ToDate;
                    break;
                case StandardDateRangeList.OneWeeks:
                    result.FromDate = result.ToDate.AddDays(-6);
                    break;
                case StandardDateRangeList.TwoWeeks:
                    result.FromDate = result.ToDate.AddDays(-13);
                    break;

                case StandardDateRangeList.OneMonths:
                    result.FromDate = result.ToDate.AddMonths(-1);
                    break;
                case StandardDateRangeList.TwoMonths:
                    result.FromDate = result.ToDate.AddMonths(-2);
                    break;
                case StandardDateRangeList.ThreeMonths:
                    result.FromDate = result.ToDate.AddMonths(-3);
                    break;
                case StandardDateRangeList.SixMonths:
                    result.FromDate = result.ToDate.AddMonths(-6);
                    break;

                case StandardDateRangeList.OneYears:
                    result.FromDate = result.ToDate.AddYears(-1);
                    break;
                case StandardDateRangeList.TwoYears:
                    result.FromDate = result.ToDate.AddYears(-2);
                    break;
                    
            }
            return result;
        }
        #endregion
    }
}
