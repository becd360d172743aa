/*
 * A Windows Forms test bench in which each button or double-click runs one separate check against
 * the rest of the application: raw printer and serial-port output, a progress bar, item and
 * unit-conversion lookups, currency wording, a one-off member import, number encoding, image
 * resizing and a masking demo. InitializeComponent builds the controls and wires the handlers,
 * after which Load binds the combo box and Shown configures the progress bar. btProgress relies on
 * the progress-bar settings made in Shown, and button2 inspects the binding made in Load. Each
 * database handler opens its own connection from NewDbConnection and closes it before returning.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Security.Cryptography;
    using System.IO.Ports;
    using System.Drawing;
    using System.IO;

    public class TestForm : UI_FORM_BASE_DB
    {
        private Button button1;
        private Button btTestPort;
        private TextBox tbxTestPrintChr1;
        private Button btTestPrintChr;
        private TextBox tbxTestPrintChr2;
        private TextBox tbxTestPrintChr3;
        private TextBox tbxTestPrintChr4;
        private TextBox tbxTestPrintChr5;
        private ProgressBar progressBar1;
        private Button btProgress;
        private Button btClearProgress;
        private Button btUnitConversionData;
        private Button btGetItemUnitConversions;
        private ComboBox comboBox1;
        private Button button2;
        private TextBox tbxCurrencyResultTh;
        private TextBox tbxCurrencyNumber;
        private Button btTestCurrency;
        private TextBox tbxCurrencyResultEn;
        private Button btImportOfTon;
        private TextBox tbxNumber1;
        private Button btEncodeNumber;
        private TextBox tbxEncode;
        private Button btDecodeNumber;
        private TextBox tbxNumber2;
        private TextBox tbxServerCode;
        private TextBox tbxClientNumber;
        private Label label1;
        private Label label2;
        private Button btCodeAndNumberEncrypt;
        private TextBox tbxCodeAndNumber;
        private Button btCodeAndNumberDecrypt;
        private TextBox tbxClientNumberResult;
        private TextBox tbxServerCodeResult;
        private TextBox tbxRandomResult;
        private Label label11;
        private Button btStartImageServer;
        private OpenFileDialog openFileDialog1;
        private Button btResizeImage;
        private Button button3;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Button btOpenCashDrawer;
        private TextBox tbxToTitleCase;
        private Button btToTitleCase;
        private Button button4;
        private string[] comboBox1Values = new string[0];
        /// <summary>
        /// Designer container released in Dispose; stays null unless components are added to it.
        /// </summary>
        private IContainer components = null;

        public TestForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs after Load. These settings make btProgress_Click take exactly ten steps from 0 to
        /// full.
        /// </summary>
        private void TestForm_Shown(object sender, EventArgs e)
        {
            this.progressBar1.Maximum = 10;
            this.progressBar1.Value = 0;
            this.progressBar1.Step = 1;
        }

        /// <summary>
        /// Prefixes each backup file path with its last-access time as a 14-digit yyyyMMddHHmmss
        /// string, so the ordinal sort puts the most recently accessed file last, then strips the
        /// prefix and shows that file's name.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string[] files = Directory.GetFiles(@"D:\Development\Application\PharmaSys 2.0\PharmaSys\bin\Release\backup", "*.bk");
            for (int i = 0; i < files.Length; i++)
            {
                string date = File.GetLastAccessTime(files[i]).ToString("yyyyMMddHHmmss");
                files[i] = date + files[i];
            }
            Array.Sort(files);

            string lastModifiedFilename = Path.GetFileName((string) files[files.Length - 1].Substring(15));
            MessageBox.Show(lastModifiedFilename);
        }

        /// <summary>
        /// Opens COM1 at 9600 baud just to check that the port can be opened; an unavailable port
        /// makes Open throw.
        /// </summary>
        private void btTestPort_Click(object sender, EventArgs e)
        {
            SerialPort port = new SerialPort("COM1", 9600);
            port.Open();
        }

        /// <summary>
        /// Builds a string of up to five characters from decimal codes typed in the text boxes and
        /// sends it unchanged to the receipt printer named in this client's COM settings. For
        /// example, "27" and "112" become ESC followed by 'p'.
        /// </summary>
        private void btTestPrintChr_Click(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting dtoCom = new DTO_Sys_ComSetting();
            dtoCom.Connection = this.NewDbConnection();
            dtoCom.dbOpen();

            // Empty boxes are skipped, so the codes are joined in box order with the gaps closed.
            // Non-numeric text throws FormatException, values outside the Int16 range throw
            // OverflowException, and negative codes make ToChar throw.
            string chr = string.Empty;
            if (this.tbxTestPrintChr1.Text != string.Empty)
                chr += Convert.ToChar(Convert.ToInt16(this.tbxTestPrintChr1.Text)).ToString();
            if (this.tbxTestPrintChr2.Text != string.Empty)
                chr += Convert.ToChar(Convert.ToInt16(this.tbxTestPrintChr2.Text)).ToString();
            if (this.tbxTestPrintChr3.Text != string.Empty)
                chr += Convert.ToChar(Convert.ToInt16(this.tbxTestPrintChr3.Text)).ToString();
            if (this.tbxTestPrintChr4.Text != string.Empty)
                chr += Convert.ToChar(Convert.ToInt16(this.tbxTestPrintChr4.Text)).ToString();
            if (this.tbxTestPrintChr5.Text != string.Empty)
                chr += Convert.ToChar(Convert.ToInt16(this.tbxTestPrintChr5.Text)).ToString();

            // The dialog is never shown; its PrinterSettings only hold the name that is passed to
            // the raw send.
            PrintDialog dialog = new PrintDialog();
            dialog.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
            
            dialog.PrinterSettings.PrinterName = dtoCom.GetComSettingString(APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterName);
            RawPrinterHelper.SendStringToPrinter(dialog.PrinterSettings.PrinterName, chr);

            dtoCom.dbClose();
        }

        /// <summary>
        /// Calls PerformStep Maximum/Step times, which is 10 with the Shown settings. PerformStep
        /// stops at Maximum, so a second click leaves the bar full until Clear resets Value to 0.
        /// </summary>
        private void btProgress_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= this.progressBar1.Maximum; i += this.progressBar1.Step)
            {
                this.progressBar1.PerformStep();
            }
        }

        private void btClearProgress_Click(object sender, EventArgs e)
        {
            this.progressBar1.Value = 0;
        }

        /// <summary>
        /// Fills comboBox1 with up to 20 item codes sorted by item_code. DisplayMember and
        /// ValueMember are set before DataSource so the bound rows show the code column.
        /// </summary>
        private void TestForm_Load(object sender, EventArgs e)
        {
            DTO_Item itemDto = new DTO_Item();
            itemDto.Connection = NewDbConnection();
            itemDto.dbOpen();
            string[] filterFields = new string[] {"item_code"};
            string[] sortFields = new string[] { "item_code" };
            itemDto.SetLimit(20);

            DataTable dataTable = itemDto.GetDataTable(filterFields, "", sortFields);
            this.comboBox1.ValueMember = "item_code";
            this.comboBox1.DisplayMember = "item_code";
            this.comboBox1.DataSource = dataTable;
            itemDto.dbClose();
        }

        /// <summary>
        /// Lists the conversions for item A0004 in unit TAB, one line per entry giving scale order,
        /// unit, factor, on-hand quantity and adaptive on-hand quantity. The message starts with a
        /// newline, so an empty result shows a blank box.
        /// </summary>
        private void btUnitConversionData_Click(object sender, EventArgs e)
        {
            VO_Unit voUnit = new VO_Unit();
            voUnit.Connection = NewDbConnection();
            voUnit.dbOpen();
            UnitConversionData[] result = voUnit.GetAllUnitConversion("A0004", "TAB");

            string returnMessage = string.Empty;
            for (int i = 0; i < result.Length; i++)
            {
                returnMessage += Environment.NewLine + result[i].ScaleOrder.ToString();
                returnMessage += ", " + result[i].UnitId;
                returnMessage += ", " + result[i].Factor.ToString();
                returnMessage += ", " + result[i].Onhand.ToString();
                returnMessage += ", " + result[i].AdaptiveOnhand.ToString();
            }

            voUnit.dbClose();
            MessageBox.Show(returnMessage);
        }

        /// <summary>
        /// Same listing as btUnitConversionData_Click, but it comes from the item object itself and
        /// shows only order, unit and factor.
        /// </summary>
        private void btGetItemUnitConversions_Click(object sender, EventArgs e)
        {
            VO_Item itemVO = new VO_Item("A0004");
            itemVO.Connection = NewDbConnection();
            itemVO.dbOpen();
            ItemUnitConversion[] result = itemVO.GetItemUnitConversions();

            string returnMessage = string.Empty;
            for (int i = 0; i < result.Length; i++)
            {
                returnMessage += Environment.NewLine + result[i].Order.ToString();
                returnMessage += ", " + result[i].UnitId;
                returnMessage += ", " + result[i].Factor.ToString();
            }

            itemVO.dbClose();
            MessageBox.Show(returnMessage);
        }

        /// <summary>
        /// Shows whether Load's binding is in place, then shows whatever ComboBoxSelect returns
        /// when asked to select A0004. The combo box is passed by ref, so the helper could replace
        /// the field.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (this.comboBox1.DataSource == null)
            {
                MessageBox.Show("Is null.");
            }
            else
            {
                MessageBox.Show("Is not null.");
            }
            MessageBox.Show(UTIL_ControlHelper.ComboBoxSelect(ref this.comboBox1, "A0004").ToString());
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The decimal is parsed once and worded twice, in Thai and in English, so both boxes
        /// always describe the same number.
        /// </summary>
        private void btTestCurrency_Click(object sender, EventArgs e)
        {
            decimal num = UTIL_Data.ToDecimal(this.tbxCurrencyNumber.Text);
            this.tbxCurrencyResultTh.Text = UTIL_Data.NumberToCurrencyString(num, Language.Thai);
            this.tbxCurrencyResultEn.Text = UTIL_Data.NumberToCurrencyString(num, Language.English);
        }

        /// <summary>
        /// Copies every tb_member row into a person record and a matching customer record that
        /// share memberid as their key. Three DTOs hold three separate connections, which are
        /// closed in reverse order of opening.
        /// </summary>
        private void btImportOfTon_Click(object sender, EventArgs e)
        {
            DTO_Person personDto = new DTO_Person();
            personDto.Connection = NewDbConnection();
            personDto.dbOpen();
            DTO_Customer customerDto = new DTO_Customer();
            customerDto.Connection = NewDbConnection();
            customerDto.dbOpen();

            DTO_BASE memberDto = new DTO_BASE("tb_member");
            memberDto.Connection = NewDbConnection();
            memberDto.dbOpen();

            DataTable memberTable = memberDto.GetDataTable(new string[] { "memberid", "mem_name", "mem_address", "title_id", "mem_phone" }, "");

            if (memberTable.Rows.Count > 0)
            {
                for (int j = 0; j < memberTable.Rows.Count; j++)
                {
                    // Splits the name on single spaces. The first token becomes the first name and
                    // the second becomes the last name, and any further tokens are dropped; "A B
                    // C" gives first "A" and last "B". Consecutive spaces produce empty tokens, so
                    // "A  B" gives an empty last name.
                    string[] name = memberTable.Rows[j]["mem_name"].ToString().Trim().Split(' ');
                    string fisrt_name = (name.Length > 0) ? name[0].Trim() : "";
                    string last_name = (name.Length > 1) ? name[1].Trim() : "";

                    string firstName = (name.Length > 0) ? ((fisrt_name.Length > 50) ? fisrt_name.Substring(0, 50) : fisrt_name) : "";
                    string lastName = (name.Length > 1) ? ((last_name.Length > 50) ? last_name.Substring(0, 50) : last_name) : "";
                    string gender = "N";

                    // Splits the address at three Thai marker strings into up to four parts, which
                    // go to address, tambol, amphur and postal_code. The first three are cut to 50
                    // characters and the fourth to 20, which appear to match the column sizes the
                    // code writes into.
                    string[] address = memberTable.Rows[j]["mem_address"].ToString().Split(new string[] { "ต.", "อ.", "จ." }, StringSplitOptions.None);
                    string address0 = (address.Length > 0) ? address[0].Trim() : "";
                    string address1 = (address.Length > 1) ? address[1].Trim() : "";
                    string address2 = (address.Length > 2) ? address[2].Trim() : "";
                    string address3 = (address.Length > 3) ? address[3].Trim() : "";

                    string addressFinal0 = (address.Length > 0) ? ((address0.Length > 50) ? address0.Substring(0, 50) : address0) : "";
                    string addressFinal1 = (address.Length > 1) ? ((address1.Length > 50) ? address1.Substring(0, 50) : address1) : "";
                    string addressFinal2 = (address.Length > 2) ? ((address2.Length > 50) ? address2.Substring(0, 50) : address2) : "";
                    string addressFinal3 = (address.Length > 3) ? ((address3.Length > 20) ? address3.Substring(0, 20) : address3) : "";

                    string phoneFinal = memberTable.Rows[j]["mem_phone"].ToString().Trim();
                    phoneFinal = (phoneFinal.Length > 50) ? phoneFinal.Substring(0, 50) : phoneFinal;

                    // title_id "1" maps to M and "2" or "3" map to F. Any other value, including
                    // an empty one from a DBNull, keeps the default N.
                    string temp = memberTable.Rows[j]["title_id"].ToString();

                    if (temp != null)
                    {
                        switch (temp)
                        {
                            case "1":
                                gender = "M";
                                break;

                            case "2":
                            case "3":
                                gender = "F";
                                break;

                            default:
                                break;
                        }
                    }

                    // Clearing before each row stops fields set for the previous member from being
                    // inserted again with this row.
                    personDto.ClearValues();
                    personDto.SetValue("person_id", memberTable.Rows[j]["memberid"].ToString());
                    personDto.SetValue("first_name", firstName);
                    personDto.SetValue("last_name", lastName);
                    personDto.SetValue("person_type_id", "C");
                    personDto.SetValue("gender", gender);

                    personDto.SetValue("address", addressFinal0);
                    personDto.SetValue("tambol", addressFinal1);
                    personDto.SetValue("amphur", addressFinal2);
                    personDto.SetValue("postal_code", addressFinal3);
                    personDto.SetValue("mobile_number", phoneFinal);
                    personDto.Insert();

                    // Every imported member becomes a customer of type 03 with property G,
                    // inserted right after its person row.
                    customerDto.ClearValues();
                    customerDto.SetValue("customer_id", memberTable.Rows[j]["memberid"].ToString());
                    customerDto.SetValue("customer_type", "03");
                    customerDto.SetValue("customer_prop", "G");
                    customerDto.Insert();
                }
            }

            memberDto.dbClose();
            customerDto.dbClose();
            personDto.dbClose();
            MessageBox.Show("การถ่ายโอนเสร็จสมบูรณ์");
        }

        /// <summary>
        /// Encode and decode share tbxEncode, so a decode only round-trips if it runs on the text
        /// the encode just produced.
        /// </summary>
        private void btEncodeNumber_Click(object sender, EventArgs e)
        {
            this.tbxEncode.Text = SET_Encryption.NumberEncode(this.tbxNumber1.Text);
        }

        private void btDecodeNumber_Click(object sender, EventArgs e)
        {
            this.tbxNumber2.Text = SET_Encryption.NumberDecode(this.tbxEncode.Text).ToString();
        }

        private void btCodeAndNumberEncrypt_Click(object sender, EventArgs e)
        {
        }

        private void btCodeAndNumberDecrypt_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the web-service window modally and disposes it once it closes, because ShowDialog
        /// does not dispose the form on close.
        /// </summary>
        private void btStartImageServer_Click(object sender, EventArgs e)
        {
            NET_WebService net_WebService = new NET_WebService();
            net_WebService.ShowDialog();
            net_WebService.Dispose();
        }

        /// <summary>
        /// Writes a resized copy named tmpImage.&lt;ext&gt; into the folder of the chosen file,
        /// with a target size of 1048576 bytes (1 MiB). The folder part keeps the trailing
        /// backslash, and the extension is whatever follows the last dot.
        /// </summary>
        private void btResizeImage_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = openFileDialog1.FileName.Substring(0, openFileDialog1.FileName.LastIndexOf("\\") + 1);
                string extention = openFileDialog1.FileName.Substring(openFileDialog1.FileName.LastIndexOf(".") + 1);

                string resultFileName = path + "tmpImage." + extention;
                
                UTIL_Image.ResizeImageFileSize(openFileDialog1.FileName, resultFileName, 1048576);
            }
        }

        /// <summary>
        /// Shows "False -&gt; True", the default ToString form of the two booleans.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            bool valA = false;
            bool valB = true;
            MessageBox.Show(valA.ToString() + " -> " + valB.ToString());
        }

        /// <summary>
        /// Shows 781 times 3.937008 as a float, which prints as about 3074.803.
        /// </summary>
        private void textBox1_DoubleClick(object sender, EventArgs e)
        {
            int value = 781;
            float cm = 3.937008f;

            float result = value * cm;
            this.textBox1.Text = result.ToString();
        }

        /// <summary>
        /// Masks everything except the last four characters. The default text "4568-4546-5213-5785"
        /// gives "xxxx-xxxx-xxxx-5785". Text of four characters or fewer leaves textBox3 unchanged.
        /// </summary>
        private void textBox2_DoubleClick(object sender, EventArgs e)
        {
            if (textBox2.Text.Length > 4)
            {
                textBox3.Text = "xxxx-xxxx-xxxx-" + textBox2.Text.Substring(textBox2.Text.Length - 4, 4);
            }
        }

        /// <summary>
        /// Sends the ESC/POS drawer-kick sequence ESC 'p' with pin 0 and pulse times 25 and 30 over
        /// COM5 at 38400 baud, 8 data bits and no parity. The port is closed right after the write.
        /// </summary>
        private void btOpenCashDrawer_Click(object sender, EventArgs e)
        {
            SerialPort port = new SerialPort("COM5", 38400, Parity.None, 8);
            port.Open();
            port.Write((char) 27 + "p" + (char) 0 + (char) 25 + (char) 30);
            port.Close();
        }

        private void btToTitleCase_Click(object sender, EventArgs e)
        {
            MessageBox.Show(UTIL_Data.ToTitleCase(this.tbxToTitleCase.Text));
        }

        /// <summary>
        /// Releases the designer container before the base form disposes its controls; the
        /// container is touched only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, with coordinates and sizes written in hex (0x26 is 38). SuspendLayout
        /// and ResumeLayout wrap the property changes so layout runs once at the end. The Load and
        /// Shown handlers are attached last, which fixes their run order: Load, then Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new Button();
            this.btTestPort = new Button();
            this.tbxTestPrintChr1 = new TextBox();
            this.btTestPrintChr = new Button();
            this.tbxTestPrintChr2 = new TextBox();
            this.tbxTestPrintChr3 = new TextBox();
            this.tbxTestPrintChr4 = new TextBox();
            this.tbxTestPrintChr5 = new TextBox();
            this.progressBar1 = new ProgressBar();
            this.btProgress = new Button();
            this.btClearProgress = new Button();
            this.btUnitConversionData = new Button();
            this.btGetItemUnitConversions = new Button();
            this.comboBox1 = new ComboBox();
            this.button2 = new Button();
            this.tbxCurrencyResultTh = new TextBox();
            this.tbxCurrencyNumber = new TextBox();
            this.btTestCurrency = new Button();
            this.tbxCurrencyResultEn = new TextBox();
            this.btImportOfTon = new Button();
            this.tbxNumber1 = new TextBox();
            this.btEncodeNumber = new Button();
            this.tbxEncode = new TextBox();
            this.btDecodeNumber = new Button();
            this.tbxNumber2 = new TextBox();
            this.tbxServerCode = new TextBox();
            this.tbxClientNumber = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btCodeAndNumberEncrypt = new Button();
            this.tbxCodeAndNumber = new TextBox();
            this.btCodeAndNumberDecrypt = new Button();
            this.tbxClientNumberResult = new TextBox();
            this.tbxServerCodeResult = new TextBox();
            this.tbxRandomResult = new TextBox();
            this.label11 = new Label();
            this.btStartImageServer = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.btResizeImage = new Button();
            this.button3 = new Button();
            this.textBox1 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox3 = new TextBox();
            this.btOpenCashDrawer = new Button();
            this.tbxToTitleCase = new TextBox();
            this.btToTitleCase = new Button();
            this.button4 = new Button();
            base.SuspendLayout();
            this.button1.Location = new Point(0x26, 0x31);
            this.button1.Margin = new Padding(3, 4, 3, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0xa3, 0x1a);
            this.button1.TabIndex = 0;
            this.button1.Text = "Get Last Modified File";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.btTestPort.Location = new Point(0x26, 0x62);
            this.btTestPort.Margin = new Padding(3, 4, 3, 4);
            this.btTestPort.Name = "btTestPort";
            this.btTestPort.Size = new Size(0xa3, 0x1a);
            this.btTestPort.TabIndex = 1;
            this.btTestPort.Text = "Test Port";
            this.btTestPort.UseVisualStyleBackColor = true;
            this.btTestPort.Click += new EventHandler(this.btTestPort_Click);
            this.tbxTestPrintChr1.Location = new Point(0x148, 50);
            this.tbxTestPrintChr1.Margin = new Padding(3, 4, 3, 4);
            this.tbxTestPrintChr1.Name = "tbxTestPrintChr1";
            this.tbxTestPrintChr1.Size = new Size(0x30, 0x17);
            this.tbxTestPrintChr1.TabIndex = 2;
            this.tbxTestPrintChr1.TextAlign = HorizontalAlignment.Center;
            this.btTestPrintChr.Location = new Point(0x25f, 0x34);
            this.btTestPrintChr.Margin = new Padding(3, 4, 3, 4);
            this.btTestPrintChr.Name = "btTestPrintChr";
            this.btTestPrintChr.Size = new Size(0x4b, 0x1a);
            this.btTestPrintChr.TabIndex = 7;
            this.btTestPrintChr.Text = "button2";
            this.btTestPrintChr.UseVisualStyleBackColor = true;
            this.btTestPrintChr.Click += new EventHandler(this.btTestPrintChr_Click);
            this.tbxTestPrintChr2.Location = new Point(0x17d, 50);
            this.tbxTestPrintChr2.Margin = new Padding(3, 4, 3, 4);
            this.tbxTestPrintChr2.Name = "tbxTestPrintChr2";
            this.tbxTestPrintChr2.Size = new Size(0x30, 0x17);
            this.tbxTestPrintChr2.TabIndex = 3;
            this.tbxTestPrintChr2.TextAlign = HorizontalAlignment.Center;
            this.tbxTestPrintChr3.Location = new Point(0x1b4, 50);
            this.tbxTestPrintChr3.Margin = new Padding(3, 4, 3, 4);
            this.tbxTestPrintChr3.Name = "tbxTestPrintChr3";
            this.tbxTestPrintChr3.Size = new Size(0x30, 0x17);
            this.tbxTestPrintChr3.TabIndex = 4;
            this.tbxTestPrintChr3.TextAlign = HorizontalAlignment.Center;
            this.tbxTestPrintChr4.Location = new Point(490, 0x34);
            this.tbxTestPrintChr4.Margin = new Padding(3, 4, 3, 4);
            this.tbxTestPrintChr4.Name = "tbxTestPrintChr4";
            this.tbxTestPrintChr4.Size = new Size(0x30, 0x17);
            this.tbxTestPrintChr4.TabIndex = 5;
            this.tbxTestPrintChr4.TextAlign = HorizontalAlignment.Center;
            this.tbxTestPrintChr5.Location = new Point(0x220, 0x34);
            this.tbxTestPrintChr5.Margin = new Padding(3, 4, 3, 4);
            this.tbxTestPrintChr5.Name = "tbxTestPrintChr5";
            this.tbxTestPrintChr5.Size = new Size(0x30, 0x17);
            this.tbxTestPrintChr5.TabIndex = 6;
            this.tbxTestPrintChr5.TextAlign = HorizontalAlignment.Center;
            this.progressBar1.Location = new Point(0x26, 0x95);
            this.progressBar1.Margin = new Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(400, 0x21);
            this.progressBar1.TabIndex = 8;
            this.btProgress.Location = new Point(0x26, 0xbc);
            this.btProgress.Margin = new Padding(3, 4, 3, 4);
            this.btProgress.Name = "btProgress";
            this.btProgress.Size = new Size(0x7c, 0x1a);
            this.btProgress.TabIndex = 9;
            this.btProgress.Text = "Show Progress";
            this.btProgress.UseVisualStyleBackColor = true;
            this.btProgress.Click += new EventHandler(this.btProgress_Click);
            this.btClearProgress.Location = new Point(0x13a, 0xbc);
            this.btClearProgress.Margin = new Padding(3, 4, 3, 4);
            this.btClearProgress.Name = "btClearProgress";
            this.btClearProgress.Size = new Size(0x7d, 0x1a);
            this.btClearProgress.TabIndex = 10;
            this.btClearProgress.Text = "Clear Progress";
            this.btClearProgress.UseVisualStyleBackColor = true;
            this.btClearProgress.Click += new EventHandler(this.btClearProgress_Click);
            this.btUnitConversionData.Location = new Point(0x25, 0x106);
            this.btUnitConversionData.Margin = new Padding(3, 4, 3, 4);
            this.btUnitConversionData.Name = "btUnitConversionData";
            this.btUnitConversionData.Size = new Size(180, 0x1c);
            this.btUnitConversionData.TabIndex = 11;
            this.btUnitConversionData.Text = "UnitConversionData";
            this.btUnitConversionData.UseVisualStyleBackColor = true;
            this.btUnitConversionData.Click += new EventHandler(this.btUnitConversionData_Click);
            this.btGetItemUnitConversions.Location = new Point(0xe7, 0x106);
            this.btGetItemUnitConversions.Margin = new Padding(3, 4, 3, 4);
            this.btGetItemUnitConversions.Name = "btGetItemUnitConversions";
            this.btGetItemUnitConversions.Size = new Size(0xd0, 0x1c);
            this.btGetItemUnitConversions.TabIndex = 12;
            this.btGetItemUnitConversions.Text = "Test GetItemUnitConversions()";
            this.btGetItemUnitConversions.UseVisualStyleBackColor = true;
            this.btGetItemUnitConversions.Click += new EventHandler(this.btGetItemUnitConversions_Click);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(0x26, 0x14f);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0xb3, 0x18);
            this.comboBox1.TabIndex = 13;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            this.button2.Location = new Point(0xe7, 0x14f);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0xcf, 0x17);
            this.button2.TabIndex = 14;
            this.button2.Text = "Test DataSource";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.tbxCurrencyResultTh.Location = new Point(0x26, 0x192);
            this.tbxCurrencyResultTh.Name = "tbxCurrencyResultTh";
            this.tbxCurrencyResultTh.ReadOnly = true;
            this.tbxCurrencyResultTh.Size = new Size(0x191, 0x17);
            this.tbxCurrencyResultTh.TabIndex = 15;
            this.tbxCurrencyNumber.Location = new Point(0x25, 0x1cd);
            this.tbxCurrencyNumber.Name = "tbxCurrencyNumber";
            this.tbxCurrencyNumber.Size = new Size(0x7d, 0x17);
            this.tbxCurrencyNumber.TabIndex = 0x10;
            this.tbxCurrencyNumber.TextAlign = HorizontalAlignment.Center;
            this.btTestCurrency.Location = new Point(0xb5, 0x1cd);
            this.btTestCurrency.Name = "btTestCurrency";
            this.btTestCurrency.Size = new Size(0x8b, 0x17);
            this.btTestCurrency.TabIndex = 0x11;
            this.btTestCurrency.Text = "Test Currency";
            this.btTestCurrency.UseVisualStyleBackColor = true;
            this.btTestCurrency.Click += new EventHandler(this.btTestCurrency_Click);
            this.tbxCurrencyResultEn.Location = new Point(0x25, 0x1af);
            this.tbxCurrencyResultEn.Name = "tbxCurrencyResultEn";
            this.tbxCurrencyResultEn.ReadOnly = true;
            this.tbxCurrencyResultEn.Size = new Size(0x191, 0x17);
            this.tbxCurrencyResultEn.TabIndex = 0x12;
            this.btImportOfTon.Location = new Point(0x220, 0x65);
            this.btImportOfTon.Name = "btImportOfTon";
            this.btImportOfTon.Size = new Size(0xf8, 40);
            this.btImportOfTon.TabIndex = 0x13;
            this.btImportOfTon.Text = "นำเข้าข้อมูลลูกค้าของคุณสมศักดิ์";
            this.btImportOfTon.UseVisualStyleBackColor = true;
            this.btImportOfTon.Click += new EventHandler(this.btImportOfTon_Click);
            this.tbxNumber1.Location = new Point(0x220, 0xbc);
            this.tbxNumber1.Name = "tbxNumber1";
            this.tbxNumber1.Size = new Size(100, 0x17);
            this.tbxNumber1.TabIndex = 20;
            this.btEncodeNumber.Location = new Point(0x28b, 0xbc);
            this.btEncodeNumber.Name = "btEncodeNumber";
            this.btEncodeNumber.Size = new Size(0x7d, 0x17);
            this.btEncodeNumber.TabIndex = 0x15;
            this.btEncodeNumber.Text = "Encode Number";
            this.btEncodeNumber.UseVisualStyleBackColor = true;
            this.btEncodeNumber.Click += new EventHandler(this.btEncodeNumber_Click);
            this.tbxEncode.Location = new Point(0x220, 0xe3);
            this.tbxEncode.Name = "tbxEncode";
            this.tbxEncode.Size = new Size(100, 0x17);
            this.tbxEncode.TabIndex = 0x16;
            this.btDecodeNumber.Location = new Point(0x28b, 0xe3);
            this.btDecodeNumber.Name = "btDecodeNumber";
            this.btDecodeNumber.Size = new Size(0x7d, 0x17);
            this.btDecodeNumber.TabIndex = 0x17;
            this.btDecodeNumber.Text = "Decode Number";
            this.btDecodeNumber.UseVisualStyleBackColor = true;
            this.btDecodeNumber.Click += new EventHandler(this.btDecodeNumber_Click);
            this.tbxNumber2.Location = new Point(0x220, 0x109);
            this.tbxNumber2.Name = "tbxNumber2";
            this.tbxNumber2.Size = new Size(100, 0x17);
            this.tbxNumber2.TabIndex = 0x18;
            this.tbxServerCode.Location = new Point(0x220, 0x144);
            this.tbxServerCode.Name = "tbxServerCode";
            this.tbxServerCode.Size = new Size(0xcc, 0x17);
            this.tbxServerCode.TabIndex = 0x19;
            this.tbxServerCode.TextAlign = HorizontalAlignment.Center;
            this.tbxClientNumber.Location = new Point(0x2f2, 0x144);
            this.tbxClientNumber.Name = "tbxClientNumber";
            this.tbxClientNumber.Size = new Size(0x5e, 0x17);
            this.tbxClientNumber.TabIndex = 0x1a;
            this.tbxClientNumber.TextAlign = HorizontalAlignment.Center;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x266, 0x131);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x52, 0x10);
            this.label1.TabIndex = 0x1b;
            this.label1.Text = "รหัสเซิร์ฟเวอร์";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x2f2, 0x132);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x5e, 0x10);
            this.label2.TabIndex = 0x1c;
            this.label2.Text = "จำนวนไคลเอนต์";
            this.btCodeAndNumberEncrypt.Location = new Point(0x220, 0x161);
            this.btCodeAndNumberEncrypt.Name = "btCodeAndNumberEncrypt";
            this.btCodeAndNumberEncrypt.Size = new Size(0x130, 0x17);
            this.btCodeAndNumberEncrypt.TabIndex = 0x1d;
            this.btCodeAndNumberEncrypt.Text = "เข้ารหัสรวมกับตัวเลข";
            this.btCodeAndNumberEncrypt.UseVisualStyleBackColor = true;
            this.btCodeAndNumberEncrypt.Click += new EventHandler(this.btCodeAndNumberEncrypt_Click);
            this.tbxCodeAndNumber.Location = new Point(0x220, 0x17f);
            this.tbxCodeAndNumber.Name = "tbxCodeAndNumber";
            this.tbxCodeAndNumber.Size = new Size(0x130, 0x17);
            this.tbxCodeAndNumber.TabIndex = 0x1e;
            this.tbxCodeAndNumber.TextAlign = HorizontalAlignment.Center;
            this.btCodeAndNumberDecrypt.Location = new Point(0x220, 0x19c);
            this.btCodeAndNumberDecrypt.Name = "btCodeAndNumberDecrypt";
            this.btCodeAndNumberDecrypt.Size = new Size(0x130, 0x17);
            this.btCodeAndNumberDecrypt.TabIndex = 0x1f;
            this.btCodeAndNumberDecrypt.Text = "ถอดรหัส";
            this.btCodeAndNumberDecrypt.UseVisualStyleBackColor = true;
            this.btCodeAndNumberDecrypt.Click += new EventHandler(this.btCodeAndNumberDecrypt_Click);
            this.tbxClientNumberResult.Location = new Point(0x2f2, 0x1b9);
            this.tbxClientNumberResult.Name = "tbxClientNumberResult";
            this.tbxClientNumberResult.Size = new Size(0x5e, 0x17);
            this.tbxClientNumberResult.TabIndex = 0x21;
            this.tbxClientNumberResult.TextAlign = HorizontalAlignment.Center;
            this.tbxServerCodeResult.Location = new Point(0x220, 0x1b9);
            this.tbxServerCodeResult.Name = "tbxServerCodeResult";
            this.tbxServerCodeResult.Size = new Size(0xcc, 0x17);
            this.tbxServerCodeResult.TabIndex = 0x20;
            this.tbxServerCodeResult.TextAlign = HorizontalAlignment.Center;
            this.tbxRandomResult.Location = new Point(0x2f2, 0x1d6);
            this.tbxRandomResult.Name = "tbxRandomResult";
            this.tbxRandomResult.Size = new Size(0x5e, 0x17);
            this.tbxRandomResult.TabIndex = 0x22;
            this.tbxRandomResult.TextAlign = HorizontalAlignment.Center;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x2be, 0x1dd);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x2e, 0x10);
            this.label11.TabIndex = 0x23;
            this.label11.Text = "รหัสสุ่ม";
            this.btStartImageServer.Location = new Point(0x26, 0x20d);
            this.btStartImageServer.Name = "btStartImageServer";
            this.btStartImageServer.Size = new Size(0x11a, 30);
            this.btStartImageServer.TabIndex = 0x24;
            this.btStartImageServer.Text = "Start Image Server";
            this.btStartImageServer.UseVisualStyleBackColor = true;
            this.btStartImageServer.Click += new EventHandler(this.btStartImageServer_Click);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.btResizeImage.Location = new Point(0x220, 0x213);
            this.btResizeImage.Name = "btResizeImage";
            this.btResizeImage.Size = new Size(0x80, 0x17);
            this.btResizeImage.TabIndex = 0x25;
            this.btResizeImage.Text = "Resize Image";
            this.btResizeImage.UseVisualStyleBackColor = true;
            this.btResizeImage.Click += new EventHandler(this.btResizeImage_Click);
            this.button3.Location = new Point(0x25, 570);
            this.button3.Name = "button3";
            this.button3.Size = new Size(0x4b, 0x17);
            this.button3.TabIndex = 0x26;
            this.button3.Text = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            this.textBox1.Location = new Point(0x220, 0x23b);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 0x17);
            this.textBox1.TabIndex = 0x27;
            this.textBox1.DoubleClick += new EventHandler(this.textBox1_DoubleClick);
            this.textBox2.Location = new Point(0x220, 0x269);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(0xcc, 0x17);
            this.textBox2.TabIndex = 40;
            this.textBox2.Text = "4568-4546-5213-5785";
            this.textBox2.DoubleClick += new EventHandler(this.textBox2_DoubleClick);
            this.textBox3.Location = new Point(0x220, 0x286);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(0xcc, 0x17);
            this.textBox3.TabIndex = 0x29;
            this.btOpenCashDrawer.Location = new Point(0x25, 0x257);
            this.btOpenCashDrawer.Name = "btOpenCashDrawer";
            this.btOpenCashDrawer.Size = new Size(0xa3, 0x17);
            this.btOpenCashDrawer.TabIndex = 0x2a;
            this.btOpenCashDrawer.Text = "Open Cashdrawer";
            this.btOpenCashDrawer.UseVisualStyleBackColor = true;
            this.btOpenCashDrawer.Click += new EventHandler(this.btOpenCashDrawer_Click);
            this.tbxToTitleCase.Location = new Point(0x25, 0x286);
            this.tbxToTitleCase.Name = "tbxToTitleCase";
            this.tbxToTitleCase.Size = new Size(0x125, 0x17);
            this.tbxToTitleCase.TabIndex = 0x2b;
            this.btToTitleCase.Location = new Point(0x150, 0x286);
            this.btToTitleCase.Name = "btToTitleCase";
            this.btToTitleCase.Size = new Size(0x67, 0x17);
            this.btToTitleCase.TabIndex = 0x2c;
            this.btToTitleCase.Text = "To title case";
            this.btToTitleCase.UseVisualStyleBackColor = true;
            this.btToTitleCase.Click += new EventHandler(this.btToTitleCase_Click);
            this.button4.Location = new Point(0x150, 0x2ae);
            this.button4.Name = "button4";
            this.button4.Size = new Size(0xca, 0x17);
            this.button4.TabIndex = 0x2D;
            this.button4.Text = "GetProgramRegistryNumber";
            this.button4.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x3f0, 730);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.btToTitleCase);
            this.Controls.Add(this.tbxToTitleCase);
            this.Controls.Add(this.btOpenCashDrawer);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btResizeImage);
            this.Controls.Add(this.btStartImageServer);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbxRandomResult);
            this.Controls.Add(this.tbxClientNumberResult);
            this.Controls.Add(this.tbxServerCodeResult);
            this.Controls.Add(this.btCodeAndNumberDecrypt);
            this.Controls.Add(this.tbxCodeAndNumber);
            this.Controls.Add(this.btCodeAndNumberEncrypt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxClientNumber);
            this.Controls.Add(this.tbxServerCode);
            this.Controls.Add(this.tbxNumber2);
            this.Controls.Add(this.btDecodeNumber);
            this.Controls.Add(this.tbxEncode);
            this.Controls.Add(this.btEncodeNumber);
            this.Controls.Add(this.tbxNumber1);
            this.Controls.Add(this.btImportOfTon);
            this.Controls.Add(this.tbxCurrencyResultEn);
            this.Controls.Add(this.btTestCurrency);
            this.Controls.Add(this.tbxCurrencyNumber);
            this.Controls.Add(this.tbxCurrencyResultTh);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.btGetItemUnitConversions);
            this.Controls.Add(this.btUnitConversionData);
            this.Controls.Add(this.btClearProgress);
            this.Controls.Add(this.btProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tbxTestPrintChr5);
            this.Controls.Add(this.tbxTestPrintChr4);
            this.Controls.Add(this.tbxTestPrintChr3);
            this.Controls.Add(this.tbxTestPrintChr2);
            this.Controls.Add(this.btTestPrintChr);
            this.Controls.Add(this.tbxTestPrintChr1);
            this.Controls.Add(this.btTestPort);
            this.Controls.Add(this.button1);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestForm";
            this.Text = "TestForm";
            base.Load += new EventHandler(this.TestForm_Load);
            base.Shown += new EventHandler(this.TestForm_Shown);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
