/*
 * Sets up the label-printing tab, connects one print document to every print dialog, then resumes
 * layout.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Npgsql;
using System.Drawing.Printing;
using System.Drawing;

namespace BradeLix
{
    /// <summary>
    /// Item Management
    /// </summary>
    public partial class FormItem : UI_Screen
    {
        /// <summary>
        /// Layout resumes only after all properties are set, so it runs once.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormItem));
            this.PBL_btPrint.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PBL_btPrint.ForeColor = System.Drawing.Color.DarkBlue;
            this.PBL_btPrint.Image = global::BradeLix.Properties.Resources.ico_printer01;
            this.PBL_btPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PBL_btPrint.Location = new System.Drawing.Point(866, 563);
            this.PBL_btPrint.Name = "PBL_btPrint";
            this.PBL_btPrint.Size = new System.Drawing.Size(118, 31);
            this.PBL_btPrint.TabIndex = 9;
            this.PBL_btPrint.Text = "พิมพ์";
            this.PBL_btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PBL_btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PBL_btPrint.UseVisualStyleBackColor = true;
            this.PBL_btPrint.Click += new System.EventHandler(this.PBL_btPrint_Click);

            this.PBL_pbxEditProductLableFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBL_pbxEditProductLableFormat.Image = global::BradeLix.Properties.Resources.ico_edit02;
            this.PBL_pbxEditProductLableFormat.Location = new System.Drawing.Point(504, 36);
            this.PBL_pbxEditProductLableFormat.Name = "PBL_pbxEditProductLableFormat";
            this.PBL_pbxEditProductLableFormat.Size = new System.Drawing.Size(26, 26);
            this.PBL_pbxEditProductLableFormat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBL_pbxEditProductLableFormat.TabIndex = 33;
            this.PBL_pbxEditProductLableFormat.TabStop = false;
            this.toolTip1.SetToolTip(this.PBL_pbxEditProductLableFormat, "แก้ไขข้อมูลรูปแบบการพิมพ์ฉลากสินค้า");
            this.PBL_pbxEditProductLableFormat.MouseLeave += new System.EventHandler(this.PBL_pbxEditProductLableFormat_MouseLeave);
            this.PBL_pbxEditProductLableFormat.Click += new System.EventHandler(this.PBL_pbxEditProductLableFormat_Click);
            this.PBL_pbxEditProductLableFormat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PBL_pbxEditProductLableFormat_MouseDown);
            this.PBL_pbxEditProductLableFormat.MouseHover += new System.EventHandler(this.PBL_pbxEditProductLableFormat_MouseHover);
            this.PBL_pbxEditProductLableFormat.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PBL_pbxEditProductLableFormat_MouseUp);

            this.PBL_cboProductLabelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PBL_cboProductLabelFormat.FormattingEnabled = true;
            this.PBL_cboProductLabelFormat.Location = new System.Drawing.Point(156, 36);
            this.PBL_cboProductLabelFormat.Name = "PBL_cboProductLabelFormat";
            this.PBL_cboProductLabelFormat.Size = new System.Drawing.Size(336, 24);
            this.PBL_cboProductLabelFormat.TabIndex = 1;
            this.PBL_cboProductLabelFormat.SelectedIndexChanged += new System.EventHandler(this.PBL_cboProductLabelFormat_SelectedIndexChanged);

            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label88.Location = new System.Drawing.Point(21, 33);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(120, 32);
            this.label88.TabIndex = 0;
            this.label88.Text = "เลือกรูปแบบการพิมพ์\r\nฉลากสินค้า";

            this.PBL_pbxRemoveItemGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBL_pbxRemoveItemGroup.Image = global::BradeLix.Properties.Resources.ico_bin01_medium;
            this.PBL_pbxRemoveItemGroup.Location = new System.Drawing.Point(564, 81);
            this.PBL_pbxRemoveItemGroup.Name = "PBL_pbxRemoveItemGroup";
            this.PBL_pbxRemoveItemGroup.Size = new System.Drawing.Size(24, 25);
            this.PBL_pbxRemoveItemGroup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBL_pbxRemoveItemGroup.TabIndex = 28;
            this.PBL_pbxRemoveItemGroup.TabStop = false;
            this.toolTip1.SetToolTip(this.PBL_pbxRemoveItemGroup, "ลบกลุ่มสินค้า");
            this.PBL_pbxRemoveItemGroup.MouseLeave += new System.EventHandler(this.PBL_pbxRemoveItemGroup_MouseLeave);
            this.PBL_pbxRemoveItemGroup.Click += new System.EventHandler(this.PBL_pbxRemoveItemGroup_Click);
            this.PBL_pbxRemoveItemGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PBL_pbxRemoveItemGroup_MouseDown);
            this.PBL_pbxRemoveItemGroup.MouseHover += new System.EventHandler(this.PBL_pbxRemoveItemGroup_MouseHover);
            this.PBL_pbxRemoveItemGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PBL_pbxRemoveItemGroup_MouseUp);

            this.PBL_printPreviewControl.AutoZoom = false;
            this.PBL_printPreviewControl.Location = new System.Drawing.Point(608, 36);
            this.PBL_printPreviewControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PBL_printPreviewControl.Name = "PBL_printPreviewControl";
            this.PBL_printPreviewControl.Size = new System.Drawing.Size(376, 514);
            this.PBL_printPreviewControl.TabIndex = 7;
            this.PBL_printPreviewControl.Zoom = 0.42926239419588874D;

            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(21, 83);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(62, 16);
            this.label69.TabIndex = 2;
            this.label69.Text = "กลุ่มสินค้า";

            this.PBL_btNewItemGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBL_btNewItemGroup.FlatAppearance.BorderSize = 0;
            this.PBL_btNewItemGroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PBL_btNewItemGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PBL_btNewItemGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PBL_btNewItemGroup.Image = global::BradeLix.Properties.Resources.pic_bt_new;
            this.PBL_btNewItemGroup.Location = new System.Drawing.Point(501, 78);
            this.PBL_btNewItemGroup.Name = "PBL_btNewItemGroup";
            this.PBL_btNewItemGroup.Size = new System.Drawing.Size(29, 29);
            this.PBL_btNewItemGroup.TabIndex = 4;
            this.PBL_btNewItemGroup.TabStop = false;
            this.toolTip1.SetToolTip(this.PBL_btNewItemGroup, "สร้างกลุ่มสินค้าใหม่");
            this.PBL_btNewItemGroup.UseVisualStyleBackColor = true;
            this.PBL_btNewItemGroup.MouseLeave += new System.EventHandler(this.PBL_btNewItemGroup_MouseLeave);
            this.PBL_btNewItemGroup.Click += new System.EventHandler(this.PBL_btNewItemGroup_Click);
            this.PBL_btNewItemGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PBL_btNewItemGroup_MouseDown);
            this.PBL_btNewItemGroup.MouseHover += new System.EventHandler(this.PBL_btNewItemGroup_MouseHover);
            this.PBL_btNewItemGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PBL_btNewItemGroup_MouseUp);

            this.PBL_cboItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PBL_cboItemGroup.FormattingEnabled = true;
            this.PBL_cboItemGroup.Location = new System.Drawing.Point(156, 80);
            this.PBL_cboItemGroup.Name = "PBL_cboItemGroup";
            this.PBL_cboItemGroup.Size = new System.Drawing.Size(336, 24);
            this.PBL_cboItemGroup.TabIndex = 3;
            this.PBL_cboItemGroup.SelectedIndexChanged += new System.EventHandler(this.PBL_cboItemGroup_SelectedIndexChanged);

            this.PBL_printDocument.OriginAtMargins = true;
            this.PBL_printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PBL_printDocument_PrintPage);
            this.PBL_printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.PBL_printDocument_BeginPrint);

            this.toolTip1.AutoPopDelay = 120000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;

            this.toolTip3.BackColor = System.Drawing.Color.PaleGreen;
            this.toolTip3.IsBalloon = true;
            this.toolTip3.ShowAlways = true;
            this.toolTip3.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;

            this.PBL_pageSetupDialog.Document = this.PBL_printDocument;
            this.PBL_printPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.PBL_printPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.PBL_printPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.PBL_printPreviewDialog.Document = this.PBL_printDocument;
            this.PBL_printPreviewDialog.Enabled = true;
            this.PBL_printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("PBL_printPreviewDialog.Icon")));
            this.PBL_printPreviewDialog.Name = "PBL_printPreviewDialog";
            this.PBL_printPreviewDialog.Visible = false;
            this.PBL_printDialog.Document = this.PBL_printDocument;
            this.PBL_printDialog.UseEXDialog = true;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::BradeLix.Properties.Resources.BG_UserInterface01;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormItem";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;

            this.Load += new System.EventHandler(this.FormItem_Load);
            this.Shown += new System.EventHandler(this.FormItem_Shown);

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
            this.tabPageITT.ResumeLayout(false);
            this.tabPageITT.PerformLayout();
            this.UNT_gbx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ITT_dgvItemType)).EndInit();
            this.tabPageGEN.ResumeLayout(false);
            this.tabPageGEN.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GEN_dgvGenNameList)).EndInit();
            this.GEN_gbxSubAcc.ResumeLayout(false);
            this.GEN_gbxSubAcc.PerformLayout();
            this.GEN_panel1.ResumeLayout(false);
            this.GEN_panel1.PerformLayout();
            this.tabPageMAI.ResumeLayout(false);
            this.tabPageMAI.PerformLayout();
            this.MAI_panelSearch.ResumeLayout(false);
            this.MAI_panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MAI_dgvManufacImporterList)).EndInit();
            this.tabPageMED.ResumeLayout(false);
            this.tabPageMED.PerformLayout();
            this.MED_panelItemsDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxShowCreatedInfo)).EndInit();
            this.MED_panelShowCreatedInfo.ResumeLayout(false);
            this.MED_panelShowCreatedInfo.PerformLayout();
            this.MED_panelManufacImporter.ResumeLayout(false);
            this.MED_panelManufacImporter.PerformLayout();
            this.MED_gbxGenNameSubAcc.ResumeLayout(false);
            this.MED_groupBox_LotControl.ResumeLayout(false);
            this.MED_groupBox_LotControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxPointerTradeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxMnu_ItemList)).EndInit();
            this.MED_cmsItemList.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxPointerItemType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxItemCodeLock)).EndInit();
            this.MED_gbxExpiredAlert.ResumeLayout(false);
            this.MED_gbxExpiredAlert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_nudExpiredAlertDays2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_nudExpiredAlertDays1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MED_dgvItemList)).EndInit();
            this.MED_panel1.ResumeLayout(false);
            this.MED_panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_pbxILinkSyncItem)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MED_picItem)).EndInit();
            this.tabPageMTM.ResumeLayout(false);
            this.tabPageMTM.PerformLayout();
            this.MTM_groupBox_Attr.ResumeLayout(false);
            this.MTM_groupBox_Attr.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MTM_dgvMedTypeList)).EndInit();
            this.tabPageDMT.ResumeLayout(false);
            this.tabPageDMT.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_info2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_dgvTargetItem)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_info1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DMT_dgvSourceItem)).EndInit();
            this.tabPagePBL.ResumeLayout(false);
            this.tabPagePBL.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_pbxEditItemGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_dgvItemList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_pbxEditProductLableFormat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBL_pbxRemoveItemGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
