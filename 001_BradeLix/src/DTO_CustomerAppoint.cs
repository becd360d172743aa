using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the crm_customer_appoint table: notes and appointments about a customer
    /// (customer_appoint_id serial, customer_id, note, note_datetime, appoint_datetime,
    /// is_appoint, is_active).
    /// </summary>
    public class DTO_CustomerAppoint : DTO_BASE
    {
        public DTO_CustomerAppoint()
        {
            TableName = "crm_customer_appoint";
            SerialFieldName = "customer_appoint_id";
        }

        public string GetNote(int customerAppointId)
        {
            return get_field_value_string("note", "customer_appoint_id", customerAppointId);
        }

        /// <summary>
        /// True when the customer has a note or appointment still open.
        /// </summary>
        public bool HasActiveNote(string customerId)
        {
            return UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT customer_appoint_id FROM crm_customer_appoint WHERE customer_id=@customer_id AND is_active LIMIT 1",
                UTIL_DbCommand.Param("customer_id", customerId ?? string.Empty)) != null;
        }
    }
}
