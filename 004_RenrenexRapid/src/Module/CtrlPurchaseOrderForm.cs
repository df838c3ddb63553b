/*
 * A Windows Forms control for viewing and editing a purchase order. A tab control groups the order
 * lines, receiving, payment, returns, unstocking and a second "SW" order. The constructor builds
 * the designer controls and applies the black-and-white theme to each of the six grids. It then
 * collects the tab pages and binding sources into arrays, pairs the exchange-rate labels with
 * their value controls, and registers the control with the option and security singletons. All of
 * this runs while layout is suspended.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports.Engine;
using Csla;
using Csla.Core;
using Csla.Data;


namespace Renrenex.Rapid.Module
{
    public partial class CtrlPurchaseOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated
    {
        #region Block: instance variables

        /// <summary>
        /// Backing field for BusinessObject. No setter is exposed, so outside code can only read
        /// the order, and it stays null until this class assigns it.
        /// </summary>
        private PurchaseOrder _PurchaseOrder;

        /// <summary>
        /// Created inline, so it exists before the constructor body runs. The constructor itself
        /// never touches it.
        /// </summary>
        private TaxFreightHider taxFreightHider = new TaxFreightHider();

        /// <summary>
        /// Read-only view of the current purchase order. It returns the field as is, so callers
        /// must allow for null when no order is loaded.
        /// </summary>
        public PurchaseOrder BusinessObject
        {
            get { return _PurchaseOrder; }
        }

        /// <summary>
        /// Filled once in the constructor with seven tab pages in a fixed order: SW order, order,
        /// receive, payment, return, unstock, then the less/more page. Code that walks this
        /// sequence sees them in that order.
        /// </summary>
        private IEnumerable<TabPage> DynamicTabs;

        /// <summary>
        /// The six purchase-order binding sources, set in the constructor. The order header comes
        /// first, followed by the order, receive, payment, return and unstock line lists, so index
        /// 0 is always the header source.
        /// </summary>
        private BindingSource[] BindingSources;

        /// <summary>
        /// Pairs lblExchangeRateLeft with ctrlExchangeRate on the order side. It is built right
        /// after InitializeComponent, once both controls exist.
        /// </summary>
        private ExchangeRateControlManager OrderExchangeRateControlManager;

        /// <summary>
        /// Same pairing as the order manager, but for the SW tab's lblSWExchangeRateLeft and
        /// ctrlSWExchangeRate.
        /// </summary>
        private ExchangeRateControlManager SWOrderExchangeRateControlManager;

        /// <summary>
        /// The ControlHider fields come in label/control pairs for custom fields, SW order, order
        /// and payment, with a second pair for the SW order and the order. None is assigned
        /// directly in the constructor body; that is left to InitControlHiders.
        /// </summary>
        private ControlHider customFieldsLblHider;
        private ControlHider customFieldsCtrlHider;
        private ControlHider swOrderLblHider;
        private ControlHider swOrderCtrlHider;
        private ControlHider swOrderLblHider2;
        private ControlHider swOrderCtrlHider2;
        private ControlHider orderLblHider;
        private ControlHider orderCtrlHider;
        private ControlHider orderLblHider2;
        private ControlHider orderCtrlHider2;
        private ControlHider paymentLblHider;
        private ControlHider paymentCtrlHider;

        /// <summary>
        /// Coordinators for payment method, SW payment method and carrier reference tables. The
        /// constructor does not assign them, so each stays null until set.
        /// </summary>
        private ReferenceTableCoordinator PaymentMethodCoordinator;
        private ReferenceTableCoordinator SWPaymentMethodCoordinator;
        private ReferenceTableCoordinator CarrierCoordinator;

        /// <summary>
        /// Reference to the listing this detail control belongs to. Nothing sets it in the
        /// constructor, so it starts as null.
        /// </summary>
        private ICtrlListing _ParentListing;

        /// <summary>
        /// Created inline, so InventoryUpdatedEvent never hands out a null field.
        /// </summary>
        private WeakEvent<EventArgs> _InventoryUpdatedEvent = new WeakEvent<EventArgs>();

        /// <summary>
        /// Tax code id for the order. As an int field it starts at 0 until assigned.
        /// </summary>
        private int orderTaxCodeId;

        /// <summary>
        /// Flag for skipping tab icon updates. It defaults to false, so icon updates are allowed
        /// unless the flag is raised.
        /// </summary>
        private bool _AvoidUpdatingTabIcons;

        /// <summary>
        /// Guard flag, false at start, meant to be set while the UI refreshes from security
        /// settings.
        /// </summary>
        private bool refreshingUIFromSecurity = false;
        /// <summary>
        /// Companion guard to refreshingUIFromSecurity, used for refreshes driven by data binding.
        /// It also starts false.
        /// </summary>
        private bool refreshingUIFromBinding = false;

        //v2.2.0.0
        private Dictionary<ToolStripMenuItem, Keys> shortcutMap;

        /// <summary>
        /// Id of the record currently on show. It is typed as object, so it may hold any key type,
        /// or null when nothing is loaded.
        /// </summary>
        private object _CurrentShowingId;

        #endregion

        #region Block: designer controls

        /// <summary>
        /// Designer container. InitializeComponent creates it, and the constructor adds every
        /// dynamic tab page to it, so it must not be null when the constructor's loop runs.
        /// </summary>
        private IContainer components;
        private CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
        private CtrlCustomPanel ctrlMainOrderPanel;
        private CtrlEntityComboBox ctrlPaymentTerms;
        private CtrlStyledComboBox ctrlOrderStatus;
        private Label label5;
        private CtrlStyledTextBox ctrlOrderNumber;
        private CtrlDropdownHostDate ctrlOrderDate;
        private Label label6;
        private Label label80;
        private Label label81;
        private CtrlAddress ctrlShipToAddress;
        private Label lblPaymentTerms;
        private Label label55;
        private CtrlAddress ctrlVendorAddress;
        private CtrlStyledTextBox ctrlContact;
        private CtrlStyledTextBox ctrlPhone;
        private Label label63;
        private Label label64;
        private CtrlDropdownHostVendor ctrlVendor;
        private Label label68;
        private CtrlStyledTab tabControl1;
        private CtrlStyledTabPage tabPageOrder;
        private RenrenexDataGridView ctrlOrderTable;
        private CtrlCustomPanel ctrlCustomPanel13;
        private Label label13;
        private Label ctrlLblOrderTax2;
        private CtrlCurrency2 ctrlOrderTax2;
        private Label label14;
        private CtrlCurrency2 ctrlOrderTax1;
        private CtrlCurrency2 ctrlOrderExtra;
        private Label ctrlLblOrderTotal;
        private Label ctrlLblOrderExtra;
        private CtrlEntityComboBox ctrlOrderTaxCode;
        private CtrlDropdownHostDate ctrlReqShipDate;
        private Label lblReqShipDate;
        private Label lblOrderTaxCode;
        private CtrlStyledButton ctrlCancelOrder;
        private CtrlStyledTextBox ctrlOrderRemarks;
        private Label lblOrderRemarks;
        private CtrlStyledTabPage tabPageReceive;
        private RenrenexDataGridView ctrlReceiveTable;
        private CtrlStyledTextBox ctrlReceiveRemarks;
        private Label label7;
        private CtrlStyledButton ctrlQuickReceive;
        private CtrlStyledButton ctrlReceiveAll;
        private CtrlStyledTabPage tabPagePayment;
        private CtrlCustomPanel ctrlCustomPanel18;
        private Label label9;
        private CtrlCurrency2 ctrlPaymentPaid;
        private Label label28;
        private Label label36;
        private Label label40;
        private CtrlCurrency2 ctrlPaymentTax2;
        private Label label43;
        private CtrlCurrency2 ctrlPaymentTax1;
        private CtrlCurrency2 ctrlPaymentExtra;
        private Label label47;
        private Label lblPaymentExtra;
        private CtrlDropdownHostDate ctrlDueDate;
        private CtrlDropdownHostDate ctrlDatePaid;
        private Label lblDatePaid;
        private Label lblDueDate;
        private CtrlStyledTextBox ctrlPaymentRemarks;
        private Label label27;
        private CtrlReferenceTable ctrlPaymentMethod;
        private Label lblPaymentMethod;
        private CtrlStyledTabPage tabPageReturn;
        private CtrlCustomPanel ctrlCustomPanel20;
        private CtrlStyledButton ctrlQuickReturn;
        private CtrlDropdownHostDate ctrlReturnDate;
        private Label label35;
        private CtrlStyledTextBox ctrlReturnRemarks;
        private Label label38;
        private CtrlCurrency2 ctrlOrderSubTotal;
        private CtrlCurrency2 ctrlOrderTotal;
        private CtrlCurrency2 ctrlPaymentSubtotal;
        private CtrlCurrency2 ctrlPaymentBalance;
        private CtrlCurrency2 ctrlPaymentTotal;
        private CtrlCurrency2 ctrlReturnSubtotal;
        private Label label30;
        private CtrlCurrency2 ctrlReturnCredit;
        private CtrlCurrency2 ctrlReturnTotal;
        private CtrlCurrency2 ctrlReturnFee;
        private Label label2;
        private Label label11;
        private Label label12;
        private CtrlCurrency2 ctrlReturnTax2;
        private Label label18;
        private CtrlCurrency2 ctrlReturnTax1;
        private CtrlCurrency2 ctrlReturnExtra;
        private Label label26;
        private Label lblReturnExtra;
        private Label label1;
        /// <summary>
        /// The designer binding sources. Six of them are gathered into BindingSources by the
        /// constructor; the status, payment-terms, vendor and tax-code lists stay outside that
        /// array.
        /// </summary>
        private BindingSource enumPurchaseOrderStatusBindingSource;
        private BindingSource paymentTermsCacheListBindingSource;
        private BindingSource vendorListCacheListBindingSource;
        private BindingSource purchaseOrderBindingSource;
        private BindingSource purchaseOrderLineListBindingSource;
        private BindingSource purchaseOrderReturnLineListBindingSource;
        private BindingSource orderTaxCodeCacheListBindingSource;
        private BindingSource purchaseOrderReceiveLineListBindingSource;
        private RenrenexDataGridView ctrlPaymentTable;
        private CtrlStyledButton ctrlQuickOrder;
        private CtrlStyledTextBox ctrlPONumber;
        private Label lblPONumber;
        private CtrlStyledTabPage tabPageUnstock;
        private RenrenexDataGridView ctrlReturnTable;
        private RenrenexDataGridView ctrlUnstockTable;
        private CtrlStyledTextBox ctrlUnstockRemarks;
        private Label label8;
        private CtrlStyledButton ctrlQuickUnstock;
        private BindingSource purchaseOrderUnstockLineListBindingSource;
        private CtrlStyledButton ctrlUnstockAll;
        /// <summary>
        /// A separate binding source type backs the custom fields, and it is not part of the
        /// BindingSources array.
        /// </summary>
        private BindingSourceForPersistentObject customFieldsBindingSource;
        private Label lblCustom3;
        private Label lblCustom2;
        private Label lblCustom1;
        private Label lblAutoInvoice;
        private CtrlStyledCheckBox ctrlAutoInvoice;
        private CtrlStyledTextBox ctrlCustom3;
        private CtrlStyledTextBox ctrlCustom2;
        private CtrlStyledTextBox ctrlCustom1;
        /// <summary>
        /// Tooltip provider shared by the designer controls on this form.
        /// </summary>
        private TooltipBase visualTipProvider1;
        private ToolStrip ctrlFormToolbar;
        private ToolStripButton bttnNew;
        private ToolStripButton bttnSave;
        private ToolStripSeparator toolStripSeparator1;
        private CtrlToolbarPrintBttn bttnPrint;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem duplicateToolStripMenuItem;
        private ToolStripMenuItem versionsToolStripMenuItem;
        private ToolStripMenuItem hideStickiesToolStripMenuItem;
        private ToolStripMenuItem addStickiesToolStripMenuItem;
        /// <summary>
        /// Internal rather than private error providers: one general provider plus one each for the
        /// receive, return, order and unstock tabs.
        /// </summary>
        internal ErrorProvider errorProvider1;
        internal ErrorProvider ctrlErrorReceive;
        internal ErrorProvider ctrlErrorReturn;
        internal ErrorProvider ctrlErrorOrder;
        internal ErrorProvider ctrlErrorUnstock;
        private ToolStripMenuItem purchaseOrderToolStripMenuItem;
        private ToolStripMenuItem receivingNoteToolStripMenuItem;
        private CtrlStyledButton ctrlPaid;
        private Label label15;
        private CtrlCurrency2 ctrlReturnRefunded;
        private CtrlStyledButton ctrlRefund;
        /// <summary>
        /// Image list named for green and red lights, used with this control's visuals.
        /// </summary>
        private ImageList imageListForGreenRedLights;
        private CtrlStyledButton ctrlCompleteOrder;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label25;
        private ToolStripMenuItem addAttachmentToolStripMenuItem;
        private Label lblAncillaryCosts;
        private CtrlDropdownHostPercentOrFixedAmount ctrlAncillaryCosts;
        private CtrlDropdownHostLocation ctrlLocation;
        private Label lblLocation;
        private CtrlStyledTabPage tabPageSWOrder;
        private CtrlStyledTabPage tabPageLessMore;
        private RenrenexDataGridView ctrlSWOrderTable;
        private CtrlCustomPanel ctrlCustomPanel10;
        private CtrlCurrency2 ctrlSWSubtotal;
        private Label label17;
        private CtrlStyledButton ctrlSWCancelOrder;
        private CtrlEntityComboBox ctrlSWTaxingScheme;
        private CtrlDropdownHostDate ctrlSWReqShipDate;
        private Label lblSWReqShipDate;
        private Label lblSWTaxingScheme;
        private CtrlDropdownHostPercentOrFixedAmount ctrlSWAncillaryCosts;
        private Label lblSWAncillaryCosts;
        private CtrlCurrency2 ctrlSWBalance;
        private CtrlCurrency2 ctrlSWTotal;
        private CtrlCurrency2 ctrlSWPaid;
        private Label lblSWBalance;
        private Label lblSWPaid;
        private Label lblSWTax2;
        private CtrlCurrency2 ctrlSWTax2;
        private Label lblSWTax1;
        private CtrlCurrency2 ctrlSWTax1;
        private CtrlCurrency2 ctrlSWFreight;
        private Label lblSWTotal;
        private Label lblSWFreight;
        private CtrlDropdownHostDate ctrlSWDueDate;
        private Label lblSWDueDate;
        private CtrlStyledTextBox ctrlSWRemarks;
        private Label lblSWRemarks;
        private CtrlReferenceTable ctrlSWPaymentMethod;
        private Label lblSWPaymentMethod;
        private BindingSource purchaseOrderPaymentLineListBindingSource;
        private ToolStripMenuItem purchaseInvoiceToolStripMenuItem;
        private ToolStripMenuItem purchaseReturnToolStripMenuItem;
        private CtrlLinkLabel ctrlToggleShipping;
        private ToolStripButton bttnClose;
        private ToolStripMenuItem duplicatePOToolStripMenuItem;
        private ToolStripMenuItem createSOToolStripMenuItem;
        private CtrlSplitButton ctrlReceiveAndPay;
        private ContextMenuStrip contextMenuStrip1;
        private BindableToolStripMenuItem receiveInventoryMenuItem;
        private BindableToolStripMenuItem payMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator2;
        private CtrlSplitButton ctrlShipToAddresses;
        private CtrlSplitButton ctrlVendorAddresses;
        private ContextMenuStrip ctrlVendorAddressesStrip;
        private ToolStripMenuItem ctrlVendorVendorAddress;
        private ContextMenuStrip ctrlShipToAddressesStrip;
        private ToolStripMenuItem ctrlShipToCompanyAddress;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem addNewReceivingAddressToolStripMenuItem;
        private CtrlCustomPanel ctrlCustomPanel1;
        private ToolStripSplitButton bttnCopy;
        private ToolStripButton bttnVersions;
        private ToolStripButton bttnAttachment;
        private ToolStripSplitButton bttnSticky;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem duplicatePOToolStripMenuItem1;
        private ToolStripMenuItem createSOToolStripMenuItem1;
        private ToolStripMenuItem addStickyToolStripMenuItem;
        private ToolStripMenuItem showHideStickiesToolStripMenuItem;
        private CtrlReferenceTable ctrlCarrier;
        private Label lblCarrier;
        private CtrlCurrencyId ctrlOrderCurrency;
        private Label lblOrderCurrency;
        private CtrlCurrency2 ctrlExchangeRate;
        private Label lblExchangeRateLeft;
        private CtrlCurrency2 ctrlSWExchangeRate;
        private Label lblSWExchangeRateLeft;
        private Label lblSWCurrency;
        private CtrlCurrencyId ctrlSWCurrency;
        private ToolStripSeparator toolStripSeparatorShowHideStickies;
        /// <summary>
        /// Order grid columns: product, description, vendor code, quantity, unit price, discount,
        /// item tax code and subtotal. The payment, return and SW order grids below repeat this
        /// layout.
        /// </summary>
        private CtrlDGVDropdownProductColumn orderNameColumn;
        private CtrlDGVDescription orderDescriptionColumn;
        private CtrlDGVTextBoxColumn orderVendorProductCodeColumn;
        private CtrlDGVDropdownQuantityColumn orderQuantityColumn;
        private CtrlDGVSameCurrencyColumn orderUnitPriceColumn;
        private CtrlDGVDropdownPercentOrFixedAmountColumn orderDiscountColumn;
        private CtrlDGVEntityComboBoxColumn orderItemTaxCodeColumn;
        private CtrlDGVSameCurrencyColumn orderSubtotalColumn;
        /// <summary>
        /// Receive grid columns. Instead of price and tax columns it has location, sublocation,
        /// date and a received-flag column.
        /// </summary>
        private CtrlDGVDropdownProductColumn receiveNameColumn;
        private CtrlDGVDescription receiveDescriptionColumn;
        private CtrlDGVTextBoxColumn receiveVendorProductCodeColumn;
        private CtrlDGVDropdownQuantityColumn receiveQuantityColumn;
        private CtrlDGVDropdownLocationColumn receiveLocationColumn;
        private CtrlDGVDropdownSublocationColumn receiveSublocationColumn;
        private CtrlDGVDateColumn receiveDateColumn;
        private CtrlDGVReceive receiveIsReceivedColumn;
        private CtrlDGVDropdownProductColumn paymentNameColumn;
        private CtrlDGVDescription paymentDescriptionColumn;
        private CtrlDGVTextBoxColumn paymentVendorProductCodeColumn;
        private CtrlDGVDropdownQuantityColumn paymentQuantityColumn;
        private CtrlDGVSameCurrencyColumn paymentUnitPriceColumn;
        private CtrlDGVDropdownPercentOrFixedAmountColumn paymentDiscountColumn;
        private CtrlDGVEntityComboBoxColumn paymentItemTaxCodeColumn;
        private CtrlDGVSameCurrencyColumn paymentSubtotalColumn;
        private CtrlDGVDropdownProductColumn returnNameColumn;
        private CtrlDGVDescription returnDescriptionColumn;
        private CtrlDGVTextBoxColumn returnVendorProductCodeColumn;
        private CtrlDGVDropdownQuantityColumn returnQuantityColumn;
        private CtrlDGVSameCurrencyColumn returnUnitPriceColumn;
        private CtrlDGVDropdownPercentOrFixedAmountColumn returnDiscountColumn;
        private CtrlDGVEntityComboBoxColumn returnItemTaxCodeColumn;
        private CtrlDGVSameCurrencyColumn returnSubtotalColumn;
        /// <summary>
        /// Unstock grid columns. Like the receive grid it has location and sublocation, but it has
        /// no vendor code or date, and it ends with an unstocked-flag column.
        /// </summary>
        private CtrlDGVDropdownProductColumn unstockNameColumn;
        private CtrlDGVDescription unstockDescriptionColumn;
        private CtrlDGVDropdownQuantityColumn unstockQuantityColumn;
        private CtrlDGVDropdownLocationColumn unstockLocationColumn;
        private CtrlDGVDropdownSublocationColumn unstockSublocationColumn;
        private CtrlDGVUnstock unstockIsUnstockedColumn;
        private CtrlDGVDropdownProductColumn swNameColumn;
        private CtrlDGVDescription swOrderDescriptionDataGridViewColumn;
        private CtrlDGVTextBoxColumn swOrderVendorProductCodeColumn;
        private CtrlDGVDropdownQuantityColumn swOrderQuantityColumn;
        private CtrlDGVSameCurrencyColumn swOrderUnitPriceColumn;
        private CtrlDGVDropdownPercentOrFixedAmountColumn swOrderDiscountColumn;
        private CtrlDGVEntityComboBoxColumn swOrderItemTaxCodeColumn;
        private CtrlDGVSameCurrencyColumn swOrderSubtotalColumn;
        /// <summary>
        /// Split buttons for estimated metrics and total costs on the order, payment, SW and return
        /// areas.
        /// </summary>
        private CtrlSplitButton ctrlOrderEstimatedMetrics;
        private CtrlSplitButton ctrlPaymentEstimatedMetrics;
        private CtrlSplitButton ctrlSWEstimatedMetrics;
        private CtrlSplitButton ctrlReturnEstimatedMetrics;
        private CtrlSplitButton ctrlTotalCosts;
        private CtrlSplitButton ctrlSWTotalCosts;

        #endregion


        /// <summary>
        /// Sets up the control in a fixed order. Every designer field is null until
        /// InitializeComponent runs, so all later steps that read controls must come after it.
        /// </summary>
        public CtrlPurchaseOrderForm()
        {
            // Suspends layout so the many control changes below do not each trigger a layout pass.
            // It is balanced by ResumeLayout at the end.
            SuspendLayout();
            // Creates and wires all designer controls, the components container and the binding
            // sources used in the remaining steps.
            InitializeComponent();

            // The same theme is applied to each of the six grids: order, receive, payment, return,
            // unstock and SW order.
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlOrderTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlReceiveTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlPaymentTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlReturnTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlUnstockTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlSWOrderTable);


            // The array order sets the order in which DynamicTabs is enumerated, starting with the
            // SW order tab.
            DynamicTabs = new TabPage[] { tabPageSWOrder, tabPageOrder, tabPageReceive, tabPagePayment, tabPageReturn, tabPageUnstock, tabPageLessMore };

            // Registers each dynamic tab page with the designer's components container, which
            // requires InitializeComponent to have created it first.
            foreach (TabPage tabPage in DynamicTabs)
            {
                // Adds one tab page to the container per loop pass, so all seven pages end up
                // registered.
                components.Add(tabPage);
            }

            // Each manager binds one label to one exchange-rate value control. The order tab and
            // the SW tab each get their own instance.
            OrderExchangeRateControlManager = new ExchangeRateControlManager(lblExchangeRateLeft, ctrlExchangeRate);
            SWOrderExchangeRateControlManager = new ExchangeRateControlManager(lblSWExchangeRateLeft, ctrlSWExchangeRate);

            // Builds the ControlHider fields. This happens before the control is registered with
            // the option and security managers below.
            InitControlHiders(); //v2.4.8 altered

            // Registers this control with the option manager singleton, which the class supports
            // through IControlByOptions.
            OptionControlsManager.Instance.RegisterOptionControls(this);
            // The explicit cast passes this control as ISecuredControl to the security manager
            // singleton.
            SecurityManager.Instance.RegisterSecuredControls((ISecuredControl)this);

            // Collects the header source and the five line-list sources into one array. It must
            // stay after InitializeComponent, or every entry would be null.
            BindingSources = new BindingSource[] { purchaseOrderBindingSource, purchaseOrderLineListBindingSource, purchaseOrderReceiveLineListBindingSource, purchaseOrderPaymentLineListBindingSource, purchaseOrderReturnLineListBindingSource, purchaseOrderUnstockLineListBindingSource };

            // Resumes layout without forcing an immediate layout pass. Layout of the built
            // controls is then left to the next normal pass.
            ResumeLayout(false);
        }

    }
}
