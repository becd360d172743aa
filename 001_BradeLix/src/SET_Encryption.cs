/*
 * Turns codes made of A–Z and 0–9 into scrambled strings and back, for license identifiers and
 * verification codes. Every scheme maps a character to a serial from 0 to 35 (digits 0–9, letters
 * 10–35) and adds a per-position key value taken from one of three lookup tables, wrapping at 36.
 * Decryption subtracts the same values. Encryption and Decryption cycle through a caller-supplied
 * key and can pad to a fixed length with a trailing length character. EncryptCodeAndNumber and
 * MakeVerificationCode hide a number instead: its digits are letter-encoded, used as the key and
 * appended, then everything is shifted again by random characters that are appended so the
 * matching decrypt method can undo both layers.
 */
using System;
using System.Threading;

namespace BradeLix
{
    public static class SET_Encryption
    {
        /// <summary>
        /// Digit-to-letter table where index n holds the replacement for digit n, so "07" encodes
        /// as NumbersEncoding[0] + NumbersEncoding[7] = "TX".
        /// </summary>
        static string[] NumbersEncoding = new string[] { "T", "E", "W", "I", "Q", "P", "V", "X", "Y", "M" };

        /**********************************************************/
        // Encryption/decryption methods
        /**********************************************************/
        enum EncryptKeyValueA
        {
            // All letters (upper-upper)		
            A = 6, B = 5, C = 4, D = 3, E = 2, F = 1,
            G = 6, H = 5, I = 4, J = 3, K = 2, L = 1,
            M = 6, N = 5, O = 4, P = 3, Q = 2, R = 1,
            S = 6, T = 5, U = 4, V = 3, W = 2, X = 1,
            Y = 6, Z = 5,
            // All digits
            Zero = 4, One = 3, Two = 2, Three = 1,
            Four = 6, Five = 5, Six = 4, Seven = 3, Eight = 2, Nine = 1
        }

        /// <summary>
        /// Each table gives a shift for every letter and digit, and values repeat, so different key
        /// characters can produce the same shift.
        /// </summary>
        enum EncryptKeyValueB
        {
            // All letters (upper-upper)		
            A = 3, B = 8, C = 7, D = 4, E = 2, F = 4,
            G = 2, H = 8, I = 3, J = 8, K = 7, L = 4,
            M = 2, N = 4, O = 2, P = 8, Q = 3, R = 8,
            S = 7, T = 4, U = 2, V = 4, W = 2, X = 8,
            Y = 3, Z = 8,
            // All digits
            Zero = 7, One = 4, Two = 2, Three = 4,
            Four = 2, Five = 8, Six = 3, Seven = 8, Eight = 7, Nine = 4
        }

        /// <summary>
        /// This is the only table the number-merging methods use, and because it contains 0, some
        /// key characters leave a position unchanged.
        /// </summary>
        enum EncryptKeyValueC
        {
            // All letters (upper-upper)		
            A = 1, B = 3, C = 8, D = 7, E = 9, F = 4, G = 2, H = 6, I = 5, J = 0, K = 1, L = 3,
            M = 8, N = 7, O = 9, P = 4, Q = 2, R = 6, S = 5, T = 0, U = 1, V = 3, W = 8, X = 7,
            Y = 9, Z = 4,
            // All digits
            Zero = 2, One = 6, Two = 5, Three = 0,
            Four = 1, Five = 3, Six = 8, Seven = 7, Eight = 9, Nine = 4
        }

        /// <summary>
        /// Chooses which of the three key tables the shared loop in Encryption reads.
        /// </summary>
        public enum EncryptionMethod
        {
            Method_A,
            Method_B,
            Method_C,
        }

        /// <summary>
        /// Inserts a dash between groups of partLength characters without adding a trailing dash;
        /// for example, "ABCDEFG" with 3 becomes "ABC-DEF-G".
        /// </summary>
        public static string FormatCodeText(string codeText, int partLength)
        {
            string str = string.Empty;
            int x = 1;
            for (int i = 0; i < codeText.Length; i++)
            {
                if (x > partLength)
                {
                    str += "-";
                    x = 1;
                }
                str += codeText[i];
                x++;
            }
            return str;
        }

