/*
 * Finishes the form's designer setup: it wires the return filter menu, tooltips and timers, then
 * ends the initialization of the child controls and resumes their layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Every control used here must already be constructed, because this method creates none of
        /// them.
        /// </summary>
        private void InitializeComponentPart6()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormSPM));
            //
            // RJC_mccVendorId
            //
            this.RJC_mccVendorId.Location = new Point(10, 122);
            this.RJC_mccVendorId.Name = "RJC_mccVendorId";
            this.RJC_mccVendorId.Size = new Size(207, 23);
            this.RJC_mccVendorId.TabIndex = 5;
            this.RJC_mccVendorId.TextChanged += new EventHandler(this.RJC_mccVendorId_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.Green;
            this.label12.Location = new Point(7, 103);
            this.label12.Name = "label12";
            this.label12.Size = new Size(147, 16);
            this.label12.TabIndex = 4;
            this.label12.Text = "รหัสผู้ขาย/ตัวแทนจำหน่าย";
            // 
            // RJC_atcVendorName
            // 
            this.RJC_atcVendorName.BackColor = Color.White;
            this.RJC_atcVendorName.ForeColor = Color.Black;
            this.RJC_atcVendorName.Location = new Point(10, 152);
            this.RJC_atcVendorName.Name = "RJC_atcVendorName";
            this.RJC_atcVendorName.Size = new Size(208, 23);
            this.RJC_atcVendorName.TabIndex = 6;
            this.RJC_atcVendorName.Leave += new EventHandler(this.RJC_atcVendorName_Leave);
            this.RJC_atcVendorName.Enter += new EventHandler(this.RJC_atcVendorName_Enter);
            // 
            // RJC_pbxMnu_GrNo
            // 
            this.RJC_pbxMnu_GrNo.ContextMenuStrip = this.RJC_cmsRJFilter;
            this.RJC_pbxMnu_GrNo.Image = ((Image)(resources.GetObject("RJC_pbxMnu_GrNo.Image")));
            this.RJC_pbxMnu_GrNo.Location = new Point(130, 40);
            this.RJC_pbxMnu_GrNo.Name = "RJC_pbxMnu_GrNo";
            this.RJC_pbxMnu_GrNo.Size = new Size(13, 14);
            this.RJC_pbxMnu_GrNo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.RJC_pbxMnu_GrNo.TabIndex = 101;
            this.RJC_pbxMnu_GrNo.TabStop = false;
            this.toolTip1.SetToolTip(this.RJC_pbxMnu_GrNo, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // RJC_cmsRJFilter
            // 
            this.RJC_cmsRJFilter.AllowMerge = false;
            this.RJC_cmsRJFilter.Items.AddRange(new ToolStripItem[] {
            this.RJC_tsmiCurrentMonth,
            this.RJC_tsmiCurrentYear,
            this.RJC_tsmiLast2Years,
            this.RJC_tsmiLast3Years,
            this.RJC_tsmiShowAllTime,
            this.toolStripSeparator3,
            this.RJC_tsmiHideInactive});
            this.RJC_cmsRJFilter.Name = "cmsInvoiceNoFilter";
            this.RJC_cmsRJFilter.ShowCheckMargin = true;
            this.RJC_cmsRJFilter.ShowImageMargin = false;
            this.RJC_cmsRJFilter.Size = new Size(221, 142);
            // 
            // RJC_tsmiCurrentMonth
            // 
            this.RJC_tsmiCurrentMonth.Name = "RJC_tsmiCurrentMonth";
            this.RJC_tsmiCurrentMonth.Size = new Size(220, 22);
            this.RJC_tsmiCurrentMonth.Text = "เฉพาะเดือนปัจจุบัน";
            this.RJC_tsmiCurrentMonth.Click += new EventHandler(this.RJC_tsmiCurrentMonth_Click);
            // 
            // RJC_tsmiCurrentYear
            // 
            this.RJC_tsmiCurrentYear.Name = "RJC_tsmiCurrentYear";
            this.RJC_tsmiCurrentYear.Size = new Size(220, 22);
            this.RJC_tsmiCurrentYear.Text = "เฉพาะปีปัจจุบัน";
            this.RJC_tsmiCurrentYear.Click += new EventHandler(this.RJC_tsmiCurrentYear_Click);
            //
            // RJC_tsmiLast2Years
            //
            this.RJC_tsmiLast2Years.Name = "RJC_tsmiLast2Years";
            this.RJC_tsmiLast2Years.Size = new Size(220,22);
            this.RJC_tsmiLast2Years.Text = "ตั้งแต่ปี ";
            this.RJC_tsmiLast2Years.Click += new EventHandler(this.RJC_tsmiLast2Years_Click);
            //
            // RJC_tsmiLast3Years
            //
            this.RJC_tsmiLast3Years.Name = "RJC_tsmiLast3Years";
            this.RJC_tsmiLast3Years.Size = new Size(220, 22);
            this.RJC_tsmiLast3Years.Text = "ตั้งแต่ปี ";
            this.RJC_tsmiLast3Years.Click += new EventHandler(this.RJC_tsmiLast3Years_Click);
            // 
            // RJC_tsmiShowAllTime
            // 
            this.RJC_tsmiShowAllTime.Name = "RJC_tsmiShowAllTime";
            this.RJC_tsmiShowAllTime.Size = new Size(220, 22);
            this.RJC_tsmiShowAllTime.Text = "แสดงใบส่งคืนของทุกช่วงเวลา";
            this.RJC_tsmiShowAllTime.Click += new EventHandler(this.RJC_tsmiShowAllTime_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(217, 6);
            // 
            // RJC_tsmiHideInactive
            // 
            this.RJC_tsmiHideInactive.Checked = true;
            this.RJC_tsmiHideInactive.CheckOnClick = true;
            this.RJC_tsmiHideInactive.CheckState = CheckState.Checked;
            this.RJC_tsmiHideInactive.Name = "RJC_tsmiHideInactive";
            this.RJC_tsmiHideInactive.Size = new Size(220, 22);
            this.RJC_tsmiHideInactive.Text = "ซ่อนใบส่งคืนที่ถูกปิดหรือยกเลิก";
            this.RJC_tsmiHideInactive.Click += new EventHandler(this.RJC_tsmiHideInactive_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 1000;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
            //
            // lbIsVATregistrant
            //
            this.lbIsVATregistrant.AutoSize = true;
            this.lbIsVATregistrant.BackColor = Color.Transparent;
            this.lbIsVATregistrant.Font = new Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbIsVATregistrant.ForeColor = Color.Yellow;
            this.lbIsVATregistrant.Location = new Point(894, 86);
            this.lbIsVATregistrant.Name = "lbIsVATregistrant";
            this.lbIsVATregistrant.Size = new Size(119, 18);
            this.lbIsVATregistrant.TabIndex = 6;
            this.lbIsVATregistrant.Text = "VAT registered";
            this.toolTip1.SetToolTip(this.lbIsVATregistrant, "ได้รับการจดทะเบียนภาษีมูลค่าเพิ่มแล้ว");
            //
            // dataGridViewImageColumn1
            //
            this.dataGridViewImageColumn1.Description = "แก้ไข";
            this.dataGridViewImageColumn1.FillWeight = 30F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = ((Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            this.dataGridViewImageColumn1.ToolTipText = "แก้ไข";
            this.dataGridViewImageColumn1.Width = 30;
            //
            // dataGridViewImageColumn2
            //
            this.dataGridViewImageColumn2.Description = "ลบรายการ";
            this.dataGridViewImageColumn2.FillWeight = 30F;
            this.dataGridViewImageColumn2.HeaderText = "";
            this.dataGridViewImageColumn2.Image = ((Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            this.dataGridViewImageColumn2.ToolTipText = "ลบรายการ";
            this.dataGridViewImageColumn2.Width = 30;
            //
            // RCP_timerReceiveTime
            //
            this.RCP_timerReceiveTime.Interval = 1000;
            this.RCP_timerReceiveTime.Tick += new EventHandler(this.RCP_timerReceiveTime_Tick);
            //
            // timerGuideToInitOrderReceipt
            //
            this.timerGuideToInitOrderReceipt.Interval = 700;
            this.timerGuideToInitOrderReceipt.Tick += new EventHandler(this.timerGuideToInitOrderReceipt_Tick);
            //
            // timerGuideToPurOrder
            //
            this.timerGuideToPurOrder.Interval = 700;
            this.timerGuideToPurOrder.Tick += new EventHandler(this.timerGuideToPurOrder_Tick);
            // 
            // FormSPM
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = SystemColors.Control;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.lbIsVATregistrant);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = Color.Navy;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSPM";
            this.Load += new EventHandler(this.FormSPM_Load);
            this.Shown += new EventHandler(this.FormSPM_Shown);

            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.lbUserId, 0);
            this.Controls.SetChildIndex(this.pbxIcon, 0);
            this.Controls.SetChildIndex(this.lbUserIdLabel, 0);
            this.Controls.SetChildIndex(this.lbTrialInfo, 0);
            this.Controls.SetChildIndex(this.llbChangeUser, 0);
            this.Controls.SetChildIndex(this.pbxMinimize, 0);
            this.Controls.SetChildIndex(this.lbTitleText, 0);
            this.Controls.SetChildIndex(this.lbIsVATregistrant, 0);
            ((ISupportInitialize)(this.pbxMinimize)).EndInit();
            ((ISupportInitialize)(this.pbxIcon)).EndInit();
            this.tabPageVND.ResumeLayout(false);
            this.tabPageVND.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VND_dgvVendorList)).EndInit();
            this.VND_panel1.ResumeLayout(false);
            this.VND_panel1.PerformLayout();
            this.VND_gbxContact.ResumeLayout(false);
            this.VND_gbxContact.PerformLayout();
            this.VND_gbxGeneral.ResumeLayout(false);
            this.VND_gbxGeneral.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageORD.ResumeLayout(false);
            this.ORD_splc1.Panel1.ResumeLayout(false);
            this.ORD_splc1.Panel1.PerformLayout();
            this.ORD_splc1.Panel2.ResumeLayout(false);
            this.ORD_splc1.Panel2.PerformLayout();
            this.ORD_splc1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ORD_gbxOrderType.ResumeLayout(false);
            this.ORD_gbxOrderType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxOrderTypeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxMnu_PO)).EndInit();
            this.ORD_cmsPOFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxShowUnitConversion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxRowDiscountIcon)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ORD_panelItemInfo.ResumeLayout(false);
            this.ORD_panelItemInfo.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ORD_pbxItemImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ORD_dgvOrderItems)).EndInit();
            this.tabPageRCP.ResumeLayout(false);
            this.tabPageRCP.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.RCP_splc1.Panel1.ResumeLayout(false);
            this.RCP_splc1.Panel2.ResumeLayout(false);
            this.RCP_splc1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxReceiveAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_dgvPODetail)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxReturnAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_dgvPurReceive)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxBillDiscountIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxMnu_ReceiptTime)).EndInit();
            this.cmnuReceiveTime.ResumeLayout(false);
            this.RCP_panel_po.ResumeLayout(false);
            this.RCP_gbxShowStatus.ResumeLayout(false);
            this.RCP_gbxShowStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_dgvPO)).EndInit();
            this.RCP_panel_receipt.ResumeLayout(false);
            this.RCP_panel_receipt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RCP_pbxMnu_RcNo)).EndInit();
            this.RCP_cmsRcFilter.ResumeLayout(false);
            this.tabPagePAY.ResumeLayout(false);
            this.tabPagePAY.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PAY_dgvPaymentList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PAY_dgvReceiptList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPageRJC.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RJC_dgvRejectList)).EndInit();
            this.RJC_panel_detail.ResumeLayout(false);
            this.RJC_panel_detail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RJC_dgvStockList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LIF_pbxMnu_ItemList)).EndInit();
            this.RJC_cmsItemList.ResumeLayout(false);
            this.RJC_panel1.ResumeLayout(false);
            this.RJC_panel1.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.RJC_panel_reject.ResumeLayout(false);
            this.RJC_panel_reject.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RJC_pbxRejectAlready)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RJC_pbxMnu_GrNo)).EndInit();
            this.RJC_cmsRJFilter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
