/*
 * Reads and deletes the label texts (instruction, when to use, use for, warning) kept per generic
 * name in the inv_gen_name_label table. English texts live in columns with an "_en" suffix, and
 * every other language uses the bare column. Each getter builds a column name plus a
 * generic_name_id filter and passes them to the inherited get_field_value_string. The existence
 * checks and the delete build WHERE-style condition strings for the inherited IsRowExists and
 * Delete.
 */
namespace BradeLix
{
    class DTO_GenNameLabel: DTO_BASE
    {
        #region Constructor... 

        public DTO_GenNameLabel()
            :base()
        {
            // Setting TableName here points every inherited query helper at the label table.
            TableName = "inv_gen_name_label";
        }
        #endregion

        #region public functions... 

        public string GetInstruction(int genericNameId, Language language)
        {
            // Only Language.English adds the suffix; for example, GetInstruction(5,
            // Language.English) reads instruction_en where generic_name_id is 5.
            string lang = (language == Language.English) ? "_en" : "";

            return get_field_value_string("instruction" + lang, "generic_name_id", genericNameId);
        }
        public string GetWhenToUse(int genericNameId, Language language)
        {
            string lang = (language == Language.English) ? "_en" : "";

            return get_field_value_string("when_to_use" + lang, "generic_name_id", genericNameId);
        }
        public string GetUseFor(int genericNameId, Language language)
        {
            string lang = (language == Language.English) ? "_en" : "";

            return get_field_value_string("use_for" + lang, "generic_name_id", genericNameId);
        }
        public string GetWarning(int genericNameId, Language language)
        {
            string lang = (language == Language.English) ? "_en" : "";

            return get_field_value_string("warning" + lang, "generic_name_id", genericNameId);
        }

        public bool IsGenNameLabelExists(int genericNameId)
        {
            // True when any row carries this generic_name_id, even if all its texts are empty.
            return IsRowExists("generic_name_id=" + genericNameId.ToString());
        }
        public bool IsGenNameLabelExists(int genericNameId, Language language)
        {
            string lang = (language == Language.English) ? "_en" : "";

            // Requires at least one of the four texts in the chosen language to differ from the
            // empty string; under SQL comparison rules a NULL column does not satisfy <>'' and so
            // does not count.
            string condition = "generic_name_id=" + genericNameId.ToString();
            condition += " AND (";
            condition += "instruction" + lang + "<>''";
            condition += " OR when_to_use" + lang + "<>''";
            condition += " OR use_for" + lang + "<>''";
            condition += " OR warning" + lang + "<>''";
            condition += ")";
            return IsRowExists(condition);
        }

        /// <summary>
        /// Any exception from the inherited Delete is caught and reported as false, so callers
        /// learn of failure only through the return value.
        /// </summary>
        public bool Delete(int genericNameId)
        {
            bool retVal = true;
            try
            {
                Delete("generic_name_id=" + genericNameId.ToString());
            }
            catch (System.Exception exc)
            {
                retVal = false;
            }
            return retVal;
        }
        #endregion
    }
}
