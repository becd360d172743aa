using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Runs SQL whose values are passed as parameters, on the connection and transaction of the
    /// data class that calls it. Errors are shown the way DTO_BASE shows them.
    /// </summary>
    public static class UTIL_DbCommand
    {
        private static NpgsqlCommand new_command(NpgsqlConnection conn, NpgsqlTransaction transaction, string sql, NpgsqlParameter[] parameters)
        {
            NpgsqlCommand dc = new NpgsqlCommand(sql, conn);
            if (transaction != null) dc.Transaction = transaction;
            if (parameters != null) dc.Parameters.AddRange(parameters);
            return dc;
        }

        public static DataTable GetDataTable(NpgsqlConnection conn, NpgsqlTransaction transaction, string sql, params NpgsqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            try
            {
                NpgsqlDataAdapter da = new NpgsqlDataAdapter(new_command(conn, transaction, sql, parameters));
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return dt;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there is no row.
        /// </summary>
        public static object GetScalar(NpgsqlConnection conn, NpgsqlTransaction transaction, string sql, params NpgsqlParameter[] parameters)
        {
            object value = null;
            try
            {
                value = new_command(conn, transaction, sql, parameters).ExecuteScalar();
                if (value == DBNull.Value) value = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return value;
        }

        /// <summary>
        /// Returns the number of rows affected, or -1 on an error.
        /// </summary>
        public static int Execute(NpgsqlConnection conn, NpgsqlTransaction transaction, string sql, params NpgsqlParameter[] parameters)
        {
            int result = -1;
            try
            {
                result = new_command(conn, transaction, sql, parameters).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return result;
        }

        public static NpgsqlParameter Param(string name, object value)
        {
            return new NpgsqlParameter(name, value ?? DBNull.Value);
        }
    }
}
