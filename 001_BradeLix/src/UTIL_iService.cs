/*
 * Talks to a fixed set of PHP endpoints under APP_Config.AppResponsePath with HTTP GET requests,
 * covering license lookups and checks, authentication, online status, license images and iLink
 * remote transfer orders. Each call builds a query string and passes it to GetWebResponseText,
 * then reads the reply in one of three ways: a two-letter status prefix, a literal TRUE or
 * success, or XML walked with XmlReader into a result object or DataTable. An empty reply is the
 * shared failure signal, because GetWebResponseText turns every network or read error into an
 * empty string. Most callers also catch their own exceptions and fall back to a default result.
 * Credentials come from UTIL_Registry and the registry number from UTIL_Network.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using NpgsqlTypes;
using Microsoft.VisualBasic;


namespace BradeLix
{
    class UTIL_iService
    {
        public UTIL_iService()
        {
        }

        /// <summary>
        /// Fetches the whole reply body as text. An empty url returns an empty string, and so does
        /// any exception, such as a timeout, a bad address or an error status that GetResponse
        /// throws on. Callers therefore cannot tell a failed request from a server that answered
        /// with an empty body.
        /// </summary>
        public static string GetWebResponseText(string url)
        {
            string result = String.Empty;
            if (url != String.Empty)
            {
                try
                {
                    HttpWebRequest httpWebReques = (HttpWebRequest)WebRequest.Create(url);
                    // Timeout is in milliseconds and bounds the wait for the response; a slower
                    // server ends in the catch with an empty result.
                    httpWebReques.Timeout = 20000; // 20 secs
                    HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebReques.GetResponse();
                    StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                    // StreamReader decodes with UTF-8 unless the body begins with a byte order
                    // mark naming another encoding.
                    result = streamReader.ReadToEnd();
                    streamReader.Close();
                    httpWebResponse.Close();
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        public static string POST_WebRequest(string url, string parameters)
        {
            string result = String.Empty;
            if (url != String.Empty)
            {
                try
                {
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                }
                catch (Exception)
                {
                }

            }
            return result;
        }

        /// <summary>
        /// Asks get_remote_address.php for the caller's address as the server sees it. The reply is
        /// returned only when all of it has the shape of an IPv4 address; otherwise, or with no
        /// reply, the result is empty.
        /// </summary>
        public static string GetIpAddress()
        {
            string result = String.Empty;
            string targetUrl = APP_Config.AppResponsePath + "get_remote_address.php";
            string serverResponse = GetWebResponseText(targetUrl);
            if (serverResponse != String.Empty)
            {
                // Only the shape is checked: four dot-separated groups of one to three digits,
                // with no range check on each group. Text around the address, or an IPv6 address,
                // is rejected.
                Regex check = new Regex(@"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$");
                if (check.IsMatch(serverResponse))
                    result = serverResponse;
            }
            return result;
        }

        /// <summary>
        /// Looks up one license's branch name, current address, last online time and online flag.
        /// It sends the stored company, user and password values from the registry and parses the
        /// XML reply. LicenseId is filled only when a reply arrives, so with no reply the caller
        /// gets a fresh IServiceLicenseInfo with its defaults.
        /// </summary>
        public static IServiceLicenseInfo GetLicenseInfo(String licenseId)
        {
            IServiceLicenseInfo iServiceLicenseInfo = new IServiceLicenseInfo();
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                string serverResponseUrl = "";
                String companyId = UTIL_Registry.GetIServiceStringValue("CompanyId");
                String userId = UTIL_Registry.GetIServiceStringValue("UserId");
                String password = UTIL_Registry.GetIServiceStringValue("Password");
                // The three registry values are escaped with Uri.EscapeDataString so characters
                // such as & or spaces stay inside their own parameter. licenseId is appended as
                // passed.
                serverResponseUrl = APP_Config.AppResponsePath + "get_license_info.php?lc=" + licenseId + "&cid=" + Uri.EscapeDataString(companyId) + "&uid=" + Uri.EscapeDataString(userId) + "&pw=" + Uri.EscapeDataString(password);
                string serverResponse = GetWebResponseText(serverResponseUrl);
                if (serverResponse != String.Empty)
                {
                    iServiceLicenseInfo.LicenseId = licenseId;
                    // If the XML is malformed, Read throws partway through. The catch then returns
                    // the object with whatever fields were set up to that point.
                    System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(serverResponse));
                    // For each known element name, one extra Read steps onto its text node. When
                    // the element has no text, HasValue is false and the field gets an explicit
                    // empty or default value. Unknown elements are ignored.
                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (xmlReader.Name)
                                {
                                    case "branch_name":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                        {
                                            iServiceLicenseInfo.BranchName = xmlReader.Value.Trim();
                                        }
                                        else
                                        {
                                            iServiceLicenseInfo.BranchName = String.Empty;
                                        }
                                        break;
                                    case "current_ip":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                        {
                                            iServiceLicenseInfo.CurrentIp = xmlReader.Value.Trim();
                                        }
                                        else
                                        {
                                            iServiceLicenseInfo.CurrentIp = String.Empty;
                                        }
                                        break;
                                    case "online_datetime":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                        {
                                            // The text is converted by
                                            // UTIL_Data.DBDateTimeTextToDateTime. An element
                                            // without text falls back to 1 January 1900 instead.
                                            DateTime time = UTIL_Data.DBDateTimeTextToDateTime(xmlReader.Value);
                                            iServiceLicenseInfo.OnlineDateTime = time;
                                        }
                                        else
                                        {
                                            iServiceLicenseInfo.OnlineDateTime = new DateTime(1900, 1, 1);
                                        }
                                        break;
                                    case "online_status":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                        {
                                            // Any value above zero counts as online: 1 gives true,
                                            // 0 gives false, and an element without text also
                                            // gives false.
                                            iServiceLicenseInfo.Online = (UTIL_Data.ToInt16(xmlReader.Value) > 0 ? true : false);
                                        }
                                        else
                                        {
                                            iServiceLicenseInfo.Online = false;
                                        }
                                        break;
                                }
                                break;
                            case System.Xml.XmlNodeType.EndElement:
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            return iServiceLicenseInfo;
        }

        /// <summary>
        /// Tells the server that this registry number is now online or offline by calling
        /// update_online_status.php or update_offline_status.php. This happens only for the
        /// Standard edition and only when the stored iLink Status value reads ON.
        /// </summary>
        public static void UpdateOnlineStatus(bool setToOnline)
        {
            // Other editions skip the request, so the server receives no status change from them.
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                // ToUpper makes on, On and ON all match.
                string iLinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();
                if (iLinkStatus == "ON")
                {
                    string targetUrl = string.Empty;
                    if (setToOnline)
                        targetUrl = APP_Config.AppResponsePath + "update_online_status.php?lc=" + License.GetProgramRegistryNumber();
                    else
                        targetUrl = APP_Config.AppResponsePath + "update_offline_status.php?lc=" + License.GetProgramRegistryNumber();
                    string serverResponse = String.Empty;
                    serverResponse = GetWebResponseText(targetUrl);
                    serverResponse = serverResponse.ToUpper();
                    if (serverResponse != String.Empty)
                    {
                        if (serverResponse == "TRUE")
                        {
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Checks the internal server's registry number with test_license.php and maps the first
        /// two characters of the reply: AC to Active, NF to NoRegistered, CC to Cancel. Any other
        /// prefix, no reply or an exception keeps InvalidConnection.
        /// </summary>
        public static IServiceTestLicenseResult iServiceTestLicense()
        {
            IServiceTestLicenseResult result = IServiceTestLicenseResult.InvalidConnection;
            try
            {
                UTIL_Network util_Network = new UTIL_Network();
                // The lc value comes from UTIL_Network.GetInternalServerProgramRegistryNumber, the
                // same source the other license and transfer calls use. UpdateOnlineStatus uses
                // License.GetProgramRegistryNumber instead.
                string targetUrl = APP_Config.AppResponsePath + @"test_license.php?lc=" + util_Network.GetInternalServerProgramRegistryNumber();
                string serverResponse = GetWebResponseText(targetUrl);
                if (serverResponse != String.Empty)
                {
                    // A one-character reply makes Substring throw, and the catch leaves the result
                    // at InvalidConnection. Text after the first two characters is ignored, so
                    // ACTIVE also maps to Active.
                    string response = serverResponse.Substring(0, 2);
                    switch (response)
                    {
                        case "AC":
                            result = IServiceTestLicenseResult.Active;
                            break;
                        case "NF":
                            result = IServiceTestLicenseResult.NoRegistered;
                            break;
                        case "CC":
                            result = IServiceTestLicenseResult.Cancel;
                            break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Asks whether the given service holds a license for this server's registry number and
        /// returns the status with an optional attribute. Reply prefixes AC, NL, EX and NR map to
        /// Active, NoLicense, Expired and NoRegistered. Anything else, an empty reply or an
        /// exception leaves NotConnected.
        /// </summary>
        public static IServiceCheckLicense iServiceCheckLicense(IService iService, bool showNotConnectedMessage)
        {
            IServiceCheckLicense result = new IServiceCheckLicense();
            result.iServiceCheckLicenseResult = IServiceCheckLicenseResult.NotConnected;
            result.Attribute = String.Empty;
            try
            {
                UTIL_Network util_Network = new UTIL_Network();
                string serviceName = iService.ToString().ToLower();
                // The endpoint name is the enum name in lower case. For example, IService.iView
                // gives iview_check_license.php?lc= followed by the registry number.
                string targetUrl = APP_Config.AppResponsePath + serviceName + "_check_license.php?lc=" + util_Network.GetInternalServerProgramRegistryNumber();
                string serverResponse = GetWebResponseText(targetUrl);
                if (serverResponse != String.Empty)
                {
                    string response = serverResponse.Substring(0, 2);
                    switch (response)
                    {
                        case "AC":
                            result.iServiceCheckLicenseResult = IServiceCheckLicenseResult.Active;
                            break;
                        case "NL":
                            result.iServiceCheckLicenseResult = IServiceCheckLicenseResult.NoLicense;
                            break;
                        case "EX":
                            result.iServiceCheckLicenseResult = IServiceCheckLicenseResult.Expired;
                            // For EX, the text after the first three characters becomes Attribute.
                            // A reply of exactly EX makes this Substring throw, and the catch then
                            // overwrites Expired with NotConnected.
                            result.Attribute = serverResponse.Substring(3, serverResponse.Length - 3);
                            break;
                        case "NR":
                            result.iServiceCheckLicenseResult = IServiceCheckLicenseResult.NoRegistered;
                            break;
                    }
                }
                else
                {
                    result.iServiceCheckLicenseResult = IServiceCheckLicenseResult.NotConnected;
                }
            }
            catch
            {
                result.iServiceCheckLicenseResult = IServiceCheckLicenseResult.NotConnected;
            }
            // The warning runs after the try and catch, so when requested it covers every
            // NotConnected outcome, including an unrecognised prefix.
            if (showNotConnectedMessage)
            {
                if (result.iServiceCheckLicenseResult == IServiceCheckLicenseResult.NotConnected)
                {
                    MessageBox.Show("ไม่สามารถติดต่อเซิร์ฟเวอร์ได้ !" + Environment.NewLine + "กรุณาตรวจสอบว่ามีการเชื่อมต่ออินเทอร์เนตอยู่หรือไม่",
                                    APP_Config.CaptionWarning,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
            }
            return result;
        }

        /// <summary>
        /// Sends company, user and password to the service's own authenticate endpoint. The reply
        /// maps AL to Allow (with the text after the first three characters as Attribute), IU to
        /// Invalid and NA to NotAllow.
        /// </summary>
        public static IServiceAuthentication iServiceAuthenticate(IService iService, string companyId, string userId, string password, bool showNotConnectedMessage)
        {
            IServiceAuthentication result = new IServiceAuthentication();
            result.iServiceAuthenticationResult = IServiceAuthenticationResult.NotConnected;
            result.Attribute = String.Empty;
            try
            {
                // If any credential is empty, no request is made and the result is Invalid.
                if (companyId != String.Empty &&
                    userId != String.Empty &&
                    password != String.Empty)
                {
                    string targetUrl = String.Empty;
                    // Only iLink and iView have endpoints. Any other service leaves targetUrl
                    // empty, GetWebResponseText returns empty at once, and the result is
                    // NotConnected, with the message if requested.
                    switch (iService)
                    {
                        case IService.iLink:
                            targetUrl = APP_Config.AppResponsePath + @"ilink_authenticate.php?cid=" + Uri.EscapeDataString(companyId) + "&uid=" + Uri.EscapeDataString(userId) + "&pw=" + Uri.EscapeDataString(password);
                            break;
                        case IService.iView:
                            targetUrl = APP_Config.AppResponsePath + @"iview_authenticate.php?cid=" + Uri.EscapeDataString(companyId) + "&uid=" + Uri.EscapeDataString(userId) + "&pw=" + Uri.EscapeDataString(password);
                            break;
                        default:
                            break;
                    }
                    string serverResponse = GetWebResponseText(targetUrl);
                    if (serverResponse != String.Empty)
                    {
                        // An unknown prefix keeps the initial NotConnected but shows no message,
                        // because the message is raised only in the empty-reply branch and in the
                        // catch.
                        string response = serverResponse.Substring(0, 2);
                        switch (response)
                        {
                            case "AL":
                                result.iServiceAuthenticationResult = IServiceAuthenticationResult.Allow;
                                // A reply of AL, then one separator character, then abc gives
                                // Attribute abc. A bare AL throws here, and the catch turns the
                                // result into NotConnected.
                                result.Attribute = serverResponse.Substring(3, serverResponse.Length - 3);
                                break;
                            case "IU":
                                result.iServiceAuthenticationResult = IServiceAuthenticationResult.Invalid;
                                break;
                            case "NA":
                                result.iServiceAuthenticationResult = IServiceAuthenticationResult.NotAllow;
                                break;
                        }
                    }
                    else
                    {
                        result.iServiceAuthenticationResult = IServiceAuthenticationResult.NotConnected;
                        if (showNotConnectedMessage)
                        {
                            MessageBox.Show("ไม่สามารถติดต่อเซิร์ฟเวอร์ได้",
                                            APP_Config.CaptionError,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    result.iServiceAuthenticationResult = IServiceAuthenticationResult.Invalid;
                }
            }
            catch
            {
                // Reached by a too-short reply or any other exception. Under the same flag it
                // shows a different wording from the empty-reply branch.
                result.iServiceAuthenticationResult = IServiceAuthenticationResult.NotConnected;
                if (showNotConnectedMessage)
                {
                    MessageBox.Show("เกิดข้อผิดพลาดขณะติดต่อเซิร์ฟเวอร์",
                                    APP_Config.CaptionError,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only when test_master_license.php answers TRUE in any letter case. No
        /// reply, any other text or an exception gives false.
        /// </summary>
        public static bool iServiceIsMasterLicense()
        {
            bool result = false;
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                string serverResponseUrl = APP_Config.AppResponsePath + @"test_master_license.php?lc=" + utilNetwork.GetInternalServerProgramRegistryNumber();
                string serverResponse = GetWebResponseText(serverResponseUrl);
                if (serverResponse != String.Empty)
                {
                    result = (serverResponse.ToUpper() == "TRUE");
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Returns, unparsed, the XML text listing iLink licenses for this server's registry
        /// number, sent with the registry-stored credentials. An empty string means no reply or an
        /// exception.
        /// </summary>
        public static string XmlGetILinkLicenses()
        {
            string result = string.Empty;
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                String programRegistryNumber = utilNetwork.GetInternalServerProgramRegistryNumber();
                String companyId = UTIL_Registry.GetIServiceStringValue("CompanyId");
                String userId = UTIL_Registry.GetIServiceStringValue("UserId");
                String password = UTIL_Registry.GetIServiceStringValue("Password");
                string serverResponseUrl = APP_Config.AppResponsePath + "get_ilink_licenses.php?lc=" + programRegistryNumber +
                                                                                         "&cid=" + Uri.EscapeDataString(companyId) +
                                                                                         "&uid=" + Uri.EscapeDataString(userId) +
                                                                                         "&pw=" + Uri.EscapeDataString(password);
                string serverResponse = GetWebResponseText(serverResponseUrl);
                if (serverResponse != String.Empty)
                {
                    result = serverResponse;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Returns the server's reply as the license's image file extension, or an empty string.
        /// LicenseImageRender puts its own dot before it, so a reply of jpg yields a name ending in
        /// .jpg.
        /// </summary>
        public static string GetLicenseImageFileExtension(string licenseId)
        {
            string result = String.Empty;
            try
            {
                string serverResponseUrl = APP_Config.AppResponsePath + "get_license_img_file_ext.php?lc=" + licenseId;
                string serverResponse = GetWebResponseText(serverResponseUrl);
                if (serverResponse != String.Empty)
                    result = serverResponse;
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Downloads an image, shows it in the picture box and returns true on success. Any failure
        /// shows emptyPicture and returns false. An empty name returns false and leaves the box
        /// unchanged.
        /// </summary>
        public static bool ImageRender(ref PictureBox pictureBox, string fullFileName, Image emptyPicture, int width, int height)
        {
            bool result = false;
            if (fullFileName != String.Empty)
            {
                try
                {
                    string imageUrl = String.Empty;
                    // With both sizes non-zero, the name is sent as n to image_resize.php under
                    // iServiceLicenseLibraryFullPath for a resized copy. For example, 122 by 96
                    // goes through the resizer, while 122 by 0 fetches fullFileName directly as a
                    // URL.
                    if (width != 0 && height != 0)
                        imageUrl = APP_Config.iServiceLicenseLibraryFullPath + @"image_resize.php?n=" + fullFileName + "&r=true&w=" + width.ToString() + "&h=" + height.ToString();
                    else
                        imageUrl = fullFileName;
                    HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(imageUrl);
                    HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                    Stream httpWebResponseStream = httpWebResponse.GetResponseStream();
                    Image picture = new Bitmap(httpWebResponseStream);
                    httpWebResponseStream.Close();
                    pictureBox.Image = picture;
                    result = true;
                }
                catch
                {
                    pictureBox.Image = emptyPicture;
                }
            }
            return result;
        }

        /// <summary>
        /// Width and height of zero select the direct fetch, with no resizing.
        /// </summary>
        public static bool ImageRender(ref PictureBox pictureBox, string fullFileName, Image emptyPicture)
        {
            return ImageRender(ref pictureBox, fullFileName, emptyPicture, 0, 0);
        }

        /// <summary>
        /// Asks the server to delete the license image; only a reply of TRUE in any letter case
        /// returns true. An empty licenseId sends nothing and returns false.
        /// </summary>
        public static bool RemoveLicenseImage(string licenseId)
        {
            bool result = false;
            if (licenseId != String.Empty)
            {
                string serverResponseUrl = APP_Config.AppResponsePath + "remove_license_img.php?lc=" + licenseId;
                string serverResponse = GetWebResponseText(serverResponseUrl);
                if (serverResponse != String.Empty)
                {
                    string response = serverResponse.ToUpper();
                    // The FALSE case only restates the default, since every reply other than TRUE
                    // also returns false.
                    switch (response)
                    {
                        case "TRUE":
                            result = true;
                            break;
                        case "FALSE":
                            result = false;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a relative name from ../, iServiceLicenseImagePath, the license id, a dot and the
        /// extension fetched from the server. It then renders that name at 122 by 96, with the
        /// ilink_branch resource as the fallback, which takes two server round trips. For example,
        /// id A1 with reply png gives ../, the path, then A1.png.
        /// </summary>
        public static bool LicenseImageRender(ref PictureBox pictureBox, string licenseId)
        {
            string imageFileExt = GetLicenseImageFileExtension(licenseId);
            // An empty extension reply still yields a non-empty name ending in a dot, so the image
            // request is always made.
            bool result = ImageRender(ref pictureBox, @"../" + APP_Config.iServiceLicenseImagePath + licenseId + @"." + imageFileExt, BradeLix.Properties.Resources.ilink_branch, 122, 96);
            return result;
        }

        /// <summary>
        /// Marks a remote transfer order as unposted for this server's registry number.
        /// </summary>
        public static bool iLinkSetRemoteTransferUnposted(string remoteTransferOrderNo)
        {
            bool result = false;
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                String targetUrl = APP_Config.AppResponsePath +
                                   @"set_rtrn_unposted.php?lc=" +
                                   utilNetwork.GetInternalServerProgramRegistryNumber() +
                                   "&no=" +
                                   remoteTransferOrderNo;
                String serverResponse = GetWebResponseText(targetUrl);
                if (serverResponse != String.Empty)
                {
                    // The comparison is exact and case-sensitive, so Success, or success with
                    // trailing whitespace, returns false.
                    if (serverResponse == "success")
                        result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Reports a remote transfer order as posted. It sends order number, ordering user, order
        /// date, line count and target license id, and returns true only for the exact reply
        /// success.
        /// </summary>
        public static bool iLinkSetRemoteTransferPosted(string remoteTransferOrderNo, string orderUserId, DateTime? nullOrderDate, int count, string targetLicenseId)
        {
            bool result = false;
            string orderDate = "";
            if (nullOrderDate != null)
            {
                // Formatted with ChristianCultureInfo as four-digit year, month and day followed
                // by 24-hour time. A null date sends od with an empty value.
                orderDate = nullOrderDate.Value.ToString("yyyy-MM-dd HH:mm:ss", APP_Config.ChristianCultureInfo);
            }
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                String targetUrl = APP_Config.AppResponsePath +
                                   @"set_rtrn_posted.php?lc=" +
                                   utilNetwork.GetInternalServerProgramRegistryNumber() +
                                   "&no=" +
                                   remoteTransferOrderNo +
                                   "&uid=" +
                                   orderUserId +
                                   "&od=" +
                                   orderDate +
                                   "&c=" +
                                   count +
                                   "&tlid=" +
                                   targetLicenseId;
                String serverResponse = GetWebResponseText(targetUrl);
                if (serverResponse != String.Empty)
                {
                    if (serverResponse == "success")
                        result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Sends one line of a posted remote transfer: sequence, item, lot numbers, expiry, unit,
        /// quantity, unit cost and amount. It is keyed by the order number and by this server's
        /// registry number, which is passed as slc rather than lc. Returns true only for the exact
        /// reply success.
        /// </summary>
        public static bool iLinkSetRemoteTransferPostedItem(string remoteTransferOrderNo, int seq, string itemCode, string lotNo, string mfgLotNo, DateTime? nullExpireDate, string unitId, decimal qty, decimal unitCost, decimal amount)
        {
            bool result = false;
            string expireDate = "";
            if (nullExpireDate != null)
            {
                // Only the date part is sent, year first. A null expiry sends xd with an empty
                // value.
                expireDate = nullExpireDate.Value.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);
            }
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                String targetUrl = APP_Config.AppResponsePath +
                                   @"set_rtrn_posted_item.php?slc=" +
                                   utilNetwork.GetInternalServerProgramRegistryNumber() +
                                   "&no=" +
                                   remoteTransferOrderNo +
                                   "&seq=" +
                                   seq +
                                   "&i=" +
                                   itemCode +
                                   "&slot=" +
                                   lotNo +
                                   "&mlot=" +
                                   mfgLotNo +
                                   "&xd=" +
                                   expireDate +
                                   "&unit=" +
                                   unitId +
                                   "&q=" +
                                   qty +
                                   "&uc=" +
                                   unitCost +
                                   "&am=" +
                                   amount;
                String serverResponse = GetWebResponseText(targetUrl);
                if (serverResponse != String.Empty)
                {
                    if (serverResponse == "success")
                        result = true;
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Fetches pending remote transfer orders for this server's registry number and turns the
        /// XML reply into a DataTable with one row per order element. The columns are created with
        /// only a name, so they are string columns and numbers are stored as their text. No reply
        /// or an exception returns the table with its columns and no rows. A parse error midway
        /// keeps the rows already added.
        /// </summary>
        public static DataTable iLinkGetRemoteTransferOrder()
        {
            DataTable result = new DataTable();
            DataColumn rtrn_order_id = new DataColumn("rtrn_order_id");
            DataColumn source_license_id = new DataColumn("source_license_id");
            DataColumn from_branch_name = new DataColumn("from_branch_name");
            DataColumn rtrn_order_no = new DataColumn("rtrn_order_no");
            DataColumn order_user_id = new DataColumn("order_user_id");
            DataColumn posted_date = new DataColumn("posted_date");
            DataColumn count = new DataColumn("count");
            DataColumn current_ip = new DataColumn("current_ip");
            result.Columns.Add(rtrn_order_id);
            result.Columns.Add(source_license_id);
            result.Columns.Add(from_branch_name);
            result.Columns.Add(rtrn_order_no);
            result.Columns.Add(order_user_id);
            result.Columns.Add(posted_date);
            result.Columns.Add(count);
            result.Columns.Add(current_ip);
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                string targetUrl = APP_Config.AppResponsePath + "get_rtrn_order.php?lc=" + utilNetwork.GetInternalServerProgramRegistryNumber();
                string serverResponse = GetWebResponseText(targetUrl);
                if (serverResponse != String.Empty)
                {
                    // Field values are gathered into these loader variables as their elements are
                    // read. They are copied into a new row only when the enclosing order element
                    // closes.
                    int row_index = -1;
                    int rtrn_order_id_loader = 0;
                    string source_license_id_loader = string.Empty;
                    string from_branch_name_loader = string.Empty;
                    string rtrn_order_no_loader = string.Empty;
                    string order_user_id_loader = string.Empty;
                    DateTime? posted_date_loader = null;
                    int count_loader = 0;
                    string current_ip_loader = string.Empty;
                    System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(serverResponse));
                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (xmlReader.Name)
                                {
                                    case "rtrn_order_id":
                                        // The extra Read steps onto the element's text. When the
                                        // element is empty, HasValue is false and the loader keeps
                                        // its reset value.
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            rtrn_order_id_loader = UTIL_Data.ToInt32(xmlReader.Value);
                                        break;
                                    case "source_license_id":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            source_license_id_loader = xmlReader.Value.Trim();
                                        break;
                                    case "branch_name":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            from_branch_name_loader = xmlReader.Value.Trim();
                                        break;
                                    case "rtrn_order_no":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            rtrn_order_no_loader = xmlReader.Value.Trim();
                                        break;
                                    case "order_user_id":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            order_user_id_loader = xmlReader.Value.Trim();
                                        break;
                                    case "posted_date":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                        {
                                            string postedDateString = xmlReader.Value.Trim();
                                            posted_date_loader = UTIL_Data.DBDateTimeTextToDateTime(postedDateString);
                                        }
                                        break;
                                    case "count":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            count_loader = UTIL_Data.ToInt32(xmlReader.Value.Trim());
                                        break;
                                    case "current_ip":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            current_ip_loader = xmlReader.Value.Trim();
                                        break;
                                }
                                break;
                            case System.Xml.XmlNodeType.EndElement:
                                // Fields may come in any order inside an order element; only the
                                // closing tag commits the row. A field missing from an order stays
                                // 0, empty or null.
                                if (xmlReader.Name == "order")
                                {
                                    // row_index always equals Rows.Count minus one after this
                                    // step, so the first order fills row 0.
                                    result.Rows.Add();
                                    row_index++;
                                    result.Rows[row_index]["rtrn_order_id"] = rtrn_order_id_loader;
                                    result.Rows[row_index]["source_license_id"] = source_license_id_loader;
                                    result.Rows[row_index]["from_branch_name"] = from_branch_name_loader;
                                    result.Rows[row_index]["rtrn_order_no"] = rtrn_order_no_loader;
                                    result.Rows[row_index]["order_user_id"] = order_user_id_loader;
                                    result.Rows[row_index]["posted_date"] = posted_date_loader;
                                    result.Rows[row_index]["count"] = count_loader;
                                    result.Rows[row_index]["current_ip"] = current_ip_loader;
                                    // Resetting after each row stops one order's values from
                                    // carrying into the next order when that order omits a field.
                                    rtrn_order_id_loader = 0;
                                    source_license_id_loader = string.Empty;
                                    from_branch_name_loader = string.Empty;
                                    rtrn_order_no_loader = string.Empty;
                                    order_user_id_loader = string.Empty;
                                    posted_date_loader = null;
                                    count_loader = 0;
                                    current_ip_loader = string.Empty;
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Fetches the line items of one remote transfer order by its id, passed as roid. It builds
        /// a DataTable with one row per row element, gathering fields and committing them the same
        /// way as iLinkGetRemoteTransferOrder. No reply or an exception gives the empty table with
        /// its eleven columns.
        /// </summary>
        public static DataTable iLinkGetRemoteTransferOrderDetail(int rtrnOrderId)
        {
            DataTable result = new DataTable();
            DataColumn seq = new DataColumn("seq");
            DataColumn item_code = new DataColumn("item_code");
            DataColumn trade_name = new DataColumn("trade_name");
            DataColumn source_lot_no = new DataColumn("source_lot_no");
            DataColumn mfg_lot_no = new DataColumn("mfg_lot_no");
            DataColumn expire_date = new DataColumn("expire_date");
            DataColumn qty = new DataColumn("qty");
            DataColumn unit_desc = new DataColumn("unit_desc");
            DataColumn unit_cost = new DataColumn("unit_cost");
            DataColumn amount = new DataColumn("amount");
            DataColumn unit_id = new DataColumn("unit_id");
            result.Columns.Add(seq);
            result.Columns.Add(item_code);
            result.Columns.Add(trade_name);
            result.Columns.Add(source_lot_no);
            result.Columns.Add(mfg_lot_no);
            result.Columns.Add(expire_date);
            result.Columns.Add(qty);
            result.Columns.Add(unit_desc);
            result.Columns.Add(unit_cost);
            result.Columns.Add(amount);
            result.Columns.Add(unit_id);
            try
            {
                UTIL_Network utilNetwork = new UTIL_Network();
                string targetUrl = APP_Config.AppResponsePath + "get_rtrn_order_detail.php?roid=" + rtrnOrderId;
                string serverResponse = GetWebResponseText(targetUrl);
                if (serverResponse != String.Empty)
                {
                    int row_index = -1;
                    int seq_loader = 0;
                    string item_code_loader = string.Empty;
                    string source_lot_no_loader = string.Empty;
                    string mfg_lot_no_loader = string.Empty;
                    DateTime? expire_date_loader = null;
                    decimal qty_loader = 0;
                    string unit_desc_loader = string.Empty;
                    decimal unit_cost_loader = 0;
                    decimal amount_loader = 0;
                    string unit_id_loader = string.Empty;
                    System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(serverResponse));
                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case System.Xml.XmlNodeType.Element:
                                switch (xmlReader.Name)
                                {
                                    case "seq":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            seq_loader = UTIL_Data.ToInt32(xmlReader.Value);
                                        break;
                                    case "item_code":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            item_code_loader = xmlReader.Value.Trim();
                                        break;
                                    case "source_lot_no":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            source_lot_no_loader = xmlReader.Value.Trim();
                                        break;
                                    case "mfg_lot_no":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            mfg_lot_no_loader = xmlReader.Value.Trim();
                                        break;
                                    case "expire_date":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                        {
                                            string postedDateString = xmlReader.Value.Trim();
                                            expire_date_loader = UTIL_Data.DBDateTimeTextToDateTime(postedDateString);
                                        }
                                        break;
                                    case "qty":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            qty_loader = UTIL_Data.ToDecimal(xmlReader.Value);
                                        break;
                                    case "unit_desc":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            unit_desc_loader = xmlReader.Value.Trim();
                                        break;
                                    case "unit_cost":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            unit_cost_loader = UTIL_Data.ToDecimal(xmlReader.Value);
                                        break;
                                    case "amount":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            amount_loader = UTIL_Data.ToDecimal(xmlReader.Value);
                                        break;
                                    case "unit_id":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            unit_id_loader = xmlReader.Value.Trim();
                                        break;
                                }
                                break;
                            case System.Xml.XmlNodeType.EndElement:
                                // Each closing row element commits one line. trade_name is always
                                // written empty.
                                if (xmlReader.Name == "row")
                                {
                                    result.Rows.Add();
                                    row_index++;
                                    result.Rows[row_index]["seq"] = seq_loader;
                                    result.Rows[row_index]["item_code"] = item_code_loader;
                                    result.Rows[row_index]["trade_name"] = string.Empty;
                                    result.Rows[row_index]["source_lot_no"] = source_lot_no_loader;
                                    result.Rows[row_index]["mfg_lot_no"] = mfg_lot_no_loader;
                                    // The expiry is stored as text in day/month/year order using
                                    // ChristianCultureInfo, or empty when the element was absent
                                    // or had no text. iLinkSetRemoteTransferPostedItem sends dates
                                    // year first instead.
                                    if (expire_date_loader != null)
                                    {
                                        DateTime expire_date_loader_nonnull = expire_date_loader.Value;
                                        result.Rows[row_index]["expire_date"] = expire_date_loader_nonnull.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo);
                                    }
                                    else
                                    {
                                        result.Rows[row_index]["expire_date"] = string.Empty;
                                    }
                                    result.Rows[row_index]["qty"] = qty_loader;
                                    result.Rows[row_index]["unit_cost"] = unit_cost_loader;
                                    result.Rows[row_index]["amount"] = amount_loader;
                                    result.Rows[row_index]["unit_id"] = unit_id_loader;
                                    // Reset for the next row element, so one line's values never
                                    // fill gaps in the next.
                                    seq_loader = 0;
                                    item_code_loader = string.Empty;
                                    source_lot_no_loader = string.Empty;
                                    mfg_lot_no_loader = string.Empty;
                                    expire_date_loader = null;
                                    qty_loader = 0;
                                    unit_desc_loader = string.Empty;
                                    unit_cost_loader = 0;
                                    amount_loader = 0;
                                    unit_id_loader = string.Empty;
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }
    }
}
