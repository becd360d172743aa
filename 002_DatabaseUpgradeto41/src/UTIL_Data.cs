/*
 * Static helpers that turn loosely typed values into numbers, dates and booleans, returning zero
 * or a default instead of throwing. They also format decimals and spell out money amounts in Thai
 * or English words. NumberToCurrencyString splits an amount into whole and hundredth parts through
 * ToInt32 and passes each digit string to ReadNumberTh or ReadNumberEn. Those readers recurse on
 * six-digit groups, flagging the high group so the million word is appended, and build each group
 * from the private one- and two-digit word helpers. The rest round prices to quarter, half or
 * whole units, zero-pad integers and estimate an age from a birth year and month, with no state
 * shared between calls.
 */
using System;

/// <summary>
/// Data Library Class
/// </summary>
namespace Database_Upgrade_to_4_1
{
	/// <summary>
	/// Summary description for UTIL_Data.
	/// </summary>
	public class UTIL_Data : UTIL_BASE
	{
		/// <summary>
		/// Holds no state; every member is static and is called through the class name.
		/// </summary>
		public UTIL_Data()
		{
		}

        /// <summary>
        /// Convert string to int type.
        /// </summary>
        public static int StringToInt(string text)
        {
            int number = 0;

            // Null, empty or unparsable text all yield 0; parsing follows the current culture, and
            // a value outside the int range also lands in the catch and gives 0.
            if (text != string.Empty)
            {
                try
                {
                    number = Convert.ToInt32(text);
                }
                catch
                {
                    number = 0;
                }
            }

            return number;
        }

        /// <summary>
        /// Convert string to decimal type.
        /// </summary>
        public static decimal StringToDecimal(string text)
        {
            decimal number = 0;

            // Same fallback as StringToInt: null, empty, non-numeric or out-of-range text returns
            // 0.
            if (text != string.Empty)
            {
                try
                {
                    number = Convert.ToDecimal(text);
                }
                catch
                {
                    number = 0;
                }
            }

            return number;
        }

        /// <summary>
        /// Convert decimal to string
        /// </summary>
        public static string ToProperText(decimal value, int decimalNumber)
        {
            string returnValue = string.Empty;

            // Fraction above the floor; it is zero only for whole numbers, and for negatives it is
            // measured up from the lower integer, so -1.25 gives 0.75 and takes the fractional
            // path.
            decimal decimalValue = value - Math.Floor(Convert.ToDecimal(value));

            try
            {
                if (decimalValue > 0)
                {
                    if (decimalNumber > -1)
                    {
                        // Math.Round on a decimal rounds halves to even, so 2.125 to 2 places
                        // gives 2.12; a decimalNumber above 28 makes Math.Round throw, which the
                        // empty catch turns into an empty string.
                        decimal returnNumber = Math.Round(value, decimalNumber);

                        // Above four places, digits are cut to 2 or 4 places when the unrounded
                        // value has no more precision: with 6 places, 1.5 prints 1.50, 1.2345
                        // prints 1.2345 and 1.23456 prints 1.234560, testing the value times 10000
                        // and then times 100 for a fraction.
                        if (decimalNumber > 4)
                        {
                            decimal multipleNumber = value * 10000;
                            decimal decimalMultipleValue = multipleNumber - Math.Floor(Convert.ToDecimal(multipleNumber));
                            if (decimalMultipleValue != 0)
                            {
                                returnValue = returnNumber.ToString("0." + RepeatString("0", decimalNumber));
                            }
                            else
                            {
                                multipleNumber = value * 100;
                                decimalMultipleValue = multipleNumber - Math.Floor(Convert.ToDecimal(multipleNumber));
                                if (decimalMultipleValue != 0)
                                {
                                    returnValue = returnNumber.ToString("0." + RepeatString("0", 4));
                                }
                                else
                                {
                                    returnValue = returnNumber.ToString("0." + RepeatString("0", 2));
                                }
                            }
                        }
                        else
                        {
                            // From one to four places the format holds exactly decimalNumber zero
                            // placeholders, so 2.5 with 3 places prints 2.500, using the current
                            // culture's separator.
                            returnValue = returnNumber.ToString("0." + RepeatString("0", decimalNumber));
                        }
                    }
                    else
                    {
                        // A negative decimalNumber, the default of the short overloads, keeps the
                        // decimal's own digits and strips trailing zeros: 2.500m prints 2.500 and
                        // trims to 2.5. The fraction is non-zero here, so a non-zero digit ends
                        // the loop before it can reach the separator.
                        returnValue = value.ToString();
                        while (returnValue.Substring(returnValue.Length - 1, 1) == "0")
                        {
                            returnValue = returnValue.Substring(0, returnValue.Length - 1);
                        }
                    }
                }
                else
                {
                    // Whole values print as an integer with no separator; beyond the int range
                    // Convert.ToInt32 throws and the empty catch leaves an empty string.
                    returnValue = Convert.ToInt32(value).ToString();
                }
            }
            catch
            {
            }

            return returnValue;
        }

