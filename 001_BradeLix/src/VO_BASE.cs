/*
 * Base class for the VO_ classes. It holds one Npgsql connection and an optional transaction, and
 * opens or closes the connection with a bool result instead of exceptions. It collects "already
 * used" messages in a growing array and renames an id value across a table through a DTO_BASE that
 * shares the same connection and transaction. A typical order is SetConnection, which reuses the
 * caller's connection and transaction or opens a new connection, then the work, then
 * CloseConnection with the same transaction argument, so that only a connection opened here is
 * closed.
 */
using System;
using System.Data;
using Npgsql;
using System.Windows.Forms;
using System.Data.Common;

namespace BradeLix {
    public class VO_BASE {
        /// <summary>
        /// Set and cleared together with transaction by SetTransaction and ClearTransaction.
        /// Subclasses test it before passing Transaction on to the DTOs they create.
        /// </summary>
        protected bool useTransaction = false;
        private NpgsqlConnection conn = null;
        private NpgsqlTransaction transaction = null;
        /// <summary>
        /// Starts as an empty array rather than null, so Length and the loops work before any
        /// message is added.
        /// </summary>
        private string[] alreadyUsedMessages = new string[0];
        private string tableName = ""; 

        /// <summary>
        ///  CONNECTION
        /// </summary>
        public NpgsqlConnection Connection {
            get { return conn; }
            // Assigning a connection neither opens it nor clears the current transaction.
            set { conn = value; }
        }

        /// <summary>
        ///  TRANSACTION
        /// </summary>
        public NpgsqlTransaction Transaction {
            get { return transaction; }
        }

        /// <summary>
        ///  ALREADY USED MESSAGES
        /// </summary>
        public string[] AlreadyUsedMessages {
            get { return alreadyUsedMessages; }
        }

        /// <summary>
        /// TABLE NAME
        /// </summary>
        protected string TableName {
            get { return tableName; }
            set { tableName = value; }
        }

        /// <summary>
        /// ESCAPE SQL TEXT
        /// </summary>
        protected static string EscapeSql(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// NEW DB CONNECTION
        /// </summary>
        protected NpgsqlConnection NewDbConnection() {
            return new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }
 
        /// <summary>
        /// ADD ALREADY USED MESSAGE
        /// </summary>
        /// <param name="message">Message.</param>
        protected void add_already_used_message(string message) {
            int tmp_arr_size = alreadyUsedMessages.Length;
            // Grows the array by exactly one slot per message, keeping the order of insertion.
            Array.Resize(ref alreadyUsedMessages, tmp_arr_size + 1);
            alreadyUsedMessages[tmp_arr_size] = message; 
        }

        /// <summary>
        /// CLEAR ALREADY USED MASSAGE
        /// </summary>
        protected void clear_already_used_message() {
            // Resizing to 0 keeps a non-null empty array.
            Array.Resize(ref alreadyUsedMessages, 0);
        }

        /// <summary>
        /// Open database
        /// </summary>
        public bool dbOpen() {
            bool success = true;
            try {
                // Opens only from the Closed state. In any other state the connection is left
                // alone, and the result depends on whether it is Open. Any exception, including a
                // null conn, yields false.
                if (conn.State == ConnectionState.Closed) {
                    conn.Open();
                }
                if (!(conn.State == ConnectionState.Open)) success = false;
            }
            catch {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Close database
        /// </summary>
        public bool dbClose() {
            bool success = true;
            try {
                if (conn.State == ConnectionState.Open) {
                    // Drops the transaction reference and the flag before closing. The transaction
                    // itself is not committed or rolled back here.
                    ClearTransaction();
                    conn.Close();
                }
                if (!(conn.State == ConnectionState.Closed)) success = false;
            }
            catch {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Set transaction
        /// </summary>
        public void SetTransaction(NpgsqlTransaction transaction) {
            this.transaction = transaction;
            useTransaction = true;
        }

        /// <summary>
        /// Clear transaction
        /// </summary>
        public void ClearTransaction() {
            transaction = null;
            useTransaction = false;
        }


        /// <summary>
        /// SET CONNECTION
        /// </summary>
        public void SetConnection(NpgsqlConnection conn, NpgsqlTransaction transaction) {

            // A non-null transaction means the caller's connection is reused. With a null
            // transaction the conn argument is ignored and a new connection is opened.
            if (transaction != null) { //ใช้ connection และ transaction เดิม
                Connection = conn;
                SetTransaction(transaction);
            }
            else { //เปิด connection ใหม่
                Connection = NewDbConnection();
                dbOpen();
            }
        }

        /// <summary>
        /// CLOSE CONNECTION
        /// </summary>
        public void CloseConnection(NpgsqlTransaction transaction) {
            //ถ้าใช้ connection เดิมจะไม่สั่ง close connection 
            if (transaction == null) dbClose(); 
        }

        /// <summary>
        /// GET ALREADY USED MESSAGES
        /// </summary>
        public string GetAlreadyUsedMessagesString() {
            string retVal = "";
            for (int i = 0; i < alreadyUsedMessages.Length; i++) {
                // A newline goes in only once retVal is non-empty. For example, ["a","b"] gives
                // "a" + NewLine + "b".
                retVal += (retVal != "" ? Environment.NewLine : "") + alreadyUsedMessages[i];
            }
            return retVal;
        }

        /// <summary>
        /// CHANGE ID
        /// </summary>
        /// <param name="tableName">Table name.</param>
        /// <param name="idFieldsName">id fields name.</param>
        /// <param name="changeFromId">Change from id.</param>
        /// <param name="changeToId">Change to id.</param>
        protected bool ChangeId(string tableName, string[] idFieldsName, string changeFromId, string changeToId) {
            bool success = true;
            // Builds a DTO for the target table that shares this connection and joins the
            // transaction when one is in use.
            DTO_BASE dto = new DTO_BASE(tableName);
            dto.Connection = Connection;
            if (useTransaction) dto.SetTransaction(Transaction);
            try {
                for (int i = 0; i < idFieldsName.Length; i++) {
                    dto.ClearValues();
                    dto.SetValue(idFieldsName[i], changeToId);
                    // For each id column, rows equal to changeFromId are set to changeToId. A
                    // negative Update result marks failure but does not stop the remaining
                    // columns, and 0 affected rows still counts as success.
                    if (dto.Update(idFieldsName[i] + "='" + EscapeSql(changeFromId) + "'") < 0) success = false;
                }
            }
            catch {
                success = false;
            }
            return success;
        }
    }
}
