/*
 * Shows one sales order, quote or stand-alone invoice for editing. The order object and its seven
 * line lists are bound through binding sources to grids, buttons and fields. Loading, creating,
 * switching versions, saving and refreshing security all end in RebindSalesOrder, which moves the
 * change handler to the new order, attaches the data sources, picks the tab pages for the workflow
 * and recomputes control states. SaveRecord clones the order, runs an optional pre-save operation
 * such as shipping a line or paying, and saves; on a veto or an exception it restores the clone
 * before rebinding. Leaving the order goes through PromptOrAutoSave, which first copies the sticky
 * notes into the order and then asks whether to save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Csla;
using log4net;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlSalesOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions
    {
        #region Block: instance variables

        /// <summary>
        /// Static logger for this class, used for failed fetches, failed saves that are not
        /// retried, and grid data errors.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Resolved once, when the class is first used, so the texts keep the language in effect
        /// at that moment.
        /// </summary>
        private static SaveMessages DefaultSaveMessages = new SaveMessages(
            LanguageHelper.GetMessage(MessageTemplate.StartSaving, "Sales Order"),
            LanguageHelper.GetMessage(MessageTemplate.FinishSavingNoChange, "Sales Order"),
            LanguageHelper.GetMessage(MessageTemplate.FinishSavingSuccess),
            LanguageHelper.GetMessage(MessageTemplate.FinishSavingFailed));

        /// <summary>
        /// Stays null until an order is bound; every rebind replaces it.
        /// </summary>
        private SalesOrder _SalesOrder;

        /// <summary>
        /// The listing that hosts this form. The code casts it to CtrlSalesOrder to read NowShowing
        /// and to navigate, and SaveRecord refreshes it after a save. It must therefore be set
        /// before the form is navigated or saved.
        /// </summary>
        private ICtrlListing _ParentListing;

        /// <summary>
        /// Typed as object, as ICtrlDetails asks; null until something is shown.
        /// </summary>
        private object _CurrentShowingId;

        /// <summary>
        /// The order header source with the seven line-list sources, handled together on save.
        /// </summary>
        private BindingSource[] BindingSources;

        /// <summary>
        /// Every tab page the form may show; the pages not in the tab control for the current
        /// workflow are kept in components so they are disposed with the form.
        /// </summary>
        private IEnumerable<TabPage> DynamicTabs;

        /// <summary>
        /// Separate flags, so a security refresh during a rebind and a rebind during a security
        /// refresh do not re-enter each other.
        /// </summary>
        private bool refreshingUIFromSecurity = false;
        /// <summary>
        /// True only while RebindSalesOrder calls RefreshUIFromSecurityRights; that call then
        /// applies the rights without rebinding a second time.
        /// </summary>
        private bool refreshingUIFromBinding = false;

        /// <summary>
        /// Null until HandleShortcutKeyVisibleChange first runs. It then holds the shortcut keys
        /// the menu items started with, so they can be restored each time the form becomes visible
        /// again.
        /// </summary>
        private Dictionary<ToolStripMenuItem, Keys> shortcutMap;

        /// <summary>
        /// Both interfaces declare IsDisposed, so each is implemented explicitly.
        /// </summary>
        bool ISecuredControl.IsDisposed { get { return base.IsDisposed; } }
        bool IControlByOptions.IsDisposed { get { return base.IsDisposed; } }

        /// <summary>
        /// The ship line to ship out, with the answer to the completion question once it was
        /// asked, so a retried save does not ask again.
        /// </summary>
        internal class PreSaveOperationShipParam
        {
            /// <summary>
            /// Compared with each ship line's id in PreSaveOperationShip. If no line matches, the
            /// operation returns false and the save is abandoned.
            /// </summary>
            public int SalesOrderShipLineId;
            /// <summary>
            /// Null means the question has not been asked yet. True completes the order without
            /// asking, and false skips completing. For example, a user answers No, the save fails
            /// for lack of stock and is retried; the retry sees false and does not ask again.
            /// </summary>
            public bool? ConfirmedComplete;

            public PreSaveOperationShipParam(int salesOrderShipLineId)
            {
                SalesOrderShipLineId = salesOrderShipLineId;
            }
        }

        /// <summary>
        /// Matches the four-argument SaveRecord overload, so NegativeInventoryHandler can post a
        /// repeat of the save through BeginInvoke with allowNegativeInventory set to true.
        /// </summary>
        private delegate SaveStatus SaveRecordDelegateInternal(PreSaveOperation op, object opParameter, SaveMessages saveMessages, bool allowNegativeInventory);

        #endregion

        /// <summary>
        /// Layout stays suspended while the eight grids get their theme, the tab pages are
        /// collected and the binding sources are listed. The form also registers with the option
        /// and security managers through the interfaces whose refresh methods it implements further
        /// down.
        /// </summary>
        public CtrlSalesOrderForm()
        {
            SuspendLayout();
            InitializeComponent();

            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlOrderTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlPickTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlPackTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlShipTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlInvoiceTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlReturnTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlRestockTable);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlSWOrderTable);

            // Listed in the order of CtrlSalesOrder.Tabs.
            DynamicTabs = new TabPage[] { tabPageOrder, tabPagePick, tabPagePack, tabPageShip, tabPageInvoice, tabPageReturn, tabPageRestock, tabPageSWOrder };
            // A page taken out of tabControl1 by AddOrRemoveTabPages is no longer a child of the
            // form, so disposal through components is the only disposal it gets.
            foreach (TabPage tabPage in DynamicTabs)
            {
                components.Add(tabPage);
            }

            OptionControlsManager.Instance.RegisterOptionControls(this);
            SecurityManager.Instance.RegisterSecuredControls((ISecuredControl)this);

            // The header source comes first, followed by the line lists. SaveRecord turns off
            // their change events and calls EndEdit on them as one group, and RebindSalesOrder
            // resets all of them after a new order is attached.
            BindingSources = new BindingSource[] { salesOrderBindingSource, salesOrderLineListBindingSource, salesOrderPickLineListBindingSource, salesOrderPackLineListBindingSource, salesOrderShipLineListBindingSource, salesOrderInvoiceLineListBindingSource, salesOrderReturnLineListBindingSource, salesOrderRestockLineListBindingSource };

            ResumeLayout(false);
        }

        /// <summary>
        /// Sets up the bindings, the column formatting and the custom field labels. It also
        /// connects barcode scans on every grid and registers the form for language updates; the
        /// fill-down columns are set after layout resumes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SuspendLayout();

            InitializeDataBindings();
            InitFormatting();
            InitCustomFields();

            ctrlMainOrderPanel.StickyParent = this;

            foreach (RenrenexDataGridView table in GetTables())
            {
                // Every grid passes scanned barcodes to the shared handler of the product
                // drop-down.
                table.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
            }

            UILanguage.RegisterAndUpdateAll(this);

            ResumeLayout(false);

            ctrlOrderTable.SetFillDownColumns(orderDiscountColumn, orderUnitPriceColumn, orderQuantityColumn);
            ctrlSWOrderTable.SetFillDownColumns(swOrderDiscountColumn, swOrderUnitPriceColumn, swOrderQuantityColumn);
            ctrlPickTable.SetFillDownColumns(pickQuantityColumn, pickLocationColumn, pickSublocationColumn);
            ctrlRestockTable.SetFillDownColumns(restockQuantityColumn, restockLocationColumn, restockSublocationColumn);
        }

        /// <summary>
        /// The eight grids, in the same order as DynamicTabs. They are used to connect barcode
        /// scanning and are passed to WithoutNewRows when the data sources are swapped.
        /// </summary>
        private RenrenexDataGridView[] GetTables()
        {
            return new RenrenexDataGridView[] { ctrlOrderTable, ctrlPickTable, ctrlPackTable, ctrlShipTable, ctrlInvoiceTable, ctrlReturnTable, ctrlRestockTable, ctrlSWOrderTable };
        }

        /// <summary>
        /// Every binding reads a property of salesOrderBindingSource with formatting turned on.
        /// Each one therefore picks up the new order's values when RebindSalesOrder resets that
        /// source.
        /// </summary>
        private void InitializeDataBindings()
        {
            // Each grid follows the order's own editing rule for its stage of the workflow.
            ctrlOrderTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditOrder", true);
            ctrlPickTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditPick", true);
            ctrlPackTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditPack", true);
            ctrlShipTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditShip", true);
            ctrlInvoiceTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditInvoice", true);
            ctrlReturnTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditReturn", true);
            ctrlRestockTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditRestock", true);
            ctrlSWOrderTable.DataBindings.Add("CustomReadOnly", salesOrderBindingSource, "NotEnableEditSWOrder", true);

            // Each operation is offered exactly when the order says it may run.
            ctrlConvertToOrder.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableConvertToOrder", true);
            ctrlConvertToOrder.DataBindings.Add("Visible", salesOrderBindingSource, "ShowConvertToOrder", true);
            ctrlCancelOrder.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableCancelOrder", true);
            ctrlCancelOrder.DataBindings.Add("Visible", salesOrderBindingSource, "ShowCancelOrder", true);
            ctrlNoShippingComplete.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableNoShippingComplete", true);
            ctrlNoShippingComplete.DataBindings.Add("Visible", salesOrderBindingSource, "ShowNoShippingComplete", true);
            ctrlQuickPick.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableEditPick", true);
            ctrlQuickPack.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableEditPack", true);
            ctrlQuickShip.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableEditShip", true);
            ctrlQuickInvoice.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableEditInvoice", true);
            ctrlInvoiceExtra.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableEditInvoiceFreight", true);
            ctrlPaid.DataBindings.Add("Enabled", salesOrderBindingSource, "EnablePaid", true);
            ctrlRefund.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableRefund", true);
            ctrlRestockAll.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableRestockAll", true);
            ctrlSWComplete.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableSWComplete", true);
            ctrlSWPay.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableSWPaid", true);
            ctrlSWCompleteAndPay.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableCompleteOrderAndPay", true);
            splitOrderByPickedInCopyToolStripMenuItem.DataBindings.Add("Enabled", salesOrderBindingSource, "EnableSplitOrderByPicked", true);

            // The second tax label and amount on both the full-workflow order tab and the
            // simple-order tab follow the ShowTax2 flag.
            foreach (Control control in new Control[] { lblOrderTax2, ctrlOrderTax2, lblSWTax2, ctrlSWTax2 })
            {
                control.DataBindings.Add("Visible", salesOrderBindingSource, "ShowTax2", true);
            }
        }

        #region Currency and search formatting

        /// <summary>
        /// Returns null before any order is bound. After that it builds a new pair from the order's
        /// current CurrencyId and ExchangeRate on every call, so the columns always format with the
        /// latest values.
        /// </summary>
        private CurrencyAndExchangeRate? GetCurrencyId()
        {
            if (_SalesOrder == null) return null;
            return new CurrencyAndExchangeRate(_SalesOrder.CurrencyId, _SalesOrder.ExchangeRate);
        }

        /// <summary>
        /// Every price column and amount box on every tab. Each one receives the currency getter in
        /// RefreshDGVFormatting.
        /// </summary>
        private IEnumerable<ICurrencySetter> GetCurrencySetters()
        {
            return new ICurrencySetter[]
            {
                orderUnitPriceColumn, orderDiscountColumn, orderSubTotalColumn,
                invoiceUnitPriceColumn, invoiceDiscountColumn, invoiceSubTotalColumn,
                returnUnitPriceColumn, returnDiscountColumn, returnSubTotalColumn,
                swOrderUnitPriceColumn, swOrderDiscountColumn, swOrderSubTotalColumn,
                ctrlOrderSubTotal, ctrlOrderTax1, ctrlOrderTax2, ctrlOrderExtra, ctrlOrderTotal,
                ctrlInvoiceExtra, ctrlInvoiceTotal, ctrlAmountPaid, ctrlInvoiceBalance,
                ctrlReturnExtra, ctrlReturnTotal, ctrlReturnFee, ctrlReturnRefunded, ctrlReturnCredit,
                ctrlSWTax1, ctrlSWTax2, ctrlSWTotal, ctrlSWPaid, ctrlSWBalance,
            };
        }

        /// <summary>
        /// Called on every rebind and whenever the order raises a CurrencyId or ExchangeRate
        /// change. A single delegate instance is given to every setter.
        /// </summary>
        private void RefreshDGVFormatting()
        {
            var getCurrencyId = new CurrencyGetterDelegate(GetCurrencyId);
            foreach (var setter in GetCurrencySetters())
            {
                setter.CurrencyGetter = getCurrencyId;
            }
        }

        /// <summary>
        /// Builds two product search filters: one for sellable active items, and one for sellable
        /// active stocked products. Each value is set together with its matching Enable flag set to
        /// false. Customer search, payment method choices, the save callbacks of the two button
        /// columns and the address themes are set up here too.
        /// </summary>
        private void InitFormatting()
        {
            // One context delegate is shared by all seven product columns. It reads _SalesOrder
            // when it is called, so it follows every rebind without being assigned again.
            var pc = new CtrlDropdownHostProduct.ProductContext(GetProductContext);
            var sellable = new DlgSearchProduct_SearchCriteria();
            sellable.IsSellable = true;
            sellable.EnableIsSellable = false;
            sellable.Show = (int)EnumActive.Enums.Active;
            sellable.EnableShow = false;

            // Picking, packing and restocking move stock, so they only offer stocked products.
            var stocked = new DlgSearchProduct_SearchCriteria();
            stocked.IsSellable = true;
            stocked.EnableIsSellable = false;
            stocked.Show = (int)EnumActive.Enums.Active;
            stocked.EnableShow = false;
            stocked.ItemType = (int)EnumItemTypeForFilters.Enums.StockedProduct;
            stocked.EnableItemType = false;

            foreach (var column in new CtrlDGVDropdownProductColumn[] { orderNameColumn, invoiceNameColumn, returnNameColumn, swOrderNameColumn })
            {
                column.ContextInfo = pc;
                column.SearchCriteria = sellable;
            }
            foreach (var column in new CtrlDGVDropdownProductColumn[] { pickNameColumn, packNameColumn, restockNameColumn })
            {
                column.ContextInfo = pc;
                column.SearchCriteria = stocked;
            }

            // The customer picker searches only customers marked Active.
            var customerCriteria = new DlgSearchCustomer_SearchCriteria();
            customerCriteria.Show = (int)EnumActive.Enums.Active;
            customerCriteria.EnableShow = false;
            ctrlCustomer.SearchCriteria = customerCriteria;

            // The drop-down offers the payment methods used before, as on the purchase order.
            ReferenceTableCoordinator paymentMethods = new ReferenceTableCoordinator();
            // Initialize runs last, after the table, the control and the coordinator link are all
            // in place.
            paymentMethods.ReferenceTableSize = 1;
            paymentMethods.Table = PaymentMethodReferenceTable.Instance;
            paymentMethods.Controls.Add(ctrlPaymentMethod);
            ctrlPaymentMethod.Coordinator = paymentMethods;
            paymentMethods.Initialize();

            // The button columns save through this form.
            shipIsShippedColumn.SalesOrderForm = this;
            restockHasRestockedColumn.SalesOrderForm = this;

            ctrlBillingAddress.Theme = ColorSchemeConstants.SalesModuleTheme;
            ctrlShippingAddress.Theme = ColorSchemeConstants.SalesModuleTheme;
        }

        /// <summary>
        /// Gives the product columns the order's pricing scheme, location and customer. It reads
        /// _SalesOrder without a null check, so it only works once an order is bound. A CustomerId
        /// of 0 or less, as on a new order with no customer yet, becomes null. The vendor is always
        /// null and the type is always SO.
        /// </summary>
        private void GetProductContext(
            out int? pricingSchemeId,
            out int? locationId,
            out int? vendorId,
            out int? customerId,
            out CtrlDropdownHostProduct.ProductContextType type)
        {
            type = CtrlDropdownHostProduct.ProductContextType.SO;
            vendorId = null;
            pricingSchemeId = _SalesOrder.PricingSchemeId;
            locationId = _SalesOrder.LocationId;
            customerId = _SalesOrder.CustomerId > 0 ? _SalesOrder.CustomerId : (int?)null;
        }

        #endregion

        #region Custom fields and options

        /// <summary>
        /// Reads the three custom field names and flags from the CustomFields singleton. Each label
        /// and its box share one visibility flag, so a field that is turned off hides both.
        /// </summary>
        private void InitCustomFields()
        {
            CustomFields customFields = CustomFields.Instance;
            lblCustom1.Text = customFields.SalesOrderCustomName1;
            lblCustom2.Text = customFields.SalesOrderCustomName2;
            lblCustom3.Text = customFields.SalesOrderCustomName3;
            lblCustom1.Visible = ctrlCustom1.Visible = customFields.SalesOrderCustom1;
            lblCustom2.Visible = ctrlCustom2.Visible = customFields.SalesOrderCustom2;
            lblCustom3.Visible = ctrlCustom3.Visible = customFields.SalesOrderCustom3;
        }

        /// <summary>
        /// Called when company or personal options change, so renamed or toggled custom fields show
        /// up without reopening the form.
        /// </summary>
        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            InitCustomFields();
        }

        #endregion

        #region Rebinding

        /// <summary>
        /// Binds an order in a fixed order of steps. The tab pages are chosen before the data
        /// sources change, the PropertyChanged handler moves to the new order, the sources are
        /// swapped and reset, and then the shipping, status, sticky and security state is derived
        /// from the new order. The shown id is recorded last.
        /// </summary>
        private void RebindSalesOrder(SalesOrder salesOrder)
        {
            SuspendLayout();

            // Turned back on for every rebind. ShowVersion turns them off again for an older
            // version after rebinding, and the security refresh near the end turns them off for
            // users without edit rights.
            bttnSave.Enabled = true;
            bttnSticky.Enabled = true;

            AddOrRemoveTabPages(salesOrder);

            // The handler is moved to the new order, so a replaced order no longer calls back.
            if (_SalesOrder != null)
            {
                _SalesOrder.PropertyChanged -= _SalesOrder_PropertyChanged;
            }
            _SalesOrder = salesOrder;
            // Runs after _SalesOrder is assigned, so the currency getter reads the new order.
            RefreshDGVFormatting();
            _SalesOrder.PropertyChanged += _SalesOrder_PropertyChanged;

            // The data sources are swapped inside WithoutNewRows, which also receives all eight
            // grids. AutoFill uses the same helper around its fills.
            WithoutNewRows(delegate
            {
                salesOrderBindingSource.DataSource = _SalesOrder;
                salesOrderLineListBindingSource.DataSource = _SalesOrder.SalesOrderLineList;
                salesOrderPickLineListBindingSource.DataSource = _SalesOrder.SalesOrderPickLineList;
                salesOrderPackLineListBindingSource.DataSource = _SalesOrder.SalesOrderPackLineList;
                salesOrderShipLineListBindingSource.DataSource = _SalesOrder.SalesOrderShipLineList;
                salesOrderInvoiceLineListBindingSource.DataSource = _SalesOrder.SalesOrderInvoiceLineList;
                salesOrderReturnLineListBindingSource.DataSource = _SalesOrder.SalesOrderReturnLineList;
                salesOrderRestockLineListBindingSource.DataSource = _SalesOrder.SalesOrderRestockLineList;
            }, GetTables());

            // ResetBindings(false) makes the bound controls read every value again while keeping
            // the column layout, because only the data changed and not its shape.
            foreach (BindingSource bs in BindingSources)
            {
                bs.ResetBindings(false);
            }

            // The stock icons of the order lines are worked out against a fresh inventory cache.
            _SalesOrder.InitInventoryCache();

            // The lists keep the order's own scheme, terms and tax code even when these are inactive.
            ctrlPricingScheme.RefreshDataSource();
            ctrlPaymentTerms.RefreshDataSource();
            ctrlOrderTaxCode.RefreshDataSource();
            shipContainerNumbersColumn.SO = _SalesOrder;
            // Only a saved order has stored versions; bttnVersions_Click checks the same
            // condition.
            bttnVersions.Enabled = !_SalesOrder.IsNew;
            UpdatePrintOptions();

            // These updates run after the sources are reset because each one reads the newly bound
            // order.
            UpdateShowShipping();
            ChangeControlsStateBasedOnOrderStatus();
            UpdateStickiesFromObject();
            shipIsShippedColumn.ChangeUIFromValue();
            restockHasRestockedColumn.ChangeUIFromValue();

            // With the flag set, the security refresh skips its own call back into this method,
            // which would otherwise recurse.
            refreshingUIFromBinding = true;
            RefreshUIFromSecurityRights();
            refreshingUIFromBinding = false;

            // For a new order this records whatever SalesOrderId the unsaved object carries.
            _CurrentShowingId = _SalesOrder.SalesOrderId;
            ResumeLayout(false);
        }

        /// <summary>
        /// Only three property names are handled; every other change is ignored here and is left to
        /// the bindings.
        /// </summary>
        private void _SalesOrder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "CustomerBeforeChange":
                    AskCustomerChange((SalesOrder)sender);
                    break;
                case "ShowShipping":
                    UpdateShowShipping();
                    break;
                case "CurrencyId":
                case "ExchangeRate":
                    RefreshDGVFormatting();
                    break;
            }
        }

        /// <summary>
        /// The order raises CustomerBeforeChange before it takes a new customer, and reads the
        /// answer from CancelCustomerChange.
        /// </summary>
        private void AskCustomerChange(SalesOrder salesOrder)
        {
            // Overwrite is the default. It stays in place for a first customer, for an unsaved
            // order, and for any dialog answer other than the two handled below.
            salesOrder.CancelCustomerChange = SalesOrder.CustomerChangePromptResult.Overwrite;

            // A first customer, or an order never saved, simply takes the customer's defaults.
            if (salesOrder.CustomerId <= 0 || salesOrder.IsNew)
                return;

            // The first button answers Overwrite and the second Don't Overwrite. A Cancel result
            // sets DontOverwrite, and a Bttn3 result sets Cancel and puts the order's current
            // CustomerId back into the picker.
            PopupDialogResult result = DlgPopupDialog.ShowDialog(
                ParentForm, PopupDialogType.Question3Bttns,
                "Overwrite", "Don't Overwrite", "Cancel",
                "Do you want to overwrite the existing order information with the defaults for the selected customer?", false);

            if (result == PopupDialogResult.Cancel)
            {
                salesOrder.CancelCustomerChange = SalesOrder.CustomerChangePromptResult.DontOverwrite;
            }
            else if (result == PopupDialogResult.Bttn3)
            {
                salesOrder.CancelCustomerChange = SalesOrder.CustomerChangePromptResult.Cancel;
                ctrlCustomer.Value = salesOrder.CustomerId;
            }
        }

        /// <summary>
        /// Called on rebind and whenever the order raises ShowShipping, so the shipping address
        /// label and box appear and disappear together.
        /// </summary>
        private void UpdateShowShipping()
        {
            lblShippingAddress.Visible = _SalesOrder.ShowShipping;
            ctrlShippingAddress.Visible = _SalesOrder.ShowShipping;
        }

        /// <summary>
        /// A simple order shows only its one order tab, a stand-alone invoice its invoice and
        /// what follows it, and a full order every stage. Pages already in place are left alone,
        /// so the selected tab is kept.
        /// </summary>
        private void AddOrRemoveTabPages(SalesOrder order)
        {
            // For example, a full-workflow order already showing its seven pages returns early and
            // keeps the selected tab. Switching to a stand-alone invoice compares 7 pages against
            // 3, so the pages are cleared and the three invoice pages are added.
            TabPage[] pages;
            if (order.IsStandAloneInvoice)
                pages = new TabPage[] { tabPageInvoice, tabPageReturn, tabPageRestock };
            else if (order.IsFullWorkflow)
                pages = new TabPage[] { tabPageOrder, tabPagePick, tabPagePack, tabPageShip, tabPageInvoice, tabPageReturn, tabPageRestock };
            else
                pages = new TabPage[] { tabPageSWOrder };

            // Only the number of pages and their membership are compared, not their order.
            if (tabControl1.TabPages.Count == pages.Length && pages.All(x => tabControl1.TabPages.Contains(x)))
                return;

            tabControl1.TabPages.Clear();
            tabControl1.TabPages.AddRange(pages);
        }

        /// <summary>
        /// An unprocessed order that is not cancelled shows Cancel Order with the controls enabled.
        /// A cancelled order shows Re-open Order with the panel disabled. A processed order that is
        /// not cancelled shows Re-open Order with the controls enabled.
        /// </summary>
        private void ChangeControlsStateBasedOnOrderStatus()
        {
            // Cancelling is offered for an order with nothing processed; any other order is re-opened.
            bool cancels = _SalesOrder.IsOrderUnprocessed() && _SalesOrder.OrderStatus != (int)EnumSalesOrderStatus.Enums.Cancelled;
            ctrlCancelOrder.Text = LanguageHelper.GetResource(cancels ? "Cancel Order" : "Re-open Order");
            SetEnableControls(_SalesOrder.OrderStatus != (int)EnumSalesOrderStatus.Enums.Cancelled);
        }

        /// <summary>
        /// Passes the main order panel to UIHelper with two empty control arrays.
        /// </summary>
        private void SetEnableControls(bool enable)
        {
            UIHelper.SetEnableControls(enable, ctrlMainOrderPanel, new Control[0], new Control[0]);
        }

        /// <summary>
        /// Used for older versions and for users without edit rights. A later rebind enables the
        /// panel again through ChangeControlsStateBasedOnOrderStatus unless the order is cancelled.
        /// </summary>
        private void SetReadOnly()
        {
            SetEnableControls(false);
            ctrlMainOrderPanel.StickyManager.DisableAllStickies();
        }

        #endregion

        #region ICtrlDetails

        public ICtrlListing ParentListing
        {
            get { return _ParentListing; }
            set { _ParentListing = value; }
        }

        public object CurrentShowingId
        {
            get { return _CurrentShowingId; }
        }

        /// <summary>
        /// Rejects the call through ThrowNewApplicationFlowException; the member exists only
        /// because ICtrlDetails requires it.
        /// </summary>
        public void ActivateRecord(bool isActive)
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("Not used.  You can't activate/deactivate Sales Order.");
        }

        /// <summary>
        /// Starts a plain order, asks before leaving the current one and pushes no history.
        /// </summary>
        public NavigationResult NewRecord()
        {
            return NewRecord(EnumSalesOrderType.Enums.Order);
        }

        public NavigationResult NewRecord(bool preAuthorizeNavigateAway)
        {
            return NewRecord(EnumSalesOrderType.Enums.Order, preAuthorizeNavigateAway, false);
        }

        public NavigationResult NewRecord(EnumSalesOrderType.Enums orderType)
        {
            return NewRecord(orderType, false, false);
        }

        /// <summary>
        /// The workflow and shipping choices of a new order or quote come from the user's
        /// preferences; a stand-alone invoice always goes through the full workflow.
        /// </summary>
        public NavigationResult NewRecord(EnumSalesOrderType.Enums orderType, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            // A caller that passes true has already cleared the current order, so the save prompt
            // is skipped.
            if (!preAuthorizeNavigateAway && !AllowNavigateAway())
                return NavigationResult.Cancelled;

            // A user with no stored preferences gets the defaults of a fresh preferences object.
            var rp = UserPreferences.LoadUserPreferences(CurrentSession.LoggedInUserId);
            if (rp == null)
                rp = UserPreferences.NewUserPreferences();

            SalesOrder so;
            string text;
            switch (orderType)
            {
                case EnumSalesOrderType.Enums.Quote:
                    so = SalesOrder.NewSalesQuote(rp.SalesFullWorkflow, rp.SalesShowShipping);
                    text = "New Sales Quote";
                    break;
                case EnumSalesOrderType.Enums.StandAloneInvoice:
                    // A stand-alone invoice always passes true for the full workflow and turns
                    // AutoInvoice off. Its status is then recomputed, and MarkAsClean keeps these
                    // settings from counting as edits, so leaving the blank invoice does not ask
                    // to save.
                    so = SalesOrder.NewSalesOrder(true, rp.SalesShowShipping);
                    so.IsStandAloneInvoice = true;
                    so.AutoInvoice = false;
                    so.UpdateOrderStatus();
                    so.MarkAsClean();
                    text = "New Invoice";
                    break;
                default:
                    so = SalesOrder.NewSalesOrder(rp.SalesFullWorkflow, rp.SalesShowShipping);
                    text = "New Sales Order";
                    break;
            }

            // The first tab is selected after rebinding because the set of tab pages may have
            // changed.
            RebindSalesOrder(so);
            tabControl1.SelectedIndex = 0;
            // The status text is shown only when the form is hosted; the cast assumes the host
            // implements IFormWithStatusBar.
            if (ParentForm != null)
            {
                ((IFormWithStatusBar)ParentForm).ShowStatusbarText(text);
            }
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_SO, UsageTracker.Action.New);
            // The history entry carries the order type cast to int where a viewed record carries
            // its order id.
            if (updateUIBackForwardButton)
            {
                FmNewRootWindow.Instance.PushCurrentTabHistory(
                    FmNewRootWindow.Page.S_SO, FmNewRootWindow.Action.New, ((CtrlSalesOrder)ParentListing).NowShowing, (int)orderType, null, text,
                    FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.S_NewSO));
            }
            return NavigationResult.OK;
        }

        /// <summary>
        /// Binds an order that is already in memory, with no fetch, no tab reset and no history
        /// entry. Copying an order uses this to show the duplicate.
        /// </summary>
        public NavigationResult ShowRecord(SalesOrder so, bool preAuthorizeNavigateAway)
        {
            if (!preAuthorizeNavigateAway && !AllowNavigateAway())
                return NavigationResult.Cancelled;
            RebindSalesOrder(so);
            return NavigationResult.OK;
        }

        /// <summary>
        /// Fetches and shows the order, asking before leaving the current one and pushing no
        /// history.
        /// </summary>
        public NavigationResult ShowRecord(int id)
        {
            return ShowRecord(id, false, false);
        }

        public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway)
        {
            return ShowRecord(id, preAuthorizeNavigateAway, false);
        }

        /// <summary>
        /// If the fetch fails, a blank new order is bound so no stale order stays on screen, and
        /// Failed is returned without pushing history.
        /// </summary>
        public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            // Checked before anything loads, so a cancelled prompt leaves the current order
            // untouched.
            if (!preAuthorizeNavigateAway && !AllowNavigateAway())
                return NavigationResult.Cancelled;

            ShowLoadRecordStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Sales Order"));
            bool success = false;
            SalesOrder so;
            try
            {
                so = SalesOrder.GetSalesOrder(id);
                // Set only after the fetch returns, so any exception leaves it false.
                success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                so = SalesOrder.NewSalesOrder();
            }

            RebindSalesOrder(so);
            tabControl1.SelectedIndex = 0;

            // The finish message takes the bound order's number, which after a failure is the
            // number of the blank fallback order. Both messages are passed together with the
            // success flag.
            ShowLoadRecordFinish(
                LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithName, new[] { "Sales Order", "Order #" }, new[] { _SalesOrder.OrderNumber }),
                LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Sales Order"), success);

            if (!success)
                return NavigationResult.Failed;

            if (updateUIBackForwardButton)
            {
                PushCurrentTabHistoryView();
            }
            return NavigationResult.OK;
        }

        /// <summary>
        /// Records a view entry with the order's id and number. SaveRecord calls it right after a
        /// first save, once the order has its stored id.
        /// </summary>
        private void PushCurrentTabHistoryView()
        {
            FmNewRootWindow.Instance.PushCurrentTabHistory(
                FmNewRootWindow.Page.S_SO, FmNewRootWindow.Action.View, ((CtrlSalesOrder)ParentListing).NowShowing, _SalesOrder.SalesOrderId, null, "Sales Order - Order #" + _SalesOrder.OrderNumber,
                FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.S_NewSO));
        }

        /// <summary>
        /// Passes true so that even an unsaved new order with changes is offered for saving.
        /// </summary>
        public bool AllowNavigateAway()
        {
            return PromptOrAutoSave(ParentForm, true);
        }

        /// <summary>
        /// Asks to save only a changed, conflict-free order shown in its latest version; any other
        /// state lets the user leave.
        /// </summary>
        private bool PromptOrAutoSave(Form parentForm, bool autoSaveEvenForNew)
        {
            // Pending grid and field edits are committed first, so IsDirty reflects them.
            EndEditToDatabinding();

            // The listing alone is shown, so no order is being edited.
            if (((CtrlSalesOrder)_ParentListing).NowShowing == ShowPanel.FullListing)
                return true;

            if (_SalesOrder == null)
                return true;

            // Stickies only live on the panel until they are copied in, and count as changes.
            UpdateStickiesToObject();

            // The user leaves without a prompt when the order is unchanged, has a data conflict,
            // or is not its latest version. For example, viewing version 3 of 5 leaves silently. A
            // MaxVersion of 0 or less, such as the -1 set on a copy, counts as the latest version.
            if ((_SalesOrder.IsNew && !autoSaveEvenForNew) ||
                !_SalesOrder.IsDirty ||
                _SalesOrder.HasDataConflict ||
                (_SalesOrder.MaxVersion > 0 && _SalesOrder.Version != _SalesOrder.MaxVersion))
                return true;

            // Save hands the save status to AllowNavigateAwayAfterSave to decide. DontSave leaves,
            // and any other choice keeps the user on the order.
            switch (UIHelper.PromptOrAutoSave(parentForm, _SalesOrder))
            {
                case UIHelper.NavigationChoices.Save:
                    return UIHelper.AllowNavigateAwayAfterSave(parentForm, SaveRecord());
                case UIHelper.NavigationChoices.DontSave:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The only visibility work here is switching the menu shortcuts on or off.
        /// </summary>
        public void SetFormVisible(bool isVisible)
        {
            HandleShortcutKeyVisibleChange(isVisible);
        }

        /// <summary>
        /// A tab not shown for the order's workflow falls back to the first tab shown.
        /// </summary>
        public void ShowTab(CtrlSalesOrder.Tabs t)
        {
            // ElementAtOrDefault gives null for an index beyond the eight pages. For example,
            // asking for the pick tab on a simple order finds a page that is not in the tab
            // control, so the simple-order tab is selected instead.
            TabPage tabPage = DynamicTabs.ElementAtOrDefault((int)t);
            if (tabPage == null || !tabControl1.TabPages.Contains(tabPage))
                tabPage = tabControl1.TabPages[0];
            tabControl1.SelectTab(tabPage);
        }

        #endregion

        #region Saving

        /// <summary>
        /// Plain save: no pre-save operation, the default messages, and the company's
        /// negative-inventory setting.
        /// </summary>
        public BaseUserControl.SaveStatus SaveRecord()
        {
            return SaveRecord(null, null);
        }

        public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, object opParameter)
        {
            return SaveRecord(op, opParameter, null);
        }

        public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages)
        {
            // When no value is passed, negative inventory follows the company preference.
            return SaveRecord(op, opParameter, saveMessages, CompanyPreferences.Instance.AllowNegativeInventory);
        }

        /// <summary>
        /// Runs the optional pre-save operation and saves the order. If the operation returns
        /// false or the save throws, the order goes back to the copy taken before the operation;
        /// the form is rebound in every case.
        /// </summary>
        public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages, bool allowNegativeInventory)
        {
            // A null set of messages falls back to the static defaults.
            if (saveMessages == null)
                saveMessages = DefaultSaveMessages;
            ShowInitialMessage(saveMessages);

            SuspendLayout();
            // Edits are committed with list change events turned off, so neither the commit nor
            // the save redraws the grids part way through. The events come back on in the finally
            // block, before the rebind.
            EndEditToDatabinding();

            var saveStatus = BaseUserControl.SaveStatus.Failed;

            foreach (var bs in BindingSources)
                bs.RaiseListChangedEvents = false;
            foreach (var bs in BindingSources)
                bs.EndEdit();

            // A customer name typed in that matches no customer becomes a new customer on save.
            string customerName = ctrlCustomer.Text;

            // Sticky notes are copied in before the clone is taken, so the saved order and the
            // rollback copy both contain them.
            UpdateStickiesToObject();

            // Cleared here, so afterwards it tells whether this save touched inventory.
            _SalesOrder.InventoryUpdated = false;

            // Taken after the edits are committed but before the override flag and the pre-save
            // operation, so a rollback undoes both of those.
            var originalSo = _SalesOrder.Clone();
            try
            {
                // When true, the order's OverrideAllowNegativeInventory flag is set for this save.
                // The repeat save posted by NegativeInventoryHandler passes true.
                if (allowNegativeInventory)
                {
                    _SalesOrder.OverrideAllowNegativeInventory = true;
                }
                // A veto returns Failed right away. The finally block still runs: originalSo is
                // not null, so the order goes back to the clone and is rebound.
                if (op != null && !op.Invoke(opParameter))
                {
                    ResumeLayout(false);
                    return saveStatus;
                }

                // A new order is saved with the typed customer name and then recorded in history
                // under its new id. An existing order is saved with an extra true argument.
                if (_SalesOrder.IsNew)
                {
                    _SalesOrder = _SalesOrder.Save(customerName);
                    PushCurrentTabHistoryView();
                }
                else
                    _SalesOrder = _SalesOrder.Save(customerName, true);

                _ParentListing.RefreshCacheAndListingAsync();

                saveStatus = BaseUserControl.SaveStatus.OK;
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_SO, UsageTracker.Action.Save);
                // Clearing the clone marks success, so the finally block keeps the saved order.
                originalSo = null;
            }
            catch (Exception ex)
            {
                // The clone is restored and then cleared, so the finally block does not restore it
                // a second time.
                if (originalSo != null)
                    _SalesOrder = originalSo;
                originalSo = null;
                var exceptionHandler = StandardExceptionHandler.NewInstance;
                // Only the server's not-enough-inventory error gets the custom handler. It
                // receives the operation, its parameter and the messages so it can repeat the same
                // save.
                exceptionHandler.RegisterErrorHandler(ServerReturnedError.ErrorNumber.InventoryUpdatedIsNotEnough,
                    new ErrorHandlerWithParameters(NegativeInventoryHandler, new object[] { op, opParameter, saveMessages }));
                // A Retry answer means a repeat save has been posted, so this save reports
                // FailedWithRetry and is not logged; every other outcome is logged.
                if (exceptionHandler.HandleException(ex, _SalesOrder) == UIConstants.ErrorHandlingStatus.Retry)
                    saveStatus = BaseUserControl.SaveStatus.FailedWithRetry;
                else
                    log.Error(ex);
            }
            finally
            {
                // Still set only on the veto path, where neither the try block nor the catch block
                // cleared it.
                if (originalSo != null)
                    _SalesOrder = originalSo;

                // Events come back on before the rebind, so the reset bindings reach the grids.
                foreach (var bs in BindingSources)
                    bs.RaiseListChangedEvents = true;

                RebindSalesOrder(_SalesOrder);
                ShowSaveResultMessage(saveMessages, saveStatus);
            }

            // Other forms are told only after a successful save that actually touched inventory.
            // This form's own InventoryUpdated ignores notices it sent itself.
            if (saveStatus == BaseUserControl.SaveStatus.OK && _SalesOrder.InventoryUpdated)
            {
                InventoryLocallyUpdatedNotifier.Instance.PushUpdate(this, EventArgs.Empty);
            }

            ResumeLayout(false);
            return saveStatus;
        }

        /// <summary>
        /// Asks whether stock may go negative for the item the server named; a yes saves again,
        /// posted so that it runs after this save has unwound.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus NegativeInventoryHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            // The product id comes from ProdId, else from ItemId, else stays 0. LocationId and
            // Sublocation are read without checking that they exist.
            int productId = 0;
            if (error.Data.ContainsKey("ProdId"))
                productId = (int)error.Data["ProdId"];
            else if (error.Data.ContainsKey("ItemId"))
                productId = (int)error.Data["ItemId"];
            int locationId = (int)error.Data["LocationId"];
            string sublocation = (string)error.Data["Sublocation"];
            string message = StandardExceptionHandler.GetNegativeInventoryString(productId, locationId, sublocation);
            if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Question, message, true) == PopupDialogResult.Proceed)
            {
                // The parameter array has the same order SaveRecord built it in: operation,
                // parameter, messages. BeginInvoke posts the repeat save so it starts after the
                // failed one has finished rebinding. A ship parameter object carries its
                // ConfirmedComplete answer into the repeat.
                BeginInvoke(new SaveRecordDelegateInternal(SaveRecord), new object[] { parameters[0], parameters[1], parameters[2], true });
                // Retry makes the outer SaveRecord return FailedWithRetry.
                return UIConstants.ErrorHandlingStatus.Retry;
            }
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// Ships out the ship line the button was clicked on. Once everything packed is shipped,
        /// the user is asked whether to complete the order.
        /// </summary>
        public bool PreSaveOperationShip(object opParameter)
        {
            // For example, the first call has ConfirmedComplete null, so after shipping, an order
            // that can be completed asks the question. Yes stores true and returns the result of
            // CompleteOrder. No stores false and returns true, so the save goes on. If no ship
            // line has the id, the method returns false and the save is abandoned.
            var parameter = (PreSaveOperationShipParam)opParameter;
            foreach (SalesOrderShipLine line in _SalesOrder.SalesOrderShipLineList)
            {
                if (line.SalesOrderShipLineId == parameter.SalesOrderShipLineId)
                {
                    line.ShipOutNow();
                    if ((parameter.ConfirmedComplete ?? true) && _SalesOrder.EnableComplete && _SalesOrder.GetCanCompleteOrder(true))
                    {
                        if (parameter.ConfirmedComplete == true || DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Question, "Yes", "No",
                            "Mark order as Fully Shipped?") == PopupDialogResult.Proceed)
                        {
                            parameter.ConfirmedComplete = true;
                            // The result of CompleteOrder decides whether the save goes on.
                            return _SalesOrder.CompleteOrder();
                        }
                        parameter.ConfirmedComplete = false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// opParameter is the boxed id of a restock line. The matching line is restocked; if none
        /// matches, the method returns false and the save is abandoned.
        /// </summary>
        public bool PreSaveOperationRestock(object opParameter)
        {
            var salesOrderRestockLineId = (int)opParameter;
            foreach (SalesOrderRestockLine line in _SalesOrder.SalesOrderRestockLineList)
            {
                if (line.SalesOrderRestockLineId == salesOrderRestockLineId)
                {
                    line.RestockNow();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits what the order cannot fill yet into a new back order, saving both orders. The
        /// back order opens in a window of its own when showBackOrder is set.
        /// </summary>
        private void SaveBackOrder(BackOrderMethod method, bool showBackOrder, bool allowNegativeInventory)
        {
            // Each message slot is filled with back-order text; the no-change message is null.
            var saveMessages = new BaseUserControl.SaveMessages("Creating back order...", null, "Back order is created!", "Failed to create back order.  Changes are NOT saved.  Please try again.");
            ShowInitialMessage(saveMessages);
            EndEditToDatabinding();
            foreach (var bs in BindingSources)
                bs.EndEdit();
            UpdateStickiesToObject();

            var saveStatus = BaseUserControl.SaveStatus.Failed;
            SalesOrder backOrder = null;
            // Kept so that a failed split restores the order as it was before the attempt.
            var originalSo = _SalesOrder.Clone();
            try
            {
                if (allowNegativeInventory)
                    _SalesOrder.OverrideAllowNegativeInventory = true;
                // A new order cannot be forced to update; it is inserted.
                bool forceUpdate = !_SalesOrder.IsNew;
                // Both commands return the updated original order in o and the new back order in
                // o2, and the form keeps both.
                if (method == BackOrderMethod.ByPicked)
                {
                    var cmd = DataPortal.Execute(new SalesOrder.CmdSplitOrderByPick(_SalesOrder, ctrlCustomer.Text, forceUpdate));
                    _SalesOrder = cmd.o;
                    backOrder = cmd.o2;
                }
                else
                {
                    var cmd = DataPortal.Execute(new SalesOrder.CmdSplitOrderByInventoryAvailable(_SalesOrder, ctrlCustomer.Text, forceUpdate));
                    _SalesOrder = cmd.o;
                    backOrder = cmd.o2;
                }
                _ParentListing.RefreshCacheAndListingAsync();
                saveStatus = BaseUserControl.SaveStatus.OK;
                originalSo = null;
            }
            catch (Exception ex)
            {
                if (originalSo != null)
                    _SalesOrder = originalSo;
                originalSo = null;
                // Errors go to the public handler with no negative-inventory retry, and the clone
                // has already been restored.
                StandardExceptionHandler.PublicInstance.HandleException(ex, _SalesOrder);
            }
            finally
            {
                if (originalSo != null)
                    _SalesOrder = originalSo;
                RebindSalesOrder(_SalesOrder);
                ShowSaveResultMessage(saveMessages, saveStatus);
            }

            // The back order opens only after a successful split and only when the caller asked
            // for it.
            if (saveStatus != BaseUserControl.SaveStatus.OK || !showBackOrder || backOrder == null)
                return;

            // APIDoAction can return null, and then the back order is not shown.
            var ctrl = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_NewSO);
            if (ctrl == null)
                return;
            ctrl.SuspendLayout();
            ctrl.Show(ShowPanel.PartialListingWithDetails);
            ctrl.ShowRecord(backOrder);
            ctrl.ResumeLayout(false);
        }

        #endregion

        #region Inventory updates and back orders

        /// <summary>
        /// Listens to another form, such as a work order opened from this order, so the stock
        /// icons follow the inventory it changes.
        /// </summary>
        private void ListenForInventoryUpdates(IInventoryUpdated sender)
        {
            // Subscribes InventoryUpdated to the other form's notices.
            sender.Subscribe(InventoryUpdated);
        }

        /// <summary>
        /// Ignores notices this form sent itself and does nothing before an order is bound. Only
        /// the two order-line grids are redrawn, after the cache is rebuilt, so their stock icons
        /// are recomputed.
        /// </summary>
        internal void InventoryUpdated(object sender, EventArgs e)
        {
            if (sender != (object)this && _SalesOrder != null)
            {
                _SalesOrder.InitInventoryCache();
                ctrlOrderTable.Invalidate();
                ctrlSWOrderTable.Invalidate();
            }
        }

        /// <summary>
        /// Right clicking the quantity of an order line that lacks stock offers the back order
        /// choices.
        /// </summary>
        private void ctrlOrderTable_MouseUp(object sender, MouseEventArgs e)
        {
            // For example, a right click on a quantity cell of a line that shows a stock icon
            // opens the out-of-stock menu at the mouse position. A click on a header, on another
            // column, or on a line without an icon does nothing.
            if (e.Button != MouseButtons.Right)
                return;

            var gridView = (RenrenexDataGridView)sender;
            DataGridView.HitTestInfo hit = gridView.HitTest(e.X, e.Y);
            // The quantity column is recognised by its QuantityUomStruct value type rather than by
            // its name.
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0 || hit.RowIndex >= gridView.Rows.Count
                || gridView.Columns[hit.ColumnIndex].ValueType != typeof(QuantityUomStruct))
                return;

            var line = gridView.Rows[hit.RowIndex].DataBoundItem as SalesOrderLine;
            // EnumStatusIcon.None marks a line with no stock problem; a row with no bound
            // SalesOrderLine is skipped.
            if (line == null || line.StatusIcon == EnumStatusIcon.None)
                return;

            // Both menu items are enabled from the order's flags again on every click, so they
            // follow the current state of the order.
            createBackOrderToolStripMenuItem.Enabled = _SalesOrder.ShowSplitOrder;
            splitOrderByPickedToolStripMenuItem.Enabled = _SalesOrder.EnableSplitOrderByPicked;
            menuOutOfStock.Show(gridView, new Point(e.X, e.Y));
        }

        /// <summary>
        /// The two work-order menu items differ only in the flag passed to CreateWorkOrder.
        /// </summary>
        private void createWorkOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateWorkOrder(true);
        }

        private void createWorkOrderAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CreateWorkOrder(false);
        }

        #endregion

        #region Stickies

        /// <summary>
        /// Clicking the main part of the split button opens its drop-down as well.
        /// </summary>
        private void bttnSticky_ButtonClick(object sender, EventArgs e)
        {
            bttnSticky.ShowDropDown();
        }

        /// <summary>
        /// Clears the panel and rebuilds one note for each sticky the order holds, tagging each
        /// with the order's sticky id so UpdateStickiesToObject can match them later. Notes added
        /// since the last copy are lost, which is why saving and navigating copy the notes into the
        /// order first.
        /// </summary>
        private void UpdateStickiesFromObject()
        {
            var manager = ctrlMainOrderPanel.StickyManager;
            manager.DeleteAllStickies(ctrlMainOrderPanel, false);
            foreach (var sticky in _SalesOrder.SalesOrderStickyList)
            {
                var loc = new Point(sticky.LocationX, sticky.LocationY);
                var newSticky = manager.InsertSticky(ctrlMainOrderPanel, false, loc, sticky.Width, sticky.Height, (CtrlStickyNote.Colour)sticky.Colour, sticky.Text);
                newSticky.StickyNoteId = sticky.SalesOrderStickyId;
                newSticky.Show();
            }
            RefreshStickyDisplay();
        }

        /// <summary>
        /// Copies the notes on the panel back onto the order: matching ids are updated, entries
        /// with no note are removed, and notes not saved yet become new entries.
        /// </summary>
        private void UpdateStickiesToObject()
        {
            // For example, the order holds stickies 10 and 11, and the panel has note 10 (moved)
            // plus a new note with id 0. Sticky 10 takes the new position, 11 is removed, and one
            // new entry is appended.
            var manager = ctrlMainOrderPanel.StickyManager;
            var toDelete = new List<SalesOrderSticky>();
            // An order entry with id 0 can match a panel note with id 0. Marking that note as
            // handled keeps the second loop from adding it again.
            var handled = new HashedSet<CtrlStickyNote>();
            foreach (var objSticky in _SalesOrder.SalesOrderStickyList)
            {
                var ctrlSticky = manager.FirstOrDefault(x => x.StickyNoteId == objSticky.SalesOrderStickyId);
                if (ctrlSticky == null)
                {
                    toDelete.Add(objSticky);
                    continue;
                }
                objSticky.LocationX = ctrlSticky.Location.X;
                objSticky.LocationY = ctrlSticky.Location.Y;
                objSticky.Width = ctrlSticky.Width;
                objSticky.Height = ctrlSticky.Height;
                objSticky.Colour = (int)ctrlSticky.CurrentColour;
                objSticky.Text = ctrlSticky.Text;
                handled.Add(ctrlSticky);
            }
            foreach (var delete in toDelete)
                _SalesOrder.SalesOrderStickyList.Remove(delete);

            foreach (var ctrlSticky in manager)
            {
                if (ctrlSticky.StickyNoteId <= 0 && !handled.Contains(ctrlSticky))
                {
                    var newSticky = _SalesOrder.SalesOrderStickyList.AddNew();
                    newSticky.LocationX = ctrlSticky.Location.X;
                    newSticky.LocationY = ctrlSticky.Location.Y;
                    newSticky.Width = ctrlSticky.Width;
                    newSticky.Height = ctrlSticky.Height;
                    newSticky.Colour = (int)ctrlSticky.CurrentColour;
                    newSticky.Text = ctrlSticky.Text;
                }
            }
        }

        /// <summary>
        /// Checks the parent button, which read-only versions and users without edit rights
        /// disable, before adding a note.
        /// </summary>
        private void bttnAddSticky_Click(object sender, EventArgs e)
        {
            if (!bttnSticky.Enabled)
                return;
            ctrlMainOrderPanel.StickyManager.InsertSticky(ctrlMainOrderPanel);
            RefreshStickyDisplay();
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_SO, UsageTracker.Action.Sticky);
        }

        /// <summary>
        /// Toggles showing the notes, guarded by the menu item's Enabled state.
        /// </summary>
        private void bttnStickiesControl_Click(object sender, EventArgs e)
        {
            if (!showHideStickiesToolStripMenuItem.Enabled)
                return;
            ctrlMainOrderPanel.StickyManager.IsShowingStickies = !ctrlMainOrderPanel.StickyManager.IsShowingStickies;
            RefreshStickyDisplay();
        }

        /// <summary>
        /// For example, two notes give the text "Sticky (2)". With notes showing and none present,
        /// the show/hide item and its separator are hidden.
        /// </summary>
        private void RefreshStickyDisplay()
        {
            int count = ctrlMainOrderPanel.StickyManager.Count;
            bttnSticky.Text = UILanguage.GetUpdatedResource("Sticky");
            if (count > 0)
            {
                bttnSticky.Text += " (" + count + ")";
            }
            // With notes shown and none there, show/hide is hidden; hidden notes can always be
            // shown again.
            bool showing = ctrlMainOrderPanel.StickyManager.IsShowingStickies;
            toolStripSeparatorShowHideStickies.Visible = !showing || count > 0;
            showHideStickiesToolStripMenuItem.Visible = !showing || count > 0;
            showHideStickiesToolStripMenuItem.Checked = showing;
            showHideStickiesToolStripMenuItem.Text = UILanguage.GetUpdatedResource("Show Stickies");
        }

        public void DeleteSticky(CtrlStickyNote toDelete)
        {
            // The panel that owns the notes deletes them; they leave the order when it is saved.
            ApplicationFlowException.ThrowNewApplicationFlowException("The custom panel that actual owns those sticky should already handle deleting the stickies.");
        }

        #endregion

        #region Toolbar

        /// <summary>
        /// The Enabled guard also applies when the menu item triggers the button through
        /// newToolStripMenuItem_Click.
        /// </summary>
        private void bttnNew_Click(object sender, EventArgs e)
        {
            if (!bttnNew.Enabled)
                return;
            ((CtrlSalesOrder)ParentListing).NewRecord(EnumSalesOrderType.Enums.Order, false, true);
        }

        private void bttnSave_Click(object sender, EventArgs e)
        {
            if (!bttnSave.Enabled)
                return;
            SaveRecord();
        }

        /// <summary>
        /// Returns to the full listing only after the current order has been saved or released.
        /// </summary>
        private void bttnClose_Click(object sender, EventArgs e)
        {
            if (!AllowNavigateAway())
                return;
            ((CtrlSalesOrder)ParentListing).Show(ShowPanel.FullListing);
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bttnNew_Click(sender, e);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bttnSave_Click(sender, e);
        }

        /// <summary>
        /// The shortcuts work only while the form is visible, so a hidden form does not take keys
        /// meant for another screen. The map is built on first use, which also clears the keys.
        /// </summary>
        private void HandleShortcutKeyVisibleChange(bool visible)
        {
            // On the first call the map records each item's shortcut and clears it, so a form that
            // starts hidden takes no keys. Later calls restore the recorded keys when visible and
            // clear them when hidden. Every drop-down item must be a ToolStripMenuItem, because
            // both loops cast to that type.
            if (shortcutMap == null)
            {
                shortcutMap = new Dictionary<ToolStripMenuItem, Keys>();
                foreach (ToolStripMenuItem item in toolStripDropDownButton1.DropDownItems)
                {
                    shortcutMap.Add(item, item.ShortcutKeys);
                    item.ShortcutKeys = Keys.None;
                }
            }
            foreach (ToolStripMenuItem item in toolStripDropDownButton1.DropDownItems)
            {
                item.ShortcutKeys = visible ? shortcutMap[item] : Keys.None;
            }
        }

        #endregion

        #region Order operations

        /// <summary>
        /// Runs an operation of the order as the pre-save step of SaveRecord, so that a failed save
        /// leaves the order as it was before the operation.
        /// </summary>
        private void SaveOrderOperation(BaseUserControl.PreSaveOperation operation, string startMessage, string successMessage, string failedMessage)
        {
            // The no-change message is null, and the failure text gets a note that nothing was
            // saved. For example, "Failed to pay order." is shown with that note added.
            SaveRecord(operation, null, new BaseUserControl.SaveMessages(startMessage, null, successMessage, failedMessage + "  Changes are NOT saved.  Please try again."));
        }

        private void ctrlConvertToOrder_Click(object sender, EventArgs e)
        {
            // ConvertQuoteToOrder returns nothing, so the step always returns true and the save
            // always goes ahead.
            SaveOrderOperation(delegate { _SalesOrder.ConvertQuoteToOrder(); return true; },
                "Converting Sales Quote...", "Quote is converted to an order!", "Failed to convert quote.");
        }

        private void ctrlPaid_Click(object sender, EventArgs e)
        {
            // The boolean result of PayOrder decides whether the save goes on, as it does for
            // refunding and completing below.
            SaveOrderOperation(delegate { return _SalesOrder.PayOrder(); },
                "Paying Sales Order...", "Order is Paid!", "Failed to pay order.");
        }

        private void ctrlRefund_Click(object sender, EventArgs e)
        {
            SaveOrderOperation(delegate { return _SalesOrder.RefundOrder(); },
                "Refunding Sales Order...", "Return is refunded!", "Failed to refund returns.");
        }

        private void ctrlSWComplete_Click(object sender, EventArgs e)
        {
            SaveOrderOperation(delegate { return _SalesOrder.SWCompleteOrder(); },
                "Completing Sales Order...", "Order is completed!", "Failed to complete order.");
        }

        private void ctrlSWCompleteAndPay_Click(object sender, EventArgs e)
        {
            SaveOrderOperation(delegate { return _SalesOrder.SWCompleteOrderAndPay(); },
                "Completing Sales Order...", "Order is completed and paid!", "Failed to complete order.");
        }

        private void ctrlNoShippingComplete_Click(object sender, EventArgs e)
        {
            SaveOrderOperation(delegate { return _SalesOrder.CompleteOrderNoShipping(); },
                "Completing Sales Order...", "Order is completed!", "Failed to complete order.");
        }

        private void ctrlRestockAll_Click(object sender, EventArgs e)
        {
            // RestockAll returns nothing, so the save always goes ahead.
            SaveOrderOperation(delegate { _SalesOrder.RestockAll(); return true; },
                "Restocking all products...", "All products are restocked!", "Failed to restock.");
        }

        /// <summary>
        /// An order with nothing processed is cancelled and a cancelled one re-opened; re-opening
        /// any other order clears what was processed, so the user is asked first.
        /// </summary>
        private void ctrlCancelOrder_Click(object sender, EventArgs e)
        {
            // The warning appears only for a processed order that is not cancelled, and declining
            // it stops here. An unprocessed or cancelled order goes straight to
            // ReopenOrCancelOrder.
            if (!_SalesOrder.IsOrderUnprocessed() && _SalesOrder.OrderStatus != (int)EnumSalesOrderStatus.Enums.Cancelled
                && DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Reopening the order will delete all the picking, packing, shipping, invoicing, return and restock information.  Continue?") != PopupDialogResult.Proceed)
                return;
            SaveOrderOperation(delegate { return _SalesOrder.ReopenOrCancelOrder(); },
                "Updating Sales Order...", "Order is updated!", "Failed to update order.");
        }

        /// <summary>
        /// An Auto Fill also fills the empty steps before its own (invoice, ship, pack, pick).
        /// </summary>
        private void AutoFill(MethodInvoker fill)
        {
            // Commits pending edits and then runs the fill inside WithoutNewRows over the pick,
            // pack, ship and invoice grids. Nothing is saved here, so the order stays changed
            // until the next save or the next prompt.
            EndEditToDatabinding();
            WithoutNewRows(fill, ctrlPickTable, ctrlPackTable, ctrlShipTable, ctrlInvoiceTable);
        }

        private void ctrlQuickPick_Click(object sender, EventArgs e)
        {
            // QuickPick is wrapped in an anonymous method; the other fills are passed as method
            // groups of the current order.
            AutoFill(delegate { _SalesOrder.QuickPick(); });
        }

        private void ctrlQuickPack_Click(object sender, EventArgs e)
        {
            AutoFill(_SalesOrder.QuickPack);
        }

        private void ctrlQuickShip_Click(object sender, EventArgs e)
        {
            AutoFill(_SalesOrder.QuickShip);
        }

        private void ctrlQuickInvoice_Click(object sender, EventArgs e)
        {
            AutoFill(_SalesOrder.QuickInvoice);
        }

        /// <summary>
        /// The choice is kept as the company's, which new orders start with.
        /// </summary>
        private void ctrlAutoInvoice_Click(object sender, EventArgs e)
        {
            // A static call that stores the checkbox state as the company option; it does not
            // change the bound order.
            SalesOrder.UpdateAutoInvoiceOption(ctrlAutoInvoice.Checked);
        }

        #endregion

        #region Copy and versions

        private void bttnCopy_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the main part of the copy button opens its drop-down.
            bttnCopy.ShowDropDown();
        }

        private void copyOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bttnCopy.Enabled)
                return;
            EndEditToDatabinding();
            // The copy is made off the screen, then shown as a new order, not a version of the one
            // copied.
            SalesOrder copy = SalesOrder.NewSalesOrder();
            copy.CloneFrom(_SalesOrder);
            copy.MaxVersion = -1;
            // ShowRecord asks before leaving the current order, and the duplicate is counted only
            // once it is actually shown.
            if (ShowRecord(copy, false) == NavigationResult.OK)
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_SO, UsageTracker.Action.Duplicate);
        }

        private void createPOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EndEditToDatabinding();
            // Pending edits are committed first so the purchase order is built from the current
            // lines.
            ShowPurchaseOrder(_SalesOrder.DuplicateToPO());
        }

        private void createDropshipPOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EndEditToDatabinding();
            ShowPurchaseOrder(_SalesOrder.DuplicateToDropshipPO());
        }

        /// <summary>
        /// One purchase order for each vendor the missing products were last bought from.
        /// </summary>
        private void createBackOrderPOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EndEditToDatabinding();
            // A null or empty list means nothing is short, and the user is told so instead.
            List<PurchaseOrder> orders = _SalesOrder.BackOrderToPO();
            if (orders == null || orders.Count == 0)
            {
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "There is enough stock for every product in this order.");
                return;
            }
            foreach (PurchaseOrder order in orders)
            {
                ShowPurchaseOrder(order);
            }
        }

        /// <summary>
        /// Opens the new purchase order in a purchase order window of its own.
        /// </summary>
        private void ShowPurchaseOrder(PurchaseOrder order)
        {
            // Opens a purchase order window and shows the given order in its partial listing view;
            // nothing happens if no window is returned.
            var ctrl = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_NewPO);
            if (ctrl == null)
                return;
            ctrl.SuspendLayout();
            ctrl.Show(ShowPanel.PartialListingWithDetails);
            ctrl.ShowRecord(order);
            ctrl.ResumeLayout(false);
        }

        private void bttnVersions_Click(object sender, EventArgs e)
        {
            // A new order has no stored versions.
            if (!bttnVersions.Enabled || _SalesOrder.IsNew)
                return;
            try
            {
                // The dialog lists the stored versions. A selected version above 0 is shown only
                // after the current order has been saved or released.
                using (var form = new FmVersion(SalesOrderVersionList.GetFromStoredProcedure(_SalesOrder.SalesOrderId), ColorSchemeConstants.SalesModuleTheme))
                {
                    form.ShowDialog(ParentForm);
                    if (form.SelectedVersion > 0 && AllowNavigateAway())
                        ShowVersion(form.SelectedVersion, form.MaxVersion);
                }
            }
            catch (Exception ex)
            {
                // Errors from loading the version list or showing it go to the public handler.
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        /// <summary>
        /// The latest version is fetched as the order itself and stays editable; an older one is
        /// shown read-only.
        /// </summary>
        private void ShowVersion(int version, int maxVersion)
        {
            // For example, with versions 1 to 5, choosing 5 fetches the current order again, while
            // choosing 3 fetches that version with the maximum passed along. If the fetch fails,
            // the order that was already bound is rebound.
            ShowLoadVersionStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Sales Order"));
            bool success = false;
            try
            {
                _SalesOrder = version == maxVersion
                    ? SalesOrder.GetSalesOrder(_SalesOrder.SalesOrderId)
                    : SalesOrder.GetSalesOrder(_SalesOrder.SalesOrderId, version, maxVersion);
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_SO, UsageTracker.Action.Version);
                success = true;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
            RebindSalesOrder(_SalesOrder);
            // Applied after the rebind, because the rebind turns the save and sticky buttons back
            // on.
            if (version != maxVersion)
            {
                bttnSave.Enabled = false;
                bttnSticky.Enabled = false;
                SetReadOnly();
            }
            ShowLoadVersionFinish(
                LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithName, new[] { "Sales Order", "Order #" }, new[] { _SalesOrder.OrderNumber }),
                LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Sales Order"), success);
        }

        #endregion

        #region Printing

        /// <summary>
        /// The print list has quotes and orders, then fulfilment papers, then invoicing, then the
        /// credit note. The two custom document types are passed alongside it.
        /// </summary>
        private void UpdatePrintOptions()
        {
            var docs = new List<CtrlToolbarPrintBttn.Doc>();
            // A null stands for the spacer between the order's documents, its fulfilment papers,
            // its invoicing and its returns.
            foreach (EnumStandardDocumentType.Enums? type in new EnumStandardDocumentType.Enums?[] {
                EnumStandardDocumentType.Enums.SO_Quote, EnumStandardDocumentType.Enums.SO_SalesOrder, null,
                EnumStandardDocumentType.Enums.SO_PickList, EnumStandardDocumentType.Enums.SO_PackingSlip,
                EnumStandardDocumentType.Enums.SO_BoxOuterLabel, EnumStandardDocumentType.Enums.SO_BoxPalletLabel, null,
                EnumStandardDocumentType.Enums.SO_Invoice, EnumStandardDocumentType.Enums.SO_Receipt, null,
                EnumStandardDocumentType.Enums.SO_CreditNote })
            {
                docs.Add(type == null ? CtrlToolbarPrintBttn.Doc.CreateSpacer() : CtrlToolbarPrintBttn.Doc.CreateStandardDoc(type.Value));
            }
            bttnPrint.SetDocsToPrint(docs,
                Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.SO_OrderLines,
                Renrenex.Rapid.Base.CustomDocument.EnumCustomDocumentType.Enums.SO_SingleDocument);
        }

        private void bttnPrint_ButtonClick(object sender, EventArgs e)
        {
            if (!bttnPrint.Enabled)
                return;
            bttnPrint.ShowDropDown();
        }

        private void bttnPrint_ItemClickedEvent(object sender, EventArgs e)
        {
            CtrlToolbarPrintBttn.ItemClickEventArgs ie = (CtrlToolbarPrintBttn.ItemClickEventArgs)e;
            EnumPrintTask action = ie.action;
            CtrlToolbarPrintBttn.Doc doc = ie.doc;
            // Standard documents are built here from grid columns; custom documents go through
            // mail merge with the live order.
            if (doc.IsStandardDocument)
            {
                // The grids have no tax code column; the printed one takes the discount column's width.
                SmartDate today = new SmartDate(DateTime.Today);
                // Each document takes its columns from the grid that holds its lines: the order
                // grid for quotes and orders, the invoice grid for invoices and receipts, the
                // return grid for credit notes, and the pick grid for pick lists.
                switch (doc.Standard.Value)
                {
                    case EnumStandardDocumentType.Enums.SO_Quote:
                        PrintDocument(action, "Sales Quote", p => p.GetGenericDocBOForQuote(GetPrintedColumns(orderNameColumn, orderDescriptionColumn, orderQuantityColumn, orderUnitPriceColumn, orderDiscountColumn, orderDiscountColumn, orderSubTotalColumn)));
                        break;
                    case EnumStandardDocumentType.Enums.SO_SalesOrder:
                        PrintDocument(action, "Sales Order", p => p.GetGenericDocBOForSalesOrder(GetPrintedColumns(orderNameColumn, orderDescriptionColumn, orderQuantityColumn, orderUnitPriceColumn, orderDiscountColumn, orderDiscountColumn, orderSubTotalColumn)));
                        break;
                    case EnumStandardDocumentType.Enums.SO_Invoice:
                        PrintDocument(action, "Invoice", p => p.GetGenericDocBOForInvoice(GetPrintedColumns(invoiceNameColumn, invoiceDescriptionColumn, invoiceQuantityColumn, invoiceUnitPriceColumn, invoiceDiscountColumn, invoiceDiscountColumn, invoiceSubTotalColumn)));
                        break;
                    case EnumStandardDocumentType.Enums.SO_Receipt:
                        PrintDocument(action, "Sales Receipt", p => p.GetGenericDocBOForReceipt(GetPrintedColumns(invoiceNameColumn, invoiceDescriptionColumn, invoiceQuantityColumn, invoiceUnitPriceColumn, invoiceDiscountColumn, invoiceDiscountColumn, invoiceSubTotalColumn)));
                        break;
                    case EnumStandardDocumentType.Enums.SO_CreditNote:
                        PrintDocument(action, "Credit Note", p => p.GetGenericDocBOForCreditNote(GetPrintedColumns(returnNameColumn, returnDescriptionColumn, returnQuantityColumn, returnUnitPriceColumn, returnDiscountColumn, returnDiscountColumn, returnSubTotalColumn), today));
                        break;
                    case EnumStandardDocumentType.Enums.SO_PickList:
                        PrintDocument(action, "Pick List", p => p.GetGenericDocBOForPickList(GetPrintedColumns(pickNameColumn, pickDescriptionColumn, pickQuantityColumn, pickLocationColumn, pickSublocationColumn)));
                        break;
                    case EnumStandardDocumentType.Enums.SO_PackingSlip:
                        PrintPackingSlips(action, today);
                        break;
                    case EnumStandardDocumentType.Enums.SO_BoxOuterLabel:
                    case EnumStandardDocumentType.Enums.SO_BoxPalletLabel:
                        PrintBoxLabels(action, doc.Standard.Value == EnumStandardDocumentType.Enums.SO_BoxPalletLabel, today);
                        break;
                }
            }
            else
            {
                EndEditToDatabinding();
                // Edits are committed first so the custom document sees the current values.
                Renrenex.Rapid.Base.CustomDocument.MailMergeLibrary.PrintCustomDocument(action, doc, _SalesOrder);
            }
        }

        /// <summary>
        /// One slip for each shipment, listing the boxes it carries; an order not shipped yet gets
        /// one slip of all it has packed.
        /// </summary>
        private void PrintPackingSlips(EnumPrintTask action, SmartDate today)
        {
            // For example, two shipments give two slips, each filtered to its own containers and
            // stamped with its date, carrier and tracking number. No shipments gives one null
            // entry, which prints one slip with every packed line.
            List<SalesOrderShipLine> shipments = _SalesOrder.SalesOrderShipLineList.ToList();
            if (shipments.Count == 0)
                shipments.Add(null);
            foreach (SalesOrderShipLine shipment in shipments)
            {
                PrintDocument(action, "Packing Slip", p =>
                {
                    IEnumerable<PrintSalesOrderPackLine> lines = p.PrintSalesOrderPackLineList;
                    if (shipment != null)
                    {
                        // A packed line belongs on a shipment's slip when its container number is
                        // among that shipment's containers.
                        lines = lines.Where(x => shipment.SalesOrderShipContainerList.Any(c => c.ContainerNumber == x.ContainerNumber));
                        p.StrShippedDateForPackingSlip = StringUtil.GetFormattedDate(shipment.ShippedDate);
                        p.CarrierForPackingSlip = shipment.Carrier;
                        p.TrackingNumberForPackingSlip = shipment.TrackingNumber;
                    }
                    return p.GetGenericDocBOForPackingSlip(GetPrintedColumns(packNameColumn, packDescriptionColumn, packContainerNumberColumn, packQuantityColumn), lines.ToList(), today);
                });
            }
        }

        /// <summary>
        /// One label for each packed box: its outside label, or the list of what it holds.
        /// </summary>
        private void PrintBoxLabels(EnumPrintTask action, bool contentList, SmartDate today)
        {
            // For example, packed lines in boxes B, A and A give the sorted list A, B. Two labels
            // print, each with a total of 2.
            List<string> boxes = _SalesOrder.SalesOrderPackLineList.Select(x => x.ContainerNumber).Distinct().OrderBy(x => x).ToList();
            foreach (string box in boxes)
            {
                PrintDocument(action, contentList ? "Box Content List" : "Box Label", p =>
                {
                    p.ContainerNumberForBoxPalletLabel = box;
                    p.TotalContainerNumberForBoxPalletLabel = boxes.Count.ToString();
                    return contentList
                        ? p.GetGenericDocBOForBoxPalletLabel(GetPrintedColumns(packNameColumn, packDescriptionColumn, packQuantityColumn), p.PrintSalesOrderPackLineList.Where(x => x.ContainerNumber == box).ToList(), today)
                        : p.GetGenericDocBOForBoxOuterLabel(today);
                });
            }
        }

        /// <summary>
        /// The printed line columns in the order the document reads them, as wide as on screen.
        /// </summary>
        private static PrintedDocumentColumns GetPrintedColumns(params DataGridViewColumn[] columns)
        {
            // Each column passes its name and on-screen width, and the whole set is tagged
            // "SalesOrder".
            return new PrintedDocumentColumns(columns.Select(x => new PrintedDocumentColumnInfo(x.Name, x.Width)).ToList(), "SalesOrder");
        }

        /// <summary>
        /// Builds the document from a print copy of the order, then previews, prints or exports it.
        /// </summary>
        private void PrintDocument(EnumPrintTask action, string documentName, Func<PrintSalesOrder, PrtGenericDocBO> build)
        {
            // If ConfigureGenericDoc returns false, nothing is printed and no progress bar is
            // started.
            EndEditToDatabinding();
            if (!ConfigureGenericDoc())
                return;
            if (ParentForm != null)
                ((IFormWithStatusBar)ParentForm).StartProgressBar(LanguageHelper.GetMessage(action == EnumPrintTask.Export ? MessageTemplate.StartExportingDocument : MessageTemplate.StartPrintingDocument, documentName, ""));

            // Built before the preview opens: every document reads the company's header from the server.
            PrtGenericDocBO document = build(new PrintSalesOrder(_SalesOrder));
            // The file name drops the spaces from the document name and appends the order number;
            // for example, "Packing Slip" and order 1001 give "PackingSlip-1001".
            OutputPrintedDocument(action, documentName, documentName.Replace(" ", "") + "-" + _SalesOrder.OrderNumber, document, UsageTracker.Module.Sales, UsageTracker.Entity.Sales_SO);
        }

        #endregion

        #region Security

        /// <summary>
        /// Called from outside, the method sets the security flag and rebinds. The rebind calls
        /// back in, finds the flag set and returns at once, and the outer call then applies the
        /// rights. Called from a rebind, the binding flag skips the inner rebind and the rights are
        /// applied directly.
        /// </summary>
        public void RefreshUIFromSecurityRights()
        {
            if (refreshingUIFromSecurity)
                return;

            // One edit right decides everything below.
            bool canChangeOrder = CurrentSession.AppPrincipal.HasAccess(AccessRights.SALES_SalesOrder_Edit);

            if (!refreshingUIFromBinding)
            {
                refreshingUIFromSecurity = true;
                if (_SalesOrder != null)
                {
                    RebindSalesOrder(_SalesOrder);
                }
                refreshingUIFromSecurity = false;
            }

            // Without the right, the panel and stickies go read-only. The four toolbar buttons
            // follow the right either way.
            if (!canChangeOrder)
            {
                SetReadOnly();
            }

            bttnNew.Enabled = canChangeOrder;
            bttnSave.Enabled = canChangeOrder;
            bttnCopy.Enabled = canChangeOrder;
            bttnSticky.Enabled = canChangeOrder;
        }

        #endregion

        /// <summary>
        /// An error already cancelled without a throw is ignored. Any other error logs its column
        /// and row as warnings, and its message and stack at debug level.
        /// </summary>
        private void ctrlTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Cancel && !e.ThrowException)
                return;

            log.Warn("CtrlSalesOrderForm Error DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("CtrlSalesOrderForm Error DataError End   -------------");
        }
    }
}
