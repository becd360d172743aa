/*
 * Builds and saves the network page and the drug-label page of the configuration form. On the
 * network side, the server code typed into five 4-character boxes is decrypted and checked against
 * the registry key code. A match gives the number of client machines, which drives deleting
 * surplus client rows and rebuilding a grid of per-client controls held in nine parallel arrays;
 * NET_saveClient later writes that grid back in one transaction. iLink and iView on/off states
 * live in the registry, and the NET_SwitchOn_ and DLS_SwitchOn_ flags mute change handlers while
 * the code sets controls itself. The drug-label part fills the label size combo alongside a
 * parallel id array, then loads the logo, fonts and stored size for the current client.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormConfig
    {
        public event iLinkStatusChangedHandler iLinkStatusChanged;
        public event iViewStatusChangedHandler iViewStatusChanged;

        #region other settings

        /// <summary>
        /// Setting this property also syncs the branch picture's cursor and tooltip. A valid image
        /// gets a hand cursor and a click hint; otherwise the picture gets the default cursor and
        /// an empty tooltip. Callers just assign the result of NET_iServiceRenderImage.
        /// </summary>
        protected bool NET_BranchImageValid
        {
            get { return NET_branchImageValid; }
            set
            {
                NET_branchImageValid = value;

                if (NET_branchImageValid)
                {
                    NET_pbxBranch.Cursor = Cursors.Hand;
                    toolTip1.SetToolTip(NET_pbxBranch, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    NET_pbxBranch.Cursor = Cursors.Default;
                    toolTip1.SetToolTip(NET_pbxBranch, "");
                }
            }
        }

        /// <summary>
        /// Fills the network page only for the Standard edition; other editions leave the page
        /// untouched. It reads from both the database and the registry.
        /// </summary>
        private void NET_startup_view()
        {
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                // Column widths follow the header labels above the grid, minus 2 or 3 pixels, so
                // each column of the client list lines up under its title.
                NET_tlpClientList.ColumnStyles[0].Width = (NET_lbTitleClientId.Width - 3);
                NET_tlpClientList.ColumnStyles[1].Width = (NET_lbTitleClientDesc.Width - 2);
                NET_tlpClientList.ColumnStyles[2].Width = (NET_lbTitleClientCode.Width - 2);
                NET_tlpClientList.ColumnStyles[3].Width = (NET_lbTitlePosId.Width - 2);
                NET_tlpClientList.ColumnStyles[4].Width = (NET_lbTitleAllowILink.Width - 3);

                // Client id 1 is the server row; the client grid built later starts at id 2. Each
                // DTO here gets its own new connection and closes it after use.
                DTO_Sys_Client dtoClient = new DTO_Sys_Client();
                dtoClient.Connection = NewDbConnection();
                dtoClient.dbOpen();
                NET_tbxServerClientId.Text = dtoClient.GetFullClientId(1);
                // Fills the five server key boxes from the registry; this call does not use
                // dtoClient.
                NET_load_serverCode();
                NET_tbxServerPosId.Text = dtoClient.GetPosId(1);
                dtoClient.dbClose();

                UTIL_Network utilNetWork = new UTIL_Network();
                utilNetWork.Connection = NewDbConnection();
                utilNetWork.dbOpen();
                // The parts are copied into the four class C boxes by index, so the returned array
                // needs at least four elements.
                string[] networkAddressClassCParts = utilNetWork.GetNetworkAddressClassC_Parts();
                utilNetWork.dbClose();
                NET_tbxClassC1.Text = networkAddressClassCParts[0];
                NET_tbxClassC2.Text = networkAddressClassCParts[1];
                NET_tbxClassC3.Text = networkAddressClassCParts[2];
                NET_tbxClassC4.Text = networkAddressClassCParts[3];

                // Statuses are upper-cased so that registry values written as "On" or "Off" by
                // SwitchILink compare equal to "ON".
                string iLinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();
                string iViewStatus = UTIL_Registry.GetIServiceStringValue("iView Status").ToUpper();
                string remoteTransferStatus = UTIL_Registry.GetIServiceStringValue("Remote Transfer").ToUpper();
                // The check box handlers are muted while the stored states are applied, so loading
                // the page does not act as if the user toggled them; they are switched back on
                // right after.
                NET_SwitchOn_cbxTurnOnILink_CheckedChanged = false;
                NET_SwitchOn_cbxTurnOnIView_CheckedChanged = false;
                NET_SwitchOn_cbxTurnOnRemoteTransfer_CheckedChanged = false;
                NET_cbxTurnOnILink.Checked = (iLinkStatus == "ON");
                NET_cbxTurnOnIView.Checked = (iViewStatus == "ON");
                NET_cbxTurnOnRemoteTransfer.Checked = (remoteTransferStatus == "ON");
                // Remote transfer can be changed only while iLink is on.
                NET_cbxTurnOnRemoteTransfer.Enabled = (iLinkStatus == "ON");
                NET_SwitchOn_cbxTurnOnILink_CheckedChanged = true;
                NET_SwitchOn_cbxTurnOnIView_CheckedChanged = true;
                NET_SwitchOn_cbxTurnOnRemoteTransfer_CheckedChanged = true;
                // The branch picture and its load and remove buttons depend on either service
                // being on; the license checks below can override these Enabled values.
                bool useIService = NET_cbxTurnOnILink.Checked || NET_cbxTurnOnIView.Checked;
                NET_BranchImageValid = NET_iServiceRenderImage(useIService);
                NET_imbLoadPic.Enabled = useIService;
                NET_imbRemovePic.Enabled = useIService;
                // Outside trial, the license test decides. Active enables both service check boxes
                // and both picture buttons, even when neither service is on; any other result
                // disables them. In trial all four are disabled.
                if (APP_Config.ProgramRegistryVersion != RegistryVersion.Trial)
                {
                    if (APP_Config.Edition == ApplicationEdition.Standard)
                    {
                        var iServiceLicenseTestResult = UTIL_iService.iServiceTestLicense();

                        if (iServiceLicenseTestResult == IServiceTestLicenseResult.Active)
                        {
                            NET_cbxTurnOnILink.Enabled = true;
                            NET_cbxTurnOnIView.Enabled = true;
                            NET_imbLoadPic.Enabled = true;
                            NET_imbRemovePic.Enabled = true;
                        }
                        else
                        {
                            NET_cbxTurnOnILink.Enabled = false;
                            NET_cbxTurnOnIView.Enabled = false;
                            NET_imbLoadPic.Enabled = false;
                            NET_imbRemovePic.Enabled = false;
                        }
                    }
                }
                else
                {
                    NET_cbxTurnOnILink.Enabled = false;
                    NET_cbxTurnOnIView.Enabled = false;
                    NET_imbLoadPic.Enabled = false;
                    NET_imbRemovePic.Enabled = false;
                }

                // The tooltips are attached to each image button's pbx1 control rather than to the
                // button itself.
                toolTip1.SetToolTip(NET_imbLoadPic.pbx1, "เลือกรูปภาพสาขาเพื่ออัปโหลด");
                toolTip1.SetToolTip(NET_imbRemovePic.pbx1, "ลบภาพสาขา");
            }
        }

        /// <summary>
        /// Returns true only when a service is in use and UTIL_iService.LicenseImageRender reports
        /// success for the picture box and the internal server registry number. With no service in
        /// use it shows the placeholder image and returns false, so the result can feed
        /// NET_BranchImageValid directly.
        /// </summary>
        private bool NET_iServiceRenderImage(bool useIService)
        {
            bool result = true;

            if (useIService)
            {
                UTIL_Network utilNetWork = new UTIL_Network();
                if (!UTIL_iService.LicenseImageRender(ref NET_pbxBranch
                    , utilNetWork.GetInternalServerProgramRegistryNumber()))
                    result = false;
            }
            else
            {
                NET_pbxBranch.Image = Properties.Resources.pic_no_image;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Removes database rows beyond the client count. Ids run from 1 (the server) to
        /// NET_clienNumber + 1. With NET_clienNumber = 3, clients 1 to 4 are kept and any client
        /// with id 5 or above is deleted. Setting rows with a client id below 1 are deleted as
        /// well.
        /// </summary>
        private void NET_client_cutoff()
        {
            DTO_Sys_Client dtoClient = new DTO_Sys_Client();
            dtoClient.Connection = NewDbConnection();
            dtoClient.dbOpen();
            DTO_Sys_ComSetting dtoSetting = new DTO_Sys_ComSetting();
            dtoSetting.Connection = NewDbConnection();
            dtoSetting.dbOpen();

            dtoClient.Delete("client_id>" + (NET_clienNumber + 1).ToString());
            dtoSetting.Delete("client_id<1");

            dtoClient.dbClose();
            dtoSetting.dbClose();
        }

        /// <summary>
        /// กำหนดรูปแบบของ Label ClientId
        /// </summary>
        private void NET_set_lbClientId_format(ref Label refLabel)
        {
            // The label keeps a transparent background, so the grid's background shows behind the
            // white bold text centered in its cell.
            refLabel.Font = new Font("Tahoma", 11.25f, FontStyle.Bold);
            refLabel.BackColor = Color.Transparent;
            refLabel.ForeColor = Color.White;
            refLabel.Dock = DockStyle.Fill;
            refLabel.TextAlign = ContentAlignment.MiddleCenter;
            refLabel.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// กำหนดรูปแบบของ กล่องรายละเอียดเครื่องลูกข่าย
        /// </summary>
        private void NET_set_tbxClientDesc_format(ref TextBox refTextBox)
        {
            // Description boxes fill their grid cell, upper-case what is typed and accept at most
            // 30 characters.
            refTextBox.Dock = DockStyle.Fill;
            refTextBox.Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
            refTextBox.BackColor = Color.WhiteSmoke;
            refTextBox.ForeColor = Color.SteelBlue;
            refTextBox.BorderStyle = BorderStyle.Fixed3D;
            refTextBox.TextAlign = HorizontalAlignment.Center;
            refTextBox.CharacterCasing = CharacterCasing.Upper;
            refTextBox.MaxLength = 30;
            // Description boxes share the handler used by the code boxes, which moves focus
            // forward only for boxes limited to 4 characters.
            refTextBox.TextChanged += refTextBox_TextChanged;
        }

        /// <summary>
        /// กำหนดรูปแบบของ กล่องรหัสเครื่องลูกข่าย
        /// </summary>
        private void NET_set_tbxClientCode_format(ref TextBox refTextBox)
        {
            // Code boxes get a fixed 46 x 26 size instead of docking, because
            // NET_reload_clientList places four of them side by side inside one panel using this
            // width.
            refTextBox.Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
            refTextBox.BackColor = Color.WhiteSmoke;
            refTextBox.ForeColor = Color.SteelBlue;
            refTextBox.Size = new Size(46, 26);
            refTextBox.BorderStyle = BorderStyle.Fixed3D;
            refTextBox.TextAlign = HorizontalAlignment.Center;
            refTextBox.CharacterCasing = CharacterCasing.Upper;
            // A MaxLength of 4 is what makes refTextBox_TextChanged move focus to the next box
            // once four characters are typed.
            refTextBox.MaxLength = 4;
            refTextBox.TextChanged += refTextBox_TextChanged;
        }

        /// <summary>
        /// เมื่อข้อความ textbox ถูกเปลี่ยน
        /// &amp; พิมพ์ครบ 4 ตัวอักษร โฟกัสไป textbox ถัดไป
        /// </summary>
        private void refTextBox_TextChanged(object sender, EventArgs e)
        {
            // Focus advances only when the box holds exactly four characters and its limit is
            // four. SelectNextControl moves forward through tab-stop controls, including nested
            // ones, and wraps at the end, so typing a client code flows across the four boxes.
            TextBox txb = (TextBox)sender;
            if (txb.Text.Length == 4 && txb.MaxLength == 4)
                this.SelectNextControl(txb, true, true, true, true);
        }

        /// <summary>
        /// กำหนดรูปแบบของ กล่อง POS ID เครื่องลูกข่าย
        /// </summary>
        private void NET_set_tbxPosId_format(ref TextBox refTextBox)
        {
            // POS id boxes fill their cell and hold at most 20 characters; they get no TextChanged
            // handler, so focus stays put while typing.
            refTextBox.Dock = DockStyle.Fill;
            refTextBox.Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
            refTextBox.BackColor = Color.WhiteSmoke;
            refTextBox.ForeColor = Color.Navy;
            refTextBox.MaxLength = 20;
        }

        /// <summary>
        /// รายการเครื่องลูกข่าย
        /// </summary>
        private void NET_clear_clientList()
        {
            // Removes rows from the end. Each pass detaches the last row's four code boxes from
            // their panel and the row's five cells from the grid, then shrinks all nine arrays by
            // one. The loop is driven by var_lbClientIds, so the arrays are expected to share one
            // length; on an empty list nothing happens.
            while (var_lbClientIds.Length > 0)
            {
                var_panelClientCodes[var_panelClientCodes.Length - 1].Controls.Remove(var_tbxClientCodes1[var_tbxClientCodes1.Length - 1]);
                var_panelClientCodes[var_panelClientCodes.Length - 1].Controls.Remove(var_tbxClientCodes2[var_tbxClientCodes2.Length - 1]);
                var_panelClientCodes[var_panelClientCodes.Length - 1].Controls.Remove(var_tbxClientCodes3[var_tbxClientCodes3.Length - 1]);
                var_panelClientCodes[var_panelClientCodes.Length - 1].Controls.Remove(var_tbxClientCodes4[var_tbxClientCodes4.Length - 1]);
                NET_tlpClientList.Controls.Remove(var_lbClientIds[var_lbClientIds.Length - 1]);
                NET_tlpClientList.Controls.Remove(var_tbxClientDesc[var_tbxClientDesc.Length - 1]);
                NET_tlpClientList.Controls.Remove(var_panelClientCodes[var_panelClientCodes.Length - 1]);
                NET_tlpClientList.Controls.Remove(var_tbxPosId[var_tbxPosId.Length - 1]);
                NET_tlpClientList.Controls.Remove(var_cbxAllowILink[var_cbxAllowILink.Length - 1]);

                // Array.Resize to a smaller length copies into a new, shorter array, dropping the
                // last element.
                Array.Resize(ref var_tbxClientCodes1, var_tbxClientCodes1.Length - 1);
                Array.Resize(ref var_tbxClientCodes2, var_tbxClientCodes2.Length - 1);
                Array.Resize(ref var_tbxClientCodes3, var_tbxClientCodes3.Length - 1);
                Array.Resize(ref var_tbxClientCodes4, var_tbxClientCodes4.Length - 1);
                Array.Resize(ref var_lbClientIds, var_lbClientIds.Length - 1);
                Array.Resize(ref var_tbxClientDesc, var_tbxClientDesc.Length - 1);
                Array.Resize(ref var_panelClientCodes, var_panelClientCodes.Length - 1);
                Array.Resize(ref var_tbxPosId, var_tbxPosId.Length - 1);
                Array.Resize(ref var_cbxAllowILink, var_cbxAllowILink.Length - 1);
            }
        }

        /// <summary>
        /// รายการเครื่องลูกข่าย
        /// </summary>
        private void NET_reload_clientList()
        {
            // Rebuilds the whole client grid from the database for NET_clienNumber clients. Any
            // exception is shown in a message box and leaves the grid built only up to the failing
            // row.
            try
            {
                // Clearing first empties every array, so arrayIndex below equals i and each array
                // grows in step with the loop.
                NET_clear_clientList();

                DTO_Sys_Client dtoClient = new DTO_Sys_Client();
                dtoClient.Connection = NewDbConnection();
                dtoClient.dbOpen();

                // Five columns: id label, description, code panel, POS id and the allow-iLink
                // check box.
                NET_tlpClientList.ColumnCount = 5;
                NET_tlpClientList.RowCount = NET_clienNumber;

                // Old row styles are removed so that only the 35-pixel rows added below remain.
                while (NET_tlpClientList.RowStyles.Count > 0)
                {
                    NET_tlpClientList.RowStyles.RemoveAt(0);
                }

                // Read once per reload. An exact "OFF" forces every allow-iLink box unchecked, and
                // only "ON" enables them; any other value keeps the stored flag but leaves the box
                // disabled.
                string iLinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();

                for (int i = 0; i < NET_clienNumber; i++)
                {
                    int arrayIndex = var_lbClientIds.Length;

                    Array.Resize(ref var_lbClientIds, arrayIndex + 1);
                    var_lbClientIds[i] = new Label();
                    Array.Resize(ref var_tbxClientDesc, arrayIndex + 1);
                    var_tbxClientDesc[i] = new TextBox();
                    Array.Resize(ref var_panelClientCodes, arrayIndex + 1);
                    var_panelClientCodes[i] = new Panel();
                    Array.Resize(ref var_tbxClientCodes1, arrayIndex + 1);
                    var_tbxClientCodes1[i] = new TextBox();
                    Array.Resize(ref var_tbxClientCodes2, arrayIndex + 1);
                    var_tbxClientCodes2[i] = new TextBox();
                    Array.Resize(ref var_tbxClientCodes3, arrayIndex + 1);
                    var_tbxClientCodes3[i] = new TextBox();
                    Array.Resize(ref var_tbxClientCodes4, arrayIndex + 1);
                    var_tbxClientCodes4[i] = new TextBox();
                    Array.Resize(ref var_tbxPosId, arrayIndex + 1);
                    var_tbxPosId[i] = new TextBox();
                    Array.Resize(ref var_cbxAllowILink, arrayIndex + 1);
                    var_cbxAllowILink[i] = new CheckBox();

                    var_panelClientCodes[i].Dock = DockStyle.Fill;

                    // Grid row i shows client id i + 2, since id 1 is the server.
                    string clientCode = dtoClient.GetClientCode(i + 2);
                    var_lbClientIds[i].Text = dtoClient.GetFullClientId(i + 2);
                    // The stored code is split into 4-character pieces, and each piece is filled
                    // only when the code is long enough to hold it whole. For a 10-character code,
                    // box 1 gets characters 0–3 and box 2 characters 4–7. Box 3 stays empty
                    // because 10 is not above 11, so the last two characters do not appear.
                    if (clientCode.Length > 3)
                        var_tbxClientCodes1[i].Text = clientCode.Substring(0, 4);
                    if (clientCode.Length > 7)
                        var_tbxClientCodes2[i].Text = clientCode.Substring(4, 4);
                    if (clientCode.Length > 11)
                        var_tbxClientCodes3[i].Text = clientCode.Substring(8, 4);
                    if (clientCode.Length > 15)
                        var_tbxClientCodes4[i].Text = clientCode.Substring(12, 4);
                    var_tbxPosId[i].Text = dtoClient.GetPosId(i + 2);
                    if (iLinkStatus == "OFF")
                        var_cbxAllowILink[i].Checked = false;
                    else
                        var_cbxAllowILink[i].Checked = dtoClient.GetAllowILink(i + 2);

                    // Formatting runs after the text is set. The code boxes get their TextChanged
                    // handler only here, so the text assignments above do not trigger focus moves.
                    NET_set_lbClientId_format(ref var_lbClientIds[i]);
                    NET_set_tbxClientDesc_format(ref var_tbxClientDesc[i]);
                    NET_set_tbxClientCode_format(ref var_tbxClientCodes1[i]);
                    NET_set_tbxClientCode_format(ref var_tbxClientCodes2[i]);
                    NET_set_tbxClientCode_format(ref var_tbxClientCodes3[i]);
                    NET_set_tbxClientCode_format(ref var_tbxClientCodes4[i]);
                    NET_set_tbxPosId_format(ref var_tbxPosId[i]);
                    var_cbxAllowILink[i].Enabled = (iLinkStatus == "ON");

                    // Controls added to the TableLayoutPanel fill its cells left to right, five
                    // per row, so this add order decides the column of each control.
                    var_panelClientCodes[i].Controls.Add(var_tbxClientCodes1[i]);
                    var_panelClientCodes[i].Controls.Add(var_tbxClientCodes2[i]);
                    var_panelClientCodes[i].Controls.Add(var_tbxClientCodes3[i]);
                    var_panelClientCodes[i].Controls.Add(var_tbxClientCodes4[i]);
                    NET_tlpClientList.Controls.Add(var_lbClientIds[i]);
                    NET_tlpClientList.Controls.Add(var_tbxClientDesc[i]);
                    NET_tlpClientList.Controls.Add(var_panelClientCodes[i]);
                    NET_tlpClientList.Controls.Add(var_tbxPosId[i]);
                    NET_tlpClientList.Controls.Add(var_cbxAllowILink[i]);

                    // Centers the four code boxes in the panel with 4-pixel gaps (three gaps, 12
                    // pixels). The panel width is read after the panel has joined the grid.
                    // Example: a 220-pixel panel with 46-pixel boxes gives (220 - 196) / 2 = 12.
                    int marginLeft = Convert.ToInt32((var_panelClientCodes[i].Width - (var_tbxClientCodes1[i].Width * 4 + 12)) / 2);
                    var_tbxClientCodes1[i].Location = new Point(marginLeft, 0);
                    var_tbxClientCodes2[i].Location = new Point(var_tbxClientCodes1[i].Right + 4, 0);
                    var_tbxClientCodes3[i].Location = new Point(var_tbxClientCodes2[i].Right + 4, 0);
                    var_tbxClientCodes4[i].Location = new Point(var_tbxClientCodes3[i].Right + 4, 0);

                    // Each client row gets a fixed height of 35 pixels.
                    RowStyle rowStyle = new RowStyle();
                    rowStyle.SizeType = SizeType.Absolute;
                    rowStyle.Height = 35f;
                    NET_tlpClientList.RowStyles.Add(rowStyle);
                }

                // This close is reached only when no exception occurred in the loop.
                dtoClient.dbClose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// รหัสกำกับ(Server)
        /// </summary>
        private string NET_get_serverCode()
        {
            // The server code is the five key boxes joined in order; with all five full it is 20
            // characters.
            return NET_tbxServerKey_1.Text + NET_tbxServerKey_2.Text + NET_tbxServerKey_3.Text
                + NET_tbxServerKey_4.Text + NET_tbxServerKey_5.Text;
        }

        /// <summary>
        /// รหัสกำกับ(Server)
        /// </summary>
        private void NET_load_serverCode()
        {
            // Spreads the registry server code over the five key boxes in 4-character pieces, with
            // the last piece filled taking whatever remains. An empty code clears all five boxes.
            string serverCode = UTIL_Registry.GetServerCode();

            if (serverCode != string.Empty)
            {
                string param = serverCode;

                // Example: a 10-character code gives box 1 characters 0–3, box 2 characters 4–7
                // and box 3 characters 8–9. A code of exactly 4 characters goes whole into box 1.
                // For a code longer than 20, only characters 16–19 reach box 5.
                if (param.Length > 4)
                {
                    NET_tbxServerKey_1.Text = param.Substring(0, 4);
                    if (param.Length > 8)
                    {
                        NET_tbxServerKey_2.Text = param.Substring(4, 4);
                        if (param.Length > 12)
                        {
                            NET_tbxServerKey_3.Text = param.Substring(8, 4);
                            if (param.Length > 16)
                            {
                                NET_tbxServerKey_4.Text = param.Substring(12, 4);
                                if (param.Length > 20)
                                {
                                    NET_tbxServerKey_5.Text = param.Substring(16, 4);
                                }
                                else
                                {
                                    NET_tbxServerKey_5.Text = param.Substring(16, param.Length - 16);
                                }
                            }
                            else
                            {
                                NET_tbxServerKey_4.Text = param.Substring(12, param.Length - 12);
                            }
                        }
                        else
                        {
                            NET_tbxServerKey_3.Text = param.Substring(8, param.Length - 8);
                        }
                    }
                    else
                    {
                        NET_tbxServerKey_2.Text = param.Substring(4, param.Length - 4);
                    }
                }
                else
                {
                    NET_tbxServerKey_1.Text = param;
                }
            }
            else
            {
                NET_tbxServerKey_1.Text = string.Empty;
                NET_tbxServerKey_2.Text = string.Empty;
                NET_tbxServerKey_3.Text = string.Empty;
                NET_tbxServerKey_4.Text = string.Empty;
                NET_tbxServerKey_5.Text = string.Empty;
            }
        }

        /// <summary>
        /// รหัสกำกับ(Server)
        /// </summary>
        private bool NET_serverCode_verify()
        {
            // Decrypts the joined server code. It is accepted only when the decrypted code matches
            // the registry key code and the number is zero or more. On success the number becomes
            // NET_clienNumber, the client count used by the grid, cutoff and save loops. On
            // failure NET_clienNumber keeps its previous value.
            bool result = false;
            CodeAndNumber codeAndNumber =
                SET_Encryption.DecryptCodeAndNumber(NET_get_serverCode());

            if (codeAndNumber.CodeResult == UTIL_Registry.GetKeyCode()
                && codeAndNumber.Number >= 0)
            {
                NET_clienNumber = codeAndNumber.Number;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// รหัสกำกับ(Server)
        /// </summary>
        private void NET_serverCode_verify_action()
        {
            // A valid code enables saving, deletes database clients beyond the new count and
            // rebuilds the grid. An invalid code disables saving and empties the grid.
            if (NET_serverCode_verify())
            {
                NET_btSaveServerCode.Enabled = true;
                NET_client_cutoff();
                NET_reload_clientList();
            }
            else
            {
                NET_btSaveServerCode.Enabled = false;
                NET_clear_clientList();
            }
        }

        /// <summary>
        /// รหัสกำกับ(Server)
        /// </summary>
        private bool NET_isFullServerCode()
        {
            // True only when all five boxes hold exactly four characters, which makes a full
            // 20-character code; one empty or short box makes it false.
            bool result = true;

            if (NET_tbxServerKey_1.Text.Length != 4)
                result = false;
            if (NET_tbxServerKey_2.Text.Length != 4)
                result = false;
            if (NET_tbxServerKey_3.Text.Length != 4)
                result = false;
            if (NET_tbxServerKey_4.Text.Length != 4)
                result = false;
            if (NET_tbxServerKey_5.Text.Length != 4)
                result = false;

            return result;
        }

        private bool NET_saveServerPosId(string posId)
        {
            // Client id 1 is the server, so this stores the server's own POS id.
            return NET_savePosId(1, posId);
        }

        private bool NET_savePosId(int clientId, string posId)
        {
            // Returns false without writing when the client id has no row; otherwise it returns
            // what SetPosId reports.
            bool result = false;
            DTO_Sys_Client dtoClient = new DTO_Sys_Client();

            dtoClient.Connection = NewDbConnection();
            dtoClient.dbOpen();

            if (dtoClient.IsExistsClientId(clientId))
            {
                result = dtoClient.SetPosId(clientId, posId);
            }

            dtoClient.dbClose();

            return result;
        }

        /// <summary>
        /// บันทึกรหัสกำกับเครื่องลูกข่าย
        /// </summary>
        private bool NET_saveClient(bool showMessage)
        {
            // Saves every grid row inside one transaction on one connection shared by both DTOs,
            // so either all rows and their default settings are committed or none are.
            bool resultSuccess = true;
            string resultFailed = string.Empty;

            var dbConnection = NewDbConnection();
            dbConnection.Open();
            var dbTransaction = dbConnection.BeginTransaction();

            DTO_Sys_Client dtoClient = new DTO_Sys_Client();
            dtoClient.Connection = dbConnection;
            dtoClient.SetTransaction(dbTransaction);

            DTO_Sys_ComSetting dtoSetting = new DTO_Sys_ComSetting();
            dtoSetting.Connection = dbConnection;
            dtoSetting.SetTransaction(dbTransaction);

            try
            {
                // Rows are read from the control arrays by index up to NET_clienNumber, so the
                // grid must have been built for the current count.
                for (int i = 0; i < NET_clienNumber; i++)
                {
                    // The client id is parsed back from the id label's text.
                    int clientId = UTIL_Data.ToInt32(var_lbClientIds[i].Text);
                    string clientDesc = var_tbxClientDesc[i].Text;
                    // The four code pieces are joined back in order; empty boxes just give a
                    // shorter code.
                    string clientCode = var_tbxClientCodes1[i].Text + var_tbxClientCodes2[i].Text
                            + var_tbxClientCodes3[i].Text + var_tbxClientCodes4[i].Text;
                    string posId = var_tbxPosId[i].Text;
                    bool allowILink = var_cbxAllowILink[i].Checked;

                    // Default com settings are tested and rebuilt only for a client that saved.
                    // Each failure adds a line naming the client number, and the loop carries on
                    // with the remaining rows.
                    if (dtoClient.SaveClient(clientId, clientDesc, clientCode, posId, allowILink))
                    {
                        if (!dtoSetting.TestAndReBuildDefaultComSetting(clientId))
                        {
                            resultSuccess = false;
                            resultFailed = resultFailed + "ไม่สามารถกำหนดค่าเริ่มต้นสำหรับเครื่องลูกข่ายหมายเลข "
                                + clientId.ToString() + Environment.NewLine;
                        }
                    }
                    else
                    {
                        resultSuccess = false;
                        resultFailed = resultFailed + Environment.NewLine
                            + "ไม่สามารถบันทึกข้อมูลเครื่องลูกข่ายหมายเลข " + clientId.ToString() + Environment.NewLine;
                    }
                }
            }
            catch
            {
                // An exception stops the loop, adds a general error line and leads to rollback
                // below.
                resultSuccess = false;
                resultFailed += "พบความผิดพลาดระหว่างการประมวลผล";
            }

            // resultSuccess decides between commit and rollback. showMessage only decides whether
            // the user sees the outcome; the return value reports it either way.
            if (resultSuccess)
            {
                dbTransaction.Commit();

                if (showMessage)
                {
                    MessageBox.Show("ข้อมูลเครื่องลูกข่ายถูกบันทึกแล้ว !", APP_Config.ProductName
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                dbTransaction.Rollback();
                if (showMessage)
                {
                    // On failure the message shows a header followed by the collected per-client
                    // error lines.
                    MessageBox.Show("การบันทึกข้อมูลเครื่องลูกข่ายไม่สมบูรณ์ !"
                        + Environment.NewLine + resultFailed, APP_Config.CaptionWarning
                        , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            dbConnection.Close();

            return resultSuccess;
        }

        private bool SwitchILink(bool switchOn)
        {
            // Writes the iLink state to the registry and syncs its check box, the branch picture
            // and the picture buttons. Turning iLink off keeps the picture and buttons active
            // while iView is still on. Returns false when any step throws.
            bool result = true;

            // The check box handler is muted while Checked is set from code, so this switch does
            // not run again through the toggle path. The flag is restored after the try/catch
            // whether or not an exception occurred.
            NET_SwitchOn_cbxTurnOnILink_CheckedChanged = false;

            try
            {
                if (switchOn)
                {
                    // Readers upper-case the stored value, so the mixed-case "On" and "Off"
                    // written here still match "ON" and "OFF".
                    UTIL_Registry.SetIServiceStringValue("iLink Status", "On");
                    NET_cbxTurnOnILink.Checked = true;
                    NET_BranchImageValid = NET_iServiceRenderImage(true);
                    NET_imbLoadPic.Enabled = true;
                    NET_imbRemovePic.Enabled = true;
                }
                else
                {
                    UTIL_Registry.SetIServiceStringValue("iLink Status", "Off");
                    NET_cbxTurnOnILink.Checked = false;
                    string iViewStatus = UTIL_Registry
                        .GetIServiceStringValue("iView Status").ToUpper();
                    if (iViewStatus == "ON")
                    {
                        NET_BranchImageValid = NET_iServiceRenderImage(true);
                        NET_imbLoadPic.Enabled = true;
                        NET_imbRemovePic.Enabled = true;
                    }
                    else
                    {
                        NET_BranchImageValid = NET_iServiceRenderImage(false);
                        NET_imbLoadPic.Enabled = false;
                        NET_imbRemovePic.Enabled = false;
                    }

                }
            }
            catch
            {
                result = false;
            }
            NET_SwitchOn_cbxTurnOnILink_CheckedChanged = true;

            return result;
        }

        #endregion other settings

        #region drug label design

        /// <summary>
        /// Same pattern as NET_BranchImageValid, applied to the label logo picture: a valid image
        /// gets a hand cursor and a hint, otherwise both are reset.
        /// </summary>
        protected bool DLS_ImageValid
        {
            get { return DLS_imageValid; }
            set
            {
                DLS_imageValid = value;

                if (DLS_imageValid)
                {
                    DLS_pbxLabelLogo.Cursor = Cursors.Hand;
                    toolTip1.SetToolTip(DLS_pbxLabelLogo, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    DLS_pbxLabelLogo.Cursor = Cursors.Default;
                    toolTip1.SetToolTip(DLS_pbxLabelLogo, "");
                }
            }
        }

        private void DLS_startup_view()
        {
            // Order matters: the size combo and DLS_sizeIds must be rebuilt before
            // DLS_load_labelSize looks up the stored size id in them.
            DLS_rebuild_cboLabelSize();
            DLS_load_labelLogo();
            DLS_load_fontAttributes();
            DLS_load_shopNameFontAttributes();
            DLS_load_labelSize();
            DLS_load_margins();
            DLS_load_showInfo();
        }

        private void DLS_rebuild_cboLabelSize()
        {
            // The handler is muted because clearing and refilling Items can change the selection;
            // it is restored at the end.
            DLS_SwitchOn_cboLabelSize_SelectedIndexChanged = false;
            DLS_cboLabelSize.Items.Clear();

            DTO_Sys_DrugLabelSize dtoLabelSize = new DTO_Sys_DrugLabelSize();
            dtoLabelSize.Connection = NewDbConnection();
            dtoLabelSize.dbOpen();

            // Sizes are listed widest first, then tallest. DLS_sizeIds is resized to the row count
            // and filled in the same order, so combo index i maps to DLS_sizeIds[i]; with no rows,
            // both end up empty.
            var dt = dtoLabelSize.GetDataTable("SELECT * FROM sys_drug_label_size ORDER BY width DESC, height DESC");
            Array.Resize(ref DLS_sizeIds, dt.Rows.Count);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int labelSizeId = UTIL_Data.ToInt32(dt.Rows[i]["size_id"]);

                    DLS_cboLabelSize.Items.Add(dtoLabelSize.GetFullSizeName(labelSizeId));
                    DLS_sizeIds[i] = labelSizeId;
                }
            }

            dtoLabelSize.dbClose();

            DLS_SwitchOn_cboLabelSize_SelectedIndexChanged = true;
        }

        private void DLS_load_labelLogo()
        {
            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = NewDbConnection();
            dtoShop.dbOpen();

            // Shows the shop's stored logo, or the placeholder when it cannot be rendered;
            // assigning DLS_ImageValid also sets the picture's cursor and tooltip.
            string logoImageFileName = dtoShop.GetLogo3FileName();
            DLS_ImageValid = UTIL_Image.ImageRender(ref DLS_pbxLabelLogo, "logo"
                    , logoImageFileName, Properties.Resources.pic_no_image);

            // A stored file name that fails to render is erased for APP_Config.ShopId, so the next
            // load finds no name; an empty name is not rewritten.
            if (logoImageFileName != string.Empty && !DLS_ImageValid)
                dtoShop.SetLogo3FileName(APP_Config.ShopId, string.Empty);

            // Without a valid logo, the show-logo box is unchecked with its handler muted and then
            // disabled, and the unchecked value is saved as the DlsShowLogo setting.
            if (!DLS_ImageValid)
            {
                DLS_SwitchOn_cbxShowLogo_CheckedChanged = false;
                DLS_cbxShowLogo.Checked = false;
                DLS_SwitchOn_cbxShowLogo_CheckedChanged = true;

                DLS_cbxShowLogo.Enabled = false;
                DLS_saveComSetting(ComSetting.DlsShowLogo, DLS_cbxShowLogo.Checked.ToString());
            }

            dtoShop.dbClose();
        }

        private void DLS_load_fontAttributes()
        {
            DTO_Sys_ComSetting dtoSetting = new DTO_Sys_ComSetting();
            dtoSetting.Connection = NewDbConnection();
            dtoSetting.dbOpen();

            // Font name, style and size are loaded as plain strings for the current client,
            // APP_Config.ClientId.
            DLS_tbxFontName.Text = dtoSetting
                .GetComSettingString(APP_Config.ClientId, ComSetting.DlsFontName);
            DLS_tbxFontStyle.Text = dtoSetting
                .GetComSettingString(APP_Config.ClientId, ComSetting.DlsFontStyle);
            DLS_tbxFontSize.Text = dtoSetting
                .GetComSettingString(APP_Config.ClientId, ComSetting.DlsFontSize);

            dtoSetting.dbClose();
        }

        private void DLS_load_shopNameFontAttributes()
        {
            DTO_Sys_ComSetting dtoSetting = new DTO_Sys_ComSetting();
            dtoSetting.Connection = NewDbConnection();
            dtoSetting.dbOpen();

            // The same three attributes, here for the shop name on the label.
            DLS_tbxShopNameFontName.Text = dtoSetting
                    .GetComSettingString(APP_Config.ClientId, ComSetting.DlsShopNameFontName);
            DLS_tbxShopNameFontStyle.Text = dtoSetting
                    .GetComSettingString(APP_Config.ClientId, ComSetting.DlsShopNameFontStyle);
            DLS_tbxShopNameFontSize.Text = dtoSetting
                .GetComSettingString(APP_Config.ClientId, ComSetting.DlsShopNameFontSize);

            dtoSetting.dbClose();
        }

        private void DLS_load_labelSize()
        {
            DTO_Sys_ComSetting dtoSetting = new DTO_Sys_ComSetting();
            dtoSetting.Connection = NewDbConnection();
            dtoSetting.dbOpen();

            // The stored label size id for the current client.
            int defaultLabelSizeId = dtoSetting
                .GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsLabelSizeId);

            dtoSetting.dbClose();

            DLS_SwitchOn_cboLabelSize_SelectedIndexChanged = false;
            // Selects the combo item whose id in DLS_sizeIds matches the stored one; if none
            // matches, the selection is left as it was. The handler is muted so that this
            // selection does not count as a user change.
            for (int i = 0; i < DLS_sizeIds.Length; i++)
            {
                if (DLS_sizeIds[i] == defaultLabelSizeId)
                {
                    DLS_cboLabelSize.SelectedIndex = i;
                    break;
                }
            }
            DLS_SwitchOn_cboLabelSize_SelectedIndexChanged = true;
        }

        #endregion drug label design
    }
}
