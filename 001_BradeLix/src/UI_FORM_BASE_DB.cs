/*
 * Holds one PostgreSQL connection and an optional transaction for a form, so it can either borrow
 * a caller's connection and transaction or open and later close its own. SetConnection and
 * CloseConnection are meant to be called with the same transaction argument: null means the form
 * opens a new connection and closes it again, and non-null means the connection is borrowed and
 * left open. The useTransaction flag records whether a transaction has been supplied. The lookup
 * helpers each open their own short-lived connection through a data object.
 */
using Npgsql;
using System.Data;

namespace BradeLix
{
    public class UI_FORM_BASE_DB : UI_FORM_BASE
    {
        public NpgsqlConnection Connection
        {
            get { return conn; }
            set { conn = value; }
        }

        //use when we wanted to set the transaction from outside the form
        public NpgsqlTransaction Transaction
        {
            get
            {
                return transaction;
            }
            set
            {
                transaction = value;
                // Supplying a transaction also sets useTransaction, and only ClearTransaction
                // resets it.
                useTransaction = true;
            }
        }

        //use when we wanted to set the transaction from inside the form
        //to use within the form for different dbs
        public void SetTransaction(NpgsqlTransaction transaction)
        {
            this.transaction = transaction;
            useTransaction = true;
        }

        //clear transaction
        public void ClearTransaction()
        {
            transaction = null;
            useTransaction = false;
        }

        //open the db connection
        public bool dbOpen()
        {
            bool result = true;
            try
            {
                // Only a closed connection is opened. Any state other than Open then reports
                // false, and any exception, including one from a null Connection, gives false
                // instead of being thrown.
                if (Connection.State == ConnectionState.Closed)
                {
                    Connection.Open();
                }
                if (Connection.State != ConnectionState.Open)
                    result = false;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        //close the db connection
        public bool dbClose()
        {
            bool result = true;
            try
            {
                if (Connection.State == ConnectionState.Open)
                {
                    // The stored transaction is dropped before closing, so useTransaction is false
                    // once dbClose succeeds.
                    ClearTransaction();
                    Connection.Close();
                }
                if (Connection.State != ConnectionState.Closed)
                    result = false;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public void SetConnection(NpgsqlConnection conn, NpgsqlTransaction transaction)
        {
            // With a transaction, the caller's conn is used as given and is not opened here.
            // Without one, conn is ignored and a new connection is built from the data connection
            // string and opened.
            if (transaction != null)
            {
                Connection = conn;
                SetTransaction(transaction);
            }
            else
            {
                Connection = NewDbConnection();
                dbOpen();
            }
        }

        public void CloseConnection(NpgsqlTransaction transaction)
        {
            // This matches SetConnection: only a connection the form opened itself (null
            // transaction) is closed, and a borrowed one stays open.
            if (transaction == null)
                dbClose();
        }

        protected bool useTransaction = false;
        private NpgsqlConnection conn = null;
        private NpgsqlTransaction transaction = null;

        public UI_FORM_BASE_DB()
        {
            InitializeComponent();
        }

        protected NpgsqlConnection NewDbConnection()
        {
            return new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }

        protected NpgsqlConnection NewInternalDbConnection()
        {
            return new NpgsqlConnection(UTIL_Database.GetInternalDataConnectionString());
        }

        public bool IsPageAuthorized(string pageId)
        {
            bool result = false;
            DTO_Sys_PageAuth DTO = new DTO_Sys_PageAuth();
            // Uses a new connection of its own rather than the form's Connection, so it works
            // whether or not the form is connected.
            DTO.Connection = NewDbConnection();
            DTO.dbOpen();
            result = DTO.IsPageAuthorized(pageId);
            DTO.dbClose();
            return result;
        }

        public string GetMenuDescription(MenuItems menuId)
        {
            string result = string.Empty;
            DTO_Sys_Menu DTO = new DTO_Sys_Menu();
            DTO.Connection = NewDbConnection();
            DTO.dbOpen();
            string[] fieldsToReturn = { "menu_desc" };
            // The filter uses the enum's integer value. For example, a member with value 3 gives
            // "menu_sequence=3". Only the first row's menu_desc is read, and no rows leaves an
            // empty string.
            string criteria = "menu_sequence=" + (int)menuId;
            DataTable dtMenu = DTO.GetDataTable(fieldsToReturn, criteria);
            if (dtMenu.Rows.Count > 0)
            {
                result = dtMenu.Rows[0]["menu_desc"].ToString();
            }
            DTO.dbClose();
            return result;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.UI_FORM_BASE_DB));
        }
    }
}