        /// <summary>
        /// Uppercases the input, then keeps only ASCII letters and digits and drops dashes, spaces
        /// and everything else; for example, "ab-12 c" becomes "AB12C".
        /// </summary>
        public static string TrimCodeText(string codeText)
        {
            string str = string.Empty;
            codeText = codeText.ToUpper();
            // Trim out 0-9 every letters
            for (int i = 0; i < codeText.Length; i++)
            {
                if ((codeText[i] >= '0' && codeText[i] <= '9') || (codeText[i] >= 'A' && codeText[i] <= 'Z'))
                {
                    str += codeText[i].ToString();
                }
            }
            return str;
        }

        public static string GetHDDSerialNumber()
        {
            string str = string.Empty;
            // Only the first entry of the loaded drive list is used for the returned serial.
            IOEx.DriveListEx drvList = new IOEx.DriveListEx();
            drvList.Load();
            IOEx.DriveInfoEx[] drives = drvList.ToArray();
            str = drives[0].SerialNumber;

            return str;
        }

        /// <summary>
        /// Builds the zero padding for get_full_code; a count of zero or less returns an empty
        /// string.
        /// </summary>
        static string repeat_string(string text, int repeatNumber)
        {
            string str = string.Empty;
            for (int i = 0; i < repeatNumber; i++)
                str += text;

            return str;
        }

        /// <summary>
        /// Encodes a length as one character, with 0–25 becoming 'A'–'Z' and 26 and above becoming
        /// digits; for example, 23 gives 'X' and 28 gives '2'.
        /// </summary>
        static string get_length_code(int codeLength)
        {
            string str = string.Empty;
            if (codeLength > 25)
            {
                str = ((char)(codeLength + 48 - 26)).ToString();
            }
            else
            {
                str = ((char)(codeLength + 65)).ToString();
            }
            return str;
        }

        /// <summary>
        /// Reverses get_length_code, treating any character below 'A' as a digit, so '2' (50) gives
        /// 50 - 48 + 26 = 28 and 'X' gives 23. Convert.ToChar needs the string to be exactly one
        /// character long.
        /// </summary>
        static int get_code_length(string lengthCode)
        {
            int x = 0;
            x = Convert.ToChar(lengthCode);
            if (x < 65)
            {
                x = x - 48 + 26;
            }
            else
            {
                x = x - 65;
            }
            return x;
        }

        /// <summary>
        /// Forces the code to exactly length characters, and when addLengthCode is set, the last
        /// character records how many real characters were kept. For example, "ABC" with length 6
        /// gives a=5, is padded to "ABC00", then gets get_length_code(3)='D' for "ABC00D". A longer
        /// code is cut to a characters and records a.
        /// </summary>
        static string get_full_code(string code, int length, bool addLengthCode)
        {
            string fullCode = string.Empty;
            int n = code.Length;
            int a = addLengthCode ? length - 1 : length;
            if (code.Length < a)
            {
                fullCode = code + repeat_string("0", a - n);
                if (addLengthCode)
                    fullCode += get_length_code(n);
            }
            else if (code.Length > a)
            {
                fullCode = code.Substring(0, a);
                if (addLengthCode)
                    fullCode += get_length_code(a);
            }
            else
            {
                fullCode = code;
                if (addLengthCode)
                    fullCode += get_length_code(n);
            }

            return fullCode;
        }

