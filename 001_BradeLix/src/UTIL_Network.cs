using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Network chores: is the service reachable, the firewall ports, which networks this
    /// machine's PostgreSQL trusts, and the server's registry number and network address as the
    /// database holds them.
    /// </summary>
    public class UTIL_Network : UTIL_BASE_DB
    {
        public UTIL_Network()
        {
        }

        /// <summary>
        /// True when a network is up and the service under APP_Config.AppResponsePath answers
        /// (any HTTP answer counts) within a few seconds.
        /// </summary>
        public static bool TestNetworkConnection()
        {
            if (!NetworkInterface.GetIsNetworkAvailable()) return false;
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(APP_Config.AppResponsePath);
                request.Method = "HEAD";
                request.Timeout = 5000;
                using (request.GetResponse()) { }
                return true;
            }
            catch (WebException ex)
            {
                return ex.Response != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens a port in the Windows firewall. There is no Windows firewall here, so this does
        /// nothing; PostgreSQL's own access is set through SetPostgresqlTrust.
        /// </summary>
        public static void GloballyOpenPort(string name, int port, NetFwTypeLib.NET_FW_SCOPE_ scope,
            NetFwTypeLib.NET_FW_IP_PROTOCOL_ protocol, NetFwTypeLib.NET_FW_IP_VERSION_ ipVersion)
        {
        }

        /// <summary>
        /// Lets every machine of the class C network of the given address (e.g. "192.168.1.0"
        /// gives 192.168.1.0/24) reach this machine's PostgreSQL without a password, and keeps
        /// that address as the network setting (sys_config acNetworkAddressClassC).
        /// </summary>
        public static bool SetPostgresqlTrust(string ip)
        {
            IPAddress address;
            if (!IPAddress.TryParse(ip ?? string.Empty, out address) || address.GetAddressBytes().Length != 4) return false;
            byte[] b = address.GetAddressBytes();
            string network = b[0] + "." + b[1] + "." + b[2] + ".0/24";

            bool result = set_trust(network);
            NpgsqlConnection conn = new NpgsqlConnection(local_connection_string());
            try
            {
                conn.Open();
                DTO_Sys_Config config = new DTO_Sys_Config();
                config.Connection = conn;
                if (config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_networkAddressClassC) != ip)
                    config.SetSystemConfig(DTO_Sys_Config.sysConfigId_networkAddressClassC, ip);
                conn.Close();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Lets every address reach this machine's PostgreSQL without a password.
        /// </summary>
        public static bool SetPostgresqlTrustAll()
        {
            return set_trust("0.0.0.0/0");
        }

        private static string local_connection_string()
        {
            return UTIL_Database.GetDataConnectionString("localhost", APP_Config.PgSuperUser, UTIL_Database.GetDbAccessPassword(), APP_Config.bradeLix_dbName);
        }

        /// <summary>
        /// Adds "host all all network trust" to the server's pg_hba.conf (found by SHOW hba_file)
        /// unless it is there, then has the server reload it.
        /// </summary>
        private static bool set_trust(string network)
        {
            bool result = true;
            NpgsqlConnection conn = new NpgsqlConnection(local_connection_string());
            try
            {
                conn.Open();
                string hbaFile = new NpgsqlCommand("SHOW hba_file", conn).ExecuteScalar().ToString();
                bool found = false;
                string text = File.ReadAllText(hbaFile);
                foreach (string line in text.Split('\n'))
                {
                    string[] f = line.Split(new char[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length >= 5 && f[0] == "host" && f[1] == "all" && f[2] == "all" && f[3] == network && f[4] == "trust") found = true;
                }
                if (!found)
                {
                    File.AppendAllText(hbaFile, (text.EndsWith("\n") || text == string.Empty ? "" : "\n") + "host    all    all    " + network + "    trust\n");
                    new NpgsqlCommand("SELECT pg_reload_conf()", conn).ExecuteScalar();
                }
                conn.Close();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The registry number of the program on the database server, which the server stores
        /// in sys_config (acServerLicenseId) at each start, without its dashes. Uses Connection
        /// when one is set, else a connection of its own.
        /// </summary>
        public string GetInternalServerProgramRegistryNumber()
        {
            string number = string.Empty;
            bool ownConnection = Connection == null;
            DTO_Sys_Config config = new DTO_Sys_Config();
            config.Connection = ownConnection ? NewDbConnection() : Connection;
            if (useTransaction) config.SetTransaction(Transaction);
            if (ownConnection) config.dbOpen();
            number = SET_Encryption.TrimCodeText(config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_serverLicenseId));
            if (ownConnection) config.dbClose();
            return number;
        }

        /// <summary>
        /// The four parts of the network setting (sys_config acNetworkAddressClassC); missing
        /// parts are empty.
        /// </summary>
        public string[] GetNetworkAddressClassC_Parts()
        {
            DTO_Sys_Config config = new DTO_Sys_Config();
            config.Connection = Connection;
            if (useTransaction) config.SetTransaction(Transaction);
            string[] parts = config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_networkAddressClassC).Split('.');
            if (parts.Length < 4) Array.Resize(ref parts, 4);
            for (int i = 0; i < parts.Length; i++) if (parts[i] == null) parts[i] = string.Empty;
            return parts;
        }
    }
}
