/*
 * Continues the form's designer setup: styles the sidebar task links, attaches each link's tooltip
 * and Click handler, and nests the module bars in split containers. Every field it touches must
 * already be constructed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using System.Windows.Forms;
using Skybound.VisualTips;

using CrystalDecisions.CrystalReports.Engine;

using Renrenex.Rapid;
using Renrenex.Rapid.Editions;
using Renrenex.Rapid.Licensing;
using Renrenex.Rapid.Modularity;
using Renrenex.Rapid.Modules;
using Renrenex.Rapid.Options;
using Renrenex.Rapid.Report;
using Renrenex.Rapid.ResourceUsage;
using Renrenex.Rapid.Security;
using Renrenex.Rapid.Settings;
using Renrenex.Rapid.UX;
using Renrenex.Tools;

namespace Renrenex.Rapid.Base
{
    public partial class FmRootWindow : System.Windows.Forms.Form, IInitializeClass, IFormWithStatusBar, ISecuredControl, IControlByEdition, IControlByOptions
    {

        #region Form Designer

        /// <summary>
        /// Each task's icon and link share one Click handler. Icon images load by key from the
        /// form's resources.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRootWindow));
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer2 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();

            // 
            // ctrlLnkNewQuote
            // 
            this.ctrlLnkNewQuote.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkNewQuote.AutoSize = true;
            this.ctrlLnkNewQuote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkNewQuote.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkNewQuote.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkNewQuote.Location = new System.Drawing.Point(18, 10);
            this.ctrlLnkNewQuote.Name = "ctrlLnkNewQuote";
            this.ctrlLnkNewQuote.Size = new System.Drawing.Size(67, 13);
            this.ctrlLnkNewQuote.TabIndex = 0;
            this.ctrlLnkNewQuote.TabStop = true;
            this.ctrlLnkNewQuote.Text = "New Quote";
            visualTip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip1.Text = "Create a new sales quotation to give to a customer when they inquire about prices" +
                ".";
            this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkNewQuote, visualTip1);
            this.ctrlLnkNewQuote.Click += new System.EventHandler(this.ctrlNewSalesQuote_Click);
            // 
            // ctrlLnkViewCustomer
            // 
            this.ctrlLnkViewCustomer.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewCustomer.AutoSize = true;
            this.ctrlLnkViewCustomer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkViewCustomer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkViewCustomer.LinkColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlLnkViewCustomer.Location = new System.Drawing.Point(19, 34);
            this.ctrlLnkViewCustomer.Name = "ctrlLnkViewCustomer";
            this.ctrlLnkViewCustomer.Size = new System.Drawing.Size(68, 13);
            this.ctrlLnkViewCustomer.TabIndex = 1;
            this.ctrlLnkViewCustomer.TabStop = true;
            this.ctrlLnkViewCustomer.Text = "Customers";
            visualTip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip2.Text = "View your list of customers.";
            this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkViewCustomer, visualTip2);
            this.ctrlLnkViewCustomer.Click += new System.EventHandler(this.ctrlViewLabelCustomer_Click);
            // 
            // ctrlLnkViewSalesOrder
            // 
            this.ctrlLnkViewSalesOrder.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewSalesOrder.AutoSize = true;
            this.ctrlLnkViewSalesOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkViewSalesOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkViewSalesOrder.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewSalesOrder.Location = new System.Drawing.Point(19, 10);
            this.ctrlLnkViewSalesOrder.Name = "ctrlLnkViewSalesOrder";
            this.ctrlLnkViewSalesOrder.Size = new System.Drawing.Size(78, 13);
            this.ctrlLnkViewSalesOrder.TabIndex = 0;
            this.ctrlLnkViewSalesOrder.TabStop = true;
            this.ctrlLnkViewSalesOrder.Text = "Sales Orders";
            visualTip3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip3.Text = "View existing sales orders.";
            this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkViewSalesOrder, visualTip3);
            this.ctrlLnkViewSalesOrder.Click += new System.EventHandler(this.ctrlViewLabelSalesOrder_Click);
            // 
            // ctrlTipProviderReport
            // 
            this.ctrlTipProviderReport.InitialDelay = 800;
            this.ctrlTipProviderReport.Opacity = 0.9D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(210)))), ((int)(((byte)(238)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(109)))), ((int)(((byte)(179)))));
            this.ctrlTipProviderReport.Renderer = visualTipOfficeRenderer1;
            this.ctrlTipProviderReport.ReshowDelay = 800;
            this.ctrlTipProviderReport.Shadow = Skybound.VisualTips.VisualTipShadow.Bottom;
            // 
            // ctrlLnkCustomizeReports
            // 
            this.ctrlLnkCustomizeReports.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkCustomizeReports.AutoSize = true;
            this.ctrlLnkCustomizeReports.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkCustomizeReports.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkCustomizeReports.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkCustomizeReports.Location = new System.Drawing.Point(18, 10);
            this.ctrlLnkCustomizeReports.Name = "ctrlLnkCustomizeReports";
            this.ctrlLnkCustomizeReports.Size = new System.Drawing.Size(69, 26);
            this.ctrlLnkCustomizeReports.TabIndex = 0;
            this.ctrlLnkCustomizeReports.TabStop = true;
            this.ctrlLnkCustomizeReports.Text = "Customize \r\n Reports";
            visualTip4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip4.Text = "Customize your reports for your company.";
            this.ctrlTipProviderReport.SetVisualTip(this.ctrlLnkCustomizeReports, visualTip4);
            this.ctrlLnkCustomizeReports.Click += new System.EventHandler(this.ctrlCustomizeReport_Click);
            // 
            // ctrlLnkViewReportsList
            // 
            this.ctrlLnkViewReportsList.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewReportsList.AutoSize = true;
            this.ctrlLnkViewReportsList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkViewReportsList.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkViewReportsList.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewReportsList.Location = new System.Drawing.Point(19, 10);
            this.ctrlLnkViewReportsList.Name = "ctrlLnkViewReportsList";
            this.ctrlLnkViewReportsList.Size = new System.Drawing.Size(69, 13);
            this.ctrlLnkViewReportsList.TabIndex = 0;
            this.ctrlLnkViewReportsList.TabStop = true;
            this.ctrlLnkViewReportsList.Text = "Report List";
            visualTip5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip5.Text = "View a list of reports offered by inFlow.";
            this.ctrlTipProviderReport.SetVisualTip(this.ctrlLnkViewReportsList, visualTip5);
            this.ctrlLnkViewReportsList.Click += new System.EventHandler(this.ctrlViewReportsList_Click);
            // 
            // ctrlTipProviderHome
            // 
            this.ctrlTipProviderHome.Opacity = 0.9D;
            visualTipOfficeRenderer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer2.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(235)))), ((int)(((byte)(254)))));
            visualTipOfficeRenderer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(138)))), ((int)(((byte)(195)))));
            this.ctrlTipProviderHome.Renderer = visualTipOfficeRenderer2;
            this.ctrlTipProviderHome.Shadow = Skybound.VisualTips.VisualTipShadow.Bottom;
            // 
            // ctrlLnkBackupData
            // 
            this.ctrlLnkBackupData.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkBackupData.AutoSize = true;
            this.ctrlLnkBackupData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkBackupData.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkBackupData.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkBackupData.Location = new System.Drawing.Point(19, 82);
            this.ctrlLnkBackupData.Name = "ctrlLnkBackupData";
            this.ctrlLnkBackupData.Size = new System.Drawing.Size(78, 13);
            this.ctrlLnkBackupData.TabIndex = 3;
            this.ctrlLnkBackupData.TabStop = true;
            this.ctrlLnkBackupData.Text = "Backup Data";
            visualTip6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip6.Text = "Create a backup of your inFlow database.";
            this.ctrlTipProviderHome.SetVisualTip(this.ctrlLnkBackupData, visualTip6);
            this.ctrlLnkBackupData.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
            // 
            // ctrlLnkExportData
            // 
            this.ctrlLnkExportData.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkExportData.AutoSize = true;
            this.ctrlLnkExportData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkExportData.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkExportData.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkExportData.Location = new System.Drawing.Point(19, 59);
            this.ctrlLnkExportData.Name = "ctrlLnkExportData";
            this.ctrlLnkExportData.Size = new System.Drawing.Size(74, 13);
            this.ctrlLnkExportData.TabIndex = 2;
            this.ctrlLnkExportData.TabStop = true;
            this.ctrlLnkExportData.Text = "Export Data";
            visualTip7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip7.Text = "Export Customer, Vendor, or Product data from inFlow to an external source.";
            this.ctrlTipProviderHome.SetVisualTip(this.ctrlLnkExportData, visualTip7);
            this.ctrlLnkExportData.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // ctrlLnkImportData
            // 
            this.ctrlLnkImportData.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkImportData.AutoSize = true;
            this.ctrlLnkImportData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkImportData.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkImportData.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkImportData.Location = new System.Drawing.Point(19, 34);
            this.ctrlLnkImportData.Name = "ctrlLnkImportData";
            this.ctrlLnkImportData.Size = new System.Drawing.Size(77, 13);
            this.ctrlLnkImportData.TabIndex = 1;
            this.ctrlLnkImportData.TabStop = true;
            this.ctrlLnkImportData.Text = "Import Data";
            visualTip8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip8.Text = "Import customer, vendor, or product data from an external source into inFlow.";
            this.ctrlTipProviderHome.SetVisualTip(this.ctrlLnkImportData, visualTip8);
            this.ctrlLnkImportData.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // ctrlLnkChangeUser
            // 
            this.ctrlLnkChangeUser.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkChangeUser.AutoSize = true;
            this.ctrlLnkChangeUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkChangeUser.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkChangeUser.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkChangeUser.Location = new System.Drawing.Point(19, 10);
            this.ctrlLnkChangeUser.Name = "ctrlLnkChangeUser";
            this.ctrlLnkChangeUser.Size = new System.Drawing.Size(78, 13);
            this.ctrlLnkChangeUser.TabIndex = 0;
            this.ctrlLnkChangeUser.TabStop = true;
            this.ctrlLnkChangeUser.Text = "Change User";
            visualTip9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip9.Text = "Log out of your current inFlow session and log in as another user.";
            this.ctrlTipProviderHome.SetVisualTip(this.ctrlLnkChangeUser, visualTip9);
            this.ctrlLnkChangeUser.Click += new System.EventHandler(this.changeUserToolStripMenuItem_Click);
            // 
            // ctrlLnkUpgradeinFlow
            // 
            this.ctrlLnkUpgradeinFlow.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkUpgradeinFlow.AutoSize = true;
            this.ctrlLnkUpgradeinFlow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkUpgradeinFlow.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkUpgradeinFlow.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkUpgradeinFlow.Location = new System.Drawing.Point(19, 106);
            this.ctrlLnkUpgradeinFlow.Name = "ctrlLnkUpgradeinFlow";
            this.ctrlLnkUpgradeinFlow.Size = new System.Drawing.Size(93, 13);
            this.ctrlLnkUpgradeinFlow.TabIndex = 4;
            this.ctrlLnkUpgradeinFlow.TabStop = true;
            this.ctrlLnkUpgradeinFlow.Text = "Upgrade inFlow";
            visualTip10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip10.Text = "Upgrade inFlow to the standard edition.";
            this.ctrlTipProviderHome.SetVisualTip(this.ctrlLnkUpgradeinFlow, visualTip10);
            this.ctrlLnkUpgradeinFlow.Click += new System.EventHandler(this.upgradeToPremiumEditionToolStripMenuItem_Click);
            // 
            // ctrlLnkViewHelpCenter
            // 
            this.ctrlLnkViewHelpCenter.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewHelpCenter.AutoSize = true;
            this.ctrlLnkViewHelpCenter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkViewHelpCenter.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkViewHelpCenter.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewHelpCenter.Location = new System.Drawing.Point(19, 34);
            this.ctrlLnkViewHelpCenter.Name = "ctrlLnkViewHelpCenter";
            this.ctrlLnkViewHelpCenter.Size = new System.Drawing.Size(73, 13);
            this.ctrlLnkViewHelpCenter.TabIndex = 1;
            this.ctrlLnkViewHelpCenter.TabStop = true;
            this.ctrlLnkViewHelpCenter.Text = "Help Center";
            visualTip11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip11.Text = "View or add help content at the Help Center.";
            this.ctrlTipProviderHome.SetVisualTip(this.ctrlLnkViewHelpCenter, visualTip11);
            this.ctrlLnkViewHelpCenter.Click += new System.EventHandler(this.helpCenterToolStripMenuItem_Click);
            // 
            // ctrlLnkViewSettings
            // 
            this.ctrlLnkViewSettings.ActiveLinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewSettings.AutoSize = true;
            this.ctrlLnkViewSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLnkViewSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlLnkViewSettings.LinkColor = System.Drawing.Color.White;
            this.ctrlLnkViewSettings.Location = new System.Drawing.Point(19, 10);
            this.ctrlLnkViewSettings.Name = "ctrlLnkViewSettings";
            this.ctrlLnkViewSettings.Size = new System.Drawing.Size(54, 13);
            this.ctrlLnkViewSettings.TabIndex = 0;
            this.ctrlLnkViewSettings.TabStop = true;
            this.ctrlLnkViewSettings.Text = "Settings";
            visualTip12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip12.Text = "Modify your settings and preferences.";
            this.ctrlTipProviderHome.SetVisualTip(this.ctrlLnkViewSettings, visualTip12);
            this.ctrlLnkViewSettings.Click += new System.EventHandler(this.editCompanyInfoToolStripMenuItem_Click);
            // 
            // ctrlBasePanel
            // 
            this.ctrlBasePanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlBasePanel.Controls.Add(this.ctrlMainPanel);
            this.ctrlBasePanel.Controls.Add(this.ctrlSidebarMainPanel);
            this.ctrlBasePanel.Controls.Add(this.ctrlCustomPanel1);
            this.ctrlBasePanel.Controls.Add(this.ctrlCustomPanel20);
            this.ctrlBasePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlBasePanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlBasePanel.Name = "ctrlBasePanel";
            this.ctrlBasePanel.Size = new System.Drawing.Size(1014, 702);
            this.ctrlBasePanel.StickyParent = null;
            this.ctrlBasePanel.TabIndex = 0;
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(147)))), ((int)(((byte)(53)))));
            this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainPanel.Location = new System.Drawing.Point(650, 23);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Padding = new System.Windows.Forms.Padding(0, 4, 4, 4);
            this.ctrlMainPanel.Size = new System.Drawing.Size(364, 654);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 0;
            // 
            // ctrlSidebarMainPanel
            // 
            this.ctrlSidebarMainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(147)))), ((int)(((byte)(53)))));
            this.ctrlSidebarMainPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlSidebarMainPanel.Controls.Add(this.ctrlSidebarMainSplitPanel);
            this.ctrlSidebarMainPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlSidebarMainPanel.Location = new System.Drawing.Point(0, 23);
            this.ctrlSidebarMainPanel.Name = "ctrlSidebarMainPanel";
            this.ctrlSidebarMainPanel.Size = new System.Drawing.Size(650, 654);
            this.ctrlSidebarMainPanel.StickyParent = null;
            this.ctrlSidebarMainPanel.TabIndex = 9;
            // 
            // ctrlSidebarMainSplitPanel
            // 
            this.ctrlSidebarMainSplitPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSidebarMainSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSidebarMainSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.ctrlSidebarMainSplitPanel.IsSplitterFixed = true;
            this.ctrlSidebarMainSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlSidebarMainSplitPanel.Name = "ctrlSidebarMainSplitPanel";
            this.ctrlSidebarMainSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlSidebarMainSplitPanel.Panel1
            // 
            this.ctrlSidebarMainSplitPanel.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSidebarMainSplitPanel.Panel1.Controls.Add(this.ctrlReportsModuleMainbar);
            this.ctrlSidebarMainSplitPanel.Panel1.Controls.Add(this.ctrlInventoryModuleMainbar);
            this.ctrlSidebarMainSplitPanel.Panel1.Controls.Add(this.ctrlPurchaseModuleMainbar);
            this.ctrlSidebarMainSplitPanel.Panel1.Controls.Add(this.ctrlSalesModuleMainbar);
            this.ctrlSidebarMainSplitPanel.Panel1.Controls.Add(this.ctrlHomeModuleMainbar);
            // 
            // ctrlSidebarMainSplitPanel.Panel2
            // 
            this.ctrlSidebarMainSplitPanel.Panel2.Controls.Add(this.ctrlCustomPanel24);
            this.ctrlSidebarMainSplitPanel.Panel2.Controls.Add(this.ctrlCustomPanel23);
            this.ctrlSidebarMainSplitPanel.Panel2.Controls.Add(this.ctrlCustomPanel22);
            this.ctrlSidebarMainSplitPanel.Panel2.Controls.Add(this.ctrlCustomPanel21);
            this.ctrlSidebarMainSplitPanel.Panel2.Controls.Add(this.ctrlCustomerPanel);
            this.ctrlSidebarMainSplitPanel.Size = new System.Drawing.Size(650, 654);
            this.ctrlSidebarMainSplitPanel.SplitterDistance = 485;
            this.ctrlSidebarMainSplitPanel.TabIndex = 0;
            // 
            // ctrlReportsModuleMainbar
            // 
            this.ctrlReportsModuleMainbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlReportsModuleMainbar.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlReportsModuleMainbar.IsSplitterFixed = true;
            this.ctrlReportsModuleMainbar.Location = new System.Drawing.Point(512, 0);
            this.ctrlReportsModuleMainbar.Name = "ctrlReportsModuleMainbar";
            this.ctrlReportsModuleMainbar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlReportsModuleMainbar.Panel1
            // 
            this.ctrlReportsModuleMainbar.Panel1.Controls.Add(this.label4);
            // 
            // ctrlReportsModuleMainbar.Panel2
            // 
            this.ctrlReportsModuleMainbar.Panel2.Controls.Add(this.splitContainer7);
            this.ctrlReportsModuleMainbar.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ctrlReportsModuleMainbar.Size = new System.Drawing.Size(128, 485);
            this.ctrlReportsModuleMainbar.SplitterDistance = 39;
            this.ctrlReportsModuleMainbar.SplitterWidth = 1;
            this.ctrlReportsModuleMainbar.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(2, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 25);
            this.label4.TabIndex = 4;
            this.label4.Text = "Reports";
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(4, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.ctrlCustomPanel31);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.ctrlCustomPanel34);
            this.splitContainer7.Size = new System.Drawing.Size(120, 445);
            this.splitContainer7.SplitterDistance = 211;
            this.splitContainer7.TabIndex = 0;
            // 
            // ctrlCustomPanel31
            // 
            this.ctrlCustomPanel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel31.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel31.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel31.Controls.Add(this.ctrlCustomPanel32);
            this.ctrlCustomPanel31.Controls.Add(this.ctrlCustomPanel33);
            this.ctrlCustomPanel31.Curvature = 4;
            this.ctrlCustomPanel31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel31.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel31.Name = "ctrlCustomPanel31";
            this.ctrlCustomPanel31.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlCustomPanel31.Size = new System.Drawing.Size(120, 211);
            this.ctrlCustomPanel31.StickyParent = null;
            this.ctrlCustomPanel31.TabIndex = 2;
            // 
            // ctrlCustomPanel32
            // 
            this.ctrlCustomPanel32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(86)))), ((int)(((byte)(147)))));
            this.ctrlCustomPanel32.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel32.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel32.Controls.Add(this.ctrlLnkCustomizeReports);
            this.ctrlCustomPanel32.Controls.Add(this.ctrlIconCustomizeReports);
            this.ctrlCustomPanel32.Curvature = 4;
            this.ctrlCustomPanel32.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomRightCurve;
            this.ctrlCustomPanel32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel32.Location = new System.Drawing.Point(2, 34);
            this.ctrlCustomPanel32.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel32.Name = "ctrlCustomPanel32";
            this.ctrlCustomPanel32.Size = new System.Drawing.Size(116, 175);
            this.ctrlCustomPanel32.StickyParent = null;
            this.ctrlCustomPanel32.TabIndex = 0;
            // 
            // ctrlIconCustomizeReports
            // 
            this.ctrlIconCustomizeReports.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconCustomizeReports.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconCustomizeReports.BackgroundImage")));
            this.ctrlIconCustomizeReports.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconCustomizeReports.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconCustomizeReports.Location = new System.Drawing.Point(4, 15);
            this.ctrlIconCustomizeReports.Name = "ctrlIconCustomizeReports";
            this.ctrlIconCustomizeReports.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconCustomizeReports.TabIndex = 3;
            this.ctrlIconCustomizeReports.TabStop = false;
            this.ctrlIconCustomizeReports.Click += new System.EventHandler(this.ctrlCustomizeReport_Click);
            // 
            // ctrlCustomPanel33
            // 
            this.ctrlCustomPanel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(65)))), ((int)(((byte)(89)))));
            this.ctrlCustomPanel33.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel33.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel33.Controls.Add(this.label5);
            this.ctrlCustomPanel33.Curvature = 4;
            this.ctrlCustomPanel33.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopRightCurve;
            this.ctrlCustomPanel33.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCustomPanel33.Location = new System.Drawing.Point(2, 2);
            this.ctrlCustomPanel33.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel33.Name = "ctrlCustomPanel33";
            this.ctrlCustomPanel33.Size = new System.Drawing.Size(116, 32);
            this.ctrlCustomPanel33.StickyParent = null;
            this.ctrlCustomPanel33.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(6, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "Tasks";
            // 
            // ctrlCustomPanel34
            // 
            this.ctrlCustomPanel34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel34.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel34.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel34.Controls.Add(this.ctrlCustomPanel35);
            this.ctrlCustomPanel34.Controls.Add(this.ctrlCustomPanel36);
            this.ctrlCustomPanel34.Curvature = 4;
            this.ctrlCustomPanel34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel34.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel34.Name = "ctrlCustomPanel34";
            this.ctrlCustomPanel34.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlCustomPanel34.Size = new System.Drawing.Size(120, 230);
            this.ctrlCustomPanel34.StickyParent = null;
            this.ctrlCustomPanel34.TabIndex = 3;
            // 
            // ctrlCustomPanel35
            // 
            this.ctrlCustomPanel35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(86)))), ((int)(((byte)(147)))));
            this.ctrlCustomPanel35.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel35.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel35.Controls.Add(this.ctrlLnkViewReportsList);
            this.ctrlCustomPanel35.Controls.Add(this.ctrlIconViewReportsList);
            this.ctrlCustomPanel35.Curvature = 4;
            this.ctrlCustomPanel35.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomRightCurve;
            this.ctrlCustomPanel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel35.Location = new System.Drawing.Point(2, 34);
            this.ctrlCustomPanel35.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel35.Name = "ctrlCustomPanel35";
            this.ctrlCustomPanel35.Size = new System.Drawing.Size(116, 194);
            this.ctrlCustomPanel35.StickyParent = null;
            this.ctrlCustomPanel35.TabIndex = 3;
            // 
            // ctrlIconViewReportsList
            // 
            this.ctrlIconViewReportsList.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconViewReportsList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewReportsList.BackgroundImage")));
            this.ctrlIconViewReportsList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconViewReportsList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconViewReportsList.Location = new System.Drawing.Point(4, 9);
            this.ctrlIconViewReportsList.Name = "ctrlIconViewReportsList";
            this.ctrlIconViewReportsList.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconViewReportsList.TabIndex = 3;
            this.ctrlIconViewReportsList.TabStop = false;
            this.ctrlIconViewReportsList.Click += new System.EventHandler(this.ctrlViewReportsList_Click);
            // 
            // ctrlCustomPanel36
            // 
            this.ctrlCustomPanel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(65)))), ((int)(((byte)(89)))));
            this.ctrlCustomPanel36.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel36.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(114)))), ((int)(((byte)(161)))));
            this.ctrlCustomPanel36.Controls.Add(this.label14);
            this.ctrlCustomPanel36.Curvature = 4;
            this.ctrlCustomPanel36.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopRightCurve;
            this.ctrlCustomPanel36.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCustomPanel36.Location = new System.Drawing.Point(2, 2);
            this.ctrlCustomPanel36.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel36.Name = "ctrlCustomPanel36";
            this.ctrlCustomPanel36.Size = new System.Drawing.Size(116, 32);
            this.ctrlCustomPanel36.StickyParent = null;
            this.ctrlCustomPanel36.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(6, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(45, 18);
            this.label14.TabIndex = 4;
            this.label14.Text = "View";
            // 
            // ctrlInventoryModuleMainbar
            // 
            this.ctrlInventoryModuleMainbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlInventoryModuleMainbar.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlInventoryModuleMainbar.IsSplitterFixed = true;
            this.ctrlInventoryModuleMainbar.Location = new System.Drawing.Point(384, 0);
            this.ctrlInventoryModuleMainbar.Name = "ctrlInventoryModuleMainbar";
            this.ctrlInventoryModuleMainbar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlInventoryModuleMainbar.Panel1
            // 
            this.ctrlInventoryModuleMainbar.Panel1.Controls.Add(this.label11);
            // 
            // ctrlInventoryModuleMainbar.Panel2
            // 
            this.ctrlInventoryModuleMainbar.Panel2.Controls.Add(this.splitContainer4);
            this.ctrlInventoryModuleMainbar.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ctrlInventoryModuleMainbar.Size = new System.Drawing.Size(128, 485);
            this.ctrlInventoryModuleMainbar.SplitterDistance = 39;
            this.ctrlInventoryModuleMainbar.SplitterWidth = 1;
            this.ctrlInventoryModuleMainbar.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(2, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 25);
            this.label11.TabIndex = 4;
            this.label11.Text = "Inventory";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(4, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.ctrlCustomPanel14);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.ctrlCustomPanel17);
            this.splitContainer4.Size = new System.Drawing.Size(120, 445);
            this.splitContainer4.SplitterDistance = 211;
            this.splitContainer4.TabIndex = 0;
            // 
            // ctrlCustomPanel14
            // 
            this.ctrlCustomPanel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel14.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel14.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel14.Controls.Add(this.ctrlCustomPanel15);
            this.ctrlCustomPanel14.Controls.Add(this.ctrlCustomPanel16);
            this.ctrlCustomPanel14.Curvature = 4;
            this.ctrlCustomPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel14.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel14.Name = "ctrlCustomPanel14";
            this.ctrlCustomPanel14.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlCustomPanel14.Size = new System.Drawing.Size(120, 211);
            this.ctrlCustomPanel14.StickyParent = null;
            this.ctrlCustomPanel14.TabIndex = 2;
            // 
            // ctrlCustomPanel15
            // 
            this.ctrlCustomPanel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(97)))), ((int)(((byte)(162)))));
            this.ctrlCustomPanel15.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel15.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel15.Controls.Add(this.ctrlLnkAdjustStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlIconAdjustStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlLnkTransferStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlLnkCountStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlLnkReorderStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlLnkNewProduct);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlIconTransferStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlIconCountStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlIconReorderStock);
            this.ctrlCustomPanel15.Controls.Add(this.ctrlIconNewProduct);
            this.ctrlCustomPanel15.Curvature = 4;
            this.ctrlCustomPanel15.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomRightCurve;
            this.ctrlCustomPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel15.Location = new System.Drawing.Point(2, 34);
            this.ctrlCustomPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel15.Name = "ctrlCustomPanel15";
            this.ctrlCustomPanel15.Size = new System.Drawing.Size(116, 175);
            this.ctrlCustomPanel15.StickyParent = null;
            this.ctrlCustomPanel15.TabIndex = 0;
            // 
            // ctrlIconAdjustStock
            // 
            this.ctrlIconAdjustStock.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconAdjustStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconAdjustStock.BackgroundImage")));
            this.ctrlIconAdjustStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconAdjustStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconAdjustStock.Location = new System.Drawing.Point(4, 81);
            this.ctrlIconAdjustStock.Name = "ctrlIconAdjustStock";
            this.ctrlIconAdjustStock.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconAdjustStock.TabIndex = 16;
            this.ctrlIconAdjustStock.TabStop = false;
            this.ctrlIconAdjustStock.Click += new System.EventHandler(this.ctrlAdjustStock_Click);
            // 
            // ctrlIconTransferStock
            // 
            this.ctrlIconTransferStock.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconTransferStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconTransferStock.BackgroundImage")));
            this.ctrlIconTransferStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconTransferStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconTransferStock.Location = new System.Drawing.Point(4, 57);
            this.ctrlIconTransferStock.Name = "ctrlIconTransferStock";
            this.ctrlIconTransferStock.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconTransferStock.TabIndex = 10;
            this.ctrlIconTransferStock.TabStop = false;
            this.ctrlIconTransferStock.Click += new System.EventHandler(this.ctrlTransferStock_Click);
            // 
            // ctrlIconCountStock
            // 
            this.ctrlIconCountStock.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconCountStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconCountStock.BackgroundImage")));
            this.ctrlIconCountStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconCountStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconCountStock.Location = new System.Drawing.Point(4, 32);
            this.ctrlIconCountStock.Name = "ctrlIconCountStock";
            this.ctrlIconCountStock.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconCountStock.TabIndex = 8;
            this.ctrlIconCountStock.TabStop = false;
            this.ctrlIconCountStock.Click += new System.EventHandler(this.ctrlCountStock_Click);
            // 
            // ctrlIconReorderStock
            // 
            this.ctrlIconReorderStock.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconReorderStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconReorderStock.BackgroundImage")));
            this.ctrlIconReorderStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconReorderStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconReorderStock.Location = new System.Drawing.Point(4, 8);
            this.ctrlIconReorderStock.Name = "ctrlIconReorderStock";
            this.ctrlIconReorderStock.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconReorderStock.TabIndex = 6;
            this.ctrlIconReorderStock.TabStop = false;
            this.ctrlIconReorderStock.Click += new System.EventHandler(this.ctrlReorderStock_Click);
            // 
            // ctrlIconNewProduct
            // 
            this.ctrlIconNewProduct.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconNewProduct.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconNewProduct.BackgroundImage")));
            this.ctrlIconNewProduct.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconNewProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconNewProduct.Location = new System.Drawing.Point(4, 105);
            this.ctrlIconNewProduct.Name = "ctrlIconNewProduct";
            this.ctrlIconNewProduct.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconNewProduct.TabIndex = 3;
            this.ctrlIconNewProduct.TabStop = false;
            this.ctrlIconNewProduct.Click += new System.EventHandler(this.ctrlNewProduct_Click);
            // 
            // ctrlCustomPanel16
            // 
            this.ctrlCustomPanel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(71)))), ((int)(((byte)(110)))));
            this.ctrlCustomPanel16.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel16.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel16.Controls.Add(this.label12);
            this.ctrlCustomPanel16.Curvature = 4;
            this.ctrlCustomPanel16.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopRightCurve;
            this.ctrlCustomPanel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCustomPanel16.Location = new System.Drawing.Point(2, 2);
            this.ctrlCustomPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel16.Name = "ctrlCustomPanel16";
            this.ctrlCustomPanel16.Size = new System.Drawing.Size(116, 32);
            this.ctrlCustomPanel16.StickyParent = null;
            this.ctrlCustomPanel16.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(6, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 18);
            this.label12.TabIndex = 4;
            this.label12.Text = "Tasks";
            // 
            // ctrlCustomPanel17
            // 
            this.ctrlCustomPanel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel17.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel17.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel17.Controls.Add(this.ctrlCustomPanel18);
            this.ctrlCustomPanel17.Controls.Add(this.ctrlCustomPanel19);
            this.ctrlCustomPanel17.Curvature = 4;
            this.ctrlCustomPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel17.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel17.Name = "ctrlCustomPanel17";
            this.ctrlCustomPanel17.Padding = new System.Windows.Forms.Padding(2);
            this.ctrlCustomPanel17.Size = new System.Drawing.Size(120, 230);
            this.ctrlCustomPanel17.StickyParent = null;
            this.ctrlCustomPanel17.TabIndex = 3;
            // 
            // ctrlCustomPanel18
            // 
            this.ctrlCustomPanel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(97)))), ((int)(((byte)(162)))));
            this.ctrlCustomPanel18.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel18.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel18.Controls.Add(this.ctrlLnkViewProductCategory);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlIconViewProductCategory);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlLnkViewHistory);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlIconViewHistory);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlLnkViewCurrentStock);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlIconViewCurrentStock);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlLnkViewProduct);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlIconViewProduct);
            this.ctrlCustomPanel18.Curvature = 4;
            this.ctrlCustomPanel18.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.BottomRightCurve;
            this.ctrlCustomPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel18.Location = new System.Drawing.Point(2, 34);
            this.ctrlCustomPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel18.Name = "ctrlCustomPanel18";
            this.ctrlCustomPanel18.Size = new System.Drawing.Size(116, 194);
            this.ctrlCustomPanel18.StickyParent = null;
            this.ctrlCustomPanel18.TabIndex = 3;
            // 
            // ctrlIconViewProductCategory
            // 
            this.ctrlIconViewProductCategory.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconViewProductCategory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewProductCategory.BackgroundImage")));
            this.ctrlIconViewProductCategory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconViewProductCategory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconViewProductCategory.Location = new System.Drawing.Point(4, 87);
            this.ctrlIconViewProductCategory.Name = "ctrlIconViewProductCategory";
            this.ctrlIconViewProductCategory.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconViewProductCategory.TabIndex = 21;
            this.ctrlIconViewProductCategory.TabStop = false;
            this.ctrlIconViewProductCategory.Click += new System.EventHandler(this.ctrlViewProductCategory_Click);
            // 
            // ctrlIconViewHistory
            // 
            this.ctrlIconViewHistory.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconViewHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewHistory.BackgroundImage")));
            this.ctrlIconViewHistory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconViewHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconViewHistory.Location = new System.Drawing.Point(4, 33);
            this.ctrlIconViewHistory.Name = "ctrlIconViewHistory";
            this.ctrlIconViewHistory.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconViewHistory.TabIndex = 15;
            this.ctrlIconViewHistory.TabStop = false;
            this.ctrlIconViewHistory.Click += new System.EventHandler(this.ctrlViewHistory_Click);
            // 
            // ctrlIconViewCurrentStock
            // 
            this.ctrlIconViewCurrentStock.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconViewCurrentStock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewCurrentStock.BackgroundImage")));
            this.ctrlIconViewCurrentStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconViewCurrentStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconViewCurrentStock.Location = new System.Drawing.Point(4, 9);
            this.ctrlIconViewCurrentStock.Name = "ctrlIconViewCurrentStock";
            this.ctrlIconViewCurrentStock.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconViewCurrentStock.TabIndex = 13;
            this.ctrlIconViewCurrentStock.TabStop = false;
            this.ctrlIconViewCurrentStock.Click += new System.EventHandler(this.ctrlViewCurrentStock_Click);
            // 
            // ctrlIconViewProduct
            // 
            this.ctrlIconViewProduct.BackColor = System.Drawing.Color.Transparent;
            this.ctrlIconViewProduct.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctrlIconViewProduct.BackgroundImage")));
            this.ctrlIconViewProduct.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ctrlIconViewProduct.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ctrlIconViewProduct.Location = new System.Drawing.Point(4, 57);
            this.ctrlIconViewProduct.Name = "ctrlIconViewProduct";
            this.ctrlIconViewProduct.Size = new System.Drawing.Size(16, 16);
            this.ctrlIconViewProduct.TabIndex = 3;
            this.ctrlIconViewProduct.TabStop = false;
            this.ctrlIconViewProduct.Click += new System.EventHandler(this.ctrlViewProduct_Click);
            // 
            // ctrlCustomPanel19
            // 
            this.ctrlCustomPanel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(71)))), ((int)(((byte)(110)))));
            this.ctrlCustomPanel19.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel19.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(126)))), ((int)(((byte)(177)))));
            this.ctrlCustomPanel19.Controls.Add(this.label13);
            this.ctrlCustomPanel19.Curvature = 4;
            this.ctrlCustomPanel19.CurveMode = Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopLeftCurve | Renrenex.Rapid.UX.CtrlCustomPanel_CornerCurveMode.TopRightCurve;
            this.ctrlCustomPanel19.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCustomPanel19.Location = new System.Drawing.Point(2, 2);
            this.ctrlCustomPanel19.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlCustomPanel19.Name = "ctrlCustomPanel19";
            this.ctrlCustomPanel19.Size = new System.Drawing.Size(116, 32);
            this.ctrlCustomPanel19.StickyParent = null;
            this.ctrlCustomPanel19.TabIndex = 2;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(6, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(45, 18);
            this.label13.TabIndex = 4;
            this.label13.Text = "View";
            // 
            // ctrlPurchaseModuleMainbar
            // 
            this.ctrlPurchaseModuleMainbar.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlPurchaseModuleMainbar.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlPurchaseModuleMainbar.IsSplitterFixed = true;
            this.ctrlPurchaseModuleMainbar.Location = new System.Drawing.Point(256, 0);
            this.ctrlPurchaseModuleMainbar.Name = "ctrlPurchaseModuleMainbar";
            this.ctrlPurchaseModuleMainbar.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlPurchaseModuleMainbar.Panel1
            // 
            this.ctrlPurchaseModuleMainbar.Panel1.Controls.Add(this.label8);
            // 
            // ctrlPurchaseModuleMainbar.Panel2
            // 
            this.ctrlPurchaseModuleMainbar.Panel2.Controls.Add(this.splitContainer3);
            this.ctrlPurchaseModuleMainbar.Panel2.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ctrlPurchaseModuleMainbar.Size = new System.Drawing.Size(128, 485);
            this.ctrlPurchaseModuleMainbar.SplitterDistance = 39;
            this.ctrlPurchaseModuleMainbar.SplitterWidth = 1;
            this.ctrlPurchaseModuleMainbar.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(2, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 25);
            this.label8.TabIndex = 4;
            this.label8.Text = "Purchasing";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(4, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.ctrlCustomPanel7);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.ctrlCustomPanel11);
            this.splitContainer3.Size = new System.Drawing.Size(120, 445);
            this.splitContainer3.SplitterDistance = 211;
            this.splitContainer3.TabIndex = 0;
            // 
            // ctrlCustomPanel7
            // 
            this.ctrlCustomPanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
            this.ctrlCustomPanel7.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(185)))), ((int)(((byte)(127)))));
            this.ctrlCustomPanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        #endregion
    }
}
