/*
 * Shifts each character of an alphanumeric code by an amount looked up from a cycling key, and
 * reverses it. Encryption pads or cuts the code with get_full_code and adds each key character's
 * table value. It then maps any result that leaves the digits and capitals back into them, and
 * Decryption subtracts the same values. Method A shifts 19 characters and appends a length marker
 * so decryption can drop the padding. Method B shifts 16 characters and has no marker. The helpers
 * add dashes to codes, strip them out again and read a drive serial.
 */
using System;
using System.Linq;
using IOEx;

namespace Database_Upgrade_to_4_1
{
public static class SET_Encryption
{
    /// <summary>
    /// Puts a '-' before each character that follows a full group, so "ABCDEFGH" with 4 gives
    /// "ABCD-EFGH" with no trailing dash; a partLength of 0 or less puts a dash before every
    /// character.
    /// </summary>
    public static string FormatCodeText(string codeText, int partLength)
    {
        string outputText = string.Empty;
        int charCounter = 1;

        for (int i = 0; i < codeText.Length; i++)
        {
            if (charCounter > partLength) { outputText += "-"; charCounter = 1; }
            outputText += codeText[i];
            charCounter++;
        }

        return outputText;
    }

    /// <summary>
    /// Upper-cases the text and keeps only ASCII digits and capitals, which removes
    /// FormatCodeText's dashes: "abcd-ef 12" gives "ABCDEF12".
    /// </summary>
    public static string TrimCodeText(string codeText)
    {
        string s = string.Empty; codeText = codeText.ToUpper();
        for (int i = 0; i < codeText.Length; i++)
        {
            if ((codeText[i] >= '0' && codeText[i] <= '9') || (codeText[i] >= 'A' && codeText[i] <= 'Z')) { s += codeText[i]; }
        }
        return s;
    }

    /// <summary>
    /// Returns the SerialNumber of the first drive DriveListEx loads; with no drives the l[0]
    /// access throws IndexOutOfRangeException.
    /// </summary>
    public static string GetHDDSerialNumber()
    {
        string s = string.Empty;

        DriveListEx dl = new DriveListEx(); dl.Load();
        DriveInfoEx[] l = dl.ToArray();
        s = l[0].SerialNumber;

        return s;
    }

    /// <summary>
    /// Shift table for Method A; several characters share one value, which enums allow, and
    /// characters with no entry make the lookup return -1.
    /// </summary>
    private enum EncryptKeyValueA
    {
        A = 6, B = 5, C = 4, D = 3, E = 2, F = 1, 
        G = 6, H = 5, I = 4, J = 3, K = 2, L = 1, 
        M = 6, N = 5, O = 4, P = 3, Q = 2, R = 1, 
        S = 6, T = 5, U = 4, V = 3, W = 2, X = 1, 
        Y = 6, Z = 5, 
        Zero = 4, One = 3, Two = 2, Three = 1, 
        Four = 6, Five = 5, Six = 4, Seven = 3, Eight = 2, Nine = 1 
    }
    private enum EncryptKeyValueB
    {
        A = 3, B = 8, C = 7, D = 4, E = 2, F = 4, 
        G = 2, H = 8, I = 3, J = 8, K = 7, L = 4, 
        M = 2, N = 4, O = 2, P = 8, Q = 3, R = 8, 
        S = 7, T = 4, U = 2, V = 4, W = 2, X = 8, 
        Y = 3, Z = 8, 
        Zero = 7, One = 4, Two = 2, Three = 4, 
        Four = 2, Five = 8, Six = 3, Seven = 8, Eight = 7, Nine = 4
    }
    public enum EncryptionMethod
    {
        Method_A,
        Method_B
    }

    /// <summary>
    /// A count of zero or less returns an empty string.
    /// </summary>
    private static string repeat_string(string text, int repeatNumber)
    {
        string s = string.Empty;
        for (int i = 0; i < repeatNumber; i++) { s += text; }
        return s;
    }

