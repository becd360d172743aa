/*
 * Runs a small HTTP file server inside a minimized WinForms window. On load it builds a table that
 * maps virtual folders to local image folders, starts a TcpListener on port 5050, and hands
 * accepted connections to a background thread running StartListen. That loop handles one
 * connection at a time: it parses a single GET request line and either serves a file or runs a
 * "cmd_" command (register number, delete, upload or getfile), depending on the application
 * edition. Static paths are resolved through VirtualDirToLocalPath, MIME types are read from
 * Mime.Dat, and replies are written by SendHeader and SendToClient. Closing the form aborts the
 * thread and stops the listener.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// A form whose visible part is only a label and an icon; its real work is the listener thread
    /// started in the Load handler.
    /// </summary>
    public class NET_WebService : Form
    {
        private Label label1;
        private PictureBox pictureBox1;
        protected override void Dispose(bool disposing)
        {
            // The standard designer dispose pattern: managed components are released only when
            // called from Dispose(), not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The window starts minimized at a manual position, and the Load and
        /// FormClosed handlers wired at the end start and stop the server.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.NET_WebService));
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.label1.ForeColor = Color.Yellow;
            this.label1.Location = new System.Drawing.Point(0x59, 0x1c);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xf2, 0x33);
            this.label1.TabIndex = 0;
            this.label1.Text = ".....โปรแกรมให้บริการข้อมูล และไฟล์รูปภาพสำหรับเครือข่าย";
            this.pictureBox1.Image = BradeLix.Properties.Resources.network01;
            this.pictureBox1.Location = new System.Drawing.Point(0x17, 0x17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0x30, 0x30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.DarkSlateBlue;
            base.ClientSize = new System.Drawing.Size(0x162, 100);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0xde);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            base.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            base.Name = "NET_WebService";
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PharmaSys Web Service";
            base.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            base.Load += new System.EventHandler(this.NET_ImageServer_Load);
            base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.NET_ImageServer_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// TCP port the listener binds to. The upload command also builds its fetch URL with a
        /// literal 5050 instead of reading this field.
        /// </summary>
        private int port = 5050;

        /// <summary>
        /// Created in the Load handler. It stays null if Load never ran, and CloseImageServer then
        /// relies on its catch block.
        /// </summary>
        private TcpListener myListener = null;
        private Thread th = null;
        /// <summary>
        /// Virtual-directory table. Each entry is "virtualPath;physicalPath", for example
        /// "/logo/;&lt;image logo folder&gt;". It stays empty until the Load handler resizes it to
        /// five entries.
        /// </summary>
        private string[] vDirs = new string[0];

        public NET_WebService()
        {
            InitializeComponent();
        }

        #region== Public Procedure ======================
        /// <summary>
        /// Aborts the listener thread first and then stops the socket. Any exception, such as a
        /// null field when Load failed, is swallowed, so the method can be called at any time.
        /// </summary>
        public void CloseImageServer()
        {
            try
            {
                th.Abort();
                myListener.Stop();
            }
            catch { }
        }
        #endregion

        #region=== Forms's Event ========================
        private void NET_ImageServer_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseImageServer();
        }

        private void NET_ImageServer_Load(object sender, EventArgs e)
        {
            // Array.Resize replaces the empty array with five null slots, which are all filled
            // below before the listener starts.
            Array.Resize(ref vDirs, 5);

            // 0
            vDirs[0] = "/;" + System.IO.Directory.GetCurrentDirectory();

            // 1
            vDirs[1] = "/logo/;" + APP_Config.Directory_ImageLogo;

            // 2
            vDirs[2] = "/products/;" + APP_Config.Directory_ImageProduct;

            // 3
            vDirs[3] = "/customers/;" + APP_Config.Directory_ImageCustomer;

            // 4
            vDirs[4] = "/users/;" + APP_Config.Directory_ImageUser;


            try
            {
                // The int-only constructor listens on every local address. A bind failure, for
                // example a port already in use, is caught below and the form simply runs without
                // a server.
                myListener = new TcpListener(port);
                myListener.Start();
                // The accept loop runs on its own thread so the UI thread is not blocked by the
                // blocking AcceptSocket call.
                th = new Thread(new ThreadStart(StartListen));
                th.Start();
            }
            catch (Exception) { }
        }

        #endregion

        #region== Functions & Procedure =================

        /// <summary>
        /// "/" maps straight to serverRoot. Any other virtual dir goes through the vDirs table, and
        /// an unknown dir yields "", which makes the caller treat the file name as a path relative
        /// to the working directory.
        /// </summary>
        private string GetPhysicalDir(string virtualDir, string serverRoot, bool toLower)
        {
            string physicalDir = string.Empty;
            if (virtualDir == "/")
                physicalDir = serverRoot;
            else
            {
                physicalDir = VirtualDirToLocalPath(serverRoot, virtualDir, toLower);
            }

            return physicalDir;
        }

        /// <summary>
        /// Returns the MIME type for a file name by scanning Mime.Dat, whose lines have the form
        /// "ext;type". It returns "" when there is no dot, no matching line, or the file cannot be
        /// read.
        /// </summary>
        public string GetMimeType(string sRequestedFile)
        {
            string sLine = "";
            string sMimeType = "";
            string sFileExt = "";
            string sMimeExt = "";
            int iStartPos = 0;

            sRequestedFile = sRequestedFile.ToLower();
            // The extension runs from the first dot, so "photo.tar.gz" gives ".tar.gz", which must
            // then appear in Mime.Dat exactly as written.
            iStartPos = sRequestedFile.IndexOf(".");

            if (iStartPos > -1)
            {
                sFileExt = sRequestedFile.Substring(iStartPos);

                try
                {
                    // Relative path, so Mime.Dat is looked up in the process's current directory.
                    System.IO.StreamReader streamRead = new System.IO.StreamReader("Mime.Dat");

                    while ((sLine = streamRead.ReadLine()) != null)
                    {
                        sLine.Trim();

                        if (sLine.Length > 0)
                        {
                            iStartPos = sLine.IndexOf(";");
                            // Only the copy used for comparison is lowercased, to match the
                            // lowercased request name. A line without ";" makes Substring throw,
                            // which ends the scan through the catch.
                            sLine = sLine.ToLower();

                            sMimeExt = sLine.Substring(0, iStartPos);
                            sMimeType = sLine.Substring(iStartPos + 1);

                            if (sMimeExt == sFileExt)
                            {
                                break;
                            }
                        }
                    }
                }
                catch (Exception) { }

                // The test is repeated after the loop because the loop also ends when the file
                // runs out without a match. In that case the last line's extension differs and ""
                // is returned.
                if (sMimeExt == sFileExt)
                    return sMimeType;
                else
                    return "";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// แปลง DirName ให้เป็น Phisical Dir
        /// </summary>
        /// <param name="sMyWebServerRoot">root directory ของ server</param>
        /// <param name="sDirName">"/logo/"</param>
        /// <param name="toLower">แปลงเป็น lower case บน root, dir name และ vdirs</param>
        /// <returns>physical directory ของ sDirName</returns>
        public string VirtualDirToLocalPath(string sMyWebServerRoot, string sDirName, bool toLower)
        {
            string sLine = "";
            string sVirDir = "";
            string sRealDir = "";
            int iStartPos = 0;

            sDirName.Trim();
            if (toLower) sMyWebServerRoot = sMyWebServerRoot.ToLower();
            if (toLower) sDirName = sDirName.ToLower();

            try
            {
                for (int i = 0; i < vDirs.Length; i++)
                {
                    sLine = vDirs[i].Trim();

                    if (sLine.Length > 0)
                    {
                        iStartPos = sLine.IndexOf(";");
                        if (toLower) sLine = sLine.ToLower();

                        sVirDir = sLine.Substring(0, iStartPos);
                        sRealDir = sLine.Substring(iStartPos + 1);
                        if (sVirDir == sDirName)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception) { }

            // After a failed search, sVirDir holds the last entry's name. If vDirs is empty both
            // values stay "", which only matches an empty sDirName.
            if (sVirDir == sDirName)
                return sRealDir;
            else
                return "";
        }

        /// <summary>
        /// Builds the status line and headers. sStatusCode is expected to start with a space, for
        /// example " 200 OK", since it is appended directly after the version. An empty MIME type
        /// falls back to text/html.
        /// </summary>
        public void SendHeader(string sHttpVersion, string sMIMEHeader, int iTotBytes, string sStatusCode, ref Socket mySocket)
        {
            string sBuffer = "";

            if (sMIMEHeader.Length == 0)
            {
                sMIMEHeader = "text/html";  // Default Mime Type is text/html
            }

            sBuffer = sBuffer + sHttpVersion + sStatusCode + "\r\n";
            sBuffer = sBuffer + "Server: imageserver.example\r\n";
            sBuffer = sBuffer + "Content-Type: " + sMIMEHeader + "\r\n";
            sBuffer = sBuffer + "Accept-Ranges: bytes\r\n";
            // The blank line written after Content-Length ends the header block, so the body must
            // be sent right after this call.
            sBuffer = sBuffer + "Content-Length: " + iTotBytes + "\r\n\r\n";

            Byte[] bSendData = Encoding.ASCII.GetBytes(sBuffer);
            SendToClient(bSendData, ref mySocket);
        }

        public void SendToBrowser(string sData, ref Socket mySocket)
        {
            SendToClient(Encoding.ASCII.GetBytes(sData), ref mySocket);
        }

        /// <summary>
        /// Writes the whole buffer only if the socket still reports Connected. Send results and
        /// exceptions are ignored, so callers get no signal that a write failed.
        /// </summary>
        public void SendToClient(Byte[] bSendData, ref Socket mySocket)
        {
            int numBytes = 0;

            try
            {
                if (mySocket.Connected)
                {
                    if ((numBytes = mySocket.Send(bSendData, bSendData.Length, 0)) == -1)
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
            catch (Exception) { }
        }

        /// <summary>
        /// For a missing file this sends a 404 with a small HTML body. Otherwise it reads the whole
        /// file into memory and sends a 200 header followed by the bytes. The file is opened with
        /// FileShare.Read so other readers are not blocked.
        /// </summary>
        public void SendFile(ref Socket socket, string httpVersion, string mimeType, string physicalFullFileName)
        {
            if (!File.Exists(physicalFullFileName))
            {
                string sErrorMessage = "<H2>404 Error! File Does Not Exists...</H2>";
                SendHeader(httpVersion, "", sErrorMessage.Length, " 404 Not Found", ref socket);
                SendToBrowser(sErrorMessage, ref socket);
            }
            else
            {
                // Total number of bytes, that is readed from map.
                int iTotBytes = 0;

                // Initialize the instance of FileStream class.
                FileStream fs = new FileStream(physicalFullFileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                BinaryReader reader = new BinaryReader(fs);

                // an array to store all readed bytes.
                byte[] bytes = new byte[fs.Length];
                int read;
                while ((read = reader.Read(bytes, 0, bytes.Length)) != 0)
                {
                    // write the required bytes
                    iTotBytes = iTotBytes + read;
                }

                reader.Close();
                fs.Close();

                // The Content-Length comes from the bytes actually read, which equals fs.Length
                // when every Read succeeds.
                SendHeader(httpVersion, mimeType, iTotBytes, " 200 OK", ref socket);
                SendToClient(bytes, ref socket);
            }
        }

        /// <summary>
        /// Handles one connection per iteration on the listener thread: accept, read one request,
        /// reply, close. Requests are served one after another, never in parallel.
        /// </summary>
        public void StartListen()
        {
            int iStartPos = 0;
            string sPort = string.Empty;

            string sRequest;
            string sDirName;
            string sRequestedFile;
            string sErrorMessage;
            string sLocalDir;
            string sMimeType;
            string sPhysicalFilePath;

            // Trailing backslash so that "/" maps to a root that a bare file name can be appended
            // to.
            string sMyWebServerRoot = System.IO.Directory.GetCurrentDirectory() + @"\";
            sPhysicalFilePath = "";
            sMimeType = "";

            while (true)
            {
                // Blocks until a client connects. Exceptions from the parsing below are swallowed
                // so the loop keeps running.
                Socket mySocket = myListener.AcceptSocket();
                if (mySocket.Connected)
                {
                    try
                    {
                    string remoteClientIP = mySocket.RemoteEndPoint.ToString();
                    // Keeps only the host part of "address:port". The upload command uses it to
                    // call back into the requesting machine.
                    remoteClientIP = remoteClientIP.Substring(0, remoteClientIP.IndexOf(":"));

                    Byte[] bReceive = new Byte[1024];
                    // Takes one Receive of at most 1024 bytes, so only the request line and early
                    // headers are parsed. GetString decodes the whole array, so the string is
                    // always 1024 characters and Substring(0, 3) cannot run short.
                    int i = mySocket.Receive(bReceive, bReceive.Length, 0);
                    string sBuffer = Encoding.ASCII.GetString(bReceive);

                    // Only "%20" is decoded; other percent escapes stay literal in the path.
                    sBuffer = sBuffer.Replace("%20", " ");

                    if (sBuffer.Substring(0, 3) != "GET")
                    {
                        mySocket.Close();
                        continue;
                    }

                    // Look for HTTP request
                    iStartPos = sBuffer.IndexOf("HTTP", 1);
                    // Takes eight characters such as "HTTP/1.1" and echoes them back in
                    // SendHeader's status line.
                    string sHttpVersion = sBuffer.Substring(iStartPos, 8);

                    // Get the requested file
                    sRequest = sBuffer.Substring(0, iStartPos - 1);
                    sRequest = sRequest.Replace("\\", "/");

                    // If file is not specified then add trailing slash
                    if ((sRequest.IndexOf(".") < 1) && (!sRequest.EndsWith("/")))
                    {
                        sRequest = sRequest + "/";
                    }

                    iStartPos = sRequest.LastIndexOf("/") + 1;
                    sRequestedFile = sRequest.Substring(iStartPos);

                    // The "GET " prefix is four characters, so length = lastSlash − 3 spans from
                    // the first "/" to the last one. Example: "GET /logo/a.png" has its first
                    // slash at 4 and last at 9, giving "/logo/".
                    sDirName = sRequest.Substring(sRequest.IndexOf("/"), sRequest.LastIndexOf("/") - 3);

                    if (sDirName.Length > 4)
                    {
                        if (sDirName.Substring(1, 4) == "cmd_")
                        {
                            // Takes the command name between "/cmd_" and the next slash. For
                            // example, "/cmd_delete/products/" gives "delete/products", which the
                            // next step cuts to "delete".
                            sPort = sDirName.Substring(5, sDirName.Length - 6);
                            if (sPort.IndexOf('/') >= 0) 
                                sPort = sPort.Substring(0, sPort.IndexOf('/')); // ป้องกัน upload multi file

                            // *** Command 'Standard' เท่านั้น ***
                            if (APP_Config.Edition == ApplicationEdition.Standard)
                            {
                                switch (sPort)
                                {
                                    #region == 'getregnum' ==
                                    // Replies with an XML body holding the formatted registry
                                    // number. The header is built by hand instead of through
                                    // SendHeader.
                                    case "getregnum":

                                        // สร้าง xml datastring
                                        string xmlData = "";
                                        xmlData += "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine;
                                        xmlData += "<regnum>";
                                        xmlData += License.GetFormatProgramRegistryNumber();
                                        xmlData += "</regnum>";

                                        // สร้าง HTTP Respons Header
                                        string HTTPResponseHeader = "";
                                        HTTPResponseHeader += "HTTP/1.1\r\n";
                                        HTTPResponseHeader += "HTTP_CONNECTION:keep-alive";
                                        HTTPResponseHeader += "Content-Type: text/xml\r\n";
                                        HTTPResponseHeader += "Accept-Ranges: bytes\r\n";
                                        HTTPResponseHeader += "Content-Length: " + xmlData.Length.ToString() + "\r\n\r\n";

                                        // Send HTTP Header, Body
                                        SendToBrowser(HTTPResponseHeader, ref mySocket);
                                        SendToBrowser(xmlData, ref mySocket);

                                        break;
                                    #endregion

                                    #region == 'delete' ============
                                    case "delete":
                                        string dn, fn;
                                        // Skips "/cmd_" plus the command name. For example,
                                        // "/cmd_delete/products/" (21 characters) gives
                                        // Substring(11, 10) = "/products/", which is then mapped
                                        // through vDirs.
                                        dn = sDirName.Substring((5 + sPort.Length), (sDirName.Length - 5 - sPort.Length));
                                        fn = sRequestedFile;

                                        sLocalDir = GetPhysicalDir(dn, sMyWebServerRoot, false);
                                        sPhysicalFilePath = sLocalDir + fn;

                                        UTIL_File.FileDelete(sPhysicalFilePath);
                                        break;
                                    #endregion

                                    #region == 'upload' ============
                                    case "upload":
                                        int iCmd_upload = sDirName.IndexOf("cmd_upload");
                                        int iCmd_tofile = sDirName.IndexOf("cmd_tofile");
                                        // The source path sits between "/cmd_upload/" (the +11
                                        // skips "cmd_upload/") and the slash before "cmd_tofile".
                                        // For "/cmd_upload/x/cmd_tofile/products/", iCmd_upload is
                                        // 1 and iCmd_tofile is 14, so Substring(12, 1) = "x" and
                                        // upDest = "/products/".
                                        string upSrc1 = sDirName.Substring(iCmd_upload + 11, iCmd_tofile - iCmd_upload - 12);
                                        string upDest = sDirName.Substring(iCmd_tofile + 10, sDirName.Length - iCmd_tofile - 10);

                                        string phyDest = sRequestedFile;
                                        sLocalDir = GetPhysicalDir(upDest, sMyWebServerRoot, false);

                                        // Pulls the source image from the requesting machine's own
                                        // server on port 5050 through its getfile command, which
                                        // other editions of this program handle below.
                                        string urlSrc = "http://" + remoteClientIP + ":5050/cmd_getfile/" + upSrc1;
                                        System.Net.HttpWebRequest f = (HttpWebRequest)System.Net.WebRequest.Create(urlSrc);
                                        System.Net.HttpWebResponse g = (HttpWebResponse)f.GetResponse();
                                        System.IO.Stream imgStream = g.GetResponseStream();

                                        // Decodes the stream as a bitmap and writes it under the
                                        // mapped destination folder with the requested file name.
                                        // Save failures are ignored, but the stream is still
                                        // closed.
                                        System.Drawing.Image srcImg = new System.Drawing.Bitmap(imgStream);

                                        try
                                        {
                                            srcImg.Save(sLocalDir + phyDest);
                                        }
                                        catch (Exception) { }
                                        imgStream.Close();
                                        break;
                                    #endregion
                                }
                            } 
                            // *** Command สำหรับ Edition อื่น ***
                            else
                            {
                                switch (sPort)
                                {
                                    #region == 'Download File' ==
                                    case "getfile":
                                        // 13 is the length of "/cmd_getfile/". The remainder plus
                                        // the file name is used directly as a local path, without
                                        // going through vDirs.
                                        string sRealFileName = sDirName.Substring(13, sDirName.Length - 13) + sRequestedFile;
                                        string sMimeTypes = GetMimeType(sRequestedFile);

                                        SendFile(ref mySocket, sHttpVersion, sMimeTypes, sRealFileName);
                                        break;
                                    #endregion
                                }
                            }
                        }
                        else
                        {
                            // Plain file requests are resolved case-insensitively through vDirs
                            // and work in every edition, because this branch sits outside the
                            // edition check.
                            sLocalDir = GetPhysicalDir(sDirName, sMyWebServerRoot, true);
                            sMimeType = GetMimeType(sRequestedFile);
                            sPhysicalFilePath = sLocalDir + sRequestedFile;
                            SendFile(ref mySocket, sHttpVersion, sMimeType, sPhysicalFilePath);
                        }
                    }

                    }
                    catch (Exception) { }

                    // Close Socket
                    mySocket.Close();
                }
            }
        }
        #endregion
    }
}
