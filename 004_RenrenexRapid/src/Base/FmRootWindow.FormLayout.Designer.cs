using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Renrenex.Rapid;
using Renrenex.Rapid.BusinessObjects;
using Renrenex.Rapid.BusinessRules;
using Renrenex.Rapid.Generic;
using Renrenex.Rapid.Library;
using Renrenex.WindowsBase;

namespace Renrenex.Rapid.Base
{
    public partial class FmRootWindow
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmRootWindow));
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            this.toolStripConnectionStatus.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.connectionStatusContextMenuStrip.BackColor = Color.FromArgb(((Int32)(((Byte)(237)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))));
            this.connectionStatusContextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.cmRefreshCache,
                this.cmChangeConnection});
            this.connectionStatusContextMenuStrip.Name = "connectionStatusContextMenuStrip";
            this.connectionStatusContextMenuStrip.RenderMode = ToolStripRenderMode.System;
            this.connectionStatusContextMenuStrip.Size = new System.Drawing.Size(169, 48);
            // 
            // cmRefreshCache
            //
            this.cmRefreshCache.Name = "cmRefreshCache";
            this.cmRefreshCache.Size = new System.Drawing.Size(168, 22);
            this.cmRefreshCache.Text = "&Refresh Local Data";
            this.cmRefreshCache.Click += new EventHandler(this.cmRefreshCache_Click);
            // 
            // cmChangeConnection
            // 
            this.cmChangeConnection.Name = "cmChangeConnection";
            this.cmChangeConnection.Size = new System.Drawing.Size(168, 22);
            this.cmChangeConnection.Text = "Change &Connection";
            this.cmChangeConnection.Click += new EventHandler(this.cmChangeConnection_Click);
            // 
            // ctrlTipProviderSettings
            // 
            this.ctrlTipProviderSettings.Opacity = 0.9;
            visualTipOfficeRenderer1.BackColor = Color.FromArgb(((Int32)(((Byte)(255)))), ((Int32)(((Byte)(255)))), ((Int32)(((Byte)(254)))));
            visualTipOfficeRenderer1.BackColorGradient = Color.FromArgb(((Int32)(((Byte)(216)))), ((Int32)(((Byte)(216)))), ((Int32)(((Byte)(216)))));
            visualTipOfficeRenderer1.BorderColor = Color.FromArgb(((Int32)(((Byte)(117)))), ((Int32)(((Byte)(117)))), ((Int32)(((Byte)(117)))));
            this.ctrlTipProviderSettings.Renderer = visualTipOfficeRenderer1;
            this.ctrlTipProviderSettings.Shadow = Skybound.VisualTips.VisualTipShadow.Soft;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1014, 702);
            this.Controls.Add(this.ctrlBasePanel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1022, 736);
            this.Name = "FmRootWindow";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "inFlow Inventory";
            this.ctrlBasePanel.ResumeLayout(false);
            this.ctrlSidebarMainPanel.ResumeLayout(false);
            this.ctrlSidebarMainSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlSidebarMainSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlSidebarMainSplitPanel.ResumeLayout(false);
            this.ctrlReportsModuleMainbar.Panel1.ResumeLayout(false);
            this.ctrlReportsModuleMainbar.Panel1.PerformLayout();
            this.ctrlReportsModuleMainbar.Panel2.ResumeLayout(false);
            this.ctrlReportsModuleMainbar.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            this.ctrlCustomPanel31.ResumeLayout(false);
            this.ctrlCustomPanel32.ResumeLayout(false);
            this.ctrlCustomPanel32.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconCustomizeReports)).EndInit();
            this.ctrlCustomPanel33.ResumeLayout(false);
            this.ctrlCustomPanel33.PerformLayout();
            this.ctrlCustomPanel34.ResumeLayout(false);
            this.ctrlCustomPanel35.ResumeLayout(false);
            this.ctrlCustomPanel35.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewReportsList)).EndInit();
            this.ctrlCustomPanel36.ResumeLayout(false);
            this.ctrlCustomPanel36.PerformLayout();
            this.ctrlInventoryModuleMainbar.Panel1.ResumeLayout(false);
            this.ctrlInventoryModuleMainbar.Panel1.PerformLayout();
            this.ctrlInventoryModuleMainbar.Panel2.ResumeLayout(false);
            this.ctrlInventoryModuleMainbar.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.ctrlCustomPanel14.ResumeLayout(false);
            this.ctrlCustomPanel15.ResumeLayout(false);
            this.ctrlCustomPanel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconAdjustStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconTransferStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconCountStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconReorderStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewProduct)).EndInit();
            this.ctrlCustomPanel16.ResumeLayout(false);
            this.ctrlCustomPanel16.PerformLayout();
            this.ctrlCustomPanel17.ResumeLayout(false);
            this.ctrlCustomPanel18.ResumeLayout(false);
            this.ctrlCustomPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewProductCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewCurrentStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewProduct)).EndInit();
            this.ctrlCustomPanel19.ResumeLayout(false);
            this.ctrlCustomPanel19.PerformLayout();
            this.ctrlPurchaseModuleMainbar.Panel1.ResumeLayout(false);
            this.ctrlPurchaseModuleMainbar.Panel1.PerformLayout();
            this.ctrlPurchaseModuleMainbar.Panel2.ResumeLayout(false);
            this.ctrlPurchaseModuleMainbar.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.ctrlCustomPanel7.ResumeLayout(false);
            this.ctrlCustomPanel9.ResumeLayout(false);
            this.ctrlCustomPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconPayOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconReceiveForAnOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewPurchaseOrder)).EndInit();
            this.ctrlCustomPanel10.ResumeLayout(false);
            this.ctrlCustomPanel10.PerformLayout();
            this.ctrlCustomPanel11.ResumeLayout(false);
            this.ctrlCustomPanel12.ResumeLayout(false);
            this.ctrlCustomPanel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewVendor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewPurchaseOrder)).EndInit();
            this.ctrlCustomPanel13.ResumeLayout(false);
            this.ctrlCustomPanel13.PerformLayout();
            this.ctrlSalesModuleMainbar.Panel1.ResumeLayout(false);
            this.ctrlSalesModuleMainbar.Panel1.PerformLayout();
            this.ctrlSalesModuleMainbar.Panel2.ResumeLayout(false);
            this.ctrlSalesModuleMainbar.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            this.ctrlCustomPanel5.ResumeLayout(false);
            this.ctrlCustomPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconProcessOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconInvoiceOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewInvoiceWOOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewSalesOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewQuote)).EndInit();
            this.ctrlCustomPanel4.ResumeLayout(false);
            this.ctrlCustomPanel4.PerformLayout();
            this.ctrlCustomPanel6.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewSalesOrder)).EndInit();
            this.ctrlCustomPanel8.ResumeLayout(false);
            this.ctrlCustomPanel8.PerformLayout();
            this.ctrlHomeModuleMainbar.Panel1.ResumeLayout(false);
            this.ctrlHomeModuleMainbar.Panel1.PerformLayout();
            this.ctrlHomeModuleMainbar.Panel2.ResumeLayout(false);
            this.ctrlHomeModuleMainbar.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.ctrlCustomPanel25.ResumeLayout(false);
            this.ctrlCustomPanel26.ResumeLayout(false);
            this.ctrlCustomPanel26.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconBackupData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconExportData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconImportData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconChangeUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconUpgradeinFlow)).EndInit();
            this.ctrlCustomPanel27.ResumeLayout(false);
            this.ctrlCustomPanel27.PerformLayout();
            this.ctrlCustomPanel28.ResumeLayout(false);
            this.ctrlCustomPanel29.ResumeLayout(false);
            this.ctrlCustomPanel29.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewHelpCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewSettings)).EndInit();
            this.ctrlCustomPanel30.ResumeLayout(false);
            this.ctrlCustomPanel30.PerformLayout();
            this.ctrlCustomPanel24.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnReports)).EndInit();
            this.ctrlCustomPanel23.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnInventory)).EndInit();
            this.ctrlCustomPanel22.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnPurchase)).EndInit();
            this.ctrlCustomPanel21.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnSales)).EndInit();
            this.ctrlCustomerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnHome)).EndInit();
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ctrlTopmostToolbar.ResumeLayout(false);
            this.ctrlTopmostToolbar.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ctrlCustomPanel20.ResumeLayout(false);
            this.ctrlCustomPanel20.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.connectionStatusContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
