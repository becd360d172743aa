/*
 * Holds one record of values as plain get/set properties over private fields, with no validation
 * or logic.
 */
using System;
using Npgsql;

namespace BradeLix 
{
    /// <summary>
    /// Has no access modifier, so the class is internal and visible only inside this assembly.
    /// </summary>
    class VT_CashDraw
    {
        private int _cash_draw_id;
        public int cash_draw_id
        {
            get { return _cash_draw_id; }
            set { _cash_draw_id = value; }
        }
        /// <summary>
        /// Until it is set, this is DateTime.MinValue, not null.
        /// </summary>
        private DateTime _draw_datetime;
        public DateTime draw_datetime
        {
            get { return _draw_datetime; }
            set { _draw_datetime = value; }
        }
        private string _user_id;
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        /// <summary>
        /// A short, so only -32768 to 32767 fit, and an int value needs an explicit cast to assign.
        /// </summary>
        private short _client_id;
        public short client_id
        {
            get { return _client_id; }
            set { _client_id = value; }
        }
        private string _invoice_no;
        public string invoice_no
        {
            get { return _invoice_no; }
            set { _invoice_no = value; }
        }
        /// <summary>
        /// decimal keeps exact base-10 amounts and starts at 0.
        /// </summary>
        private decimal _sale_amount;
        public decimal sale_amount
        {
            get { return _sale_amount; }
            set { _sale_amount = value; }
        }
    }
}
