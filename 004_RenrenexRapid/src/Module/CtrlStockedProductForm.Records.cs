/*
 * Shows and edits one stocked product at a time, with save, copy, activate/deactivate and version
 * browsing. Every path that changes the shown record ends in RebindProduct: ShowRecord, NewRecord,
 * copy, version load and save. RebindProduct replaces _Product, points the binding sources and
 * child controls at it, reloads stock and history from the database, and then reapplies the
 * activation and security state to the buttons and fields. SaveRecord works on _Product but keeps
 * a clone taken before saving and restores it when the save fails. Toolbar buttons and shortcut
 * menu items share the same handlers, so each handler checks its button's Enabled flag first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    public partial class CtrlStockedProductForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, IGetCurrentObject {
        #region IGetCurrentObject

        /// <summary>
        /// Returns the product set by the most recent rebind or save, typed as object.
        /// </summary>
        public object CurrentObject {
            get {
                return _Product;
            }
        }
        #endregion
        #region Constructor and OnLoad()

        /// <summary>
        /// The picture manager gets the upload and clear buttons and the picture box, with this
        /// form passed twice. The handler subscribed here copies a picture the user picks onto the
        /// current product.
        /// </summary>
        public CtrlStockedProductForm() {
            InitializeComponent();
            this.pictureManager = new PictureManager(ctrlUploadFileBttn1, ctrlClearPictureButton, this.pictureBox5, this, this, EnumFileAttachmentType.Enums.ProductPicture);
            this.pictureManager.OnPictureSelectedByUser += new BaseUserControl.EmptyDelegate(pictureManager_OnPictureSelectedByUser);
        }

        /// <summary>
        /// The lookup lists and preferences are assigned to their binding sources before the extra
        /// data bindings are added. The option and security managers are registered last, after
        /// every control has been formatted, filled and shown or hidden.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);

            enumItemTypeBindingSource.DataSource = EnumItemType.List;
            enumInventoryBatchTypeBindingSource.DataSource = EnumInventoryBatchType.List;
            companyPreferencesBindingSource.DataSource = CompanyPreferences.Instance;
            InitializeDataBindings();

            InitFormatting();
            InitCustomFields();
            RefreshEntityComboBoxes();
            InitRefTables();

            OptionControlsManager.Instance.RegisterOptionControls(this);
            SecurityManager.Instance.RegisterSecuredControls(this);
        }

        /// <summary>
        /// These buttons take Enabled from the EnableAdjustStock and EnableTransferStock properties
        /// of whatever productBindingSource holds, so rebinding to another product updates them
        /// with no further code.
        /// </summary>
        private void InitializeDataBindings() {
            bttnAdjustStock.DataBindings.Add(new Binding("Enabled", this.productBindingSource, "EnableAdjustStock"));
            bttnTransferStock.DataBindings.Add(new Binding("Enabled", this.productBindingSource, "EnableTransferStock"));
        }
        #endregion
        #region Initiliazations that depend on preferences

        /// <summary>
        /// Gives the four quantity displays the same borderless 9.75pt dark-grey look;
        /// GetCurrentStock fills in their values.
        /// </summary>
        private void InitFormatting() {
            ctrlQuantityOnHand.BorderStyle = BorderStyle.None;
            ctrlQuantityOnHand.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte 
)(0)));
            ctrlQuantityOnHand.ForeColor = Color.FromArgb(64, 64, 64); 

            ctrlQuantitySold.BorderStyle = BorderStyle.None;
            ctrlQuantitySold.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte 
)(0)));
            ctrlQuantitySold.ForeColor = Color.FromArgb(64, 64, 64);

            ctrlQuantityOnOrder.BorderStyle = BorderStyle.None;
            ctrlQuantityOnOrder.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte 
)(0)));
            ctrlQuantityOnOrder.ForeColor = Color.FromArgb(64, 64, 64);

            ctrlQuantityAvailable.BorderStyle = BorderStyle.None;
            ctrlQuantityAvailable.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte 
)(0)));
            ctrlQuantityAvailable.ForeColor = Color.FromArgb(64, 64, 64);

        }

        /// <summary>
        /// Each of the ten custom label/field pairs is visible only when its ProductCustomN flag in
        /// CustomFields.Instance is set. The header depends only on fields 6–10, and the width of
        /// textBox20 only on fields 1–5.
        /// </summary>
        private void InitCustomFields() {
            CustomFields customFields = CustomFields.Instance;

            customFieldsBindingSource.DataSource = customFields;

            ctrlLblCustom1.Visible = customFields.ProductCustom1;
            ctrlCustom1.Visible = customFields.ProductCustom1;

            ctrlLblCustom2.Visible = customFields.ProductCustom2;
            ctrlCustom2.Visible = customFields.ProductCustom2;

            ctrlLblCustom3.Visible = customFields.ProductCustom3;
            ctrlCustom3.Visible = customFields.ProductCustom3;

            ctrlLblCustom4.Visible = customFields.ProductCustom4;
            ctrlCustom4.Visible = customFields.ProductCustom4;

            ctrlLblCustom5.Visible = customFields.ProductCustom5;
            ctrlCustom5.Visible = customFields.ProductCustom5;

            ctrlLblCustom6.Visible = customFields.ProductCustom6;
            ctrlCustom6.Visible = customFields.ProductCustom6;

            ctrlLblCustom7.Visible = customFields.ProductCustom7;
            ctrlCustom7.Visible = customFields.ProductCustom7;

            ctrlLblCustom8.Visible = customFields.ProductCustom8;
            ctrlCustom8.Visible = customFields.ProductCustom8;

            ctrlLblCustom9.Visible = customFields.ProductCustom9;
            ctrlCustom9.Visible = customFields.ProductCustom9;

            ctrlLblCustom10.Visible = customFields.ProductCustom10;
            ctrlCustom10.Visible = customFields.ProductCustom10;

            // Show/hide Header stuffs
            if (customFields.ProductCustom6 || customFields.ProductCustom7 || customFields.ProductCustom8 || customFields.ProductCustom9 || customFields.ProductCustom10) {
                // Example: with only ProductCustom7 set, the header shows and textBox20 keeps the
                // wide 523 width, because none of fields 1–5 is on.
                ctrlCustomInfoHeader.Visible = true;
            } else {
                ctrlCustomInfoHeader.Visible = false;
            }

            if (customFields.ProductCustom1 || customFields.ProductCustom2 || customFields.ProductCustom3 || customFields.ProductCustom4 || customFields.ProductCustom5) {
                // Narrowed when any of the first five custom fields is visible; e.g.
                // ProductCustom3 alone gives 323.
                textBox20.Width = 323;
            } else {
                textBox20.Width = 523;
            }

        }
        /// <summary>
        /// Reloads the vendor, tax code and category lists. It runs at load and again on every
        /// rebind, so the lists match the data at the time a record is shown.
        /// </summary>
        private void RefreshEntityComboBoxes() {
            ctrlPreferredVendor.RefreshDataSource();
            ctrlItemTaxCode.RefreshDataSource();
            ctrlCategory1.RefreshDataSource();
        }

        /// <summary>
        /// Builds a unit-of-measure coordinator that holds the single control ctrlUnits. The table,
        /// the control list and the control's back-reference are all set before Initialize is
        /// called.
        /// </summary>
        private void InitRefTables() {
            UomCoordinator = new ReferenceTableCoordinator();
            this.UomCoordinator.ReferenceTableSize = 1;
            this.UomCoordinator.Table = UomReferenceTable.Instance;
            this.UomCoordinator.Controls = new List<CtrlReferenceTable>();
            UomCoordinator.Controls.Add(ctrlUnits);
            this.ctrlUnits.Coordinator = this.UomCoordinator;
            UomCoordinator.Initialize();
        }
        #endregion
        #region Event Handling for all buttons

        /// <summary>
        /// The Enabled check matters because the menu item handlers below call these button
        /// handlers directly. A disabled button therefore also blocks its shortcut.
        /// </summary>
        private void bttnNew_Click(object sender, EventArgs e) {
            if (!bttnNew.Enabled) return;
            this.ParentListing.NewRecord();
        }

        private void bttnSave_Click(object sender, EventArgs e) {
            if (!bttnSave.Enabled) return;
            SaveRecord();
        }

        // Activate/Deactivate
        private void bttnDeactivate_Click(object sender, EventArgs e) {
            // Requests the opposite of the current state; ActivateRecord saves only when the state
            // really changes.
            if (!bttnDeactivate.Enabled) return;
            ActivateRecord(!_Product.IsActive);
        }

        private void SetEnableControls(Boolean enable) {
            // Applies the enabled state across ctrlTab through UIHelper, passing comboBox9,
            // ctrlLastPurchasePrice and dataGridView2 in a separate list.
            UIHelper.SetEnableControls(enable, ctrlTab, new Control[] { }, new Control[] { comboBox9, ctrlLastPurchasePrice, dataGridView2 });
        }

        /// <summary>
        /// Pending edits are committed to the product before it is used as the copy source.
        /// </summary>
        private void bttnCopy_Click(object sender, EventArgs e) {
            if (!bttnCopy.Enabled) return;

            base.EndEditToDatabinding();

            // Keeps a reference to the record shown before the parent listing creates a new one.
            // If navigation is refused or fails, nothing is copied.
            Product product = this._Product;
            if (product != null && ((CtrlProduct)this.ParentListing).NewRecord() == NavigationResult.OK) {
                // Copies the old product's values into the current one, then resets the version
                // and forces the copy active before rebinding.
                this._Product.CloneFrom(product);
                this._Product.ResetVersion();
                this._Product.IsActive = true;
                this.RebindProduct(this._Product);
                // An unsaved, unchanged source gives a copy marked clean, so a duplicate of a
                // blank record is not reported as having unsaved changes.
                if (product.IsNew && !product.IsDirty) {
                    this._Product.MarkAsClean();
                }
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_Product, UsageTracker.Action.Duplicate);
            }
        }

        /// <summary>
        /// Versions exist only for saved products. The dialog lists versions from the stored
        /// procedure, and the selection is read before the using block disposes the form.
        /// </summary>
        private void bttnVersions_Click(object sender, EventArgs e) {
            if (!bttnVersions.Enabled) return;

            if ( (! _Product.IsNew)) {
                try {
                    using (FmVersion form = new FmVersion(

                            ProductVersionList.GetFromStoredProcedure(_Product.ProdId), 
                            ColorSchemeConstants.InventoryModuleTheme)
                        ) {
                        form.ShowDialog();
                        VersionFormClosing(form);
                    }
                } catch (Exception ex) { 
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// A selection of 0 or less means the user chose nothing. Leaving the current record must
        /// also be allowed before it is replaced.
        /// </summary>
        private void VersionFormClosing(FmVersion form) {
            int selected = form.SelectedVersion;
            int max = form.MaxVersion;

            if (selected > 0) {
                if ( ! _ParentListing.AllowNavigateAway()) {
                    return;
                }

                base.ShowLoadVersionStart("Loading Product...");
                bool success = false;
                try {
                    // The latest version is reloaded fresh from the database, and older ones are
                    // applied to the current object. Example: max 5 and selected 5 calls
                    // GetProduct, while selected 3 calls SetToVersion(3, 5).
                    if (max > 0 && selected == max) {
                        this._Product = Product.GetProduct(_Product.ProdId);
                    } else {
                        _Product.SetToVersion(selected, max);
                    }

                    UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_Product, UsageTracker.Action.Version);
                    success = true;
                } catch (Exception ex) {
                    log.Error(ex);
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
                // Rebinds even after an error, so the form shows whatever state _Product is in.
                RebindProduct(_Product);

                // Must come after RebindProduct, which turns Save and Deactivate back on. An older
                // version is left read-only so it cannot be saved over the current one.
                if (selected != max) {
                    bttnDeactivate.Enabled = false;
                    bttnSave.Enabled = false;
                    SetReadOnly();
                }

                // Example: selected 3 of 5 reports "Version # 3", while selected 5 of 5 adds "
                // (Latest Version)".
                base.ShowLoadVersionFinish("Loaded Product - " + _Product.Name + ", Version # " + selected + (selected == max ? " (Latest Version)" : ""), "Error loading product version.  Check your connection", success);
            }
        }

        private void SetReadOnly() {
            SetEnableControls(false);
        }

        /// <summary>
        /// Inside a popup the window simply closes without the navigate-away check. Otherwise the
        /// check must pass before the parent listing switches to its full listing.
        /// </summary>
        private void bttnClose_Click(object sender, EventArgs e) {
            if (this.ParentForm is FmBasePopup) {
                this.ParentForm.Close();
                return;
            }

            if (!AllowNavigateAway())
                return;

            ((CtrlProduct)this.ParentListing).Show(ShowPanel.FullListing);
        }

        #endregion

        #region Methods: ICtrlDetails Members

        public ICtrlListing ParentListing {
            get { return _ParentListing; }
            set { _ParentListing = value; }
        }

        public NavigationResult NewRecord() {
            return this.NewRecord(false);
        }

        /// <summary>
        /// preAuthorizeNavigateAway lets a caller that has already asked the user skip the check.
        /// This overload checks this control's AllowNavigateAway, while ShowRecord asks the parent
        /// listing.
        /// </summary>
        public NavigationResult NewRecord(bool preAuthorizeNavigateAway) {
            if (!preAuthorizeNavigateAway && !(AllowNavigateAway())) {
                return NavigationResult.Cancelled;
            }
            // A new product is always of the StockedProduct item type and opens on the first tab.
            Product product = Product.NewProduct(EnumItemType.Enums.StockedProduct);
            RebindProduct(product);
            ctrlTab.SelectedIndex = 0;

            if (ParentForm != null) {
                ((IFormWithStatusBar)(this.ParentForm)).ShowStatusbarText("New Product");
            }

            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_Product, UsageTracker.Action.New);
            return NavigationResult.OK;
        }

        public NavigationResult ShowRecord(int id) {
            return this.ShowRecord(id, false);
        }

        /// <summary>
        /// If loading fails, the error is logged and an empty new product is bound instead. The
        /// method then returns Failed and shows the error message rather than the loaded one.
        /// </summary>
        public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway) {
            if (!preAuthorizeNavigateAway && !_ParentListing.AllowNavigateAway()) {
                return NavigationResult.Cancelled;
            }
            ShowLoadRecordStart("Loading Product...");

            Product product;
            bool success = false;

            try {
                product = Product.GetProduct(id);
                success = true;
            } catch (Exception ex) {
                log.Error(ex);
                product = Product.NewProduct(EnumItemType.Enums.StockedProduct);
            }
            RebindProduct(product);
            ctrlTab.SelectedIndex = 0;

            ShowLoadRecordFinish("Loaded Product - " + _Product.Name, "Error loading product.  Check your connection", success);
            if (success) {
                return NavigationResult.OK;
            }
            return NavigationResult.Failed;
        }

        #endregion

        #region Save/Copy/New/Activation

        /// <summary>
        /// Used as a PreSaveOperation: sets IsActive from the boxed Boolean and returns true so the
        /// save goes ahead. A non-Boolean parameter makes the cast throw.
        /// </summary>
        public Boolean PreSaveOperationActivate(object boolActivate) {
            _Product.IsActive = (Boolean)boolActivate;
            return true;
        } 

        public SaveStatus SaveRecord() {
            return SaveRecord(null, null);
        }

        public SaveStatus SaveRecord(PreSaveOperation op, object opParameter) {
            return this.SaveRecord(op, opParameter, null, true);
        }

        /// <summary>
        /// The pre-save operation runs after the clone is taken. Any change it makes is therefore
        /// undone if the save fails or the operation returns false.
        /// </summary>
        public SaveStatus SaveRecord(PreSaveOperation op, object opParameter, SaveMessages saveMessages, Boolean addSaveUsageTracking) {
            // Handle the defaults
            if (saveMessages == null) {
                saveMessages = DefaultSaveMessages;
            }

            // Show the intial message.  Just use the default if no other message is passed in.
            base.ShowInitialMessage(saveMessages);

            base.EndEditToDatabinding();

            SaveStatus status = SaveStatus.Failed;

            // List-changed events stay off while pending edits in the product, prices and vendor
            // item are committed and saved. The finally block turns them back on before rebinding.
            this.productBindingSource.RaiseListChangedEvents = false;
            this.productBindingSource.EndEdit();
            this.ctrlPrices1.EndEdit();
            this.productVendorItemBindingSource.EndEdit();

            // Need to make a clone, since errors in save will not refetch from the DC
            Product product = (Product)this._Product.Clone();

            try {
                // An operation that returns false ends the save as Failed. The finally block then
                // puts the clone back and rebinds.
                if (op != null) {
                    if (!op(opParameter)) {
                        return status;
                    }
                }

                // New products call Save() and existing ones call Save(true). The returned object
                // replaces _Product.
                if (this._Product.IsNew) {
                    this._Product = (Product)_Product.Save();
                } else {
                    this._Product = (Product)_Product.Save(true);
                }

                // The listing refresh is started asynchronously, so the save does not wait for it.
                _ParentListing.RefreshCacheAndListingAsync(); 

                if (addSaveUsageTracking) {
                    UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_Product, UsageTracker.Action.Save);
                }

                status = SaveStatus.Success;
                // Clearing the clone tells the finally block to keep the saved object.
                product = null;
            } catch (Exception ex) {
                if (product != null) {
                    this._Product = product;
                }
                // The clone was already restored above, so it is cleared to stop the finally block
                // from assigning it again.
                product = null;
                StandardExceptionHandler.PublicInstance.HandleException(ex, this._Product);
            } finally {
                // Still set only when the pre-save operation returned false.
                if (product != null) {
                    this._Product = product;
                }
                this.productBindingSource.RaiseListChangedEvents = true;
                RebindProduct(this._Product);

                base.ShowSaveResultMessage(saveMessages, status);
            }

            return status;
        }

        #endregion
        #region Public Actions/Events

        /// <summary>
        /// An inactive product gets its controls disabled and Save turned off.
        /// EnableSellablePurchasableInfo does nothing for inactive products, so those controls stay
        /// disabled.
        /// </summary>
        private void RefreshActivateUI(Boolean isActive) {
            SetEnableControls(isActive);
            EnableSellablePurchasableInfo(_Product.IsSellable, _Product.IsPurchaseable);

            if (isActive) {
                bttnDeactivate.Image = Renrenex.Rapid.Base.Properties.Resources.Icon_Deactivate_16;
                bttnDeactivate.Text = "Deactivate";
                bttnSave.Enabled = true;
            } else {
                bttnDeactivate.Image = Renrenex.Rapid.Base.Properties.Resources.Icon_Activate_16;
                bttnDeactivate.Text = "Activate";
                bttnSave.Enabled = false;
            }
        }

        /// <summary>
        /// Saves only when the requested state differs from the current one.
        /// PreSaveOperationActivate sets the flag inside SaveRecord, after the clone, so a failed
        /// save keeps the old state.
        /// </summary>
        public void ActivateRecord(Boolean isActive) {
            // Do the actual saving if the state changes, otherwise, don't do anything, because we already have the correct state!
            Boolean origActive = this._Product.IsActive;
            if (origActive != isActive) {
                // Passes false for the save usage tracking; the Activate action is recorded
                // instead, and only on success. The success message uses the product name from
                // before the save.
                SaveStatus status = SaveRecord(PreSaveOperationActivate, isActive,
                                new BaseUserControl.SaveMessages(
                                    (isActive) ? "Activating Product..." : "Deactivating Product...",
                                    "Product was not changed.  No saving occurred!",
                                    "Product " + this._Product.Name + (isActive ? " Activated!" : " Deactivated!"),
                                    ((isActive) ? "Activating" : "Deactivating") + " Product Failed.  Changes are NOT saved.  Please try again."),
                                    false);

                if (status == SaveStatus.Success) {
                    UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_Product, UsageTracker.Action.Activate);
                }
            }

            // Always refreshes the UI from the product's actual state. RebindProduct calls this
            // with the unchanged state, so that call only refreshes the UI and does not trigger
            // another save.
            RefreshActivateUI(this._Product.IsActive);
        }

        /// <summary>
        /// One stored procedure call returns the per-location rows and the three totals. Available
        /// is on hand minus on sales, e.g. 10 on hand and 3 on sales show 7.
        /// </summary>
        public void GetCurrentStock() {
            try {
                decimal onHand, onSales, onOrder;
                ItemInventoryList itemInventoryList = ItemInventoryList.GetFromStoredProcedureWithSummary(this._Product.ProdId, false, out onHand, out onSales, out onOrder);    
                
                InPlaceSortedBindingList<ItemInventory> sortedItemInventoryList = new InPlaceSortedBindingList<ItemInventory>(itemInventoryList);
                
                // The source is cleared first so the grid rebinds to the new sorted list.
                this.itemInventoryListBindingSource.DataSource = null;
                this.itemInventoryListBindingSource.DataSource = sortedItemInventoryList;

                this.ctrlQuantityOnHand.Value = onHand;
                this.ctrlQuantitySold.Value = onSales;
                this.ctrlQuantityOnOrder.Value = onOrder;
                this.ctrlQuantityAvailable.Value = onHand - onSales;
            } catch (Exception ex) {
                log.Error("Error fetching current stock", ex);
            }

        }

        /// <summary>
        /// Loads the product's transaction history into a sortable list for dataGridView2. Errors
        /// are only logged.
        /// </summary>
        public void GetTransactionHistory() {

            try {
                ItemTransactionHistoryList itemTransactionHistoryList = ItemTransactionHistoryList.GetFromStoredProcedure(this._Product.ProdId);
                InPlaceSortedBindingList<ItemTransactionHistory> sortedItemTransactionHistoryList = new InPlaceSortedBindingList<ItemTransactionHistory>(itemTransactionHistoryList);

                this.itemTransactionHistoryListBindingSource.DataSource = null;
                this.itemTransactionHistoryListBindingSource.DataSource = sortedItemTransactionHistoryList;
            } catch (Exception ex) {
                log.Error("Error fetching transaction history", ex);
            }
        }

        #endregion

        /// <summary>
        /// Keeps the picture the user picked on the product as UpdatePicture.
        /// </summary>
        private void pictureManager_OnPictureSelectedByUser() {
            _Product.UpdatePicture = pictureManager.Picture;
        }

        #region Product/VendorItem Helpers

        /// <summary>
        /// Layout stays suspended while the record is swapped in. Save and Deactivate are enabled
        /// first so that the activation and security steps below can turn them off again.
        /// </summary>
        private void RebindProduct(Product product) {
            SuspendLayout();
            this.bttnDeactivate.Enabled = true;
            this.bttnSave.Enabled = true;
            this._Product = product;

            this.productBindingSource.DataSource = _Product;

            // The price control edits the product's own price list, and SaveRecord calls EndEdit
            // on it before saving.
            this.ctrlPrices1.ProductPriceList = _Product.ProductPriceList;

            RebindProductDefaultVendorItem(_Product.LastVendorId);


            // Stock and history are fetched from the database again on every rebind, including
            // after each save.
            GetCurrentStock();
            GetTransactionHistory();

            ActivateRecord(_Product.IsActive);
            UpdateVersionEnabled();
            RefreshAttachmentDisplay();

            RefreshEntityComboBoxes( );
            // Sets the New, Save, Copy and Deactivate states after the activation UI has set them,
            // so the values from the security step are the ones left in place.
            RefreshUIFromSecurityRightsHelper(); 

            this._Product.PropertyChanged += new PropertyChangedEventHandler(_Product_PropertyChanged);
            // Records the ID and item type of the product now being shown.
            this._CurrentShowingId = new ItemIdStruct(_Product.ProdId, _Product.ItemType);

            ResumeLayout();

            // The picture loads after layout resumes, using the product's picture attachment ID.
            this.pictureManager.LoadPicture(this._Product.PictureFileAttachmentId, this._Product);
        }

        private void UpdateVersionEnabled() {
            this.bttnVersions.Enabled = ! this._Product.IsNew;
        }

        void _Product_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            log.Debug("Property changed : " + e.PropertyName);
        }


        /// <summary>
        /// Purchase fields are enabled only for a positive vendor ID. With no vendor, a detached
        /// empty item is bound so the fields show blanks.
        /// </summary>
        private void RebindProductDefaultVendorItem(Int32? vendorId) {
            Boolean enablePurchaseInfo = vendorId != null && vendorId > 0;
            this.label34.Enabled = enablePurchaseInfo;
            this.label35.Enabled = enablePurchaseInfo;
            this.textBox3.Enabled = enablePurchaseInfo;
            this.ctrlCurrency2.Enabled = enablePurchaseInfo;

            if (!enablePurchaseInfo) {
                this.productVendorItemBindingSource.DataSource = new ProductVendorItem();
                return;
            }

            // Example: LastVendorId 7 with items for vendors 3 and 7 binds the existing item for
            // 7.
            foreach (ProductVendorItem productVendorItem in this._Product.ProductVendorItemList) {
                if (productVendorItem.VendorId == vendorId && vendorId != null) {
                    this.productVendorItemBindingSource.DataSource = productVendorItem;
                    return;
                }
            }

            // Otherwise, create new vendor item
            ProductVendorItem newProductVendorItem = (ProductVendorItem)this._Product.ProductVendorItemList.AddNew();
            newProductVendorItem.VendorId = (Int32)vendorId;
            this.productVendorItemBindingSource.DataSource = newProductVendorItem;
        }

        /// <summary>
        /// Rebinds the purchase fields to the vendor item for the product's LastVendorId.
        /// </summary>
        private void ctrlPreferredVendor_SelectedIndexChanged(object sender, EventArgs e) {
            if (this._Product != null) {
                RebindProductDefaultVendorItem(this._Product.LastVendorId);
            }
        }

        #endregion

        /// <summary>
        /// Sellable controls the tax code and prices, and purchasable controls the vendor and
        /// purchase-price fields. The purchase detail fields also need a positive LastVendorId, the
        /// same rule RebindProductDefaultVendorItem uses.
        /// </summary>
        private void EnableSellablePurchasableInfo(Boolean sellable, Boolean purchasable) {
            if (this._Product.IsActive) {
                this.label14.Enabled = sellable;
                this.ctrlItemTaxCode.Enabled = sellable;
                this.ctrlPrices1.CustomActive = sellable;

                this.label33.Enabled = purchasable;
                this.ctrlPreferredVendor.Enabled = purchasable;
                this.label34.Enabled = purchasable;
                this.textBox3.Enabled = purchasable;
                this.label35.Enabled = purchasable;
                this.ctrlCurrency2.Enabled = purchasable;
                // Example: purchasable with no vendor leaves the vendor combo enabled and the
                // price fields disabled.
                if (purchasable) {
                    Boolean enablePurchaseInfo = this._Product.LastVendorId != null && this._Product.LastVendorId > 0;

                    this.label34.Enabled = enablePurchaseInfo;
                    this.label35.Enabled = enablePurchaseInfo;
                    this.textBox3.Enabled = enablePurchaseInfo;
                    this.ctrlCurrency2.Enabled = enablePurchaseInfo;
                }
            }
        }

        /// <summary>
        /// Both checkbox handlers pass the checkboxes' current states, not the product's stored
        /// flags.
        /// </summary>
        private void ctrlSellable_CheckedChanged(object sender, EventArgs e) {
            EnableSellablePurchasableInfo(this.ctrlSellable.Checked, this.ctrlPurchasable.Checked);
        }

        private void ctrlPurchasable_CheckedChanged(object sender, EventArgs e) {
            EnableSellablePurchasableInfo(this.ctrlSellable.Checked, this.ctrlPurchasable.Checked);
        }

        /// <summary>
        /// Logs the column and row as warnings and the exception details at debug level; it takes
        /// no other action.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            log.Warn("DataGridView DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }

        private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            log.Warn("DataGridView DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }

        #region Security

        /// <summary>
        /// Rebinding already runs the helper, and the helper is called again so rights are applied
        /// even when no product is bound.
        /// </summary>
        public void RefreshUIFromSecurityRights() {
            if (this._Product != null) {
                this.RebindProduct(this._Product);
            }
            RefreshUIFromSecurityRightsHelper();
        }

        /// <summary>
        /// ResetBindings(false) refreshes the bound values without reloading the schema. Without
        /// the edit right, the whole form is disabled and the action buttons are turned off.
        /// </summary>
        private void RefreshUIFromSecurityRightsHelper() {
            Boolean canEditProduct = CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_Product_Edit);

            productBindingSource.ResetBindings(false);

            if ( ! canEditProduct) {
                SetReadOnly(); 
            }

            bttnNew.Enabled = canEditProduct;
            bttnSave.Enabled = canEditProduct;
            bttnCopy.Enabled = canEditProduct;
            bttnDeactivate.Enabled = canEditProduct;


            // Users without the view right have the cost and last purchase price hidden, label and
            // field alike.
            Boolean canViewCost = CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CostInfo_View);
            ctrlLblCost.Visible = canViewCost;
            ctrlCost.Visible = canViewCost;
            ctrlLblLastPurchasePrice.Visible = canViewCost;
            ctrlLastPurchasePrice.Visible = canViewCost;

            Boolean canChangeCost = CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_CostInfo_Edit);
            // The edit right can only disable the cost field, never enable it, so it never
            // re-enables a field that deactivation or read-only mode turned off.
            if ( ! canChangeCost) {
                if (ctrlCost.Enabled) {
                    ctrlCost.Enabled = canChangeCost;
                }
            }
        }

        #endregion

        private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Clicks on the header row (index -1) are ignored.
            if (e.RowIndex <= -1) {
                return;
            }

            ItemTransactionHistory history = (ItemTransactionHistory)this.dataGridView2.Rows[e.RowIndex].DataBoundItem;
            if (history == null) {
                return;
            }

            // Only sales and purchase order batch types open a linked document; other
            // transaction types do nothing on double-click.
            switch(history.BatchType) {
                case (int)EnumInventoryBatchType.Enums.Picking :
                case (int)EnumInventoryBatchType.Enums.Shipping :
                case (int)EnumInventoryBatchType.Enums.Restock :
                    // Opens the sales order tab for the record this transaction refers to.
                    CtrlSalesOrder.ShowNewSalesOrderTab(history.RecordId.Value);
                    break;
                case (int)EnumInventoryBatchType.Enums.Receiving :
                case (int)EnumInventoryBatchType.Enums.Unstocking  :
                    // Opens the purchase order tab for the record this transaction refers to.
                    CtrlPurchaseOrder.ShowNewPurchaseOrderTab(history.RecordId.Value);
                    break;
            }
        }
        #region ShortcutKeys

        // Client side events

        private void newToolStripMenuItem_Click(object sender, EventArgs e) {
            // Each menu item routes to the matching button handler, so the button's Enabled check
            // applies to the shortcut too.
            bttnNew_Click(sender, e);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            bttnSave_Click(sender, e);
        }

        private void activateToolStripMenuItem_Click(object sender, EventArgs e) {
            bttnDeactivate_Click(sender, e);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e) {
            bttnPrint_ButtonClick(sender, e);
        }

        private void duplicateToolStripMenuItem_Click(object sender, EventArgs e) {
            bttnCopy_Click(sender, e);
        }

        private void versionsToolStripMenuItem_Click(object sender, EventArgs e) {
            bttnVersions_Click(sender, e);
        }

        public void SetFormVisible(Boolean isVisible) {
            // Passes the visibility change on so shortcut keys follow whether this form is shown.
            this.HandleShortcutKeyVisibleChange(isVisible);
        }


        /// <summary>
        /// Stores each dropdown item's shortcut in shortcutMap and then clears it on the item
        /// itself, so the map keeps the keys while the items no longer carry them. Every dropdown
        /// item must be a ToolStripMenuItem or the cast throws.
        /// </summary>
        private void InitShortKeys() {
            shortcutMap = new Dictionary<ToolStripMenuItem, System.Windows.Forms.Keys>();

            foreach (ToolStripItem item in toolStripDropDownButton1.DropDownItems) {
                ToolStripMenuItem tsItem = (ToolStripMenuItem)item;
                shortcutMap.Add(tsItem, tsItem.ShortcutKeys);

                tsItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            }
        }


        #endregion

    }
}