        /// <summary>
        /// The one-argument overloads pass -1, selecting the trailing-zero trim path.
        /// </summary>
        public static string ToProperText(decimal value)
        {
            return ToProperText(value, -1);
        }

        /// <summary>
        /// Object input goes through ToDecimal(object), so null, DBNull or unparsable input prints
        /// as 0.
        /// </summary>
        public static string ToProperText(object value, int decimalNumber)
        {
            return ToProperText(ToDecimal(value), decimalNumber);
        }

        public static string ToProperText(object value)
        {
            return ToProperText(ToDecimal(value), -1);
        }

        /// <summary>
        /// Convert value to decimal type
        /// </summary>
        public static decimal ToDecimal(string value)
        {
            decimal returnValue = 0;
            // Null, empty and a bare sign or decimal point all give 0; any other text
            // Convert.ToDecimal rejects or cannot fit also falls to 0 through the empty catch.
            if (value != null)
            {
                if (value != string.Empty)
                {
                    if (value == "+" || value == "-" || value == ".")
                    {
                        returnValue = 0;
                    }
                    else
                    {
                        try
                        {
                            returnValue = Convert.ToDecimal(value);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            return returnValue;
        }

        public static decimal ToDecimal(object value)
        {
            decimal returnValue = 0;
            // DBNull prints as an empty string, so it gives 0 like null; strings parse in the
            // current culture, and a type without IConvertible makes Convert throw, which leaves
            // 0.
            if ((value != null) && (value.ToString() != string.Empty))
            {
                if (value.ToString() == "+" || value.ToString() == "-" || value.ToString() == ".")
                {
                    returnValue = 0;
                }
                else
                {
                    try
                    {
                        returnValue = Convert.ToDecimal(value);
                    }
                    catch
                    {
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Convert value to int32 type
        /// </summary>
        public static int ToInt32(object value)
        {
            int returnValue = 0;
            // Unlike ToDecimal, a lone "." is not special-cased; it fails to parse and gives 0.
            // Numeric values are rounded by Convert.ToInt32 with halves going to the even
            // neighbour (2.5 gives 2, 3.5 gives 4), while a string such as "2.5" fails and gives
            // 0.
            if ((value != null) && (value.ToString() != string.Empty))
            {
                if (value.ToString() == "+" || value.ToString() == "-")
                {
                    returnValue = 0;
                }
                else
                {
                    try
                    {
                        returnValue = Convert.ToInt32(value);
                    }
                    catch
                    {
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Convert value to datetime type
        /// </summary>
        public static DateTime ToDateTime(object value)
        {
            DateTime dateTime = new DateTime();
            // Null, empty, unparsable or unconvertible input returns new DateTime(), which is
            // DateTime.MinValue, so failure shows only as that value.
            if ((value != null) && (value.ToString() != string.Empty))
            {
                try
                {
                    dateTime = Convert.ToDateTime(value);
                }
                catch
                {
                }
            }
            return dateTime;
        }

        /// <summary>
        /// Convert value to bool type
        /// </summary>
        public static bool ToBoolean(object value)
        {
            bool returnValue = false;
            // Strings must be "True" or "False" in any letter case and numbers are true when
            // non-zero; an empty string or a numeric string such as "1" throws inside Convert and
            // yields false.
            if (value != null)
            {
                try
                {
                    returnValue = Convert.ToBoolean(value);
                }
                catch
                {
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Repeat string by repeat count
        /// </summary>
        public static string RepeatString(string text, int repeatNumber)
        {
            string returnValue = string.Empty;

            // A zero or negative count skips the loop and returns an empty string.
            for (int i = 0; i < repeatNumber; ++i)
            {
                returnValue += text;
            }

            return returnValue;
        }

        /// <summary>
        /// Zero the leading of number by numberLength
        /// </summary>
        public static string ZeroLeadingNumber(int value, int digitNumber)
        {
            string returnValue = string.Empty;

            // Pads with digitNumber - 1 zeros, then keeps the rightmost digitNumber characters:
            // (7, 3) builds 007 and keeps 007, while (1234, 3) builds 001234 and keeps 234, so
            // wider values lose their leading digits. Math.Abs drops the sign, so -7 also gives
            // 007.
            returnValue += RepeatString("0", digitNumber - 1);
            value = Math.Abs(value);
            returnValue += value.ToString().Trim();
            returnValue = returnValue.Substring(returnValue.Length - digitNumber, digitNumber);

            return returnValue;
        }

        /// <summary>
        /// Get name of Thai's date time by month
        /// </summary>
        public static string GetNameOfThaiMonth(int month)
        {
            string returnValue = string.Empty;

            // Months outside 1 to 12 return an empty string.
            switch (month)
            {
                case 1:
                    returnValue = "มกราคม";
                    break;
                case 2:
                    returnValue = "กุมภาพันธ์";
                    break;
                case 3:
                    returnValue = "มีนาคม";
                    break;
                case 4:
                    returnValue = "เมษายน";
                    break;
                case 5:
                    returnValue = "พฤษภาคม";
                    break;
                case 6:
                    returnValue = "มิถุนายน";
                    break;
                case 7:
                    returnValue = "กรกฎาคม";
                    break;
                case 8:
                    returnValue = "สิงหาคม";
                    break;
                case 9:
                    returnValue = "กันยายน";
                    break;
                case 10:
                    returnValue = "ตุลาคม";
                    break;
                case 11:
                    returnValue = "พฤศจิกายน";
                    break;
                case 12:
                    returnValue = "ธันวาคม";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Read one digit number of thai text
        /// </summary>
        private static string read1digitTh(string number)
        {
            string returnValue = string.Empty;

            // Digit characters 1 to 9 map to Thai words; 0 and any other text give an empty
            // string, which is how zero digits vanish from the composed readings.
            switch (number)
            {
                case "1":
                    returnValue = "หนึ่ง";
                    break;
                case "2":
                    returnValue = "สอง";
                    break;
                case "3":
                    returnValue = "สาม";
                    break;
                case "4":
                    returnValue = "สี่";
                    break;
                case "5":
                    returnValue = "ห้า";
                    break;
                case "6":
                    returnValue = "หก";
                    break;
                case "7":
                    returnValue = "เจ็ด";
                    break;
                case "8":
                    returnValue = "แปด";
                    break;
                case "9":
                    returnValue = "เก้า";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Read two digits number of thai text
        /// </summary>
        private static string read2digitTh(string twoDigitsNumber)
        {
            string returnValue = string.Empty;

            // Expects at least two characters; a shorter string makes Substring throw.
            string firstDigit = twoDigitsNumber.Substring(0, 1);
            string secondDigit = twoDigitsNumber.Substring(1, 1);

            // A tens digit of 0 reads only the units. Tens 1 is the plain tens word with no digit
            // word before it, tens 2 has its own prefix, and other tens digits put the digit word
            // first. A units 1 after a non-zero tens digit uses the fixed ending in the literals
            // instead of read1digitTh("1"), and a units 0 adds nothing.
            switch (firstDigit)
            {
                case "0":
                    returnValue = read1digitTh(secondDigit);
                    break;
                case "1":
                    if (secondDigit == "1")
                    {
                        returnValue = "สิบเอ็ด";
                    }
                    else
                    {
                        returnValue = "สิบ";
                        returnValue += read1digitTh(secondDigit);
                    }
                    break;
                case "2":
                    if (secondDigit == "1")
                    {
                        returnValue = "ยี่สิบเอ็ด";
                    }
                    else
                    {
                        returnValue = "ยี่สิบ";
                        returnValue += read1digitTh(secondDigit);
                    }
                    break;
                default:
                    returnValue = read1digitTh(firstDigit);
                    if (secondDigit == "1")
                    {
                        returnValue += "สิบเอ็ด";
                    }
                    else
                    {
                        returnValue += "สิบ";
                        returnValue += read1digitTh(secondDigit);
                    }
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Read number of thai text
        /// </summary>
        public static string ReadNumberTh(string number)
        {
            return ReadNumberTh(number, false);
        }

        /// <summary>
        /// isOverMillion marks a group above the last six digits whose reading must end with the
        /// million word; the one-argument overload passes false. The input must be plain digits.
        /// </summary>
        public static string ReadNumberTh(string number, bool isOverMillion)
        {
            string returnValue = string.Empty;

            if (number.Length > 6)
            {
                // Everything before the last six digits is the millions group: for "1250000" it is
                // "1" and the rest is "250000".
                string readMillion = number.Substring(0, number.Length - 6);
                string readLessMillion = number.Substring(number.Length - 6, 6);

                returnValue = ReadNumberTh(readLessMillion, false);
                // The millions part is put before the part below a million, so a digit string of
                // any length is read in groups of six. The high group gets the "ล้าน" suffix.
                returnValue = ReadNumberTh(readMillion, true) + returnValue;
            }
            else if (number.Length == 1 && isOverMillion)
            {
                // A one-digit millions group is read directly with the million word; longer
                // millions groups go through the loop below with the flag set.
                returnValue = read1digitTh(number) + "ล้าน";
            }
            else
            {
                // Walks from the units digit (digit = 1) leftwards, prefixing each non-zero
                // digit's word and place word, so zero digits add nothing and an all-zero string
                // returns empty. Place words cover six positions, matching the group size.
                for (int digit = 1; digit <= number.Length; ++digit)
                {
                    string digitText = number.Substring((number.Length - digit), 1);

                    int digitValue = ToInt32(digitText);
                    if (digitValue > 0)
                    {
                        switch (digit)
                        {
                            case 1:
                                returnValue = read1digitTh(digitText) + returnValue;
                                break;
                            case 2:
                                // The tens step rereads the last two digits as a pair and replaces
                                // the result so far, which held only the units word; units always
                                // run first, so nothing else is lost. In a millions group the
                                // million word follows these two digits.
                                digitText = number.Substring((number.Length - 2), 2);
                                returnValue = read2digitTh(digitText);
                                if (isOverMillion)
                                {
                                    returnValue += "ล้าน";
                                }
                                break;
                            case 3:
                                returnValue = read1digitTh(digitText) + "ร้อย" + returnValue;
                                break;
                            case 4:
                                returnValue = read1digitTh(digitText) + "พัน" + returnValue;
                                break;
                            case 5:
                                returnValue = read1digitTh(digitText) + "หมื่น" + returnValue;
                                break;
                            case 6:
                                returnValue = read1digitTh(digitText) + "แสน" + returnValue;
                                break;
                        }
                    }
                }
                // Adds the million word when the tens step did not, as when the tens digit is 0 in
                // "100" or "5000", and the EndsWith check prevents adding it twice.
                if (isOverMillion && returnValue != string.Empty && !returnValue.EndsWith("ล้าน", StringComparison.Ordinal))
                {
                    returnValue += "ล้าน";
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Read one digit number of english text
        /// </summary>
        private static string read1digitEn(string number)
        {
            string returnValue = string.Empty;

            // 0 and unknown text yield an empty string, so zero digits drop out of English
            // readings too.
            switch (number)
            {
                case "1":
                    returnValue = "One";
                    break;
                case "2":
                    returnValue = "Two";
                    break;
                case "3":
                    returnValue = "Three";
                    break;
                case "4":
                    returnValue = "Four";
                    break;
                case "5":
                    returnValue = "Five";
                    break;
                case "6":
                    returnValue = "Six";
                    break;
                case "7":
                    returnValue = "Seven";
                    break;
                case "8":
                    returnValue = "Eight";
                    break;
                case "9":
                    returnValue = "Nine";
                    break;
                default:
                    returnValue = "";
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Read two digits number of english text
        /// </summary>
        private static string read2digitEn(string twoDigitsNumber)
        {
            string returnValue = string.Empty;

            string firstDigit = twoDigitsNumber.Substring(0, 1);
            string secondDigit = twoDigitsNumber.Substring(1, 1);

            // Tens 1 maps the pair straight to Ten through Nineteen. Tens 2 to 9 give the tens
            // word, a hyphen only when the units digit is non-zero, then the units word, so 40
            // reads Forty and 45 reads Forty-Five.
            switch (firstDigit)
            {
                case "0":
                    returnValue = read1digitEn(secondDigit);
                    break;
                case "1":
                    switch (secondDigit)
                    {
                        case "0":
                            returnValue = "Ten";
                            break;
                        case "1":
                            returnValue = "Eleven";
                            break;
                        case "2":
                            returnValue = "Twelve";
                            break;
                        case "3":
                            returnValue = "Thirteen";
                            break;
                        case "4":
                            returnValue = "Fourteen";
                            break;
                        case "5":
                            returnValue = "Fifteen";
                            break;
                        case "6":
                            returnValue = "Sixteen";
                            break;
                        case "7":
                            returnValue = "Seventeen";
                            break;
                        case "8":
                            returnValue = "Eighteen";
                            break;
                        case "9":
                            returnValue = "Nineteen";
                            break;
                        default:
                            break;
                    }
                    break;
                case "2":
                    returnValue = "Twenty" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                case "3":
                    returnValue = "Thirty" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                case "4":
                    returnValue = "Forty" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                case "5":
                    returnValue = "Fifty" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                case "6":
                    returnValue = "Sixty" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                case "7":
                    returnValue = "Seventy" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                case "8":
                    returnValue = "Eighty" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                case "9":
                    returnValue = "Ninety" + (secondDigit == "0" ? "" : "-") + read1digitEn(secondDigit);
                    break;
                default:
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Read number of english text
        /// </summary>
        public static string ReadNumberEn(string number)
        {
            return ReadNumberEn(number, false);
        }

        /// <summary>
        /// isOverMillion has the same meaning as in ReadNumberTh; the input must be plain digits.
        /// </summary>
        public static string ReadNumberEn(string number, bool isOverMillion)
        {
            string returnValue = string.Empty;

            if (number.Length > 6)
            {
                string readMillion = number.Substring(0, number.Length - 6);
                string readLessMillion = number.Substring(number.Length - 6, 6);

                returnValue = ReadNumberEn(readLessMillion, false);
                // A single space joins the millions words to the rest only when the rest is
                // non-empty, so "3000000" reads Three Million and "1500000" reads One Million Five
                // Hundred Thousand.
                returnValue = ReadNumberEn(readMillion, true) + (returnValue != string.Empty ? " " : "") + returnValue;
            }
            else if (number.Length == 1 && isOverMillion)
            {
                returnValue = read1digitEn(number) + " Million";
            }
            else if (number.Length == 6)
            {
                // Six digits split into a thousands half and a hundreds half, each read as a
                // three-digit string; an all-zero thousands half is omitted, so "000250" reads Two
                // Hundred and Fifty and "125005" reads One Hundred and Twenty-Five Thousand and
                // Five.
                string readThousand = number.Substring(0, 3);
                string readLessThousand = number.Substring(3, 3);

                returnValue = ReadNumberEn(readLessThousand, false);
                string thousandText = ReadNumberEn(readThousand, false);
                returnValue = (thousandText != string.Empty ? thousandText + " Thousand" + (returnValue != string.Empty ? " " : "") : "") + returnValue;
            }
            else if (number.Length == 5)
            {
                // Five digits read the first two as one pair through read2digitEn and the last
                // three recursively: "12345" reads Twelve Thousand Three Hundred and Forty-Five,
                // and "12000" reads Twelve Thousand since the empty remainder adds no space.
                string readThousand = number.Substring(0, 2);
                string readLessThousand = number.Substring(2, 3);

                returnValue = ReadNumberEn(readLessThousand, false);
                returnValue = read2digitEn(readThousand) + " Thousand" + (returnValue != string.Empty ? " " : "") + returnValue;
            }
            else
            {
                // Up to four digits are built units first. The units step writes "and " before the
                // units word only when the string has three or more digits and its tens digit is
                // 0, so "105" reads One Hundred and Five.
                for (int digit = 1; digit <= number.Length; ++digit)
                {
                    string digitText = number.Substring((number.Length - digit), 1);

                    int digitValue = ToInt32(digitText);
                    if (digitValue > 0)
                    {
                        switch (digit)
                        {
                            case 1:
                                digitText = number.Substring((number.Length - 1), 1);
                                if (number.Length > 2)
                                {
                                    if (number.Substring((number.Length - 2), 1) == "0")
                                    {
                                        returnValue = "and ";
                                    }
                                }
                                returnValue += read1digitEn(digitText);
                                break;
                            case 2:
                                digitText = number.Substring((number.Length - 2), 2);
                                // With a non-zero tens digit, this replaces the units word with
                                // the pair reading, prefixed by "and " on strings of three or more
                                // digits: "125" reads One Hundred and Twenty-Five, while "50"
                                // reads just Fifty. A millions group gets its Million word here.
                                returnValue = (number.Length > 2 ? "and " : "") + read2digitEn(digitText);
                                if (isOverMillion)
                                {
                                    returnValue += " Million";
                                }
                                break;
                            case 3:
                                // Hundreds and thousands add a space only when something follows:
                                // "1234" reads One Thousand Two Hundred and Thirty-Four, and
                                // "2500" reads Two Thousand Five Hundred.
                                returnValue = read1digitEn(digitText) + " Hundred" + (returnValue != string.Empty ? " " : "") + returnValue;
                                break;
                            case 4:
                                returnValue = read1digitEn(digitText) + " Thousand" + (returnValue != string.Empty ? " " : "") + returnValue;
                                break;
                        }
                    }
                }
                // Appends Million when the tens step did not, as for a millions group of "100" or
                // "1000", and the EndsWith check stops a second one.
                if (isOverMillion && returnValue != string.Empty && !returnValue.EndsWith(" Million", StringComparison.Ordinal))
                {
                    returnValue += " Million";
                }
            }

            return returnValue;
        }

        public static string NumberToCurrencyString(decimal value)
        {
            // Without a language argument the wording is Thai.
            return NumberToCurrencyString(value, Language.Thai);
        }
        
        public static string NumberToCurrencyString(decimal value, Language language)
        {
            string returnValue = string.Empty;

            string bahtText = string.Empty;
            string satangText = string.Empty;

            // The whole part comes from Math.Floor and the hundredths from the fraction times 100,
            // rounded halves to even. So 1234.50 gives 1234 and 50, and 0.125 gives 12. A whole
            // part beyond the int range fails inside ToInt32 and becomes 0.
            int bahtValue = ToInt32(Math.Floor(value));
            int satangValue = ToInt32(Math.Round((value - Math.Floor(value)) * 100));

            bahtText = bahtValue.ToString();
            // A zero hundredths part leaves satangText empty, which selects the Only ending below
            // instead of a hundredths reading.
            if (satangValue > 0)
            {
                satangText = satangValue.ToString();
            }

            // Any Language value other than English takes the Thai branch at each of these
            // choices.
            returnValue = language == Language.English ? ReadNumberEn(bahtText) : ReadNumberTh(bahtText);
            returnValue += language == Language.English ? " Bahts" : "บาท";
            if (satangText != string.Empty)
            {
                // The separator before the hundredths is " and " in English and a space in Thai,
                // and is left out when the whole part is 0. In English, 1234.50 reads One Thousand
                // Two Hundred and Thirty-Four Bahts and Fifty Satangs, and 20 reads Twenty Bahts
                // Only.
                returnValue += (bahtValue > 0 ? language == Language.English ? " and " : " " : "");
                returnValue += language == Language.English ? ReadNumberEn(satangText) : ReadNumberTh(satangText);
                returnValue += language == Language.English ? " Satangs" : "สตางค์";
            }
            else
            {
                returnValue += language == Language.English ? " Only" : "ถ้วน";
            }

            // Trim removes outer spaces left by joined pieces, such as the leading space of "
            // Bahts" when the whole part reads as empty.
            returnValue = returnValue.Trim();

            return returnValue;
        }

        public static decimal GetAges(int birthYear, int birthMonth)
        {
            decimal ages = 0;

            // DateTime.Year is always a Gregorian year, and formatting it with a fixed culture and
            // parsing it back gives the same number, so birthYear is compared as a Gregorian year.
            int currentYear = ToInt32(DateTime.Today.Year.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-GB")));
            int currentMonth = DateTime.Today.Month;
            
            // A birth year of zero or less returns 0; a birth month of zero or less uses the plain
            // year difference.
            if (birthYear > 0)
            {
                decimal ageYear = ToDecimal(currentYear - birthYear);
                if (birthMonth > 0)
                {
                    int ageMonth = 0;

                    // The year difference moves by at most one: more than six months past the
                    // birth month adds one, and more than five months before it subtracts one.
                    // With birth month 2 and current month 9 the gap is 7 and one is added; with
                    // birth month 10 and current month 3 the gap is 7 and one is subtracted; equal
                    // months add nothing.
                    if (currentMonth > birthMonth)
                    {
                        if (currentMonth - birthMonth > 6)
                        {
                            ageMonth += 1;
                        }
                    }
                    else
                    {
                        if (birthMonth - currentMonth > 5)
                        {
                            ageMonth -= 1;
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
        /// ปัดราคาสองหลักสุดท้างเป็น 25 สตางค์
        /// ถ้า 0 - 12 สตางค์  ปัดเป็น 0  สตางค์
        /// ถ้า 13 - 37 สตางค์ ปัดเป็น 25 สตางค์
        /// ถ้า 38 - 62 สตางค์ ปัดเป็น 50 สตางค์
        /// ถ้า 63 - 87 สตางค์ ปัดเป็น 75 สตางค์
        /// ถ้า 88 - 99 สตางค์ ปัดเป็น 1 บาท
        /// </summary>
        public static decimal RoundPriceSatang25(decimal price)
        {
            decimal returnValue = 0;
            decimal addValue = 0;
            decimal intPrice = Math.Floor(price);
            decimal floatPrice = price - intPrice;
            // Thresholds compare the fraction above Math.Floor with exact decimals: 10.12 gives
            // 10, 10.125 still gives 10, 10.40 gives 10.50 and 10.90 gives 11. A negative price is
            // measured from the lower whole number, so -1.20 has fraction 0.80 and becomes -2 +
            // 0.75 = -1.25.
            if (floatPrice >= 0.88M)
            {
                intPrice += 1;
            }
            else if (floatPrice >= 0.63M)
            {
                addValue = 0.75M;
            }
            else if (floatPrice >= 0.38M)
            {
                addValue = 0.5M;
            }
            else if (floatPrice >= 0.13M)
            {
                addValue = 0.25M;
            }
            else
            {
                addValue = 0M;
            }

            returnValue = intPrice + addValue;

            return returnValue;
        }
        /// <summary>
        /// ปัดราคาสองหลักสุดท้างเป็น 50 สตางค์
        /// 0 - 24 สตางค์ เป็น 0 สตางค์
        /// 25 - 74 สตางค์ เป็น 50 สตางค์
        /// 75 - 99 สตางค์ เป็น 1 บาท
        /// </summary>
        public static decimal RoundPriceSatang50(decimal price)
        {
            decimal returnValue = 0;
            
            decimal addValue = 0;
            decimal intPrice = Math.Floor(price);
            decimal floatPrice = price - intPrice;
            // A fraction from 0.25 up to 0.75 becomes a half, 0.75 and above carries to the next
            // whole number, and anything lower drops: 3.20 gives 3, 3.30 gives 3.5 and 3.80 gives
            // 4. Negatives are measured from the lower whole number, as above.
            if (floatPrice >= 0.75M)
            {
                intPrice += 1;
            }
            else if (floatPrice >= 0.25M)
            {
                addValue = 0.5M;
            }

            returnValue = intPrice + addValue;
         
            return returnValue;
        }
        /// <summary>
        /// ปัดราคาเป็นบาท
        /// 0 - 49 สตางค์ เป็น 0 สตางค์
        /// 50 - 99 สตางค์ เป็น 1 บาท
        /// </summary>
        public static decimal RoundPriceToBaht(decimal price)
        {
            // AwayFromZero sends exact halves outward, so 2.50 gives 3 and -2.50 gives -3, where
            // the default banker's rounding would give 2 and -2; other values go to the nearest
            // whole number.
            return Math.Round(price, 0, MidpointRounding.AwayFromZero);
        }
    }
}