        /// <summary>
        /// Characters outside uppercase A–Z and 0–9, including lowercase, return -1, which the
        /// callers treat as a position to skip.
        /// </summary>
        static int get_encrypt_key_value_A(string encryptKeyChar)
        {
            int x = -1;
            switch (encryptKeyChar)
            {
                // All letters
                case "A": x = (int)EncryptKeyValueA.A; break;
                case "B": x = (int)EncryptKeyValueA.B; break;
                case "C": x = (int)EncryptKeyValueA.C; break;
                case "D": x = (int)EncryptKeyValueA.D; break;
                case "E": x = (int)EncryptKeyValueA.E; break;
                case "F": x = (int)EncryptKeyValueA.F; break;
                case "G": x = (int)EncryptKeyValueA.G; break;
                case "H": x = (int)EncryptKeyValueA.H; break;
                case "I": x = (int)EncryptKeyValueA.I; break;
                case "J": x = (int)EncryptKeyValueA.J; break;
                case "K": x = (int)EncryptKeyValueA.K; break;
                case "L": x = (int)EncryptKeyValueA.L; break;
                case "M": x = (int)EncryptKeyValueA.M; break;
                case "N": x = (int)EncryptKeyValueA.N; break;
                case "O": x = (int)EncryptKeyValueA.O; break;
                case "P": x = (int)EncryptKeyValueA.P; break;
                case "Q": x = (int)EncryptKeyValueA.Q; break;
                case "R": x = (int)EncryptKeyValueA.R; break;
                case "S": x = (int)EncryptKeyValueA.S; break;
                case "T": x = (int)EncryptKeyValueA.T; break;
                case "U": x = (int)EncryptKeyValueA.U; break;
                case "V": x = (int)EncryptKeyValueA.V; break;
                case "W": x = (int)EncryptKeyValueA.W; break;
                case "X": x = (int)EncryptKeyValueA.X; break;
                case "Y": x = (int)EncryptKeyValueA.Y; break;
                case "Z": x = (int)EncryptKeyValueA.Z; break;
                // All digits
                case "0": x = (int)EncryptKeyValueA.Zero; break;
                case "1": x = (int)EncryptKeyValueA.One; break;
                case "2": x = (int)EncryptKeyValueA.Two; break;
                case "3": x = (int)EncryptKeyValueA.Three; break;
                case "4": x = (int)EncryptKeyValueA.Four; break;
                case "5": x = (int)EncryptKeyValueA.Five; break;
                case "6": x = (int)EncryptKeyValueA.Six; break;
                case "7": x = (int)EncryptKeyValueA.Seven; break;
                case "8": x = (int)EncryptKeyValueA.Eight; break;
                case "9": x = (int)EncryptKeyValueA.Nine; break;
            }

            return x;
        }

        static int get_encrypt_key_value_B(string encryptKeyChar)
        {
            int x = -1;
            switch (encryptKeyChar)
            {
                // All letters
                case "A": x = (int)EncryptKeyValueB.A; break;
                case "B": x = (int)EncryptKeyValueB.B; break;
                case "C": x = (int)EncryptKeyValueB.C; break;
                case "D": x = (int)EncryptKeyValueB.D; break;
                case "E": x = (int)EncryptKeyValueB.E; break;
                case "F": x = (int)EncryptKeyValueB.F; break;
                case "G": x = (int)EncryptKeyValueB.G; break;
                case "H": x = (int)EncryptKeyValueB.H; break;
                case "I": x = (int)EncryptKeyValueB.I; break;
                case "J": x = (int)EncryptKeyValueB.J; break;
                case "K": x = (int)EncryptKeyValueB.K; break;
                case "L": x = (int)EncryptKeyValueB.L; break;
                case "M": x = (int)EncryptKeyValueB.M; break;
                case "N": x = (int)EncryptKeyValueB.N; break;
                case "O": x = (int)EncryptKeyValueB.O; break;
                case "P": x = (int)EncryptKeyValueB.P; break;
                case "Q": x = (int)EncryptKeyValueB.Q; break;
                case "R": x = (int)EncryptKeyValueB.R; break;
                case "S": x = (int)EncryptKeyValueB.S; break;
                case "T": x = (int)EncryptKeyValueB.T; break;
                case "U": x = (int)EncryptKeyValueB.U; break;
                case "V": x = (int)EncryptKeyValueB.V; break;
                case "W": x = (int)EncryptKeyValueB.W; break;
                case "X": x = (int)EncryptKeyValueB.X; break;
                case "Y": x = (int)EncryptKeyValueB.Y; break;
                case "Z": x = (int)EncryptKeyValueB.Z; break;
                // All digits
                case "0": x = (int)EncryptKeyValueB.Zero; break;
                case "1": x = (int)EncryptKeyValueB.One; break;
                case "2": x = (int)EncryptKeyValueB.Two; break;
                case "3": x = (int)EncryptKeyValueB.Three; break;
                case "4": x = (int)EncryptKeyValueB.Four; break;
                case "5": x = (int)EncryptKeyValueB.Five; break;
                case "6": x = (int)EncryptKeyValueB.Six; break;
                case "7": x = (int)EncryptKeyValueB.Seven; break;
                case "8": x = (int)EncryptKeyValueB.Eight; break;
                case "9": x = (int)EncryptKeyValueB.Nine; break;
            }

            return x;
        }

