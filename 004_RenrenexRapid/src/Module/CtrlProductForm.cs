/*
 * Drives the product detail form: it holds the product being edited, exposes it as the current
 * object and changes which fields and tabs show based on item type and cost-view permission. The
 * constructor builds the designer controls and registers every dynamic tab page with the component
 * container. It then wires the picture manager, the unit-of-measure ratio formatting, the enum
 * lists and a stock-verification menu item. OnLoad then runs the form's own setup steps before
 * handing the form to the option, security and language managers. Changing ItemTypeUi after a
 * product is loaded flows into SetToItemType, which skips repeated types by comparing against
 * OldItemType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlProductForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, IGetCurrentObject, IControlByEdition, ISavedWithNewObject
	{
        #region ISavedWithNewObject Members

        ///<summary>
        /// Fires when a record is saved and a new record is created. The parameter will contain the old id.
        /// </summary>
        public event SavedWithNewObjectHandler SavedWithNewObject;

        /// <summary>
        /// Passes this form as sender and the given id straight to the subscribers; the null check
        /// makes the call do nothing when no handler is attached.
        /// </summary>
        protected void OnSavedWithNewObject(int newObjectId)
        {
            if (SavedWithNewObject != null)
            {
                SavedWithNewObject(this, newObjectId);
            }
        }

        /// <summary>
        /// The handler manager is created lazily on the first call, with this form as its owner, so
        /// forms that never register a managed handler never allocate one; later calls reuse the
        /// same manager and add each control/handler pair to it.
        /// </summary>
        public void AddManagedOnSavedWithNewObject(Control c, SavedWithNewObjectHandler handler)
        {
            if (savedWithNewObjectHandlerManager == null)
            {
                savedWithNewObjectHandlerManager = new SavedWithNewObjectHandlerManager(this);
            }
            savedWithNewObjectHandlerManager.AddHandler(c, handler);
        }

        /// <summary>
        /// Stays null until AddManagedOnSavedWithNewObject is first called.
        /// </summary>
        private SavedWithNewObjectHandlerManager savedWithNewObjectHandlerManager;
        #endregion

        #region IGetCurrentObject Members

        /// <summary>
        /// Returns null until a product has been assigned to the form.
        /// </summary>
        public object CurrentObject
        {
            get { return _Product; }
        }
        #endregion

        /// <summary>
        /// The product being edited; the ProductVendorErrors and ItemTypeUi setters and the
        /// parameterless SetBomTotalCostsVisibility check it for null before using it.
        /// </summary>
        private Product _Product;
        #region private fields
        /// <summary>
        /// Filled in the constructor with the five tab pages that can be shown or removed; each is
        /// also added to the component container.
        /// </summary>
        private IEnumerable<TabPage> DynamicTabs;
        /// <summary>
        /// Collects the seven product-related binding sources in one array at the end of the
        /// constructor.
        /// </summary>
        private BindingSource[] BindingSources;
        /// <summary>
        /// Backing value for ItemTypeUi; starts at 0, so the first assignment of any nonzero type
        /// counts as a change.
        /// </summary>
        private int _ItemTypeUi;
        private ICtrlListing _ParentListing;
        private PictureManager pictureManager;
        #endregion
        private Dictionary<ToolStripMenuItem, Keys> shortcutMap;
        private ControlHider salesInfoLblHider;
        private ControlHider salesInfoCtrlHider;
        private ControlHider storageInfoLblHider;
        private ControlHider storageInfoCtrlHider;
        private bool errorsCleared = true;

        #region designer fields
        private IContainer components;
        private CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
        private ToolStrip ctrlFormToolbar;
        private ToolStripButton bttnNew;
        private ToolStripSplitButton bttnPrint;
        private ToolStripMenuItem bttnPrint_ProductInfo;
        private ToolStripMenuItem currentInventoryToolStripMenuItem;
        private ToolStripMenuItem bttnPrint_ProductTransactionHistory;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton bttnSave;
        private BindingSource productBindingSource;
        private BindingSource enumItemTypeBindingSource;
        private BindingSource categoryCacheListBindingSource;
        private BindingSourceForPersistentObject customFieldsBindingSource;
        private BindingSource itemInventoryListBindingSource;
        private BindingSource itemTransactionHistoryListBindingSource;
        private BindingSource productVendorItemBindingSource;
        private BindingSourceForPersistentObject companyPreferencesBindingSource;
        private TooltipBase visualTipProvider1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem activateToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem duplicateToolStripMenuItem;
        private ToolStripMenuItem versionsToolStripMenuItem;
        internal ErrorProvider errorProvider1;
        private ToolStripButton bttnClose;
        private ContextMenuStrip currentQtyContextMenu;
        private ToolStripMenuItem adjustSelectedStockToolStripMenuItem;
        private ToolStripMenuItem transferSelectedRowToolStripMenuItem;
        private ToolStripMenuItem addAttachmentToolStripMenuItem;
        private ToolStripMenuItem businessAddressToolStripMenuItem;
        private ToolStripMenuItem billingAddressToolStripMenuItem;
        private ToolStripMenuItem shippingAddressToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem addAnotherToolStripMenuItem;
        private ToolStripMenuItem deleteCurrentAddressToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private CtrlStyledTab ctrlTab;
        private CtrlStyledTabPage tabPage1;
        private LinkLabel ctrlAverageUnitCostEdit;
        private CtrlCurrency2 ctrlAverageUnitCost;
        private LinkLabel ctrlAddCustomFields;
        private CtrlStyledTextBox ctrlCustom5;
        private Label ctrlLblCustom5;
        private CtrlStyledTextBox ctrlCustom4;
        private Label ctrlLblCustom4;
        private CtrlCurrency2 ctrlLastPurchaseCost;
        private CtrlCategory ctrlCategory1;
        private CtrlPrices ctrlPrices1;
        private CtrlCurrency ctrlCost;
        private CtrlStyledTextBox ctrlCustom3;
        private Label ctrlLblCustom3;
        private CtrlStyledTextBox ctrlCustom2;
        private Label ctrlLblCustom2;
        private CtrlStyledTextBox ctrlCustom1;
        private Label ctrlLblCustom1;
        private Label lblCostingMethod;
        private Label label11;
        private CtrlStyledTextBox textBox2;
        private Label lblDescription;
        private CtrlStyledTextBox ctrlDescription;
        private Label label2;
        private CtrlStyledTabPage tabPage4;
        private Label lblPoUomStd;
        private CtrlStyledTextBox ctrlPoUomRatioStd;
        private CtrlStyledTextBox ctrlPoUomRatio;
        private CtrlReferenceTable ctrlPoUomName;
        private CtrlStyledTextBox ctrlSoUomRatioStd;
        private CtrlStyledTextBox ctrlSoUomRatio;
        private CtrlReferenceTable ctrlSoUomName;
        private CtrlReferenceTable ctrlUnits;
        private CtrlStyledTextBox ctrlCustom10;
        private CtrlStyledTextBox ctrlCustom9;
        private CtrlStyledTextBox ctrlCustom8;
        private CtrlStyledTextBox ctrlCustom7;
        private CtrlStyledTextBox ctrlCustom6;
        private CtrlQuantity ctrlWeight;
        private CtrlQuantity ctrlHeight;
        private CtrlQuantity ctrlWidth;
        private CtrlQuantity ctrlLength;
        private Label lblPoUomEq;
        private Label label17;
        private Label lblSoUomStd;
        private Label lblSoUomEq;
        private Label label6;
        private Label lblUnits;
        private Label ctrlLblCustom10;
        private Label ctrlLblCustom9;
        private Label ctrlLblCustom8;
        private Label ctrlLblCustom7;
        private Label ctrlLblCustom6;
        private Label lblWeight;
        private Label lblHeight;
        private Label lblWidth;
        private Label lblLength;
        private CtrlStyledTabPage tabPageMovementHistory;
        private BindingSource productBomListBindingSource;
        private CtrlStyledComboBox ctrlCostingMethod;
        private RenrenexDataGridView ctrlBomTable;
        private BindingSource enumCostingMethodType;
        private BindingSource currentQtyAdjustmentLineListBindingSource;
        private BindingSource currentQtyAdjustmentBindingSource;
        internal ErrorProvider errorProvider2;
        private Label label18;
        private Label label13;
        private Label label7;
        private Label lblCostingInfo;
        private Label ctrlCustomInfoHeader2;
        private Label lblBOM;
        private Label label20;
        private Label lblMeasurements;
        private RenrenexDataGridView ctrlMovementHistoryDGV;
        private CtrlQuantity ctrlQuantityOnHand;
        private Label lblQuantityOnHand;
        private RenrenexDataGridView ctrlCurrentQuantityTable;
        private CtrlDGVDropdownLocationColumn quantityTableLocationColumn;
        private CtrlDGVDropdownSublocationColumn quantityTableSublocationColumn;
        private CtrlDGVQuantity quantityTableQuantityColumn;
        private CtrlStyledPictureBox pictureBox5;
        private Label label24;
        private CtrlUploadFileBttn ctrlUploadFileBttn1;
        private CtrlStyledButton ctrlClearPictureButton;
        private Label label27;
        private CtrlStyledTextBox textBox20;
        private Label lblReordering;
        private CtrlQuantity ctrlReorderQuantity;
        private CtrlQuantity ctrlReorderPoint;
        private Label lblReorderPoint;
        private Label lblReorderQuantity;
        private BindingSource bindingSource1;
        private Label lblPoUomDisplay;
        private Label lblSoUomDisplay;
        private Label lblPoConversion;
        private Label lblSoConversion;
        private TabPage tabPage5;
        private RenrenexDataGridView ctrlOrderHistoryDGV;
        private BindingSource itemOrderHistoryListBindingSource;
        private Label label40;
        private CtrlStyledComboBox ctrlItemType;
        private CtrlDropdownHostLocation ctrlLocation;
        private CtrlDropdownHostSublocation ctrlSublocation;
        private Label lblSublocation;
        private Label lblLocation;
        private Label label1;
        private CtrlQuantity ctrlQuantityOnHand2;
        private CtrlQuantity ctrlQuantityAvailable;
        private CtrlQuantity ctrlQuantityOnOrder;
        private CtrlQuantity ctrlQuantitySold;
        private Label lblQuantityOnOrder;
        private Label lblQuantityAvailable;
        private Label lblQuantityReserved;
        private CtrlStyledTextBox ctrlBarcode;
        private Label lblBarcode;
        private CtrlEntityComboBox ctrlItemTaxCode;
        private Label lblItemTaxCode;
        private Label ctrlCustomInfoHeader1;
        private ToolStripButton bttnExport;
        private ToolStripButton bttnCopy;
        private ToolStripButton bttnVersions;
        private ToolStripButton bttnAttachment;
        private ToolStripButton bttnDeactivate;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exportToolStripMenuItem;
        private CtrlCustomPanel ctrlCustomInfoBasePanel;
        private CtrlCustomPanel ctrlUomBasePanel;
        private CtrlCustomPanel ctrlRemarksBasePanel;
        private CtrlCustomPanel ctrlMeasurementBasePanel;
        private TabPage tabPageProductVendors;
        private BindingSource productVendorsBindingSource;
        private RenrenexDataGridView ctrlProductVendorsTable;
        private CtrlDropdownHostVendor ctrlLastVendor;
        private Label lblLastVendor;
        private CtrlDGVDropdownVendorColumn vendorIdDataGridViewTextBoxColumn;
        private CtrlDGVDifferentCurrencyColumn vendorPriceColumn;
        private CtrlDGVTextBoxColumn vendorItemCodeColumn;
        private DataGridViewTextBoxColumn orderTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn orderNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn customerVendorNameDataGridViewTextBoxColumn;
        private CtrlDGVDateColumn orderDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn orderStatusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn orderTotalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn unitPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn subTotalDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn transactionTypeColumn;
        private CtrlDGVDateTimeColumn transactionDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private CtrlDGVSublocationDisplay sublocationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn Remarks;
        private CtrlDGVQuantity quantityColumn;
        private CtrlDGVQuantity quantityBeforeDataGridViewTextBoxColumn;
        private CtrlDGVQuantity quantityAfterDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn CreatedUserName;
        private Label lblBomTotalCosts;
        private CtrlStyledTextBox ctrlBomTotalCosts;
        private CtrlDGVDropdownProductColumn bomChildProdColumn;
        private DataGridViewTextBoxColumn bomChildDescriptionColumn;
        private CtrlDGVDropdownQuantityColumn bomQuantityColumn;
        private CtrlDGVSameCurrencyColumn bomTotalCost;
        private CtrlSplitButton ctrlBomTotalPrices;
        #endregion

		/// <summary>
		/// SuspendLayout and ResumeLayout(false) bracket the whole setup, so controls are not laid
		/// out repeatedly while properties change; no immediate layout pass is forced at the end.
		/// </summary>
		public CtrlProductForm()
		{
            SuspendLayout();
			InitializeComponent();
            // Called straight after InitializeComponent, so the recorded order is the designer's
            // tab order, before SetToItemType removes or re-adds the movement history tab.
            ctrlTab.SaveOriginalTabPageOrder();
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlMovementHistoryDGV);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlOrderHistoryDGV);
            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlProductVendorsTable);
            DynamicTabs = new TabPage[] { tabPage1, tabPageMovementHistory, tabPage4, tabPage5, tabPageProductVendors };
            // Adding the pages to the container keeps a reference to each page even while it is
            // removed from ctrlTab, and disposing the container disposes them as well.
            foreach (Component tabPage in DynamicTabs)
            {
                components.Add(tabPage);
            }
            // The upload button, clear button and picture box are handed over together with this
            // form twice, for the product-picture attachment type; the form listens for the user
            // picking a picture.
            this.pictureManager = new PictureManager(this.ctrlUploadFileBttn1, this.ctrlClearPictureButton, this.pictureBox5, this, this, EnumFileAttachmentType.Enums.ProductPicture);
            this.pictureManager.OnPictureSelectedByUser += pictureManager_OnPictureSelectedByUser;

            // Each of these four boxes must already carry a Text binding from InitializeComponent,
            // because the collection indexer yields null for a missing binding and the
            // subscription would then throw.
            ctrlSoUomRatio.DataBindings["Text"].Format += UomRatio_Format;
            ctrlSoUomRatioStd.DataBindings["Text"].Format += UomRatio_Format;
            ctrlPoUomRatio.DataBindings["Text"].Format += UomRatio_Format;
            ctrlPoUomRatioStd.DataBindings["Text"].Format += UomRatio_Format;

            // The item type and costing method lists feed the combo boxes; the costing list is
            // swapped later in SetToItemType depending on whether the item is stocked.
            enumItemTypeBindingSource.DataSource = EnumItemType.List;
            companyPreferencesBindingSource.DataSource = CompanyPreferences.Instance;
            enumCostingMethodType.DataSource = EnumCostingMethod.List;

            // The menu item is added to the current-quantity grid's context menu, and clicking it
            // runs SaveRecord with both trailing flags set.
            var verifyStockMenuItem = new ToolStripMenuItem("&Verify Stock Changes");
            verifyStockMenuItem.Click += verifyStock_Click;
            ctrlCurrentQuantityTable.AddContextMenuStripItem(verifyStockMenuItem);
            EditionControlsManager.Instance.RegisterEditionControls(this);

            // Built last, after the designer has created every binding source listed here.
            BindingSources = new BindingSource[] { productBindingSource, productBomListBindingSource, productVendorItemBindingSource, productVendorsBindingSource, itemInventoryListBindingSource, currentQtyAdjustmentBindingSource, currentQtyAdjustmentLineListBindingSource };
            ResumeLayout(false);
		}

        #region product vendors
        /// <summary>
        /// Starts true; the ProductVendorErrors setter overwrites it but does not read it.
        /// </summary>
        private bool productVendorErrors = true;

        public bool ProductVendorErrors
        {
            get { return productVendorErrors; }
            // Stores the flag, then refreshes the error icon on the vendor table from the
            // product's IDataErrorInfo message for ProductVendorItemList. An empty message clears
            // the icon. With no product loaded, only the flag changes.
            set
            {
                productVendorErrors = value;

                if (_Product != null)
                {
                    errorProvider2.SetError(this.ctrlProductVendorsTable, ((System.ComponentModel.IDataErrorInfo)_Product)["ProductVendorItemList"]);
                }
            }
        }

        /// <summary>
        /// The sender and event arguments are not forwarded; SaveRecord receives three nulls and
        /// two true flags.
        /// </summary>
        private void verifyStock_Click(object sender, EventArgs e)
        {
            SaveRecord(null, null, null, true, true);
        }

        #endregion

        #region ItemTypeUiHandling
        /// <summary>
        /// Gets/sets the current itemtype as it's displayed on the UI. Value could be EnumItemType.Enums.StockedProduct (1) or (non-inventory code)-EnumItemType.Enums.StockedProduct. Setting this property will trigger a UI refresh.
        /// </summary>
        public int ItemTypeUi
        {
            get { return _ItemTypeUi; }
            // Acts only when the value changes. Before a product is loaded it just records the
            // value, so the UI is not rebuilt. For example, setting the stocked type twice runs
            // SetToItemType at most once.
            set
            {
                if (_ItemTypeUi != value)
                {
                    _ItemTypeUi = value;
                    if (_Product != null)
                    {
                        SetToItemType(value);
                    }
                }
            }
        }

        /// <summary>
        /// Starts at the stocked type, so a first SetToItemType call for a stocked item returns at
        /// once and leaves the designer's visibility untouched.
        /// </summary>
        int _OldItemType = (int)EnumItemType.Enums.StockedProduct;

        /// <summary>
        /// Runs only when the binding converts to a string, turning the ratio into quantity text.
        /// The bound value must be a boxed decimal; a null or other type makes the cast throw.
        /// </summary>
        private void UomRatio_Format(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType != typeof(string))
                return;
            e.Value = StringUtil.GetQuantity((decimal)e.Value);
        }

        public int OldItemType
        {
            get { return _OldItemType; }
            // Setting this from outside to a given type makes the next SetToItemType call for that
            // same type a no-op.
            set
            {
                this._OldItemType = value;
            }
        }

        /// <summary>
        /// Stocked items show quantities, the BOM, measurements, average-cost editing, the full
        /// costing list and the movement history tab. Unstocked products keep only the measurements
        /// and get the costing list without average cost. Any other type hides all of these groups.
        /// For example, switching from stocked to unstocked hides the quantity table and removes
        /// the movement tab, but leaves length, width, height and weight visible.
        /// </summary>
        public void SetToItemType(int itemType)
        {
            // The type is recorded before the UI is changed, so a repeated call with the same type
            // does no work.
            if (this.OldItemType == itemType)
            {
                return;
            }
            else
            {
                this.OldItemType = itemType;
            }

            bool isStocked = (itemType == (int)EnumItemType.Enums.StockedProduct);
            bool isStockedOrNonStocked = ((itemType == (int)EnumItemType.Enums.StockedProduct) || (itemType == (int)EnumItemType.Enums.UnstockedProduct));

            ShowHideSalesAndStorageInfo();

            lblQuantityAvailable.Visible = isStocked;
            ctrlQuantityAvailable.Visible = isStocked;

            lblBOM.Visible = isStocked;
            ctrlBomTable.Visible = isStocked;
            // SetBomTotalCostsVisibility runs right after and overwrites this with the permission
            // check, so the price button stays hidden for stocked items when the user lacks the
            // cost-view right.
            ctrlBomTotalPrices.Visible = isStocked;
            SetBomTotalCostsVisibility(isStocked);

            lblMeasurements.Visible = isStockedOrNonStocked;
            lblLength.Visible = isStockedOrNonStocked;
            ctrlLength.Visible = isStockedOrNonStocked;
            lblWidth.Visible = isStockedOrNonStocked;
            ctrlWidth.Visible = isStockedOrNonStocked;
            lblHeight.Visible = isStockedOrNonStocked;
            ctrlHeight.Visible = isStockedOrNonStocked;
            lblWeight.Visible = isStockedOrNonStocked;
            ctrlWeight.Visible = isStockedOrNonStocked;

            ctrlAverageUnitCostEdit.Visible = isStocked;
            // Re-binding the combo to the binding source and then swapping the source's list
            // updates the choices offered without changing the combo's binding.
            ctrlCostingMethod.DataSource = enumCostingMethodType;
            if (isStocked)
            {
                enumCostingMethodType.DataSource = EnumCostingMethod.List;
            }
            else
            {
                enumCostingMethodType.DataSource = EnumCostingMethod.NoAucList;
            }


            ctrlCurrentQuantityTable.Visible = isStocked;
            label18.Visible = isStocked;
            lblQuantityOnHand.Visible = isStocked;
            ctrlQuantityOnHand.Visible = isStocked;

            // The Contains checks make adding and removing the tab safe to repeat. Add appends the
            // page at the end of the tab strip.
            if (isStocked)
            {
                if (!(ctrlTab.TabPages.Contains(tabPageMovementHistory)))
                {
                    ctrlTab.TabPages.Add(tabPageMovementHistory);
                }
            }
            else
            {
                if (ctrlTab.TabPages.Contains(tabPageMovementHistory))
                {
                    ctrlTab.TabPages.Remove(tabPageMovementHistory);
                }
            }
        }

        /// <summary>
        /// With no product loaded the item counts as stocked, so visibility then depends only on
        /// the user's cost-view right; otherwise the product's ItemType is read through GenProduct.
        /// </summary>
        private void SetBomTotalCostsVisibility()
        {
            bool isStocked = _Product == null || ((GenProduct)_Product).ItemType == (int)EnumItemType.Enums.StockedProduct;
            SetBomTotalCostsVisibility(isStocked);
        }

        /// <summary>
        /// The permission is read on every call. Both conditions must hold: a stocked product seen
        /// by a user without the cost-view right keeps the total costs label, box and price button
        /// hidden.
        /// </summary>
        private void SetBomTotalCostsVisibility(bool isStockedProduct)
        {
            bool canReadCosts = CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
            ctrlBomTotalCosts.Visible = isStockedProduct && canReadCosts;
            lblBomTotalCosts.Visible = isStockedProduct && canReadCosts;
            ctrlBomTotalPrices.Visible = isStockedProduct && canReadCosts;
        }

        #endregion

        private object _CurrentShowingId;

        #region OnLoad
        /// <summary>
        /// base.OnLoad raises the Load event before any of the setup below, so Load handlers see
        /// the form before bindings, formatting and custom fields are initialised.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SuspendLayout();
            base.OnLoad(e);

            InitializeDataBindings();
            InitFormatting();
            InitCustomFields();
            RefreshEntityComboBoxes();
            InitRefTables();
            InitControlHiders();
			
            // Runs after the control hiders are created in the previous step.
            ShowHideSalesAndStorageInfo();
            ShowHideUom();

            // The option, security and language managers are registered only after the form's own
            // setup, so their updates apply to fully initialised controls.
            OptionControlsManager.Instance.RegisterOptionControls(this);
            RefreshUIFromCompanyOrPersonalOptions();
            SecurityManager.Instance.RegisterSecuredControls(this);
            UILanguage.RegisterAndUpdateAll(this);

            // Fill-down is limited to the vendor price and item code columns of the vendor table,
            // and to the quantity column of the BOM table.
            ctrlProductVendorsTable.SetFillDownColumns(new DataGridViewColumn[] { vendorPriceColumn, vendorItemCodeColumn });
            ctrlBomTable.SetFillDownColumns(new[] { bomQuantityColumn });

            ResumeLayout(false);
        }
        #endregion OnLoad
	}
}
