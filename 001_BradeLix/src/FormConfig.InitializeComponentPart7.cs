/*
 * Finishes configuring the form: it sets the properties of labels, a tab page, a save button, a
 * text box and the print and file dialogs, wires event handlers, then resumes layout and ends
 * initialization of the controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Data;
using Npgsql;
using System.Data.OleDb;
using System.IO.Compression;

using System.Text;
using System.Drawing.Printing;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        /// <summary>
        /// The ResumeLayout and EndInit calls come last, after all property settings on those
        /// controls have been applied.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));
            this.label46.Size = new System.Drawing.Size(74, 18);
            this.label46.TabIndex = 4;
            this.label46.Text = "เลขเครื่อง";
            this.label45.Location = new System.Drawing.Point(23, 44);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(271, 113);
            this.label45.TabIndex = 3;
            this.label45.Text = resources.GetString("label45.Text");
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(23, 23);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(65, 18);
            this.label44.TabIndex = 2;
            this.label44.Text = "POS Id.";
            this.label43.Location = new System.Drawing.Point(23, -77);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(274, 84);
            this.label43.TabIndex = 1;
            this.label43.Text = resources.GetString("label43.Text");
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(23, -100);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(114, 18);
            this.label42.TabIndex = 0;
            this.label42.Text = "รหัสสิทธิ์แม่ข่าย";
            this.label100.Location = new System.Drawing.Point(23, 531);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(271, 62);
            this.label100.TabIndex = 11;
            this.label100.Text = "คือบริการเชื่อมโยงข้อมูลระหว่างสาขา ผู้ใช้จากสาขาหนึ่งจะสามารถล็อคอินเข้าใช้งานข" +
                "้อมูลในอีกสาขาหนึ่งได้";
            // 
            // tabPagePMC
            // 
            this.tabPagePMC.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPagePMC.Controls.Add(this.splitContainer2);
            this.tabPagePMC.Location = new System.Drawing.Point(4, 25);
            this.tabPagePMC.Name = "tabPagePMC";
            this.tabPagePMC.Size = new System.Drawing.Size(1005, 618);
            this.tabPagePMC.TabIndex = 6;
            this.tabPagePMC.Text = "ตั้งค่าเครื่องบันทึกฯ";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pictureBox10);
            this.splitContainer2.Panel1.Controls.Add(this.PMC_btSave);
            this.splitContainer2.Panel1.Controls.Add(this.label14);
            this.splitContainer2.Panel1.Controls.Add(this.PMC_tbxPosId);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.Gray;
            this.splitContainer2.Panel2.Controls.Add(this.label15);
            this.splitContainer2.Panel2.Controls.Add(this.label16);
            this.splitContainer2.Panel2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer2.Size = new System.Drawing.Size(1005, 618);
            this.splitContainer2.SplitterDistance = 677;
            this.splitContainer2.TabIndex = 2;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(67, 64);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(38, 30);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox10.TabIndex = 21;
            this.pictureBox10.TabStop = false;
            // 
            // PMC_btSave
            // 
            this.PMC_btSave.BackColor = System.Drawing.Color.Transparent;
            this.PMC_btSave.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PMC_btSave.ForeColor = System.Drawing.Color.Navy;
            this.PMC_btSave.Image = ((System.Drawing.Image)(resources.GetObject("PMC_btSave.Image")));
            this.PMC_btSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PMC_btSave.Location = new System.Drawing.Point(406, 94);
            this.PMC_btSave.Name = "PMC_btSave";
            this.PMC_btSave.Size = new System.Drawing.Size(111, 35);
            this.PMC_btSave.TabIndex = 12;
            this.PMC_btSave.Text = "บันทึก";
            this.PMC_btSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PMC_btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PMC_btSave.UseVisualStyleBackColor = false;
            this.PMC_btSave.Click += new System.EventHandler(this.PMC_btSave_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.Color.DarkBlue;
            this.label14.Location = new System.Drawing.Point(111, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(288, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "เลขรหัสประจำเครื่องบันทึกการเก็บเงิน (POS Id.)";
            // 
            // PMC_tbxPosId
            // 
            this.PMC_tbxPosId.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.PMC_tbxPosId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PMC_tbxPosId.Location = new System.Drawing.Point(67, 100);
            this.PMC_tbxPosId.Name = "PMC_tbxPosId";
            this.PMC_tbxPosId.Size = new System.Drawing.Size(332, 26);
            this.PMC_tbxPosId.TabIndex = 1;
            this.PMC_tbxPosId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(28, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(271, 113);
            this.label15.TabIndex = 5;
            this.label15.Text = resources.GetString("label15.Text");
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(25, 41);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 18);
            this.label16.TabIndex = 4;
            this.label16.Text = "POS Id.";
            // 
            // PLS_printDocument
            // 
            this.PLS_printDocument.DocumentName = "ฉลากสินค้า";
            this.PLS_printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PLS_printDocument_PrintPage);
            // 
            // openFile_Logo
            // 
            this.openFile_Logo.Filter = resources.GetString("openFile_Logo.Filter");
            // 
            // openFile_Photo
            // 
            this.openFile_Photo.Filter = resources.GetString("openFile_Photo.Filter");
            // 
            // PLS_printDialog
            // 
            this.PLS_printDialog.Document = this.PLS_printDocument;
            this.PLS_printDialog.UseEXDialog = true;
            // 
            // PLS_pageSetupDialog
            // 
            this.PLS_pageSetupDialog.Document = this.PLS_printDocument;
            // 
            // openFile_iServiceImage
            // 
            this.openFile_iServiceImage.Filter = "Image Files (*.jpg;*.jpeg;*.png;*.gif)|*.jpg;*.jpeg;*.png;*.gif|Jpeg (*.jpg;*.jpeg)" +
                "|*.jpg;*.jpeg|PNG Portable Network Graphics (*.png)|*.png|GIF CompuServe GIF (*.g" +
                "if)|*.gif";
            // 
            // FormConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.tabControl1);
            this.ForeColor = System.Drawing.Color.Navy;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormConfig";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.Shown += new EventHandler(FormConfig_Shown);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.lbUserId, 0);
            this.Controls.SetChildIndex(this.pbxIcon, 0);
            this.Controls.SetChildIndex(this.lbUserIdLabel, 0);
            this.Controls.SetChildIndex(this.lbTrialInfo, 0);
            this.Controls.SetChildIndex(this.llbChangeUser, 0);
            this.Controls.SetChildIndex(this.pbxMinimize, 0);
            this.Controls.SetChildIndex(this.lbTitleText, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageSIF.ResumeLayout(false);
            this.tabPageSIF.PerformLayout();
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SIF_pbxShopLogo0)).EndInit();
            this.SIF_gbxSaleExpiredLot.ResumeLayout(false);
            this.SIF_gbxSaleExpiredLot.PerformLayout();
            this.SIF_gbxPOS.ResumeLayout(false);
            this.SIF_gbxPOS.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SIF_pbxShopLogo2)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SIF_pbxShopLogo1)).EndInit();
            this.SIF_gbxTaxInfo.ResumeLayout(false);
            this.SIF_gbxTaxInfo.PerformLayout();
            this.SIF_gbxContact.ResumeLayout(false);
            this.SIF_gbxContact.PerformLayout();
            this.tabPageUAC.ResumeLayout(false);
            this.UAC_panelProgramAuth.ResumeLayout(false);
            this.UAC_panelProgramAuth.PerformLayout();
            this.UAC_gbxInvoiceEdit.ResumeLayout(false);
            this.UAC_gbxInvoiceEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UAC_nudInvoiceEditDays)).EndInit();
            this.UAC_gbxUserInfo.ResumeLayout(false);
            this.UAC_gbxUserInfo.PerformLayout();
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UAC_pbxUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UAC_dgvUserList)).EndInit();
            this.tabPageDOC.ResumeLayout(false);
            this.tabPageDOC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DOC_dgv_DocList)).EndInit();
            this.DOC_panelDocComponent.ResumeLayout(false);
            this.DOC_panelDocComponent.PerformLayout();
            this.DOC_panelDocItemCode.ResumeLayout(false);
            this.DOC_gbxItemCodeType.ResumeLayout(false);
            this.DOC_gbxItemCodeType.PerformLayout();
            this.tabPageDEV.ResumeLayout(false);
            this.DEV_gbxDrawerSetting.ResumeLayout(false);
            this.DEV_gbxDrawerSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.DEV_gbxDrawerRJ11Setting.ResumeLayout(false);
            this.DEV_gbxDrawerRJ11Setting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DEV_nudChrCode1)).EndInit();
            this.DEV_gbxPrinterSetting.ResumeLayout(false);
            this.DEV_gbxPrinterSetting.PerformLayout();
            this.tabPagePRS.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPagePRS1.ResumeLayout(false);
            this.tabPagePRS1.PerformLayout();
            this.PRS1_panelChangeSeq.ResumeLayout(false);
            this.PRS1_panelChangeSeq.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PRS1_dgvAddText)).EndInit();
            this.tabPagePRS2.ResumeLayout(false);
            this.tabPagePRS2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tabPagePRS3.ResumeLayout(false);
            this.tabPagePRS3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabPageDLS.ResumeLayout(false);
            this.tabPageDLS.PerformLayout();
            this.DLS_gbxSelectSize.ResumeLayout(false);
            this.DLS_gbxSelectSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DLS_pbxLabelSize)).EndInit();
            this.DLS_gbxSelectFont.ResumeLayout(false);
            this.DLS_gbxSelectFont.PerformLayout();
            this.DLS_gbxSetMargin.ResumeLayout(false);
            this.DLS_gbxSetMargin.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DLS_pbxLabelLogo)).EndInit();
            this.DLS_gbxSelectInfo.ResumeLayout(false);
            this.DLS_gbxSelectInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DLS_nudShopNameHeight)).EndInit();
            this.DLS_gbxSelectShopNameFont.ResumeLayout(false);
            this.DLS_gbxSelectShopNameFont.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DLS_nudLogoHeight)).EndInit();
            this.tabPagePLS.ResumeLayout(false);
            this.tabPagePLS.PerformLayout();
            this.PLS_panel.ResumeLayout(false);
            this.PLS_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_nudLineSpacing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_pbxPaperSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_nudRowNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_nudColumnNo)).EndInit();
            this.PLS_gbxLabelMargin.ResumeLayout(false);
            this.PLS_gbxLabelMargin.PerformLayout();
            this.PLS_gbxPrice.ResumeLayout(false);
            this.PLS_gbxPrice.PerformLayout();
            this.PLS_gbxBarcode.ResumeLayout(false);
            this.PLS_gbxBarcode.PerformLayout();
            this.PLS_gbxProductName.ResumeLayout(false);
            this.PLS_gbxProductName.PerformLayout();
            this.PLS_gbxShopName.ResumeLayout(false);
            this.PLS_gbxShopName.PerformLayout();
            this.PLS_gbxPaperMargin.ResumeLayout(false);
            this.PLS_gbxPaperMargin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PLS_pbxRemoveFormat)).EndInit();
            this.tabPageNET.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NET_pbxBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NET_btReloadServerCode)).EndInit();
            this.NET_panelClientList.ResumeLayout(false);
            this.NET_panelClientList.PerformLayout();
            this.tabPagePMC.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