        static int get_encrypt_key_value_C(string encryptKeyChar)
        {
            int x = -1;
            switch (encryptKeyChar)
            {
                // All letters
                case "A": x = (int)EncryptKeyValueC.A; break;
                case "B": x = (int)EncryptKeyValueC.B; break;
                case "C": x = (int)EncryptKeyValueC.C; break;
                case "D": x = (int)EncryptKeyValueC.D; break;
                case "E": x = (int)EncryptKeyValueC.E; break;
                case "F": x = (int)EncryptKeyValueC.F; break;
                case "G": x = (int)EncryptKeyValueC.G; break;
                case "H": x = (int)EncryptKeyValueC.H; break;
                case "I": x = (int)EncryptKeyValueC.I; break;
                case "J": x = (int)EncryptKeyValueC.J; break;
                case "K": x = (int)EncryptKeyValueC.K; break;
                case "L": x = (int)EncryptKeyValueC.L; break;
                case "M": x = (int)EncryptKeyValueC.M; break;
                case "N": x = (int)EncryptKeyValueC.N; break;
                case "O": x = (int)EncryptKeyValueC.O; break;
                case "P": x = (int)EncryptKeyValueC.P; break;
                case "Q": x = (int)EncryptKeyValueC.Q; break;
                case "R": x = (int)EncryptKeyValueC.R; break;
                case "S": x = (int)EncryptKeyValueC.S; break;
                case "T": x = (int)EncryptKeyValueC.T; break;
                case "U": x = (int)EncryptKeyValueC.U; break;
                case "V": x = (int)EncryptKeyValueC.V; break;
                case "W": x = (int)EncryptKeyValueC.W; break;
                case "X": x = (int)EncryptKeyValueC.X; break;
                case "Y": x = (int)EncryptKeyValueC.Y; break;
                case "Z": x = (int)EncryptKeyValueC.Z; break;
                // All digits
                case "0": x = (int)EncryptKeyValueC.Zero; break;
                case "1": x = (int)EncryptKeyValueC.One; break;
                case "2": x = (int)EncryptKeyValueC.Two; break;
                case "3": x = (int)EncryptKeyValueC.Three; break;
                case "4": x = (int)EncryptKeyValueC.Four; break;
                case "5": x = (int)EncryptKeyValueC.Five; break;
                case "6": x = (int)EncryptKeyValueC.Six; break;
                case "7": x = (int)EncryptKeyValueC.Seven; break;
                case "8": x = (int)EncryptKeyValueC.Eight; break;
                case "9": x = (int)EncryptKeyValueC.Nine; break;
            }

            return x;
        }

        /// <summary>
        /// Maps '0'–'9' to 0–9 and everything above '9' as if it were an uppercase letter; for
        /// example, 'K' (75) gives 75 - 65 + 10 = 20.
        /// </summary>
        static int char_to_serial(char character)
        {
            int x = character;
            if (x > 57)// if >9
                x = x - 65 + 10;
            else
                x = x - 48;
            return x;
        }

        /// <summary>
        /// Reverses char_to_serial and gives a letter or digit only for 0–35, a range every caller
        /// keeps by wrapping before calling.
        /// </summary>
        static char serial_to_char(int serial)
        {
            if (serial > 9)
                serial = serial + 65 - 10;
            else
                serial = serial + 48;
            return (char)serial;
        }

        /// <summary>
        /// Method A pads or cuts the code to 23 characters plus a length character, 24 in total,
        /// and shifts the first 23.
        /// </summary>
        public static string EncryptionA(string code, string key)
        {
            return Encryption(EncryptionMethod.Method_A, code, key, 24, true);
        }

        /// <summary>
        /// Method B pads or cuts the code to exactly 16 characters with no length character, and
        /// every position is shifted.
        /// </summary>
        public static string EncryptionB(string code, string key)
        {
            return Encryption(EncryptionMethod.Method_B, code, key, 16, false);
        }

