/*
 * Records a credit-card payment for one sale invoice in a small dialog. The constructor looks up
 * the invoice's customer, Load counts that customer's saved cards, and load shows the net amount
 * and fills the owner and type lists before showing the first saved card or default values. The
 * previous and next arrows move currentCardIndex through the saved cards. testButtonEnable
 * re-checks the inputs after each change and enables Record only when both lists have a choice and
 * the card number is full. Record opens the cash drawer, posts the invoice in one database
 * transaction, prints the receipt or warns, raises CreditCardInvoicePosted and closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    public partial class frmSale_RecordCreditCard : UI_FORM_BASE_DB
    {
        #region Back Office
        // DELEGATE
        public event CreditCardInvoicePostedHandler CreditCardInvoicePosted
        {
            // Synchronized on instance accessors locks the form instance, so concurrent add and
            // remove calls on cb run one at a time; btRecord_Click reads cb without that lock when
            // it raises the event.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { this.cb += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { this.cb -= value; }
        }
        /// <summary>
        /// Backing delegate for CreditCardInvoicePosted; it is null when nobody has subscribed,
        /// which is why btRecord_Click checks it before calling.
        /// </summary>
        private CreditCardInvoicePostedHandler cb;

        /// <summary>
        /// Set once by the constructor and then used for the customer lookup, the net amount, the
        /// cash drawer, posting and the receipt.
        /// </summary>
        private string invoiceNumber = string.Empty;
        /// <summary>
        /// Replaced by the constructor argument and passed to PostInvoice as the sale time.
        /// </summary>
        private DateTime saleDateTime = DateTime.Now;
        /// <summary>
        /// Filled from the invoice in the constructor; load_card_data doubles any single quote
        /// before putting it into the filter text, so ab'c becomes ab''c.
        /// </summary>
        private string customerId = string.Empty;
        /// <summary>
        /// Zero-based position in the customer's saved cards, or -1 when there are none; the arrow
        /// states keep it between 0 and totalCardNumber-1.
        /// </summary>
        private int currentCardIndex = -1;
        /// <summary>
        /// Counted in Load before load runs; both load and set_navigated_button depend on it being
        /// set first.
        /// </summary>
        private int totalCardNumber = 0;

        // VALUE
        private decimal netAmount = 0;
        private string prev_tbxCreditCardNo = string.Empty;

        /// <summary>
        /// Runs before Load, so customerId is ready when Load counts the cards; the lookup opens
        /// its own connection and closes it afterwards.
        /// </summary>
        public frmSale_RecordCreditCard(string invoiceNumber, DateTime saleDateTime)
        {
            InitializeComponent();
            this.invoiceNumber = invoiceNumber;
            this.saleDateTime = saleDateTime;

            DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
            dto.Connection = this.NewDbConnection();
            dto.dbOpen();
            this.customerId = dto.GetCustomerId(this.invoiceNumber);
            dto.dbClose();
        }

        /// <summary>
        /// The order matters: totalCardNumber must be known before load chooses between the first
        /// saved card and the defaults, and testButtonEnable runs last so it sees the filled
        /// controls.
        /// </summary>
        private void frmSale_RecordCreditCard_Load(object sender, EventArgs e)
        {
            DTO_Fin_Card dto = new DTO_Fin_Card();
            dto.Connection = this.NewDbConnection();
            dto.dbOpen();
            this.totalCardNumber = dto.CardCount(this.customerId);
            dto.dbClose();

            this.load();
            this.mtbCreditCardNo.Focus();
            this.testButtonEnable();
        }

        /// <summary>
        /// Escape closes the dialog, but the key is still handed to the base handler, whose return
        /// value is passed on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Chooses each arrow's enabled state and matching image from the index. With 3 cards,
        /// index 0 gives previous off and next on, and index 2 gives previous on and next off. With
        /// no cards the index is -1, and -1 &lt; -1 is false, so both arrows stay off.
        /// </summary>
        private void set_navigated_button()
        {
            if (this.currentCardIndex > 0)
            {
                this.pbxPreviousCard.Image = Properties.Resources.bt_up01;
                this.pbxPreviousCard.Enabled = true;
            }
            else
            {
                this.pbxPreviousCard.Image = Properties.Resources.bt_up01_x;
                this.pbxPreviousCard.Enabled = false;
            }

            if (this.currentCardIndex < this.totalCardNumber - 1)
            {
                this.pbxNextCard.Image = Properties.Resources.bt_down01;
                this.pbxNextCard.Enabled = true;
            }
            else
            {
                this.pbxNextCard.Image = Properties.Resources.bt_down01_x;
                this.pbxNextCard.Enabled = false;
            }
        }

        /// <summary>
        /// Re-reads all of the customer's card rows on every call and takes the row at cardIndex.
        /// No sort list is passed here, unlike the lookups in load, so the row order comes from the
        /// query. An index past the last row leaves the controls as they are.
        /// </summary>
        private void load_card_data(int cardIndex)
        {
            DTO_Fin_Card dto = new DTO_Fin_Card();
            dto.Connection = this.NewDbConnection();
            dto.dbOpen();
            DataTable dt = dto.GetDataTable(
                new string[] { "*" },
                "customer_id='" + (this.customerId ?? string.Empty).Replace("'", "''") + "'");

            if (dt.Rows.Count > cardIndex)
            {
                // Selecting by code needs the lists already bound, which load does first; these
                // assignments may raise SelectedIndexChanged and TextChanged, which run
                // testButtonEnable.
                this.cboCardOwner.SelectedValue = dt.Rows[cardIndex]["card_owner_code"].ToString();
                this.cboCardType.SelectedValue = dt.Rows[cardIndex]["card_type_id"].ToString();
                this.mtbCreditCardNo.Text = dt.Rows[cardIndex]["card_no"].ToString();
            }
            dto.dbClose();

            this.set_navigated_button();
        }

        /// <summary>
        /// Used when the customer has no saved cards; the two codes select an item only if they
        /// match a value in the bound lists.
        /// </summary>
        private void clear_card_data()
        {
            this.cboCardOwner.SelectedValue = "OTHER";
            this.cboCardType.SelectedValue = "OWNER";
            this.mtbCreditCardNo.Text = string.Empty;
        }

        /// <summary>
        /// Opens one connection per DTO, reads the net amount including VAT, and shows it with
        /// APP_Config.CurrencyDecimalShow decimals. It then binds both lists sorted by their
        /// display text. Any exception is shown as a warning and the dialog stays open.
        /// </summary>
        private void load()
        {
            try
            {
                DTO_Sal_Invoice salInvoice = new DTO_Sal_Invoice();
                salInvoice.Connection = this.NewDbConnection();
                salInvoice.dbOpen();

                DTO_Fin_CardOwner cardOwner = new DTO_Fin_CardOwner();
                cardOwner.Connection = this.NewDbConnection();
                cardOwner.dbOpen();

                DTO_Fin_CardType cardType = new DTO_Fin_CardType();
                cardType.Connection = this.NewDbConnection();
                cardType.dbOpen();

                // netAmount is kept in a field, but btRecord_Click reads the amount back from
                // tbxNetAmount's text.
                this.netAmount = salInvoice.GetNetAmountIncVat(this.invoiceNumber);

                this.tbxNetAmount.Text = UTIL_Data.ToProperText(this.netAmount, APP_Config.CurrencyDecimalShow);
                this.cboCardOwner.DisplayMember = "card_owner_name";
                this.cboCardOwner.ValueMember = "card_owner_code";
                // DisplayMember and ValueMember are set before DataSource, so a later
                // SelectedValue is matched against card_owner_code.
                this.cboCardOwner.DataSource = cardOwner.GetDataTable(
                    new string[] { "card_owner_code", "card_owner_name" },
                    "",
                    new string[] { "card_owner_name" }
                    );
                this.cboCardType.DisplayMember = "card_type_desc";
                this.cboCardType.ValueMember = "card_type_id";
                this.cboCardType.DataSource = cardType.GetDataTable(
                    new string[] { "card_type_id", "card_type_desc" },
                    "",
                    new string[] { "card_type_desc" }
                    );

                cardType.dbClose();
                cardOwner.dbClose();
                salInvoice.dbClose();

                // This runs after the lists are bound, because load_card_data selects items by
                // their codes.
                if (this.totalCardNumber > 0)
                {
                    this.currentCardIndex = 0;
                    this.load_card_data(this.currentCardIndex);
                }
                else
                {
                    this.currentCardIndex = -1;
                    this.clear_card_data();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns true only when both lists have a selection and the card number is complete, and
        /// keeps btRecord.Enabled and the lbMsg hint in step with that result.
        /// </summary>
        private bool testButtonEnable()
        {
            bool result = true;
            if (this.cboCardOwner.SelectedIndex < 0) result = false;
            if (this.cboCardType.SelectedIndex < 0) result = false;

            // The dashes are the mask literals; removing them and trimming shows whether any digit
            // was typed at all.
            string creditCardNo = mtbCreditCardNo.Text.Replace("-", string.Empty).Trim();
            if (creditCardNo == string.Empty)
            {
                result = false;
            }
            else
            {
                // A complete number under the mask is 19 characters, for example
                // 1234-5678-9012-3456, and any shorter trimmed text keeps Record off.
                if (mtbCreditCardNo.Text.Trim().Length < 19)
                {
                    result = false;
                }
            }
            this.btRecord.Enabled = result;
            this.lbMsg.Visible = !result;
            return result;
        }

        //
        // Event control function
        //

         
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The order is: open the drawer, post the sale in one transaction, then print or warn,
        /// notify, and close. If posting fails, a message is shown and the dialog stays open.
        /// </summary>
        private void btRecord_Click(object sender, EventArgs e)
        {
            bool result = true;
            // Both values come from the displayed, formatted net amount, so they rely on
            // UTIL_Data.ToDecimal reading the format that UTIL_Data.ToProperText wrote.
            decimal cutomerPayAmount = UTIL_Data.ToDecimal(this.tbxNetAmount.Text);
            decimal receiptAmount = UTIL_Data.ToDecimal(this.tbxNetAmount.Text);
            bool openCasheDrawerError = false;

            try
            {
                UTIL_Pos utilPos = new UTIL_Pos();
                utilPos.Connection = base.NewDbConnection();
                utilPos.dbOpen();
                // The drawer is opened on its own connection before posting, so it opens whatever
                // the posting result; an exception here only sets the flag.
                utilPos.OpenCashDrawer(this.invoiceNumber, receiptAmount);
                utilPos.dbClose();
            }
            catch
            {
                openCasheDrawerError = true; // crystal-report printed failed
            }

            // VO_Sale and DTO_Fin_Card share this connection and transaction, so everything
            // PostInvoice writes is committed or rolled back together.
            NpgsqlConnection conn = base.NewDbConnection();
            conn.Open();
            NpgsqlTransaction trans = conn.BeginTransaction();

            VO_Sale vo = new VO_Sale();
            vo.SetConnection(conn, trans);

            DTO_Fin_Card card = new DTO_Fin_Card();
            card.SetConnection(conn, trans);

            vo.ReceiptAmount = cutomerPayAmount;
            // Record is enabled only when both lists have a selection, which testButtonEnable
            // checks.
            vo.CardOwnerCode = this.cboCardOwner.SelectedValue.ToString();
            vo.CardTypeId = this.cboCardType.SelectedValue.ToString();
            vo.CardNumber = mtbCreditCardNo.Text;
            // A false result from PostInvoice rolls back the whole transaction below.
            if (!vo.PostInvoice(invoiceNumber, this.saleDateTime)) result = false;

            if (result)
            {
                trans.Commit();
            }
            else
            {
                trans.Rollback();
            }
            // The connection closes before printing; the receipt step opens a new connection after
            // the commit.
            conn.Close();

            if (result)
            {
                // The receipt prints only when the drawer step raised no exception; otherwise the
                // warning tells the user the sale was still saved.
                if (!openCasheDrawerError)
                {
                    UTIL_Pos utilPos = new UTIL_Pos();
                    utilPos.Connection = base.NewDbConnection();
                    utilPos.dbOpen();
                    utilPos.AutoPrintReceipt(invoiceNumber);
                    utilPos.dbClose();
                }
                else
                {
                    MessageBox.Show(
                        "พบว่าการติดตั้งอาจไม่สมบูรณ์ กรุณาติดตั้งไฟล์ CRRedist2008_x86.msi ในโฟลเดอร์ CrystalReports10_5 จากแผ่นติดตั้งหรือจากไฟล์ติดตั้งที่ดาวน์โหลดมาจากเวบไซต์" + System.Environment.NewLine + System.Environment.NewLine +
                        "(การบันทึกการขาย ถูกบันทึกโดยสมบูรณ์แล้ว)",
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // Subscribers are called only after a commit and before the dialog closes.
                if (this.cb != null) this.cb(); 
            }
            else
            {
                // On a failed post the method returns before Close, so the user can press Record
                // again, and the drawer step then runs again as well.
                MessageBox.Show("บันทึกการขายไม่สำเร็จ กรุณาลองใหม่อีกครั้ง !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.btRecord.Focus();
                return;
            }
            this.Close();
        }

        private void frmSale_RecordCreditCard_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, 161, 2, 0);
            }
        }

        //
        // visual controll
        //

        private void btCancel_MouseHover(object sender, EventArgs e)
        {
            // The Cancel and Record handlers below only swap background images: the up image on
            // hover or focus, the dn image while pressed, and the plain image on release, leave or
            // loss of focus.
            this.btCancel.BackgroundImage = Properties.Resources.bt_glass_red2_up;
        }

        private void btCancel_MouseDown(object sender, MouseEventArgs e)
        {
            this.btCancel.BackgroundImage = Properties.Resources.bt_glass_red2_dn;
        }

        private void btCancel_MouseUp(object sender, MouseEventArgs e)
        {
            this.btCancel.BackgroundImage = Properties.Resources.bt_glass_red2;
        }

        private void btCancel_MouseLeave(object sender, EventArgs e)
        {
            this.btCancel.BackgroundImage = Properties.Resources.bt_glass_red2;
        }

        private void btCancel_Enter(object sender, EventArgs e)
        {
            this.btCancel.BackgroundImage = Properties.Resources.bt_glass_red2_up;
        }

        private void btCancel_Leave(object sender, EventArgs e)
        {
            this.btCancel.BackgroundImage = Properties.Resources.bt_glass_red2;
        }

        private void btRecord_MouseHover(object sender, EventArgs e)
        {
            this.btRecord.BackgroundImage = Properties.Resources.bt_glass_green2_up;
        }

        private void btRecord_MouseDown(object sender, MouseEventArgs e)
        {
            this.btRecord.BackgroundImage = Properties.Resources.bt_glass_green2_dn;
        }

        private void btRecord_MouseUp(object sender, MouseEventArgs e)
        {
            this.btRecord.BackgroundImage = Properties.Resources.bt_glass_green2;
        }

        private void btRecord_MouseLeave(object sender, EventArgs e)
        {
            this.btRecord.BackgroundImage = Properties.Resources.bt_glass_green2;
        }

        private void btRecord_Enter(object sender, EventArgs e)
        {
            this.btRecord.BackgroundImage = Properties.Resources.bt_glass_green2_up;
        }

        private void btRecord_Leave(object sender, EventArgs e)
        {
            this.btRecord.BackgroundImage = Properties.Resources.bt_glass_green2;
        }

        private void mtbCreditCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btRecord.Focus();
            }
        }

        private void pbxPreviousCard_MouseDown(object sender, MouseEventArgs e)
        {
            // The pressed image shows while the button is held; MouseUp and MouseLeave restore the
            // normal image.
            this.pbxPreviousCard.Image = Properties.Resources.bt_up01_;
        }

        private void pbxPreviousCard_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbxPreviousCard.Image = Properties.Resources.bt_up01;
        }

        private void pbxPreviousCard_MouseLeave(object sender, EventArgs e)
        {
            this.pbxPreviousCard.Image = Properties.Resources.bt_up01;
        }

        /// <summary>
        /// This arrow is disabled at index 0, so the index cannot drop below 0 here; load_card_data
        /// already updates the arrows, and the call after it sets the same state again.
        /// </summary>
        private void pbxPreviousCard_Click(object sender, EventArgs e)
        {
            this.currentCardIndex--;
            this.load_card_data(this.currentCardIndex);
            this.set_navigated_button();
        }

        private void pbxNextCard_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbxNextCard.Image = Properties.Resources.bt_down01_;
        }

        private void pbxNextCard_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbxNextCard.Image = Properties.Resources.bt_down01;
        }

        private void pbxNextCard_MouseLeave(object sender, EventArgs e)
        {
            this.pbxNextCard.Image = Properties.Resources.bt_down01;
        }

        /// <summary>
        /// The next arrow is disabled at totalCardNumber-1, so the index stays within the rows
        /// counted in Load.
        /// </summary>
        private void pbxNextCard_Click(object sender, EventArgs e)
        {
            this.currentCardIndex++;
            this.load_card_data(this.currentCardIndex);
            this.set_navigated_button();
        }

        /// <summary>
        /// Each input change re-runs the same check that drives the Record button and the hint
        /// label.
        /// </summary>
        private void cboCardOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.testButtonEnable();
        }

        private void cboCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.testButtonEnable();
        }

        private void mtbCreditCardNo_TextChanged(object sender, EventArgs e)
        {
            this.testButtonEnable();
        }

        #endregion
        #region Designer 
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbCreditCardNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbNetAmount;
        private System.Windows.Forms.TextBox tbxNetAmount;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btRecord;
        private System.Windows.Forms.TextBox tbxNote;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which holds toolTip1, then lets the base form
            // dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSale_RecordCreditCard));
            this.lbCreditCardNo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbMsg = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxNote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCardType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCardOwner = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbxNextCard = new System.Windows.Forms.PictureBox();
            this.pbxPreviousCard = new System.Windows.Forms.PictureBox();
            this.mtbCreditCardNo = new System.Windows.Forms.MaskedTextBox();
            this.lbNetAmount = new System.Windows.Forms.Label();
            this.tbxNetAmount = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btRecord = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNextCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreviousCard)).BeginInit();
            this.SuspendLayout();
            // 
            // lbCreditCardNo
            // 
            this.lbCreditCardNo.AutoSize = true;
            this.lbCreditCardNo.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lbCreditCardNo.Location = new System.Drawing.Point(40, 255);
            this.lbCreditCardNo.Name = "lbCreditCardNo";
            this.lbCreditCardNo.Size = new System.Drawing.Size(72, 19);
            this.lbCreditCardNo.TabIndex = 9;
            this.lbCreditCardNo.Text = "เลขที่บัตร";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lbMsg);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tbxNote);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cboCardType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cboCardOwner);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lbCreditCardNo);
            this.panel1.Controls.Add(this.lbNetAmount);
            this.panel1.Controls.Add(this.tbxNetAmount);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(621, 341);
            this.panel1.TabIndex = 0;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.ForeColor = System.Drawing.Color.Yellow;
            this.lbMsg.Location = new System.Drawing.Point(13, 309);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(480, 18);
            this.lbMsg.TabIndex = 11;
            this.lbMsg.Text = "** กรุณาป้อนข้อมูล ธนาคาร/สถาบันการเงิน ชนิดบัตร และเลขที่บัตรให้ครบถ้วน";
            this.lbMsg.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.LightGray;
            this.label4.Location = new System.Drawing.Point(69, 212);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "(ถ้ามี)";
            // 
            // tbxNote
            // 
            this.tbxNote.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxNote.ForeColor = System.Drawing.Color.Black;
            this.tbxNote.Location = new System.Drawing.Point(181, 195);
            this.tbxNote.Name = "tbxNote";
            this.tbxNote.Size = new System.Drawing.Size(387, 26);
            this.tbxNote.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.LightGray;
            this.label3.Location = new System.Drawing.Point(42, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "รายละเอียดบัตร";
            // 
            // cboCardType
            // 
            this.cboCardType.BackColor = System.Drawing.Color.Lavender;
            this.cboCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCardType.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboCardType.ForeColor = System.Drawing.Color.DarkBlue;
            this.cboCardType.FormattingEnabled = true;
            this.cboCardType.Location = new System.Drawing.Point(181, 142);
            this.cboCardType.Name = "cboCardType";
            this.cboCardType.Size = new System.Drawing.Size(387, 27);
            this.cboCardType.TabIndex = 5;
            this.cboCardType.SelectedIndexChanged += new System.EventHandler(this.cboCardType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 12F);
            this.label2.Location = new System.Drawing.Point(40, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 19);
            this.label2.TabIndex = 4;
            this.label2.Text = "ชนิดบัตร";
            // 
            // cboCardOwner
            // 
            this.cboCardOwner.BackColor = System.Drawing.Color.Lavender;
            this.cboCardOwner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboCardOwner.Font = new System.Drawing.Font("Tahoma", 12F);
            this.cboCardOwner.ForeColor = System.Drawing.Color.DarkBlue;
            this.cboCardOwner.FormattingEnabled = true;
            this.cboCardOwner.Location = new System.Drawing.Point(181, 89);
            this.cboCardOwner.Name = "cboCardOwner";
            this.cboCardOwner.Size = new System.Drawing.Size(387, 27);
            this.cboCardOwner.TabIndex = 3;
            this.cboCardOwner.SelectedIndexChanged += new System.EventHandler(this.cboCardOwner_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(40, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "ธนาคาร/สถาบัน";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.pbxNextCard);
            this.panel2.Controls.Add(this.pbxPreviousCard);
            this.panel2.Controls.Add(this.mtbCreditCardNo);
            this.panel2.Location = new System.Drawing.Point(181, 237);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(387, 59);
            this.panel2.TabIndex = 10;
            // 
            // pbxNextCard
            // 
            this.pbxNextCard.BackColor = System.Drawing.Color.Transparent;
            this.pbxNextCard.Enabled = false;
            this.pbxNextCard.Image = global::BradeLix.Properties.Resources.bt_down01_x;
            this.pbxNextCard.Location = new System.Drawing.Point(352, 27);
            this.pbxNextCard.Name = "pbxNextCard";
            this.pbxNextCard.Size = new System.Drawing.Size(30, 27);
            this.pbxNextCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxNextCard.TabIndex = 12;
            this.pbxNextCard.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxNextCard, "เลขที่บัตรใบถัดไป");
            this.pbxNextCard.MouseLeave += new System.EventHandler(this.pbxNextCard_MouseLeave);
            this.pbxNextCard.Click += new System.EventHandler(this.pbxNextCard_Click);
            this.pbxNextCard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxNextCard_MouseDown);
            this.pbxNextCard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxNextCard_MouseUp);
            // 
            // pbxPreviousCard
            // 
            this.pbxPreviousCard.BackColor = System.Drawing.Color.Transparent;
            this.pbxPreviousCard.Enabled = false;
            this.pbxPreviousCard.Image = global::BradeLix.Properties.Resources.bt_up01_x;
            this.pbxPreviousCard.Location = new System.Drawing.Point(352, 1);
            this.pbxPreviousCard.Name = "pbxPreviousCard";
            this.pbxPreviousCard.Size = new System.Drawing.Size(30, 27);
            this.pbxPreviousCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxPreviousCard.TabIndex = 11;
            this.pbxPreviousCard.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxPreviousCard, "เลขที่บัตรใบก่อนหน้า");
            this.pbxPreviousCard.MouseLeave += new System.EventHandler(this.pbxPreviousCard_MouseLeave);
            this.pbxPreviousCard.Click += new System.EventHandler(this.pbxPreviousCard_Click);
            this.pbxPreviousCard.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxPreviousCard_MouseDown);
            this.pbxPreviousCard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxPreviousCard_MouseUp);
            // 
            // mtbCreditCardNo
            // 
            this.mtbCreditCardNo.BackColor = System.Drawing.Color.LemonChiffon;
            this.mtbCreditCardNo.Font = new System.Drawing.Font("Times New Roman", 24F, System.Drawing.FontStyle.Bold);
            this.mtbCreditCardNo.ForeColor = System.Drawing.Color.MediumBlue;
            this.mtbCreditCardNo.Location = new System.Drawing.Point(6, 6);
            this.mtbCreditCardNo.Mask = "9999-9999-9999-9999";
            this.mtbCreditCardNo.Name = "mtbCreditCardNo";
            this.mtbCreditCardNo.Size = new System.Drawing.Size(341, 44);
            this.mtbCreditCardNo.TabIndex = 0;
            this.mtbCreditCardNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mtbCreditCardNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mtbCreditCardNo_KeyDown);
            this.mtbCreditCardNo.TextChanged += new System.EventHandler(this.mtbCreditCardNo_TextChanged);
            // 
            // lbNetAmount
            // 
            this.lbNetAmount.AutoSize = true;
            this.lbNetAmount.Font = new System.Drawing.Font("Angsana New", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNetAmount.ForeColor = System.Drawing.Color.Lime;
            this.lbNetAmount.Location = new System.Drawing.Point(11, -5);
            this.lbNetAmount.Name = "lbNetAmount";
            this.lbNetAmount.Size = new System.Drawing.Size(203, 89);
            this.lbNetAmount.TabIndex = 0;
            this.lbNetAmount.Text = "ราคาสุทธิ";
            // 
            // tbxNetAmount
            // 
            this.tbxNetAmount.BackColor = System.Drawing.Color.Black;
            this.tbxNetAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxNetAmount.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxNetAmount.ForeColor = System.Drawing.Color.Lime;
            this.tbxNetAmount.Location = new System.Drawing.Point(218, 13);
            this.tbxNetAmount.Margin = new System.Windows.Forms.Padding(1);
            this.tbxNetAmount.Name = "tbxNetAmount";
            this.tbxNetAmount.ReadOnly = true;
            this.tbxNetAmount.Size = new System.Drawing.Size(350, 56);
            this.tbxNetAmount.TabIndex = 1;
            this.tbxNetAmount.TabStop = false;
            this.tbxNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btCancel
            // 
            this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.ForeColor = System.Drawing.Color.Yellow;
            this.btCancel.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btCancel.Location = new System.Drawing.Point(12, 355);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(126, 41);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.MouseLeave += new System.EventHandler(this.btCancel_MouseLeave);
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.btCancel.Leave += new System.EventHandler(this.btCancel_Leave);
            this.btCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btCancel_MouseDown);
            this.btCancel.Enter += new System.EventHandler(this.btCancel_Enter);
            this.btCancel.MouseHover += new System.EventHandler(this.btCancel_MouseHover);
            this.btCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btCancel_MouseUp);
            // 
            // btRecord
            // 
            this.btRecord.BackColor = System.Drawing.Color.Transparent;
            this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
            this.btRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRecord.FlatAppearance.BorderSize = 0;
            this.btRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRecord.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRecord.ForeColor = System.Drawing.Color.White;
            this.btRecord.Image = global::BradeLix.Properties.Resources.ico_credit_card1;
            this.btRecord.Location = new System.Drawing.Point(503, 355);
            this.btRecord.Name = "btRecord";
            this.btRecord.Size = new System.Drawing.Size(126, 41);
            this.btRecord.TabIndex = 2;
            this.btRecord.Text = "บันทึก";
            this.btRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btRecord.UseVisualStyleBackColor = false;
            this.btRecord.MouseLeave += new System.EventHandler(this.btRecord_MouseLeave);
            this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
            this.btRecord.Leave += new System.EventHandler(this.btRecord_Leave);
            this.btRecord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRecord_MouseDown);
            this.btRecord.Enter += new System.EventHandler(this.btRecord_Enter);
            this.btRecord.MouseHover += new System.EventHandler(this.btRecord_MouseHover);
            this.btRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btRecord_MouseUp);
            // 
            // frmSale_RecordCreditCard
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(641, 402);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btRecord);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmSale_RecordCreditCard";
            this.Text = "รับชำระด้วยบัตรเครดิต";
            this.Load += new System.EventHandler(this.frmSale_RecordCreditCard_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSale_RecordCreditCard_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxNextCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPreviousCard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboCardType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboCardOwner;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pbxNextCard;
        private System.Windows.Forms.PictureBox pbxPreviousCard;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// The mask 9999-9999-9999-9999 makes each position an optional digit and keeps the dashes,
        /// which testButtonEnable relies on.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox mtbCreditCardNo;
        /// <summary>
        /// testButtonEnable shows this hint whenever Record is disabled.
        /// </summary>
        private System.Windows.Forms.Label lbMsg;
    }
}