    /// <summary>
    /// Encodes a length as one character: 0 to 25 become 'A' to 'Z' (5 gives 'F'), and larger
    /// lengths use +22, so 26 gives '0'.
    /// </summary>
    private static string get_length_code(int codeLength)
    {
        string s = string.Empty;

        if (codeLength > 25) { char c = (char)(codeLength + 22); s = c.ToString(); } else { s = ((char)(codeLength + 65)).ToString(); }

        return s;
    }

    /// <summary>
    /// Inverse of get_length_code: a character at or above 'A' (65) loses 65 and any lower one
    /// loses 22, so 'F' gives 5 and '0' gives 26; Convert.ToChar throws unless lengthCode is
    /// exactly one character.
    /// </summary>
    private static int get_code_length(string lengthCode)
    {
        int l = 0; l = Convert.ToChar(lengthCode); if (l >= 65) { l -= 65; } else { l -= 22; }
        return l;
    }

    /// <summary>
    /// Right-pads the code with '0' or cuts it, then appends the kept length as a marker when
    /// asked. With length 20, "ABC12" becomes "ABC12", fourteen zeros and 'F', 20 characters in
    /// all. A 25-character code is cut to 19 and marked 'T'.
    /// </summary>
    private static string get_full_code(string code, int length, bool addLengthCode)
    {
        string s = string.Empty;

        int codeLength = code.Length;
        // The marker takes one slot, so only length - 1 code characters are kept.
        int fullLength = addLengthCode ? length - 1 : length;

        if (code.Length < fullLength) 
        {
            s = code + repeat_string("0", fullLength - codeLength);
            if (addLengthCode) { s += get_length_code(codeLength); }
        }
        else if (code.Length > fullLength) 
        { 
            s = code.Substring(0, fullLength);
            if (addLengthCode) { s += get_length_code(fullLength); }
        }
        else 
        { 
            s = code;
            if (addLengthCode) { s += get_length_code(codeLength); }
        }

        return s;
    }

    /// <summary>
    /// The switch matches only upper-case letters and digits; anything else keeps the initial -1.
    /// </summary>
    private static int get_encrypt_key_value_A(string encryptKeyChar)
    {
        int value = -1;

        switch (encryptKeyChar)
        {
            case "A": value = (int) EncryptKeyValueA.A; break;
            case "B": value = (int) EncryptKeyValueA.B; break;
            case "C": value = (int) EncryptKeyValueA.C; break;
            case "D": value = (int) EncryptKeyValueA.D; break;
            case "E": value = (int) EncryptKeyValueA.E; break;
            case "F": value = (int) EncryptKeyValueA.F; break;
            case "G": value = (int) EncryptKeyValueA.G; break;
            case "H": value = (int) EncryptKeyValueA.H; break;
            case "I": value = (int) EncryptKeyValueA.I; break;
            case "J": value = (int) EncryptKeyValueA.J; break;
            case "K": value = (int) EncryptKeyValueA.K; break;
            case "L": value = (int) EncryptKeyValueA.L; break;
            case "M": value = (int) EncryptKeyValueA.M; break;
            case "N": value = (int) EncryptKeyValueA.N; break;
            case "O": value = (int) EncryptKeyValueA.O; break;
            case "P": value = (int) EncryptKeyValueA.P; break;
            case "Q": value = (int) EncryptKeyValueA.Q; break;
            case "R": value = (int) EncryptKeyValueA.R; break;
            case "S": value = (int) EncryptKeyValueA.S; break;
            case "T": value = (int) EncryptKeyValueA.T; break;
            case "U": value = (int) EncryptKeyValueA.U; break;
            case "V": value = (int) EncryptKeyValueA.V; break;
            case "W": value = (int) EncryptKeyValueA.W; break;
            case "X": value = (int) EncryptKeyValueA.X; break;
            case "Y": value = (int) EncryptKeyValueA.Y; break;
            case "Z": value = (int) EncryptKeyValueA.Z; break;

            case "0": value = (int) EncryptKeyValueA.Zero; break;
            case "1": value = (int) EncryptKeyValueA.One; break;
            case "2": value = (int) EncryptKeyValueA.Two; break;
            case "3": value = (int) EncryptKeyValueA.Three; break;
            case "4": value = (int) EncryptKeyValueA.Four; break;
            case "5": value = (int) EncryptKeyValueA.Five; break;
            case "6": value = (int) EncryptKeyValueA.Six; break;
            case "7": value = (int) EncryptKeyValueA.Seven; break;
            case "8": value = (int) EncryptKeyValueA.Eight; break;
            case "9": value = (int) EncryptKeyValueA.Nine; break;

            default: break;
        }

        return value;
    }

