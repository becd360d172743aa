/*
 * Builds the next document number for a document code. The number is made of up to eight parts
 * (separator, date pieces, fixed text and one running-number slot), and the current highest issued
 * number is read from the table the code's configuration names. The part arrays, docDate and
 * runningNoLength are shared state. GetDocNo overwrites them from the database when fromDatabase
 * is true, and GetPartOfDocNo reads them, so DocDate must be set before GetDocNo is called.
 * Item-code checks follow the part layout of the 'INV-01' document. Each public method opens and
 * closes its own DTO connections instead of using the inherited Connection.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Data;

namespace BradeLix
{
    public class UTIL_Document : UTIL_BASE_DB {
        #region Private Data Members
        /// <summary>
        /// Type 7 has no case in GetPartOfDocNo, so it contributes nothing. GetItemDefiningMethod
        /// treats it as an unused slot.
        /// </summary>
        private const int DEFAULT_PART_TYPE = 7;
        /// <summary>
        /// Slot i backs PartType(i+1) and partText[i]. With all slots at 7 and fromDatabase false,
        /// GetDocNo yields only the running number.
        /// </summary>
        private int[] partType = { 7, 7, 7, 7, 7, 7, 7, 7 };    // Set Default to 7
        private string[] partText = { "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Defaults to the day the instance was created; only the date part types read it.
        /// </summary>
        private DateTime docDate = DateTime.Today;
        /// <summary>
        /// Width of the running-number slot. GetDocNo uses it for the LIKE underscores, the
        /// substring it reads back and the zero padding.
        /// </summary>
        private int runningNoLength = 0;
        #endregion


        #region Accessor Functions
        public int PartType1 {
            get { return partType[0]; }
            set { partType[0] = value; }
        }
        public int PartType2 {
            get { return partType[1]; }
            set { partType[1] = value; }
        }
        public int PartType3 {
            get { return partType[2]; }
            set { partType[2] = value; }
        }
        public int PartType4 {
            get { return partType[3]; }
            set { partType[3] = value; }
        }
        public int PartType5 {
            get { return partType[4]; }
            set { partType[4] = value; }
        }
        public int PartType6 {
            get { return partType[5]; }
            set { partType[5] = value; }
        }
        public int PartType7 {
            get { return partType[6]; }
            set { partType[6] = value; }
        }
        public int PartType8 {
            get { return partType[7]; }
            set { partType[7] = value; }
        }
        public string PartText1 {
            get { return partText[0]; }
            set { partText[0] = value; }
        }
        public string PartText2 {
            get { return partText[1]; }
            set { partText[1] = value; }
        }
        public string PartText3 {
            get { return partText[2]; }
            set { partText[2] = value; }
        }
        public string PartText4 {
            get { return partText[3]; }
            set { partText[3] = value; }
        }
        public string PartText5 {
            get { return partText[4]; }
            set { partText[4] = value; }
        }
        public string PartText6 {
            get { return partText[5]; }
            set { partText[5] = value; }
        }
        public string PartText7 {
            get { return partText[6]; }
            set { partText[6] = value; }
        }
        public string PartText8 {
            get { return partText[7]; }
            set { partText[7] = value; }
        }
        public DateTime DocDate {
            get { return docDate; }
            set { docDate = value; }
        }
        public int RunningNoLength {
            get { return runningNoLength; }
            set { runningNoLength = value; }
        }
        #endregion


        #region Constructors
        public UTIL_Document() {
        }
        #endregion


        #region Private Methods
        /// <summary>
        /// Type 5 and any type without a case return an empty string; GetDocNo handles the
        /// running-number slot itself. Dates are formatted with the fixed en-GB culture, so the
        /// year stays Gregorian even when the thread culture uses another calendar.
        /// </summary>
        private string GetPartOfDocNo(int partType, string partText) {
            string result = "";
            switch (partType) {
                case 0: // Separated by -
                    result = "-";
                    break;
                case 1: // 2 digits year
                    result = docDate.ToString("yy", new CultureInfo("en-GB"));
                    break;
                case 2: // 4 digits year
                    result = docDate.ToString("yyyy", new CultureInfo("en-GB"));
                    break;
                case 3: // 2 digits month
                    result = docDate.ToString("MM", new CultureInfo("en-GB"));
                    break;
                case 4: // 2 digits day
                    result = docDate.ToString("dd", new CultureInfo("en-GB"));
                    break;
                case 6: // Describe Text
                    result = partText;
                    break;
            }
            return result;
        }   // end function
        #endregion


        #region Public Methods
        /// <summary>
        /// No custom last number, and the real digits are shown.
        /// </summary>
        public string GetDocNo(string docCode, bool fromDatabase) {
            return GetDocNo(docCode, fromDatabase, string.Empty);
        }   // end function

        /// <summary>
        /// Returns an empty string when the code is empty or unknown. When fromDatabase is false,
        /// the parts and RunningNoLength already set through the properties are used, and only
        /// table_name and column_name come from the configuration row.
        /// </summary>
        public string GetDocNo(string docCode, bool fromDatabase, string customLastDocNo, bool showRunningNumber) {
            char runningNumberChar = '#';
            string result = "";
            bool docCodeFound = true;

            if(docCode == "")
                docCodeFound = false;

            // A separate DTO connection is used for both queries and is closed at the end on both
            // the found and not-found paths.
            DTO_Doc dto = new DTO_Doc();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string[] columns = { "*" };
            // An unknown code leaves docCodeFound false and shows an error box; the result is then "".
            DataTable dt = dto.GetDataTable(columns, "doc_code='" + (docCode ?? "").Replace("'", "''") + "'");
            if(!(dt.Rows.Count > 0))
                docCodeFound = false;

            if(docCodeFound) {
                string docPrefix = "";
                string docSuffix = "";
                // The table and column where numbers for this code are stored; the MAX query below
                // searches them.
                string tableName = dt.Rows[0]["table_name"].ToString();
                string columnName = dt.Rows[0]["column_name"].ToString();
                if(fromDatabase) {
                    this.PartType1 = Convert.ToInt32(dt.Rows[0]["part_type1"]);
                    this.PartType2 = Convert.ToInt32(dt.Rows[0]["part_type2"]);
                    this.PartType3 = Convert.ToInt32(dt.Rows[0]["part_type3"]);
                    this.PartType4 = Convert.ToInt32(dt.Rows[0]["part_type4"]);
                    this.PartType5 = Convert.ToInt32(dt.Rows[0]["part_type5"]);
                    this.PartType6 = Convert.ToInt32(dt.Rows[0]["part_type6"]);
                    this.PartType7 = Convert.ToInt32(dt.Rows[0]["part_type7"]);
                    this.PartType8 = Convert.ToInt32(dt.Rows[0]["part_type8"]);
                    this.PartText1 = dt.Rows[0]["part_text1"].ToString();
                    this.PartText2 = dt.Rows[0]["part_text2"].ToString();
                    this.PartText3 = dt.Rows[0]["part_text3"].ToString();
                    this.PartText4 = dt.Rows[0]["part_text4"].ToString();
                    this.PartText5 = dt.Rows[0]["part_text5"].ToString();
                    this.PartText6 = dt.Rows[0]["part_text6"].ToString();
                    this.PartText7 = dt.Rows[0]["part_text7"].ToString();
                    this.PartText8 = dt.Rows[0]["part_text8"].ToString();
                    this.RunningNoLength = Convert.ToInt32(dt.Rows[0]["number_length"]);
                }

                // Parts before the first type 5 form the prefix. For example, types
                // {6,0,5,7,7,7,7,7} with text1 "PO" give prefix "PO-" and an empty suffix. With no
                // type 5 at all, every part goes to the prefix and the number is appended at the
                // end.
                int i = 0;
                while(i < 8 && partType[i] != 5) {
                    docPrefix += GetPartOfDocNo(partType[i], partText[i]);
                    i++;
                }
                // Parts after the first type 5 form the suffix. Any further type 5 is skipped, so
                // only one running number is ever inserted.
                while(i < 8) {
                    if(partType[i] != 5) {
                        docSuffix += GetPartOfDocNo(partType[i], partText[i]);
                    }
                    i++;
                }
                // In LIKE each '_' matches exactly one character, so with RunningNoLength 4 the
                // pattern "PO-____" matches only numbers with this prefix, suffix and slot width.
                string compareString = docPrefix;
                for(i = 0; i < RunningNoLength; i++)
                    compareString += "_";
                compareString += docSuffix;
                int runningNo = 0;
                Regex regEx = new Regex("^[0-9]$");

                // MAX compares strings. That gives the numeric maximum here because every match
                // has the same prefix and a zero-padded slot of the same width; "PO-0100" sorts
                // after "PO-0099".
                string sqlSelectMax = "SELECT MAX(" + columnName + ") AS max_of_doc_no From " +
                    tableName + " WHERE " + columnName + " LIKE '" + compareString.Replace("'", "''") + "'";

                DataTable docNum = dto.GetDataTable(sqlSelectMax);
                // With no matching rows, MAX returns NULL, which reads back as an empty string, so
                // runningNo stays 0 and the first number issued is 1.
                if(docNum.Rows.Count > 0 && docNum.Rows[0]["max_of_doc_no"].ToString() != "") {
                    // Takes the slot right after the prefix; "PO-0012" with prefix length 3 and
                    // width 4 gives "0012".
                    string runningNoText = docNum.Rows[0]["max_of_doc_no"].ToString().Substring(docPrefix.Length, RunningNoLength);
                    string runningDigits = "";
                    // Scans right to left, collecting digits, and stops at the first non-digit by
                    // setting i to 0 so the loop's i-- ends it. "A012" yields "012", which is 12.
                    for(i = runningNoText.Length - 1; i >= 0; i--) {
                        if(regEx.IsMatch(runningNoText[i].ToString())) {
                            runningDigits = runningNoText[i].ToString() + runningDigits;
                        }
                        else {
                            i = 0;
                        }
                    }
                    runningNo = Convert.ToInt32(runningDigits);
                }
                // Lets the caller raise the base above the database maximum. The custom number's
                // slot is parsed the same way, and the larger of the two wins.
                if(customLastDocNo != string.Empty) {
                    string runningNoText = customLastDocNo.Substring(docPrefix.Length, RunningNoLength);
                    string runningDigits = "";
                    for(i = runningNoText.Length - 1; i >= 0; i--) {
                        if(regEx.IsMatch(runningNoText[i].ToString())) {
                            runningDigits = runningNoText[i].ToString() + runningDigits;
                        }
                        else {
                            i = 0;
                        }
                    }
                    int previousRunningNo = UTIL_Data.ToInt32(runningDigits);
                    if(previousRunningNo > runningNo) runningNo = previousRunningNo;
                }

                int nextRunningNo = runningNo + 1;
                string nextRunningNoStr = nextRunningNo.ToString();
                string suffixRepeat = "";
                if(showRunningNumber) {
                    // Pads with zeros up to the slot width. With width 4, 13 becomes "0013". When
                    // the number is longer than the width, zeroCount is negative, no zeros are
                    // added, and 10000 stays "10000".
                    int zeroCount = RunningNoLength - nextRunningNoStr.Length;
                    for(i = 1; i <= zeroCount; i++)
                        suffixRepeat += "0";
                    suffixRepeat += nextRunningNoStr;
                }
                else {
                    // Fills the slot with RunningNoLength '#' characters instead of a real number,
                    // keeping the layout visible without committing to a value.
                    suffixRepeat += UTIL_Data.RepeatString(runningNumberChar.ToString(), RunningNoLength);
                }
                result = docPrefix + suffixRepeat + docSuffix;
            }
            else {
                MessageBox.Show("ไม่พบรหัสเอกสาร " + docCode + ".", "พบข้อผิดพลาด!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            dto.dbClose();
            return result;
        }   // end function

        public string GetDocNo(string docCode, bool fromDatabase, string customLastDocNo) {
            return GetDocNo(docCode, fromDatabase, customLastDocNo, true);
        }   // end function

        /// <summary>
        /// Classifies how item codes are formed from the first three part types of the 'INV-01'
        /// configuration. It falls back to DescriptionPrefix when the row is missing or matches
        /// neither layout.
        /// </summary>
        public ItemDefiningMethod GetItemDefiningMethod() {
            ItemDefiningMethod method = ItemDefiningMethod.DescriptionPrefix;

            DTO_Doc dto = new DTO_Doc();
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            string[] columns = { "part_type1", "part_type2", "part_type3" };
            string sqlCondition = "doc_code='INV-01'";      // Use Inventory (Item) Document
            DataTable dt = dto.GetDataTable(columns, sqlCondition);
            if (dt.Rows.Count > 0) {
                int partType1 = UTIL_Data.ToInt32(dt.Rows[0]["part_type1"]);
                int partType2 = UTIL_Data.ToInt32(dt.Rows[0]["part_type2"]);
                int partType3 = UTIL_Data.ToInt32(dt.Rows[0]["part_type3"]);
                // A running number alone in slot 1, with slots 2 and 3 unused, means purely
                // numeric item codes.
                if (partType1 == (int)ItemDataFormat.RunningNumber && partType2 == DEFAULT_PART_TYPE && partType3 == DEFAULT_PART_TYPE) {
                    method = ItemDefiningMethod.Number;
                }
                else if (partType1 == (int)ItemDataFormat.DescribeText && partType2 == (int)ItemDataFormat.Separator && partType3 == (int)ItemDataFormat.RunningNumber) {
                    method = ItemDefiningMethod.ItemTypePrefix;
                }
            }

            dto.dbClose();

            return method;
        }   // end function

        /// <summary>
        /// Checks itemCode against the shape the inventory configuration implies, using testText to
        /// choose the expected form. Each call opens up to three separate connections: in
        /// GetItemDefiningMethod, for the running-number length, and for the item-type lookup.
        /// </summary>
        public bool IsMatchItemCodePattern(string itemCode, string testText) {
            if (itemCode.Length > 0 && testText.Length > 0) {
                bool chkResult = false;
                ItemDefiningMethod method = GetItemDefiningMethod();

                DTO_Doc dto = new DTO_Doc();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                int runningNoLength = dto.GetRunningNumberLength("INV-01");
                dto.dbClose();

                Regex alphabeticalRegex = new Regex("^([A-Z]|[a-z])$");
                Regex thaiAlphabetRegex = new Regex("^([ก-ฮ]|[เ-ไ])$");
                Regex numberRegex = new Regex("^[0-9]$");
                // Under DescriptionPrefix, only the first character of testText selects the
                // pattern. A first character that is not a Latin letter, a character in the
                // Thai-script ranges or a digit leaves the result false.
                string firstCharacter = testText.Substring(0, 1);
                switch (method) {
                    case ItemDefiningMethod.DescriptionPrefix:
                        Regex regEx;
                        if (alphabeticalRegex.IsMatch(firstCharacter)) {
                            // One uppercase ASCII letter followed by exactly runningNoLength
                            // digits; with length 4, "A0001" matches but "AB001" and "a0001" do
                            // not.
                            regEx = new Regex("^[A-Z][0-9]{" + runningNoLength + "}$");
                            if (regEx.IsMatch(itemCode))
                                chkResult = true;
                        }
                        else if (thaiAlphabetRegex.IsMatch(firstCharacter)) {
                            // The literal "TH-" followed by exactly runningNoLength digits, such
                            // as "TH-0001" for length 4.
                            regEx = new Regex(@"^TH-[0-9]{" + runningNoLength + "}$");
                            if (regEx.IsMatch(itemCode))
                                chkResult = true;
                        }
                        else if (numberRegex.IsMatch(firstCharacter)) {
                            regEx = new Regex(@"^[0-9]{" + runningNoLength + "}$");
                            if (regEx.IsMatch(itemCode))
                                chkResult = true;
                        }
                        break;
                    case ItemDefiningMethod.Number:
                        // Digits only, exactly runningNoLength of them.
                        Regex numRegex = new Regex(@"^[0-9]{" + runningNoLength + "}$");
                        if (numRegex.IsMatch(itemCode))
                            chkResult = true;
                        break;
                    case ItemDefiningMethod.ItemTypePrefix:
                        DTO_ItemType dtoIt = new DTO_ItemType();
                        dtoIt.Connection = NewDbConnection();
                        dtoIt.dbOpen();
                        string itemPrefix = dtoIt.GetItemPrefix(testText); // Format : UT-001
                        dtoIt.dbClose();
                        // Only the prefix and its hyphen are checked, case-sensitively, through
                        // the ordinal comparison; whatever follows the hyphen is not checked.
                        if (itemCode.StartsWith(itemPrefix + "-", StringComparison.Ordinal))
                            chkResult = true;
                        break;
                }
                return chkResult;
            }
            // ถ้าข้อความส่งเข้าไป เป็นค่าว่าง (ไม่สามารถเช็คได้) ให้ส่งค่า "ถูกต้อง" กลับไป
            else {
                return true;
            }
        }   // end function
        #endregion
    }
}