        public static string Encryption(EncryptionMethod encryptionMethod, string code, string key, int targetCodeLength, bool addLengthCode)
        {
            string encryptedCode = string.Empty;
            // The key's characters are cycled through by k, so the key must not be empty, or
            // key[0] throws.
            int x = key.Length;
            string fullCode = get_full_code(code, targetCodeLength, addLengthCode);
            // The loop stops before the length character, which is appended unshifted afterwards.
            // For example, with a key value of 3, 'Z' (35) becomes 38, wraps to 2 and is output as
            // '2'.
            for (int i = addLengthCode ? fullCode.Length - 1 : fullCode.Length, k = 0, j = 0; j < i; j++)
            {
                char c = fullCode[j];
                int z = char_to_serial(c);
                int y = -1;
                switch (encryptionMethod)
                {
                    case EncryptionMethod.Method_A: y = get_encrypt_key_value_A(key[k].ToString()); break;
                    case EncryptionMethod.Method_B: y = get_encrypt_key_value_B(key[k].ToString()); break;
                    case EncryptionMethod.Method_C: y = get_encrypt_key_value_C(key[k].ToString()); break;
                }
                // A key character outside A–Z/0–9 gives -1, and that code position is left out of
                // the output while k still advances.
                if (y != -1)
                {
                    z = z + y;
                    if (z > 35) z = z - 36;
                    encryptedCode += serial_to_char(z).ToString();
                }
                k++;
                if (k >= x)
                    k = 0;
            }
            if (addLengthCode)
                encryptedCode = encryptedCode + fullCode[targetCodeLength - 1];

            return encryptedCode;
        }

        /// <summary>
        /// Every character must be a decimal digit, since Convert.ToInt32 throws on anything else;
        /// for example, "07" gives "TX".
        /// </summary>
        public static string NumberEncode(string numberText)
        {
            string str = string.Empty;
            int c = numberText.Length;
            for (int i = 0; i < c; i++)
            {
                int n = Convert.ToInt32(Convert.ToString(numberText[i]));
                str = str + NumbersEncoding[n];
            }

            return str;
        }

        /// <summary>
        /// Letters not found in NumbersEncoding are skipped, and if none match, nt stays empty and
        /// Convert.ToInt32 throws.
        /// </summary>
        public static int NumberDecode(string encodeText)
        {
            int r = -1;
            string nt = string.Empty;
            int c = encodeText.Length;
            for (int i = 0; i < c; i++)
            {
                for (int j = 0; j <= 9; j++)
                {
                    if (NumbersEncoding[j] == Convert.ToString(encodeText[i]))
                    {
                        nt = nt + j.ToString();
                        break;
                    }
                }
            }

            r = Convert.ToInt32(nt);

            return r;
        }

        static string RandomChar()
        {
            // Sleeping moves the millisecond clock on before reseeding, so back-to-back calls do
            // not reuse the same seed. The result is one character from 0–9 or A–Z.
            Thread.Sleep(12);
            Random r = new Random(DateTime.Now.Millisecond);
            int x = r.Next(36);
            int n = 0;
            if (x > 9)
            {
                n = x + 65 - 10;
            }
            else
            {
                n = x + 48;
            }

            return Convert.ToString((char)n);
        }

        /// <summary>
        /// The code is text: A-Z and 0-9
        /// The mergeNumber is integer: 0 - 99
        /// </summary>
        /// <param name="code"></param>
        /// <param name="mergeNumber"></param>
        /// <returns></returns>
        public static string EncryptCodeAndNumber(string code, int mergeNumber)
        {
            // The output is the code shifted by the encoded number, followed by the encoded
            // number, with everything shifted by two random characters that are appended at the
            // end. This makes the result four characters longer than the code when the number has
            // two digits.
            string x = string.Empty;
            int c = code.Length;
            string sn = UTIL_Data.ZeroLeadingNumber(mergeNumber, 2);
            string encSN = NumberEncode(sn);
            int i = 0;
            string m1 = string.Empty;
            for (int j = 0; j < c; j++)
            {
                char ch = code[j];
                int z = char_to_serial(ch);
                int y = -1;
                y = get_encrypt_key_value_C(encSN[i].ToString());
                if (y != -1)
                {
                    z = z + y;
                    if (z > 35) z = z - 36;
                    m1 = m1 + serial_to_char(z).ToString();
                }
                // The index alternates 0, 1, 0, 1, so only the first two encoded characters ever
                // act as the key.
                i = i > 0 ? 0 : 1;
            }

            string m2 = m1 + encSN;
            // These two random characters are the only key for the outer layer and are appended
            // unshifted so the decryption can read them back.
            string rn = RandomChar() + RandomChar();

            c = m2.Length;
            i = 0;
            string m3 = string.Empty;
            for (int j = 0; j < c; j++)
            {
                char ch = m2[j];
                int z = char_to_serial(ch);
                int y = -1;
                y = get_encrypt_key_value_C(rn[i].ToString());
                if (y != -1)
                {
                    z = z + y;
                    if (z > 35) z = z - 36;
                    m3 = m3 + serial_to_char(z).ToString();
                }
                i = i > 0 ? 0 : 1;
            }

            x = m3 + rn;

            return x;
        }

