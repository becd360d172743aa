/*
 * Dialog that renames a unit id. The old id is shown read-only, the user types the new one, and OK
 * validates it and applies the change. The change runs through VO_Unit.ChangeUnitId inside one
 * database transaction, which is committed only when that call reports success and rolled back
 * otherwise. After a successful change, the UnitIdChangeCompleted event passes the new id to
 * subscribers and the dialog closes. TextChanged keeps toUnitId in step with the new-id box, so
 * doChangeUnitId reads the field, not the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class frmInventory_ChangeUnitId : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Backing delegate for UnitIdChangeCompleted. It is null while there are no subscribers.
        /// </summary>
        private UnitIdChangeCompletedHandler unitIdChangeCompletedHandler;
        private Button btCancel;
        private Button btOk;
        private Label lbUnitDesc;
        private TextBox tbxToUnitId;
        private TextBox tbxFromUnitId;
        private Label label3;
        private Label label2;
        private Label label1;
        public event UnitIdChangeCompletedHandler UnitIdChangeCompleted
        {
            // Synchronized add and remove lock on the instance, so subscriptions made from several
            // threads don't overwrite each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.unitIdChangeCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.unitIdChangeCompletedHandler -= value;
            }
        }

        private IContainer components = null;
        private string fromUnitId = "";
        private string toUnitId = "";

        //----------------------------------------------------------------------
        public frmInventory_ChangeUnitId(string ChangeFromUnitId)
        {                      
            InitializeComponent();            
            
            fromUnitId = ChangeFromUnitId;
            // Both ids start equal, so pressing OK without editing leads to the same-unit warning.
            toUnitId = ChangeFromUnitId;

            // Runs after InitializeComponent because it writes into the text boxes. Setting
            // tbxToUnitId.Text raises TextChanged, which sets toUnitId again to the same value.
            retrieve_form_data();
        }
        //----------------------------------------------------------------------
        private void frmInventory_ChangeUnitId_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the new-id box when the dialog first appears.
            tbxToUnitId.Focus();
        }
        //----------------------------------------------------------------------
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
        //----------------------------------------------------------------------
        private void retrieve_form_data()
        {
            tbxFromUnitId.Text = fromUnitId;
            tbxToUnitId.Text = toUnitId;

            DTO_Unit __unit = new DTO_Unit();
            __unit.Connection = this.NewDbConnection();
            __unit.dbOpen();

            // Shows the local description of the old unit. The label is not refreshed as the new
            // id is typed.
            lbUnitDesc.Text = __unit.GetUnitDescriptionLocal(fromUnitId);

            __unit.dbClose();    
        }
        //----------------------------------------------------------------------
        private bool doChangeUnitId()
        {
            bool _completed = true;

            bool _isValidated = true;
            string _validateMessage = "";

            // Checks the field rather than the text box; an empty toUnitId fails here with a
            // warning.
            if (this.toUnitId == string.Empty)
            {
                _isValidated = false;
                _validateMessage = "กรุณาป้อนรหัสหน่วยนับที่ต้องการเปลี่ยนใหม่";
            }

            if (_isValidated)
            {
                // An ordinal, case-sensitive comparison. The new-id box forces upper case on typed
                // text.
                if (this.toUnitId != this.fromUnitId)
                {
                    #region เปลี่ยนรหัสหน่วยนับ

                    Npgsql.NpgsqlConnection __conn = this.NewDbConnection();
                    __conn.Open();

                    // Starts the transaction on a new connection, separate from the one used to
                    // read the description.
                    Npgsql.NpgsqlTransaction __sqlTransaction = __conn.BeginTransaction();

                    try
                    {
                        //---------------------------------------------                    
                        VO_Unit __unit = new VO_Unit();
                        __unit.Connection = __conn;
                        __unit.SetTransaction(__sqlTransaction);

                        // A false result rolls back everything ChangeUnitId wrote in this
                        // transaction.
                        _completed = __unit.ChangeUnitId(this.fromUnitId, this.toUnitId, true);

                        if (_completed)
                        {
                            __sqlTransaction.Commit();
                        }
                        else
                        {
                            __sqlTransaction.Rollback();
                        }

                        //---------------------------------------------
                    }
                    catch
                    {
                        // An exception counts as failure and is not shown to the user. The
                        // transaction is rolled back.
                        _completed = false;
                        __sqlTransaction.Rollback();
                    }

                    // Reached on success, failure and exception alike, because the catch handles
                    // the error.
                    __conn.Close();

                    #endregion
                }
                else
                {
                    _completed = false;

                    //รหัสหน่วยนับต้นทางและปลายทางเป็นหน่วยเดียวกัน !
                    MessageBox.Show("รหัสหน่วยนับต้นทางและปลายทางเป็นหน่วยเดียวกัน !", BradeLix.APP_Config.CaptionWarning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                _completed = false;

                MessageBox.Show(_validateMessage, BradeLix.APP_Config.CaptionError,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            
            // The event fires only after a commit. Validation failures and the same-unit case also
            // reach here with false, so no event fires for them.
            if (_completed)
            {
                UnitIdChangeCompletedArgs _obj = new UnitIdChangeCompletedArgs(this.toUnitId);

                if (this.unitIdChangeCompletedHandler != null)
                    this.unitIdChangeCompletedHandler(_obj); 
            }

            return _completed;
        }
        //----------------------------------------------------------------------
        private void tbxToUnitId_TextChanged(object sender, EventArgs e)
        {
            toUnitId = tbxToUnitId.Text;
        }
        //----------------------------------------------------------------------
        private void apply()
        {
            // Empty input gets a warning and focus goes back to the box. Non-empty input must pass
            // UTIL_Validate.IsValidCode before any database work.
            if (tbxToUnitId.Text != string.Empty)
            {
                BradeLix.CodeValidation _v1 = UTIL_Validate.IsValidCode(tbxToUnitId.Text);

                if (_v1.IsValid)
                {
                    if (this.doChangeUnitId())
                    {
                        // The dialog stays open on any failure so the user can correct the id.
                        this.Close();
                    }
                }
                else
                {
                    // Once the user acknowledges the warning, the whole invalid id is selected so
                    // typing replaces it.
                    if (MessageBox.Show(_v1.InvalidMessage, APP_Config.CaptionWarning,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        tbxToUnitId.Focus();
                        tbxToUnitId.SelectAll();
                    }
                }
            }
            else
            {
                if (MessageBox.Show("กรุณาป้อนรหัสหน่วยนับ", APP_Config.CaptionWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    tbxToUnitId.Focus();
                }
            }
        }
        //----------------------------------------------------------------------
        private void btOk_Click(object sender, EventArgs e)
        {
            this.apply();
        }
        //----------------------------------------------------------------------
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //----------------------------------------------------------------------
        private void tbxToUnitId_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves focus to OK instead of applying at once. A further activation of OK
                // runs the change.
                btOk.Focus();
            }
        }
        //----------------------------------------------------------------------
        private void frmInventory_ChangeUnitId_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                // Acts only on left-button presses on the form surface. Mouse capture is released
                // before the message is sent to the form's own handle.
                UI_FORM_BASE.SendMessage(base.Handle, 161, 2, 0);
            }
        }
        //----------------------------------------------------------------------
        private void tbxToUnitId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the Enter character as handled keeps the text box from processing it, while
            // KeyDown handles the focus move.
            if (e.KeyChar == 13)
            {
                e.Handled = true;
            }
        }

        //======================================================================        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //======================================================================
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.frmInventory_ChangeUnitId));
            this.lbUnitDesc = new System.Windows.Forms.Label();
            this.tbxToUnitId = new System.Windows.Forms.TextBox();
            this.tbxFromUnitId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbUnitDesc
            // 
            this.lbUnitDesc.AutoSize = true;
            this.lbUnitDesc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUnitDesc.ForeColor = System.Drawing.Color.Navy;
            this.lbUnitDesc.Location = new System.Drawing.Point(201, 113);
            this.lbUnitDesc.Name = "lbUnitDesc";
            this.lbUnitDesc.Size = new System.Drawing.Size(0, 18);
            this.lbUnitDesc.TabIndex = 16;
            // 
            // tbxToUnitId
            // 
            this.tbxToUnitId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxToUnitId.Location = new System.Drawing.Point(204, 71);
            this.tbxToUnitId.MaxLength = 20;
            this.tbxToUnitId.Name = "tbxToUnitId";
            this.tbxToUnitId.Size = new System.Drawing.Size(180, 23);
            this.tbxToUnitId.TabIndex = 15;
            this.tbxToUnitId.TextChanged += new System.EventHandler(this.tbxToUnitId_TextChanged);
            this.tbxToUnitId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxToUnitId_KeyDown);
            this.tbxToUnitId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxToUnitId_KeyPress);
            // 
            // tbxFromUnitId
            // 
            this.tbxFromUnitId.Location = new System.Drawing.Point(204, 34);
            this.tbxFromUnitId.MaxLength = 20;
            this.tbxFromUnitId.Name = "tbxFromUnitId";
            this.tbxFromUnitId.ReadOnly = true;
            this.tbxFromUnitId.Size = new System.Drawing.Size(180, 23);
            this.tbxFromUnitId.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(22, 115);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "ชื่อหน่วยนับ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 11;
            this.label2.Text = "เปลี่ยนเป็น";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 16);
            this.label1.TabIndex = 10;
            this.label1.Text = "เปลี่ยนรหัสหน่วยนับจาก";
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(309, 167);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 26);
            this.btCancel.TabIndex = 19;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Image = ((System.Drawing.Image)(resources.GetObject("btOk.Image")));
            this.btOk.Location = new System.Drawing.Point(227, 167);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 18;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // frmInventory_ChangeUnitId
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(412, 210);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbUnitDesc);
            this.Controls.Add(this.tbxToUnitId);
            this.Controls.Add(this.tbxFromUnitId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmInventory_ChangeUnitId";
            this.Text = "เปลี่ยนรหัสหน่วยนับ";
            this.Shown += new System.EventHandler(this.frmInventory_ChangeUnitId_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmInventory_ChangeUnitId_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
