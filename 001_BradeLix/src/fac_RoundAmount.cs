/*
 * Offers five rounding choices for an amount and reports the chosen one as text. The constructor
 * stores the amount and a preselected choice from 1 to 5. When the form is shown it builds the
 * candidates, labels the radio buttons and checks the preselected one. Confirming stores the
 * chosen number as the RoundAmountType_PurReceive setting for APP_Config.ClientId, raises
 * RoundAmountComfirmed with the formatted amount and closes.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Printing;
using Npgsql;

namespace BradeLix
{
  // UI
  public class fac_RoundAmount : UI_FORM_BASE_DB
  {
    /// <summary>
    /// Receives the chosen amount's text after the setting is stored and before the form closes.
    /// </summary>
    public event RoundAmountComfirmedHandler RoundAmountComfirmed;
    /// <summary>
    /// Choice number from 1 to 5 matching radAmount1 to radAmount5. Any other value leaves every
    /// button unchecked.
    /// </summary>
    private int roundAmountType = 3;
    /// <summary>
    /// Amount to round, kept unchanged. The five candidates are derived from it in the Shown
    /// handler.
    /// </summary>
    private decimal org_amount = 0;
    private decimal amount1 = 0;
    private decimal amount2 = 0;
    private decimal amount3 = 0;
    private decimal amount4 = 0;
    private decimal amount5 = 0;
    /// <summary>
    /// Keeps its last value if no button is checked on OK, so the event then carries an empty
    /// string.
    /// </summary>
    private string  selectedAmountText = string.Empty;
    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.RadioButton radAmount1;
    private System.Windows.Forms.RadioButton radAmount2;
    private System.Windows.Forms.RadioButton radAmount3;
    private System.Windows.Forms.RadioButton radAmount4;
    private System.Windows.Forms.RadioButton radAmount5;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Button btOK;
    #endregion

    /// <summary>
    /// Only stores its arguments. The candidates are computed later, in Shown.
    /// </summary>
    public fac_RoundAmount(int roundAmountType, decimal amount)
    {
      InitializeComponent();
      org_amount = amount;
      this.roundAmountType = roundAmountType;
    }

    // Form_Shown
    private void fac_RoundAmount_Shown(object sender, EventArgs e)
    {
      // Floor gives the whole part and the rest step up from it. For 12.37 the candidates are 12,
      // 12.25, 12.50, 12.75 and 13. For an already whole 12 they are 12 up to 13. For -2.3 the
      // floor is -3.
      amount1 = Math.Floor(org_amount);
      amount2 = amount1 + 0.25M;
      amount3 = amount1 + 0.50M;
      amount4 = amount1 + 0.75M;
      amount5 = amount1 + 1;
      // Whole candidates are formatted with 0 decimals and quarter candidates with 2.
      radAmount1.Text = UTIL_Data.ToProperText(amount1, 0, true, true, "-");
      radAmount2.Text = UTIL_Data.ToProperText(amount2, 2, true, true, "-");
      radAmount3.Text = UTIL_Data.ToProperText(amount3, 2, true, true, "-");
      radAmount4.Text = UTIL_Data.ToProperText(amount4, 2, true, true, "-");
      radAmount5.Text = UTIL_Data.ToProperText(amount5, 0, true, true, "-");
      //
      DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();

      dto.Connection = this.NewDbConnection();
      dto.dbOpen();
      #region Set Checked
      // Within the form, checking one radio button unchecks the rest, so at most one stays
      // selected.
      switch(roundAmountType)
      {
        case 1:
          radAmount1.Checked = true;
          break;
        case 2:
          radAmount2.Checked = true;
          break;
        case 3:
          radAmount3.Checked = true;
          break;
        case 4:
          radAmount4.Checked = true;
          break;
        case 5:
          radAmount5.Checked = true;
          break;
        default:
          break;
      }
      #endregion
      dto.dbClose();
    }//Form_Shown

    /// <summary>
    /// With the control box hidden, Escape, btClose and btOK are the ways to close the dialog.
    /// Escape closes without storing a setting or raising the event.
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

    // btClose
    private void btClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    // btOK
    private void btOK_Click(object sender, EventArgs e)
    {
      DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();

      dto.Connection = this.NewDbConnection();
      dto.dbOpen();
      #region Set Checked
      // The checks run in sequence, but since the buttons are exclusive only one branch runs. That
      // branch's number is stored using the same 1 to 5 numbering as the switch above.
      if (radAmount1.Checked)
      {
        selectedAmountText = UTIL_Data.ToProperText(amount1, 0, true, true, "-");
        dto.SetComSetting(APP_Config.ClientId, ComSetting.RoundAmountType_PurReceive, 1);
      }
      if (radAmount2.Checked)
      {
        selectedAmountText = UTIL_Data.ToProperText(amount2, 2, false, true, "-");
        dto.SetComSetting(APP_Config.ClientId, ComSetting.RoundAmountType_PurReceive, 2);
      }
      if (radAmount3.Checked)
      {
        selectedAmountText = UTIL_Data.ToProperText(amount3, 2, false, true, "-");
        dto.SetComSetting(APP_Config.ClientId, ComSetting.RoundAmountType_PurReceive, 3);
      }
      if (radAmount4.Checked)
      {
        selectedAmountText = UTIL_Data.ToProperText(amount4, 2, false, true, "-");
        dto.SetComSetting(APP_Config.ClientId, ComSetting.RoundAmountType_PurReceive, 4);
      }
      if (radAmount5.Checked)
      {
        selectedAmountText = UTIL_Data.ToProperText(amount5, 0, true, true, "-");
        dto.SetComSetting(APP_Config.ClientId, ComSetting.RoundAmountType_PurReceive, 5);
      }
      #endregion
      // The connection is closed before the event so the subscriber runs after the setting is
      // written.
      dto.dbClose();
      RoundAmountComfirmedArgs e1 = new RoundAmountComfirmedArgs(selectedAmountText);
      if (RoundAmountComfirmed != null)
      {
        RoundAmountComfirmed(e1);
      }
      // Closes whether or not anyone subscribed to the event.
      this.Close();

    }//btOK
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fac_RoundAmount));
      this.radAmount1 = new System.Windows.Forms.RadioButton();
      this.radAmount2 = new System.Windows.Forms.RadioButton();
      this.radAmount3 = new System.Windows.Forms.RadioButton();
      this.radAmount4 = new System.Windows.Forms.RadioButton();
      this.radAmount5 = new System.Windows.Forms.RadioButton();
      this.btOK = new System.Windows.Forms.Button();
      this.btClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // radAmount1
      // 
      this.radAmount1.AutoSize = true;
      this.radAmount1.Location = new System.Drawing.Point(60, 24);
      this.radAmount1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.radAmount1.Name = "radAmount1";
      this.radAmount1.Size = new System.Drawing.Size(98, 20);
      this.radAmount1.TabIndex = 0;
      this.radAmount1.TabStop = true;
      this.radAmount1.Text = "radioButton1";
      this.radAmount1.UseVisualStyleBackColor = true;
      // 
      // radAmount2
      // 
      this.radAmount2.AutoSize = true;
      this.radAmount2.Location = new System.Drawing.Point(60, 50);
      this.radAmount2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.radAmount2.Name = "radAmount2";
      this.radAmount2.Size = new System.Drawing.Size(98, 20);
      this.radAmount2.TabIndex = 1;
      this.radAmount2.TabStop = true;
      this.radAmount2.Text = "radioButton2";
      this.radAmount2.UseVisualStyleBackColor = true;
      // 
      // radAmount3
      // 
      this.radAmount3.AutoSize = true;
      this.radAmount3.Location = new System.Drawing.Point(60, 76);
      this.radAmount3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.radAmount3.Name = "radAmount3";
      this.radAmount3.Size = new System.Drawing.Size(98, 20);
      this.radAmount3.TabIndex = 2;
      this.radAmount3.TabStop = true;
      this.radAmount3.Text = "radioButton3";
      this.radAmount3.UseVisualStyleBackColor = true;
      // 
      // radAmount4
      // 
      this.radAmount4.AutoSize = true;
      this.radAmount4.Location = new System.Drawing.Point(60, 101);
      this.radAmount4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.radAmount4.Name = "radAmount4";
      this.radAmount4.Size = new System.Drawing.Size(98, 20);
      this.radAmount4.TabIndex = 3;
      this.radAmount4.TabStop = true;
      this.radAmount4.Text = "radioButton4";
      this.radAmount4.UseVisualStyleBackColor = true;
      // 
      // radAmount5
      // 
      this.radAmount5.AutoSize = true;
      this.radAmount5.Location = new System.Drawing.Point(60, 129);
      this.radAmount5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.radAmount5.Name = "radAmount5";
      this.radAmount5.Size = new System.Drawing.Size(98, 20);
      this.radAmount5.TabIndex = 4;
      this.radAmount5.TabStop = true;
      this.radAmount5.Text = "radioButton5";
      this.radAmount5.UseVisualStyleBackColor = true;
      // 
      // btOK
      // 
      this.btOK.Image = global::BradeLix.Properties.Resources.ico_sign_right01;
      this.btOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btOK.Location = new System.Drawing.Point(126, 169);
      this.btOK.Name = "btOK";
      this.btOK.Size = new System.Drawing.Size(83, 30);
      this.btOK.TabIndex = 6;
      this.btOK.Text = "ยืนยัน";
      this.btOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btOK.UseVisualStyleBackColor = true;
      this.btOK.Click += new System.EventHandler(this.btOK_Click);
      // 
      // btClose
      // 
      this.btClose.Image = global::BradeLix.Properties.Resources.ico_sign_cross01;
      this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btClose.Location = new System.Drawing.Point(12, 169);
      this.btClose.Name = "btClose";
      this.btClose.Size = new System.Drawing.Size(83, 30);
      this.btClose.TabIndex = 5;
      this.btClose.Text = "ปิด";
      this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btClose.UseVisualStyleBackColor = true;
      this.btClose.Click += new System.EventHandler(this.btClose_Click);
      // 
      // fac_RoundAmount
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(223, 212);
      this.ControlBox = false;
      this.Controls.Add(this.btOK);
      this.Controls.Add(this.btClose);
      this.Controls.Add(this.radAmount5);
      this.Controls.Add(this.radAmount4);
      this.Controls.Add(this.radAmount3);
      this.Controls.Add(this.radAmount2);
      this.Controls.Add(this.radAmount1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "fac_RoundAmount";
      this.Text = "ปัดเศษจำนวนเงิน";
      this.Shown += new System.EventHandler(this.fac_RoundAmount_Shown);
      this.ResumeLayout(false);
      this.PerformLayout();

    }//InitializeComponent ()

    #endregion
  } // fac_RoundAmount
} // Namespace
