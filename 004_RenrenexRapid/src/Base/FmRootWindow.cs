/*
 * Declares the main application form's state and its disposal. The form derives from Form and
 * implements five interfaces. Its fields are two Win32 entry points, the child controls (panels,
 * split containers, labels, link labels, picture boxes, menu and status-strip items, file dialogs,
 * tip providers), and a few pieces of state for login, an external calculator process and control
 * positions. Dispose releases the component container first and then the form itself, and it
 * swallows any exception raised during either step.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using inFlow.BusinessObject;
using log4net;
using System.Collections.Generic;

namespace Renrenex.Rapid.Base
{
	/// <summary>
    /// Summary: Base Form for inFlow
    /// </summary>
    /// 
	public partial class FmRootWindow : System.Windows.Forms.Form, IInitializeClass, IFormWithStatusBar, ISecuredControl, IControlByEdition, IControlByOptions
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

#region winproc functions
        /// <summary>
        /// Imports the Win32 SetForegroundWindow function from user32.dll, under the same name
        /// because EntryPoint matches the method name. It takes a native window handle, such as a
        /// form's Handle, and returns true only when that window was brought to the foreground.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetForegroundWindow")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Imports the Win32 ShowWindow function. nCmdShow is a show-state code passed straight to
        /// the native call. The returned bool reports whether the window was visible before the
        /// call, not whether the call succeeded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="ShowWindow")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
#endregion
        /// <summary>
        /// The child-control fields start here. Those with no access modifier are private by
        /// default, so the mix of marked and unmarked declarations makes no difference to
        /// visibility.
        /// </summary>
        CtrlCustomPanel ctrlCustomPanel1;
        CtrlCustomPanel ctrlSidebarMainPanel;
        CtrlStyledSplitContainer ctrlSidebarMainSplitPanel;
        CtrlCustomPanel ctrlCustomerPanel;
        private System.Windows.Forms.PictureBox ctrlMainBttnHome;
        private CtrlCustomPanel ctrlMainPanel;
        /// <summary>
        /// Five split containers carry ModuleMainbar in their names. The link labels and picture
        /// boxes declared around them mostly come in same-named pairs (ctrlLnkX with ctrlIconX),
        /// though ctrlLnkSwitchData has no matching icon.
        /// </summary>
        private CtrlStyledSplitContainer ctrlSalesModuleMainbar;
        private CtrlStyledSplitContainer splitContainer2;
        CtrlCustomPanel ctrlCustomPanel3;
        CtrlCustomPanel ctrlCustomPanel5;
        private System.Windows.Forms.PictureBox ctrlIconNewCustomer;
        private System.Windows.Forms.PictureBox ctrlIconNewSalesOrder;
        private System.Windows.Forms.PictureBox ctrlIconNewQuote;
        CtrlCustomPanel ctrlCustomPanel4;
        Label label7;
        CtrlCustomPanel ctrlCustomPanel6;
        CtrlCustomPanel ctrlCustomPanel8;
        private Label label16;
        private Label label6;
        private LinkLabel ctrlLnkNewCustomer;
        private LinkLabel ctrlLnkNewSalesOrder;
        private LinkLabel ctrlLnkNewQuote;
        private CtrlCustomPanel ctrlCustomPanel2;
        private LinkLabel ctrlLnkViewCustomer;
        private LinkLabel ctrlLnkViewSalesOrder;
        private PictureBox ctrlIconViewCustomer;
        private PictureBox ctrlIconViewSalesOrder;
        private CtrlStyledSplitContainer ctrlPurchaseModuleMainbar;
        private Label label8;
        private CtrlStyledSplitContainer splitContainer3;
        private CtrlCustomPanel ctrlCustomPanel7;
        private CtrlCustomPanel ctrlCustomPanel9;
        private LinkLabel ctrlLnkNewVendor;
        private LinkLabel ctrlLnkNewPurchaseOrder;
        private PictureBox ctrlIconNewVendor;
        private PictureBox ctrlIconNewPurchaseOrder;
        private CtrlCustomPanel ctrlCustomPanel10;
        private Label label9;
        private CtrlCustomPanel ctrlCustomPanel11;
        private CtrlCustomPanel ctrlCustomPanel12;
        private LinkLabel ctrlLnkViewVendor;
        private LinkLabel ctrlLnkViewPurchaseOrder;
        private PictureBox ctrlIconViewVendor;
        private PictureBox ctrlIconViewPurchaseOrder;
        private CtrlCustomPanel ctrlCustomPanel13;
        private Label label10;
        private CtrlStyledSplitContainer ctrlInventoryModuleMainbar;
        private Label label11;
        private CtrlStyledSplitContainer splitContainer4;
        private CtrlCustomPanel ctrlCustomPanel14;
        private CtrlCustomPanel ctrlCustomPanel15;
        private LinkLabel ctrlLnkTransferStock;
        private LinkLabel ctrlLnkCountStock;
        private LinkLabel ctrlLnkReorderStock;
        private LinkLabel ctrlLnkNewProduct;
        private PictureBox ctrlIconTransferStock;
        private PictureBox ctrlIconCountStock;
        private PictureBox ctrlIconReorderStock;
        private PictureBox ctrlIconNewProduct;
        private CtrlCustomPanel ctrlCustomPanel16;
        private Label label12;
        private CtrlCustomPanel ctrlCustomPanel17;
        private CtrlCustomPanel ctrlCustomPanel18;
        private LinkLabel ctrlLnkViewProduct;
        private PictureBox ctrlIconViewProduct;
        private CtrlCustomPanel ctrlCustomPanel19;
        private Label label13;
        private LinkLabel ctrlLnkAdjustStock;
        private PictureBox ctrlIconAdjustStock;
        private LinkLabel ctrlLnkViewProductCategory;
        private PictureBox ctrlIconViewProductCategory;
        private LinkLabel ctrlLnkViewHistory;
        private PictureBox ctrlIconViewHistory;
        private LinkLabel ctrlLnkViewCurrentStock;
        private PictureBox ctrlIconViewCurrentStock;
        private CtrlCustomPanel ctrlCustomPanel20;
        /// <summary>
        /// The status strip's items are ToolStripStatusLabel objects, not Controls. They live in
        /// the strip's Items collection and cannot be used as keys in originalYLoc, which takes
        /// Control keys.
        /// </summary>
        private StatusStrip statusStrip;
        private ToolStripStatusLabel ctrlStatusLabel;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lblLogin;
        private ToolStripStatusLabel lblCurrentUser;
        private ToolStripStatusLabel ctrlProgressBarLabel;
        private ToolStripStatusLabel ctrlUserName;
        /// <summary>
        /// ImageList holds images by index or key for other controls to reference; it does not
        /// display anything itself.
        /// </summary>
        private ImageList imageList1;
        private CtrlCustomPanel ctrlCustomPanel24;
        private PictureBox ctrlMainBttnReports;
        private CtrlCustomPanel ctrlCustomPanel23;
        private PictureBox ctrlMainBttnInventory;
        private CtrlCustomPanel ctrlCustomPanel22;
        private PictureBox ctrlMainBttnPurchase;
        private CtrlCustomPanel ctrlCustomPanel21;
        private PictureBox ctrlMainBttnSales;
        private LinkLabel ctrlLnkNewInvoiceWOOrder;
        private PictureBox ctrlIconNewInvoiceWOOrder;
        private CtrlStyledSplitContainer ctrlReportsModuleMainbar;
        private Label label4;
        private CtrlStyledSplitContainer splitContainer7;
        private CtrlCustomPanel ctrlCustomPanel31;
        private CtrlCustomPanel ctrlCustomPanel32;
        private LinkLabel ctrlLnkCustomizeReports;
        private PictureBox ctrlIconCustomizeReports;
        private CtrlCustomPanel ctrlCustomPanel33;
        private Label label5;
        private CtrlCustomPanel ctrlCustomPanel34;
        private CtrlCustomPanel ctrlCustomPanel35;
        private LinkLabel ctrlLnkViewReportsList;
        private PictureBox ctrlIconViewReportsList;
        private CtrlCustomPanel ctrlCustomPanel36;
        private Label label14;
        private CtrlStyledSplitContainer ctrlHomeModuleMainbar;
        private Label label1;
        private LinkLabel ctrlLnkProcessOrders;
        private PictureBox ctrlIconProcessOrders;
        private LinkLabel ctrlLnkInvoiceOrders;
        private PictureBox ctrlIconInvoiceOrders;
        private LinkLabel ctrlLnkPayOrders;
        private PictureBox ctrlIconPayOrders;
        private LinkLabel ctrlLnkReceiveForAnOrder;
        private PictureBox ctrlIconReceiveForAnOrder;
        private CtrlStyledSplitContainer splitContainer1;
        /// <summary>
        /// Menu items and separators are ToolStripItems owned by the menu strip rather than
        /// Controls. Like the status labels, they cannot be keys in originalYLoc.
        /// </summary>
        private MenuStrip ctrlTopmostToolbar;
        private ToolStripMenuItem salesToolStripMenuItem;
        private ToolStripMenuItem newQuotesToolStripMenuItem;
        private ToolStripMenuItem newSalesOrderToolStripMenuItem;
        private ToolStripMenuItem newInvoiceToolStripMenuItem;
        private ToolStripMenuItem newCustomerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem viewSalesOrdersToolStripMenuItem;
        private ToolStripMenuItem viewCustomersToolStripMenuItem;
        private ToolStripMenuItem purchaseToolStripMenuItem;
        private ToolStripMenuItem newPurchaseOrderToolStripMenuItem;
        private ToolStripMenuItem newVendorToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem viewPurchaseOrdersToolStripMenuItem;
        private ToolStripMenuItem viewVendorsToolStripMenuItem;
        private ToolStripMenuItem inventoryToolStripMenuItem1;
        private ToolStripMenuItem reorderStockToolStripMenuItem1;
        private ToolStripMenuItem countStockToolStripMenuItem;
        private ToolStripMenuItem transferStockToolStripMenuItem;
        private ToolStripMenuItem adjustStockToolStripMenuItem;
        private ToolStripMenuItem newItemToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem viewCurrentStockToolStripMenuItem;
        private ToolStripMenuItem viewHistoryToolStripMenuItem;
        private ToolStripMenuItem viewItemsToolStripMenuItem;
        private ToolStripMenuItem viewItemCategoriesToolStripMenuItem;
        private ToolStripMenuItem reportsToolStripMenuItem;
        private ToolStripMenuItem customizeReportsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem viewReportsListToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem editCompanyInfoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem personalPreferencesToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem helpCenterToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem aboutRapidInventoryToolStripMenuItem;
        private ToolStripMenuItem receiveForAnOrderToolStripMenuItem;
        private ToolStripMenuItem payOrdersToolStripMenuItem;
        private ToolStripMenuItem processOrdersToolStripMenuItem;
        private ToolStripMenuItem invoiceOrdersToolStripMenuItem;
        private CtrlStyledTextBox ctrlHelp;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem changeUserToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;        
        private ToolStripMenuItem importToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem upgradeToPremiumEditionToolStripMenuItem;
        /// <summary>
        /// SaveFileDialog and OpenFileDialog only let the user pick a path, and a cancelled dialog
        /// returns DialogResult.Cancel. Reading or writing the chosen file is left to whoever shows
        /// the dialog.
        /// </summary>
        private SaveFileDialog backupSaveFileDialog;
        private OpenFileDialog restoreOpenFileDialog;
        private CtrlStyledSplitContainer splitContainer5;
        private CtrlCustomPanel ctrlCustomPanel25;
        private CtrlCustomPanel ctrlCustomPanel26;
        private LinkLabel ctrlLnkBackupData;
        private PictureBox ctrlIconBackupData;
        private LinkLabel ctrlLnkExportData;
        private LinkLabel ctrlLnkImportData;
        private LinkLabel ctrlLnkChangeUser;
        private LinkLabel ctrlLnkUpgradeinFlow;
        private PictureBox ctrlIconExportData;
        private PictureBox ctrlIconImportData;
        private PictureBox ctrlIconChangeUser;
        private PictureBox ctrlIconUpgradeinFlow;
        private CtrlCustomPanel ctrlCustomPanel27;
        private Label label2;
        private CtrlCustomPanel ctrlCustomPanel28;
        private CtrlCustomPanel ctrlCustomPanel29;
        private LinkLabel ctrlLnkViewHelpCenter;
        private PictureBox ctrlIconViewHelpCenter;
        private LinkLabel ctrlLnkViewSettings;
        private PictureBox ctrlIconViewSettings;
        private CtrlCustomPanel ctrlCustomPanel30;
        private Label label3;
        private ToolStripMenuItem calculatorToolStripMenuItem;
        private ToolStripMenuItem switchToSampleDataToolStripMenuItem;
        private LinkLabel ctrlLnkSwitchData;
        private ToolStripMenuItem salesReportsToolStripMenuItem;
        private ToolStripMenuItem salesByProductSummaryToolStripMenuItem;
        private ToolStripMenuItem salesByProductDetailsToolStripMenuItem;
        private ToolStripMenuItem salesOrderProfitReportToolStripMenuItem;
        private ToolStripMenuItem salesOrderOperationalReportToolStripMenuItem;
        private ToolStripMenuItem salesOrderPaymentReportToolStripMenuItem;
        private ToolStripMenuItem customerPaymentReportToolStripMenuItem;
        private ToolStripMenuItem purchaseReportsToolStripMenuItem;
        private ToolStripMenuItem vendorProductListToolStripMenuItem;
        private ToolStripMenuItem inventoryReportsToolStripMenuItem;
        private ToolStripMenuItem inventoryReportToolStripMenuItem;
        /// <summary>
        /// These are tip providers from the Skybound.VisualTips library, one field per area name. A
        /// sixth provider, ctrlTipProviderSettings, is declared further down.
        /// </summary>
        private Skybound.VisualTips.VisualTipProvider ctrlTipProviderSales;
        private Skybound.VisualTips.VisualTipProvider ctrlTipProviderInventory;
        private Skybound.VisualTips.VisualTipProvider ctrlTipProviderPurchase;
        private Skybound.VisualTips.VisualTipProvider ctrlTipProviderReport;
        private Skybound.VisualTips.VisualTipProvider ctrlTipProviderHome;
        private ToolStripMenuItem inventorySummaryToolStripMenuItem;
        private ToolStripMenuItem purchaseOrderSummaryToolStripMenuItem;
        private ToolStripMenuItem purchaseOrderStatusToolStripMenuItem;
        private ToolStripMenuItem stockReorderingReportToolStripMenuItem;
        private ToolStripMenuItem productPriceListToolStripMenuItem;
        private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private ToolStripMenuItem runStartupQuestionnaireToolStripMenuItem;
        private ToolStripMenuItem calendarToolStripMenuItem;
        private ToolStripMenuItem customerOrderHistoryToolStripMenuItem;
        private ToolStripMenuItem backOrderByCustomerToolStripMenuItem;
        private ToolStripMenuItem salesTaxReportToolStripMenuItem;
        private ToolStripMenuItem inventoryMovementToolStripMenuItem;
        private ToolStripMenuItem inventoryByLocationToolStripMenuItem;
        private ToolStripMenuItem purchasingTaxReportToolStripMenuItem;
        private ToolStripMenuItem onlineForumToolStripMenuItem;
        private ToolStripMenuItem visitInFlowWebsiteToolStripMenuItem;
        private CtrlCustomPanel ctrlBasePanel;
        /// <summary>
        /// This field is static, so one reference is shared by every FmRootWindow object and
        /// outlives any single instance. It is null until assigned, and once set it keeps the
        /// referenced form reachable until it is cleared.
        /// </summary>
        private static FmRootWindow instance;
        /// <summary>
        /// Also static and shared across all FmRootWindow objects, this field holds at most one
        /// FmForum reference at a time and starts out null.
        /// </summary>
        private static FmForum _forum;
        private CtrlCustomPanel ctrlPurchaseViewHiding;
        private ToolStripMenuItem switchToMultiUserModeToolStripMenuItem;
        /// <summary>
        /// The connection status label is followed by a context menu and its two items,
        /// cmRefreshCache and cmChangeConnection.
        /// </summary>
        private ToolStripStatusLabel toolStripConnectionStatus;
        private ContextMenuStrip connectionStatusContextMenuStrip;
        private ToolStripMenuItem cmRefreshCache;
        private ToolStripMenuItem cmChangeConnection;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripMenuItem connectionToolStripMenuItem;
        private ToolStripMenuItem changeConnectionToolStripMenuItem;
        private ToolStripMenuItem backupRestoreToolStripMenuItem;
        private ToolStripMenuItem backupDataToolStripMenuItem;
        private ToolStripMenuItem restoreDataToolStripMenuItem;
        private ToolStripMenuItem resetAllDataToolStripMenuItem;
		private ToolStripMenuItem refreshLocalDataToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem changeServerPasswordToolStripMenuItem;
        private ToolStripMenuItem switchToSingleUserModeToolStripMenuItem;
        private Skybound.VisualTips.VisualTipProvider ctrlTipProviderSettings;
        private ToolStrip toolStrip1;
        private ToolStripButton ctrlRefreshCachePictureBox;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButton1;
        private ToolStripMenuItem downgradeToFreeEditionToolStripMenuItem;
        private ToolStripMenuItem salesRepresentativeReportToolStripMenuItem;
        private ToolStripMenuItem productCustomerReportToolStripMenuItem;
        private ToolStripMenuItem purchaseOrderDetailsToolStripMenuItem;
		private ToolStripMenuItem productCostReportToolStripMenuItem;
		/// <summary>
		/// The login form starts explicitly null and is not created during field initialization.
		/// Any use must check for null or create the form first.
		/// </summary>
		private FmLogin loginForm = null;
		/// <summary>
		/// This flag starts false, the bool default written out explicitly.
		/// </summary>
		private bool shownLogin = false;
        /// <summary>
        /// Holds a Process object for an external program. It is null until assigned. A started
        /// Process keeps its own handle open until disposed, whether or not the program has exited.
        /// </summary>
        private Process calculatorProcess;
		/// <summary>
		/// Maps controls to int values. There is no initializer, so the dictionary is null until
		/// created and must exist before any add or lookup. Control keys compare by reference, so
		/// two distinct controls never collide. Calling Add twice with the same control throws
		/// ArgumentException, while the indexer overwrites the old value.
		/// </summary>
		private Dictionary<Control, int> originalYLoc;


        #region Constructor and Destructors (Tier 1)
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Any exception thrown while disposing the container or the base form is caught and
			// dropped, so it never leaves Dispose. If components.Dispose throws, base.Dispose is
			// skipped, because both calls sit in the same try block.
			try
			{
				// disposing is true for an explicit Dispose call and false when called from a
				// finalizer. Managed components are released only in the first case. The null
				// check covers a form whose container was never created.
				if( disposing && components != null )
				{
					// Disposes each component registered in the container, and then the container
					// itself. Child controls added to the form's Controls collection are released
					// by base.Dispose instead.
					components.Dispose();
				}
				// This call runs whether or not disposing is true, so the Form base class can
				// release its window handle and child controls on both paths.
				base.Dispose( disposing );
			}
			catch( Exception )
			{
			}
		}
		#endregion
	}
}