    private static int get_encrypt_key_value_B(string encryptKeyChar)
    {
        int value = -1;

        switch (encryptKeyChar)
        {
            case "A": value = (int)EncryptKeyValueB.A; break;
            case "B": value = (int)EncryptKeyValueB.B; break;
            case "C": value = (int)EncryptKeyValueB.C; break;
            case "D": value = (int)EncryptKeyValueB.D; break;
            case "E": value = (int)EncryptKeyValueB.E; break;
            case "F": value = (int)EncryptKeyValueB.F; break;
            case "G": value = (int)EncryptKeyValueB.G; break;
            case "H": value = (int)EncryptKeyValueB.H; break;
            case "I": value = (int)EncryptKeyValueB.I; break;
            case "J": value = (int)EncryptKeyValueB.J; break;
            case "K": value = (int)EncryptKeyValueB.K; break;
            case "L": value = (int)EncryptKeyValueB.L; break;
            case "M": value = (int)EncryptKeyValueB.M; break;
            case "N": value = (int)EncryptKeyValueB.N; break;
            case "O": value = (int)EncryptKeyValueB.O; break;
            case "P": value = (int)EncryptKeyValueB.P; break;
            case "Q": value = (int)EncryptKeyValueB.Q; break;
            case "R": value = (int)EncryptKeyValueB.R; break;
            case "S": value = (int)EncryptKeyValueB.S; break;
            case "T": value = (int)EncryptKeyValueB.T; break;
            case "U": value = (int)EncryptKeyValueB.U; break;
            case "V": value = (int)EncryptKeyValueB.V; break;
            case "W": value = (int)EncryptKeyValueB.W; break;
            case "X": value = (int)EncryptKeyValueB.X; break;
            case "Y": value = (int)EncryptKeyValueB.Y; break;
            case "Z": value = (int)EncryptKeyValueB.Z; break;

            case "0": value = (int)EncryptKeyValueB.Zero; break;
            case "1": value = (int)EncryptKeyValueB.One; break;
            case "2": value = (int)EncryptKeyValueB.Two; break;
            case "3": value = (int)EncryptKeyValueB.Three; break;
            case "4": value = (int)EncryptKeyValueB.Four; break;
            case "5": value = (int)EncryptKeyValueB.Five; break;
            case "6": value = (int)EncryptKeyValueB.Six; break;
            case "7": value = (int)EncryptKeyValueB.Seven; break;
            case "8": value = (int)EncryptKeyValueB.Eight; break;
            case "9": value = (int)EncryptKeyValueB.Nine; break;

            default: break;
        }

        return value;
    }

    public static string EncryptionA(string code, string key)
    {
        return Encryption(EncryptionMethod.Method_A, code, key, 20, true);
    }

    /// <summary>
    /// Without a marker, DecryptionB cannot tell padding from code, so padding zeros come back in
    /// its result.
    /// </summary>
    public static string EncryptionB(string code, string key)
    {
        return Encryption(EncryptionMethod.Method_B, code, key, 16, false);
    }

