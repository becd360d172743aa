/*
 * Holds per-client group data for the daily sale summary: a client id, a description and two
 * profit amounts. These are plain get/set properties with no calculation, and their names match
 * members of VT_DailySaleSummaryDetail.
 */
namespace BradeLix {
    class VT_DailySaleSummaryGroup {
        private int _client_id;
        private string _client_desc;
        private decimal _profit1;
        private decimal _profit2;

        public int client_id {
            get { return _client_id; }
            set { _client_id = value; }
        }

        public string client_desc {
            get { return _client_desc; }
            set { _client_desc = value; }
        }

        public decimal profit1 {
            get { return _profit1; }
            set { _profit1 = value; }
        }

        public decimal profit2
        {
            get { return _profit2; }
            set { _profit2 = value; }
        }
    }
}
