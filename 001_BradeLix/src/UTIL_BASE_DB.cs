/*
 * Manages a PostgreSQL connection and an optional transaction for subclasses. SetConnection either
 * takes a caller's connection together with its transaction, or builds and opens a private one
 * from UTIL_Database's connection string. CloseConnection is meant to get the same transaction
 * argument that SetConnection got, so that only a private connection is closed. The protected
 * useTransaction flag follows SetTransaction and ClearTransaction. CommandExecute does not use the
 * stored connection; it opens and closes its own.
 */
using Npgsql;
using System.Data;

namespace BradeLix
{
    public class UTIL_BASE_DB : UTIL_BASE {
        #region Protected Data Members
        /// <summary>
        /// True between SetTransaction and ClearTransaction; subclasses read it to decide whether
        /// to enlist their commands in Transaction.
        /// </summary>
        protected bool useTransaction = false;
        #endregion


        #region Private Data Members
        private NpgsqlConnection conn = null;
        private NpgsqlTransaction transaction = null;
        #endregion


        #region Accessor Functions
        /// <summary>
        /// Assigning a connection does not open it; call dbOpen afterwards unless the caller
        /// already opened it.
        /// </summary>
        public NpgsqlConnection Connection {
            get { return conn; }
            set { conn = value; }
        }
        /// <summary>
        /// Read-only here; it changes only through SetTransaction, ClearTransaction and dbClose.
        /// </summary>
        public NpgsqlTransaction Transaction {
            get { return transaction; }
        }
        #endregion


        #region Constructors
        public UTIL_BASE_DB() {
        }
        #endregion


        #region Protected methods
        /// <summary>
        /// Each call returns a new, unopened connection, so callers must Open and Close it
        /// themselves.
        /// </summary>
        protected NpgsqlConnection NewDbConnection() {
            return new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }   // end function
        #endregion


        #region Public methods
        /// <summary>
        /// Opens only from the Closed state, then reports success only if the state is now Open.
        /// With no connection assigned, reading State throws, and the catch turns that into false.
        /// </summary>
        public bool dbOpen() {
            bool result = true;

            try {
                if (conn.State == ConnectionState.Closed) {
                    conn.Open();
                }
                if (conn.State != ConnectionState.Open)
                    result = false;
            }
            catch {
                result = false;
            }

            return result;
        }   // end function

        /// <summary>
        /// The transaction reference is cleared before closing because it cannot outlive its
        /// connection. ClearTransaction only drops the reference; it neither commits nor rolls
        /// back.
        /// </summary>
        public bool dbClose() {
            bool result = true;

            try {
                if (conn.State == ConnectionState.Open) {
                    ClearTransaction();
                    conn.Close();
                }
                if (conn.State != ConnectionState.Closed)
                    result = false;
            }
            catch {
                result = false;
            }

            return result;
        }   // end function

        public void SetTransaction(NpgsqlTransaction transaction) {
            this.transaction = transaction;
            useTransaction = true;
        }   // end function

        public void ClearTransaction() {
            transaction = null;
            useTransaction = false;
        }   // end function

        /// <summary>
        /// With a transaction, the given connection is reused as is, since the transaction is bound
        /// to it. Without one, the conn argument is ignored and a private connection is opened;
        /// dbOpen's result is discarded.
        /// </summary>
        public void SetConnection(NpgsqlConnection conn, NpgsqlTransaction transaction) {
            if (transaction != null) {
                Connection = conn;
                SetTransaction(transaction);
            }
            else {
                Connection = NewDbConnection();
                dbOpen();
            }
        }   // end function

        /// <summary>
        /// A non-null transaction means the caller owns the connection, so it is left open for the
        /// caller to commit and close.
        /// </summary>
        public void CloseConnection(NpgsqlTransaction transaction) {
            if (transaction == null)
                dbClose();
        }   // end function

        /// <summary>
        /// Runs one statement on a throwaway connection and returns ExecuteNonQuery's count. Any
        /// exception leaves the result at 0, so a caller cannot tell a failure from a statement
        /// that affected no rows.
        /// </summary>
        public int CommandExecute(string commandText) {
            int result = 0;
            NpgsqlCommand cmd = new NpgsqlCommand();
            try {
                cmd.Connection = NewDbConnection();
                cmd.Connection.Open();
                cmd.CommandText = commandText;
                result = cmd.ExecuteNonQuery();
                cmd.Connection.Close();
            }
            catch {
            }
            finally {
                // Close runs again in finally so the connection is released even when Open or
                // ExecuteNonQuery threw.
                if (cmd.Connection != null)
                    cmd.Connection.Close();
                cmd.Dispose();
            }
            return result;
        }   // end function

        #endregion
    }
}
