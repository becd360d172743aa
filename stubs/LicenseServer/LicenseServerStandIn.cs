// Stands in for the maker's web services that 001_BradeLix calls under APP_Config.AppResponsePath
// (iLink, iView, licence tests) and APP_Config.QubitServiceResponsePath (licence verification):
// a small HTTP listener on 127.0.0.1 that answers every request the way the program reads a
// refusal. It never issues a verification code, never accepts a licence or a sign-in, and keeps
// the requests it was sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace BradeLix.LicenseServer
{
    public class LicenseServerStandIn : IDisposable
    {
        /// <summary>
        /// The program's setting for its web services (APP_Config.AppResponsePath): an address on
        /// this machine whose port the stand-in listens on.
        /// </summary>
        public const string UrlSetting = "BRADELIX_SERVICE_URL";
        public const int DefaultPort = 8765;

        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> requests = new List<string>();
        private Thread thread;

        public int Port { get; private set; }

        public LicenseServerStandIn(int port)
        {
            Port = port;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        /// <summary>The port of the address in BRADELIX_SERVICE_URL, else 8765 (the program's default).</summary>
        public static int PortFromSetting()
        {
            Uri url;
            string value = Environment.GetEnvironmentVariable(UrlSetting);
            if (Uri.TryCreate(value, UriKind.Absolute, out url) && url.Port > 0) return url.Port;
            return DefaultPort;
        }

        /// <summary>Path and query of each request received, oldest first.</summary>
        public string[] Requests
        {
            get { lock (requests) return requests.ToArray(); }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            if (listener.IsListening) listener.Stop();
        }

        public void Dispose()
        {
            Stop();
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { break; }
                catch (ObjectDisposedException) { break; }
                catch (InvalidOperationException) { break; }
                try { Answer(context); }
                catch (Exception) { }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            lock (requests) requests.Add(request.Url.PathAndQuery);

            // Uploads are read and dropped.
            if (request.HasEntityBody)
                request.InputStream.CopyTo(Stream.Null);

            string service = Path.GetFileName(request.Url.AbsolutePath).ToLowerInvariant();
            string body = Refusal(service, request);

            HttpListenerResponse response = context.Response;
            if (body == null)
            {
                response.StatusCode = 404;
                body = "not found";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            response.ContentType = body.StartsWith("<?xml") ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        /// <summary>
        /// The refusing answer for one service, in the form the program parses; null for a name the
        /// program never calls.
        /// </summary>
        public static string Refusal(string service, HttpListenerRequest request)
        {
            string licenseId = request == null ? null : request.QueryString["lc"];
            switch (service)
            {
                // Licence verification (MainMenu.ReadVerificationCode): no code is issued, so the
                // program stores nothing.
                case "license_verify_read.php":
                    return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                           "<license_verify><license_id>" + SecurityElementEscape(licenseId) + "</license_id>" +
                           "<verify_code></verify_code><exr_code></exr_code>" +
                           "<already_read>F</already_read><force_replace>F</force_replace></license_verify>";
                // Only "TRUE" counts as a request taken.
                case "license_verify_request.php":
                    return "FALSE";

                // UTIL_iService.iServiceTestLicense: NF = not registered.
                case "test_license.php":
                    return "NF";
                // UTIL_iService.iServiceCheckLicense: NL = no licence for the service.
                case "ilink_check_license.php":
                case "iview_check_license.php":
                    return "NL";
                // UTIL_iService.iServiceAuthenticate: IU = invalid user, NA = not allowed.
                case "ilink_authenticate.php":
                case "iview_authenticate.php":
                    if (request == null || string.IsNullOrEmpty(request.QueryString["cid"]) ||
                        string.IsNullOrEmpty(request.QueryString["uid"]) || string.IsNullOrEmpty(request.QueryString["pw"]))
                        return "IU";
                    return "NA";
                case "test_master_license.php":
                case "update_online_status.php":
                case "update_offline_status.php":
                case "remove_license_img.php":
                case "upload_license_img.php":
                    return "FALSE";
                // Remote transfer posts: only "success" is taken.
                case "set_rtrn_unposted.php":
                case "set_rtrn_posted.php":
                case "set_rtrn_posted_item.php":
                    return "failure";
                // Lists the program reads as empty.
                case "get_ilink_licenses.php":
                    return "<?xml version=\"1.0\" encoding=\"utf-8\"?><licenses></licenses>";
                case "get_rtrn_order.php":
                    return "<?xml version=\"1.0\" encoding=\"utf-8\"?><orders></orders>";
                case "get_rtrn_order_detail.php":
                    return "<?xml version=\"1.0\" encoding=\"utf-8\"?><rows></rows>";
                case "get_license_info.php":
                case "get_license_img_file_ext.php":
                    return string.Empty;
                // The caller's own address, as the service reports it.
                case "get_remote_address.php":
                    return request == null ? string.Empty : request.RemoteEndPoint.Address.ToString();
                default:
                    return null;
            }
        }

        private static string SecurityElementEscape(string text)
        {
            return text == null ? string.Empty : System.Security.SecurityElement.Escape(text);
        }
    }
}