        public static CodeAndNumber DecryptCodeAndNumber(string code)
        {
            // Reverses EncryptCodeAndNumber in two steps: the last two characters undo the outer
            // shift, then the last two characters of that result undo the inner shift and are
            // decoded into Number. Empty input keeps the defaults (empty strings and 0), while a
            // single character makes Substring throw.
            CodeAndNumber x = new CodeAndNumber();
            x.CodeResult = string.Empty;
            x.Number = 0;
            x.RandomKey = string.Empty;

            if (code != string.Empty)
            {
                string m1 = string.Empty;
                string rn = code.Substring(code.Length - 2, 2);
                x.RandomKey = rn;
                int i = 0;
                for (int j = 0; j < code.Length - 2; j++)
                {
                    char ch = code[j];
                    int z = char_to_serial(ch);
                    int y = -1;
                    y = get_encrypt_key_value_C(rn[i].ToString());
                    if (y != -1)
                    {
                        z = z - y;
                        if (z < 0) z = z + 36;
                        m1 = m1 + serial_to_char(z).ToString();
                    }
                    i = i > 0 ? 0 : 1;
                }

                // Needs at least one code character besides the two number characters, otherwise
                // CodeResult stays empty and Number stays 0.
                if (m1.Length > 2)
                {
                    string m2 = string.Empty;
                    string sn = m1.Substring(m1.Length - 2, 2);
                    i = 0;
                    for (int j = 0; j < m1.Length - 2; j++)
                    {
                        char ch = m1[j];
                        int z = char_to_serial(ch);
                        int y = -1;
                        y = get_encrypt_key_value_C(sn[i].ToString());
                        if (y != -1)
                        {
                            z = z - y;
                            if (z < 0) z = z + 36;
                            m2 = m2 + serial_to_char(z).ToString();
                        }
                        i = i > 0 ? 0 : 1;
                    }
                    x.CodeResult = m2;
                    x.Number = NumberDecode(sn);
                }
            }

            return x;
        }

        public static string DecryptionA(string code, string key)
        {
            return Decryption(EncryptionMethod.Method_A, code, key, true);
        }

        public static string DecryptionB(string code, string key)
        {
            return Decryption(EncryptionMethod.Method_B, code, key, false);
        }

        public static string Decryption(EncryptionMethod encryptionMethod, string code, string key, bool hasLengthCode)
        {
            // Returns an empty string when either the code or the key is empty. Otherwise it
            // subtracts the same cycled key values that encryption added and wraps below zero by
            // adding 36.
            string decryptedCode = string.Empty;
            if (code != string.Empty && key != string.Empty)
            {
                int x = key.Length;
                int j1 = 0;
                if (hasLengthCode)
                {
                    // With a length character, only that many leading characters are decoded, so a
                    // Method A result ending in 'D' decodes just 3 characters and drops the zero
                    // padding.
                    j1 = get_code_length(code.Substring(code.Length - 1, 1));
                    // The cap stops a length character that is too large from reading past the
                    // data or into the length character itself.
                    j1 = Math.Min(j1, code.Length - 1);
                }
                else
                {
                    j1 = code.Length;
                }
                int k = 0;
                for (int j = 0; j < j1; j++)
                {
                    char c = code[j];
                    int z = char_to_serial(c);
                    int y = -1;
                    switch (encryptionMethod)
                    {
                        case EncryptionMethod.Method_A: y = get_encrypt_key_value_A(key[k].ToString()); break;
                        case EncryptionMethod.Method_B: y = get_encrypt_key_value_B(key[k].ToString()); break;
                    }
                    if (y != -1)
                    {
                        z = z - y;
                        if (z < 0) z = z + 36;
                        decryptedCode += serial_to_char(z).ToString();
                    }
                    k++;
                    if (k >= x)
                        k = 0;
                }
            }

            return decryptedCode;
        }