    /// <summary>
    /// The key must not be empty, because key[0] is read on the first pass and throws on an empty
    /// string. A key character with no table value yields -1, so that position gives no output
    /// character and the result comes out shorter.
    /// </summary>
    public static string Encryption(EncryptionMethod encryptionMethod, string code, string key, int targetCodeLength, bool addLengthCode)
    {
        string output = string.Empty;

        int encryptKeyLength = key.Length;
        string fullCode = get_full_code(code, targetCodeLength, addLengthCode);
        // With a marker, the last character of fullCode stays out of the loop and is appended
        // unshifted after it.
        int fullCodeLength = addLengthCode ? (fullCode.Length - 1) : fullCode.Length;

        int encryptKeyPointer = 0;

        for (int i = 0; i < fullCodeLength; i++)
        {
            char _char = fullCode[i];
            int charValue = _char;

            int keyValue = -1;

            switch (encryptionMethod)
            {
                case EncryptionMethod.Method_A:
                    keyValue = get_encrypt_key_value_A(key[encryptKeyPointer].ToString());
                    break;
                case EncryptionMethod.Method_B:
                    keyValue = get_encrypt_key_value_B(key[encryptKeyPointer].ToString());
                    break;
            }

            if (keyValue != -1)
            {
                charValue += keyValue;
                // A value just past '9' moves into the letters: '8' (56) plus 4 is 60, and 60 - 57
                // + 64 = 67 is 'C'. A value past 'Z' wraps to the digits: 'Z' (90) plus 3 is 93,
                // and 93 - 43 = 50 is '2'.
                if ((charValue > '9') && (charValue < 'A')) { charValue = charValue - '9' + '@'; }
                else if (charValue > 'Z') { charValue -= 'Z' - '0' + 1; }
                output += ((char)charValue).ToString();
            }

            // The pointer wraps after the last key character, so position i uses key[i mod
            // key.Length].
            encryptKeyPointer++;
            if (encryptKeyPointer >= encryptKeyLength) { encryptKeyPointer = 0; }
        }

        // Index targetCodeLength - 1 holds get_full_code's length marker.
        if (addLengthCode) { output += fullCode[targetCodeLength - 1]; }

        return output;
    }

    public static string DecryptionA(string code, string key)
    {
        return Decryption(EncryptionMethod.Method_A, code, key, true);
    }

    public static string DecryptionB(string code, string key)
    {
        return Decryption(EncryptionMethod.Method_B, code, key, false);
    }

    /// <summary>
    /// Subtracts the same key values in the same cyclic order. With a marker, it decodes only as
    /// many characters as the marker states, capped at code.Length - 1. For a Method A output built
    /// from "ABC12", the 'F' limits decoding to the first 5 characters, so the fourteen shifted
    /// zeros are dropped.
    /// </summary>
    public static string Decryption(EncryptionMethod encryptionMethod, string code, string key, bool hasLengthCode)
    {
        string output = string.Empty;

        // An empty code or key returns an empty string instead of failing.
        if ((code != string.Empty) && (key != string.Empty))
        {
            int encryptKeyLength = key.Length;
            int codeLength = 0;

            if (hasLengthCode) { codeLength = get_code_length(code.Substring(code.Length - 1, 1)); codeLength = Math.Min(codeLength, code.Length - 1); }
            else { codeLength = code.Length; }

            int encryptKeyPointer = 0;

            for (int i = 0; i < codeLength; i++)
            {
                char _char = code[i];
                int charValue = _char;

                int keyValue = -1;

                switch (encryptionMethod)
                {
                    case EncryptionMethod.Method_A:
                        keyValue = get_encrypt_key_value_A(key[encryptKeyPointer].ToString());
                        break;
                    case EncryptionMethod.Method_B:
                        keyValue = get_encrypt_key_value_B(key[encryptKeyPointer].ToString());
                        break;
                }

                if (keyValue != -1)
                {
                    charValue -= keyValue;
                    // Undoes Encryption's mapping: 'C' (67) minus 4 is 63, and 63 + 57 - 64 = 56
                    // is '8'. A value below '0' wraps to the letters: '2' (50) minus 3 is 47, and
                    // 47 + 43 = 90 is 'Z'.
                    if ((charValue > '9') && (charValue < 'A')) { charValue = charValue + '9' - '@'; }
                    else if (charValue < '0') { charValue += 'Z' - '0' + 1; }
                    output += ((char)charValue).ToString();
                }

                encryptKeyPointer++;
                if (encryptKeyPointer >= encryptKeyLength) { encryptKeyPointer = 0; }
            }
        }

        return output;
    }
}
}