        // Merges a number 0 - 99999 (5 digits) into the license id
        //  using for make activation code
        public static string MakeVerificationCode(string licenseId, int daysAllowFromBegin)
        {
            // The number becomes five letter-encoded digits that act as the cyclic inner key and
            // are then appended. Three random characters form the cyclic outer key and are
            // appended last, so the output is eight characters longer than the dash-free license
            // id. An empty license id returns an empty string.
            string x = string.Empty;
            if (licenseId != string.Empty)
            {
                // Dashes are removed first, so a grouped id from FormatCodeText gives the same
                // result as the same id without dashes.
                licenseId = licenseId.Replace("-", "");
                int c = licenseId.Length;
                string sn = UTIL_Data.ZeroLeadingNumber(daysAllowFromBegin, 5);
                string encSN = NumberEncode(sn);
                int len = sn.Length;
                int i = 0;
                string m1 = string.Empty;
                for (int j = 0; j < c; j++)
                {
                    char ch = licenseId[j];
                    int z = char_to_serial(ch);
                    int y = -1;
                    y = get_encrypt_key_value_C(encSN[i].ToString());
                    if (y != -1)
                    {
                        z = z + y;
                        if (z > 35) z = z - 36;
                        m1 = m1 + serial_to_char(z).ToString();
                    }
                    // Unlike EncryptCodeAndNumber, the index cycles through every key character,
                    // running 0 to 4 for the encoded number here and 0 to 2 for the random part
                    // below.
                    i++;
                    if (i >= len)
                        i = 0;
                }

                string m2 = m1 + encSN;
                string rn = RandomChar() + RandomChar() + RandomChar();

                c = m2.Length;
                i = 0;
                string m3 = string.Empty;
                for (int j = 0; j < c; j++)
                {
                    char ch = m2[j];
                    int z = char_to_serial(ch);
                    int y = -1;
                    y = get_encrypt_key_value_C(rn[i].ToString());
                    if (y != -1)
                    {
                        z = z + y;
                        if (z > 35) z = z - 36;
                        m3 = m3 + serial_to_char(z).ToString();
                    }
                    i++;
                    if (i >= rn.Length)
                        i = 0;
                }

                x = m3 + rn;
            }

            return x;
        }

        // Using for decrypt license verified
        public static CodeAndNumber DecryptLicenseVerified(string code)
        {
            // Reverses MakeVerificationCode by removing dashes, using the last three characters as
            // the outer key and then the last five characters of that result as the inner key and
            // the encoded number. After dash removal the code needs at least three characters, or
            // Substring throws.
            CodeAndNumber x = new CodeAndNumber();
            x.CodeResult = string.Empty;
            x.Number = 0;
            x.RandomKey = string.Empty;

            if (code != string.Empty)
            {
                code = code.Replace("-", "");
                string m1 = string.Empty;
                string rn = code.Substring(code.Length - 3, 3);
                x.RandomKey = rn;
                int i = 0;
                for (int j = 0; j < code.Length - 3; j++)
                {
                    char ch = code[j];
                    int z = char_to_serial(ch);
                    int y = -1;
                    y = get_encrypt_key_value_C(rn[i].ToString());
                    if (y != -1)
                    {
                        z = z - y;
                        if (z < 0) z = z + 36;
                        m1 = m1 + serial_to_char(z).ToString();
                    }
                    i++;
                    if (i >= rn.Length)
                        i = 0;
                }

                // Five number characters plus at least one license character are required,
                // otherwise CodeResult stays empty and Number stays 0.
                if (m1.Length > 5)
                {
                    string m2 = string.Empty;
                    string sn = m1.Substring(m1.Length - 5, 5);
                    i = 0;
                    for (int j = 0; j < m1.Length - 5; j++)
                    {
                        char ch = m1[j];
                        int z = char_to_serial(ch);
                        int y = -1;
                        y = get_encrypt_key_value_C(sn[i].ToString());
                        if (y != -1)
                        {
                            z = z - y;
                            if (z < 0) z = z + 36;
                            m2 = m2 + serial_to_char(z).ToString();
                        }
                        i++;
                        if (i >= sn.Length)
                            i = 0;
                    }
                    x.CodeResult = m2;
                    // The five encoded characters are turned back into digits and parsed, so
                    // "TTTTX" gives "00007" and then 7.
                    x.Number = NumberDecode(sn);
                }
            }

            return x;
        }
    }
}
