/*
 * Drives the detail pane of the product screen: it binds a product business object to the form's
 * controls, keeps the layout and visibility in step with product flags, and handles the toolbar
 * buttons. Loading a record, starting a new one, copying, loading a stored version and saving all
 * end by handing the current product to RebindProduct. The shared _Product field therefore always
 * holds the object the controls show, and the save path replaces it with the object returned by
 * Save. After a successful save, any quantity changes are pushed to stock as a transfer or an
 * adjustment, possibly through a confirmation dialog.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using log4net;
	using Csla.Validation;
	using Csla.Core;

	using Renrenex.Rapid.Base;

	public partial class CtrlProductForm:
			BaseCtrlForm,
			ICtrlDetails,
			IAllowNavigateAway,
			ISecuredControl,
			IControlByOptions,
			IGetCurrentObject,
			IControlByEdition,
			ISavedWithNewObject
	{
		#region Fields

		/// <summary>
		/// One logger for the whole class, named after the declaring type found by reflection.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// An instance field, as SaveRecord reads it through this. "Product" fills the {0} of the
		/// start and no-change templates.
		/// </summary>
		private BaseUserControl.SaveMessages DefaultSaveMessages = new BaseUserControl.SaveMessages(
			LanguageHelper.GetMessage(MessageTemplate.StartSaving, "Product"),
			LanguageHelper.GetMessage(MessageTemplate.FinishSavingNoChange, "Product"),
			LanguageHelper.GetMessage(MessageTemplate.FinishSavingSuccess),
			LanguageHelper.GetMessage(MessageTemplate.FinishSavingFailed));

		#endregion

		#region Data Binding Functions

		/// <summary>
		/// Binds control visibility and this control's own properties to product and
		/// quantity-adjustment fields. The five sales conversion controls follow SalesUomDisplay
		/// and the five purchasing ones follow PurchasingUomDisplay. Each cost control follows one
		/// ShowCost flag, and the two average-cost controls share one. The bindings on this control
		/// make the setters of SalesUomShown, EnsureIncludeLocation and the other properties run
		/// whenever the bound source values change.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void InitializeDataBindings()
		{
			this.ctrlSoUomRatio.DataBindings.Add(new Binding("Visible", this.productBindingSource, "SalesUomDisplay"));
			this.ctrlSoUomRatioStd.DataBindings.Add(new Binding("Visible", this.productBindingSource, "SalesUomDisplay"));
			this.lblSoUomEq.DataBindings.Add(new Binding("Visible", this.productBindingSource, "SalesUomDisplay"));
			this.lblSoUomStd.DataBindings.Add(new Binding("Visible", this.productBindingSource, "SalesUomDisplay"));
			this.lblSoConversion.DataBindings.Add(new Binding("Visible", this.productBindingSource, "SalesUomDisplay"));

			this.ctrlPoUomRatio.DataBindings.Add(new Binding("Visible", this.productBindingSource, "PurchasingUomDisplay"));
			this.ctrlPoUomRatioStd.DataBindings.Add(new Binding("Visible", this.productBindingSource, "PurchasingUomDisplay"));
			this.lblPoUomEq.DataBindings.Add(new Binding("Visible", this.productBindingSource, "PurchasingUomDisplay"));
			this.lblPoUomStd.DataBindings.Add(new Binding("Visible", this.productBindingSource, "PurchasingUomDisplay"));
			this.lblPoConversion.DataBindings.Add(new Binding("Visible", this.productBindingSource, "PurchasingUomDisplay"));
			
			this.ctrlLastPurchaseCost.DataBindings.Add(new Binding("Visible", this.productBindingSource, "ShowCostLastPurchase", true, DataSourceUpdateMode.OnPropertyChanged));
			this.ctrlCost.DataBindings.Add(new Binding("Visible", this.productBindingSource, "ShowCostManual", true, DataSourceUpdateMode.OnPropertyChanged));
			this.ctrlAverageUnitCost.DataBindings.Add(new Binding("Visible", this.productBindingSource, "ShowCostAverageUnit", true, DataSourceUpdateMode.OnPropertyChanged));
			this.ctrlAverageUnitCostEdit.DataBindings.Add(new Binding("Visible", this.productBindingSource, "ShowCostAverageUnit", true, DataSourceUpdateMode.OnPropertyChanged));

			this.DataBindings.Add(new Binding("ErrorsCleared", this.currentQtyAdjustmentBindingSource, "IsValid", true, DataSourceUpdateMode.OnPropertyChanged));
			this.DataBindings.Add(new Binding("ItemTypeUi", this.productBindingSource, "ItemType", true, DataSourceUpdateMode.OnPropertyChanged));
			this.DataBindings.Add(new Binding("SalesUomShown", this.productBindingSource, "SalesUomDisplay", true, DataSourceUpdateMode.OnPropertyChanged));
			this.DataBindings.Add(new Binding("EnsureIncludeLocation", this.productBindingSource, "LocationStruct", true, DataSourceUpdateMode.OnPropertyChanged));
			this.DataBindings.Add(new Binding("ProductVendorErrors", this.productBindingSource, "IsValid", true, DataSourceUpdateMode.OnPropertyChanged));
		}

		/// <summary>
		/// Starts false, which matches the layout where the purchasing row has not been shifted
		/// down.
		/// </summary>
		private bool _SalesUomShown = false;
		public bool SalesUomShown
		{
			get { return this._SalesUomShown; }
			set
			{
				// The layout is only shifted on a real change, so shifts never pile up. Going
				// false to true moves the purchasing row down 22, going true to false moves it
				// back up 22, and setting true twice moves nothing.
				if (this._SalesUomShown != value)
				{
					AdjustSalesUomShown(value);
					this._SalesUomShown = value;
				}
			}
		}

		/// <summary>
		/// Moves the purchasing unit-of-measure row by 22 pixels so it sits below the sales row
		/// when that row is visible. It moves down when moveDown is true and up otherwise. The
		/// caller must pair calls, which the SalesUomShown setter does.
		/// </summary>
		private void AdjustSalesUomShown(bool moveDown)
		{
			var controlsToChange = new Control[]{ label17,
			                                      ctrlPoUomName, lblPoConversion, ctrlPoUomRatio, ctrlPoUomRatioStd, lblPoUomDisplay, lblPoUomEq, lblPoUomStd };

			int amountToMove = 22;
			if (!moveDown)
			{
				amountToMove = -amountToMove;
			}

			foreach (var c in controlsToChange)
			{
				c.Top += amountToMove;
			}
		}

		private LocationStruct _LocationStruct;
		public LocationStruct EnsureIncludeLocation
		{
			get
			{
				return this._LocationStruct;
			}
			set
			{
				// Only LocationId and Sublocation are compared, so a new value that matches on
				// both leaves the stored value unchanged and makes no call.
				if (this._LocationStruct.LocationId != value.LocationId ||
				    this._LocationStruct.Sublocation != value.Sublocation)
				{
					this._LocationStruct = value;
					this.EnsureCurrentQuantityIncludesDefaultLocation();
				}
			}
		}

		#endregion

		#region Initializers

		private void InitFormatting()
		{
		}

		/// <summary>
		/// Shows each of the ten custom label and field pairs according to its company-wide flag.
		/// Each header is visible when any field in its group of five is enabled. If only
		/// ProductCustom7 is on, header 2 is shown and header 1 is hidden.
		/// </summary>
		private void InitCustomFields()
		{
			var customFields = CustomFields.Instance;
			this.customFieldsBindingSource.DataSource = customFields;

			this.ctrlLblCustom1.Visible = customFields.ProductCustom1;
			this.ctrlCustom1.Visible = customFields.ProductCustom1;

			this.ctrlLblCustom2.Visible = customFields.ProductCustom2;
			this.ctrlCustom2.Visible = customFields.ProductCustom2;

			this.ctrlLblCustom3.Visible = customFields.ProductCustom3;
			this.ctrlCustom3.Visible = customFields.ProductCustom3;

			this.ctrlLblCustom4.Visible = customFields.ProductCustom4;
			this.ctrlCustom4.Visible = customFields.ProductCustom4;

			this.ctrlLblCustom5.Visible = customFields.ProductCustom5;
			this.ctrlCustom5.Visible = customFields.ProductCustom5;

			this.ctrlLblCustom6.Visible = customFields.ProductCustom6;
			this.ctrlCustom6.Visible = customFields.ProductCustom6;

			this.ctrlLblCustom7.Visible = customFields.ProductCustom7;
			this.ctrlCustom7.Visible = customFields.ProductCustom7;

			this.ctrlLblCustom8.Visible = customFields.ProductCustom8;
			this.ctrlCustom8.Visible = customFields.ProductCustom8;

			this.ctrlLblCustom9.Visible = customFields.ProductCustom9;
			this.ctrlCustom9.Visible = customFields.ProductCustom9;

			this.ctrlLblCustom10.Visible = customFields.ProductCustom10;
			this.ctrlCustom10.Visible = customFields.ProductCustom10;
			
			this.ctrlCustomInfoHeader1.Visible =
				customFields.ProductCustom1 ||
				customFields.ProductCustom2 ||
				customFields.ProductCustom3 ||
				customFields.ProductCustom4 ||
				customFields.ProductCustom5;
			this.ctrlCustomInfoHeader2.Visible =
				customFields.ProductCustom6 ||
				customFields.ProductCustom7 ||
				customFields.ProductCustom8 ||
				customFields.ProductCustom9 ||
				customFields.ProductCustom10;
		}
		
		private void RefreshEntityComboBoxes()
		{
			this.ctrlItemTaxCode.RefreshDataSource();
			this.ctrlCategory1.RefreshDataSource();
		}

		private void InitRefTables()
		{
			SetupUomCoordinator(this.ctrlUnits);
			SetupUomCoordinator(this.ctrlSoUomName);
			SetupUomCoordinator(this.ctrlPoUomName);
		}

		/// <summary>
		/// Gives one unit-of-measure control its own coordinator over the shared UomReferenceTable
		/// instance, with a table size of 1. The control and the coordinator are linked both ways
		/// before Initialize is called.
		/// </summary>
		private ReferenceTableCoordinator SetupUomCoordinator(CtrlReferenceTable ctrl)
		{
			var uomRefTableCoordinator = new ReferenceTableCoordinator();
			uomRefTableCoordinator.ReferenceTableSize = 1;
			uomRefTableCoordinator.Table = UomReferenceTable.Instance;
			uomRefTableCoordinator.Controls = new List<CtrlReferenceTable>();
			uomRefTableCoordinator.Controls.Add(ctrl);
			ctrl.Coordinator = uomRefTableCoordinator;
			
			uomRefTableCoordinator.Initialize();
			
			return uomRefTableCoordinator;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Each button handler first checks the button's Enabled state, so a call while the button
		/// is disabled does nothing.
		/// </summary>
		private void bttnNew_Click(object sender, EventArgs e)
		{
			if (!this.bttnNew.Enabled) return;

			((CtrlProduct)this.ParentListing).NewRecord(true);
		}

		private void bttnSave_Click(object sender, EventArgs e)
		{
			if (!this.bttnSave.Enabled) return;

			this.SaveRecord();
		}

		private void bttnDeactivate_Click(object sender, EventArgs e)
		{
			if (!this.bttnDeactivate.Enabled) return;

			// Toggles the state: an active product is passed false and an inactive one true.
			this.ActivateRecord(!this._Product.IsActive);
		}

		private void SetEnableControls(bool enable)
		{
			// The average unit cost field becomes editable only when enabling is requested and the
			// product's extra edit conditions hold as well.
			this.ctrlAverageUnitCost.Enabled = enable && this._Product.ExtraEditAverageUnitCostConditions;
			
			UIHelper.SetEnableControls(enable, this.ctrlTab, new Control[0], new Control[] { this.ctrlLastPurchaseCost, this.ctrlMovementHistoryDGV, this.ctrlAverageUnitCost });
		}

		private void bttnCopy_Click(object sender, EventArgs e)
		{
			if (!this.bttnCopy.Enabled) return;
			this.EndEditToDatabinding();
			// The source is kept in a local because RebindProduct later replaces _Product with the
			// copy.
			Product productToClone = this._Product;

			if (productToClone != null)
			{
				if (((CtrlProduct)this.ParentListing).NewRecord() == NavigationResult.OK)
				{
					var newProduct = Product.NewProduct();
					newProduct.CloneFrom(productToClone);
					newProduct.ResetVersion();
					newProduct.IsActive = true;
					this.RebindProduct(newProduct);
					// When the source was an unsaved, untouched product, the copy is marked clean
					// so the form does not treat it as holding unsaved changes.
					if (productToClone.IsNew && !productToClone.IsDirty)
					{
						this._Product.MarkAsClean();
					}
					UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory,
					                                             UsageTracker.Entity.Inv_Product,
					                                             UsageTracker.Action.Duplicate);
				}
			}
		}

		private void bttnVersions_Click(object sender, EventArgs e)
		{
			if (!this.bttnVersions.Enabled) return;

			// Versions exist only for saved products, so nothing happens for a new one. Errors
			// from loading the version list or from the dialog go to the standard handler, and the
			// dialog is disposed either way.
			if (!this._Product.IsNew)
			{
				try
				{
					using (var form = new FmVersion(ProductVersionList.GetFromStoredProcedure(this._Product.ProdId), ColorSchemeConstants.InventoryModuleTheme))
					{
						form.ShowDialog(this.ParentForm);
						this.VersionFormClosing(form);
					}
				}
				catch (Exception ex)
				{
					StandardExceptionHandler.PublicInstance.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Acts on the version picked in the version dialog. Picking the newest version reloads the
		/// current product from the server. Any other choice rolls the product back to that version
		/// and makes the form read-only. For example, with MaxVersion 5, picking 5 reloads the
		/// product and leaves it editable, while picking 3 calls SetToVersion(3, 5) and disables
		/// saving.
		/// </summary>
		private void VersionFormClosing(FmVersion form)
		{
			int versionSelected = form.SelectedVersion;
			int maxVersion = form.MaxVersion;

			// no version selected
			if (versionSelected <= 0) return;
			
			// The user may decline to leave unsaved changes, in which case the version is not
			// loaded.
			if (!this._ParentListing.AllowNavigateAway()) return;
				
			base.ShowLoadVersionStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Product"));
			var success = false;
			try
			{
				// maxVersion <= 0 indicates new record
				// versionSelected is new most recent version
				if (maxVersion > 0 && versionSelected == maxVersion)
				{
					// Close the version and bring back the latest copy
					this._Product = Product.GetProduct(this._Product.ProdId);
					success = true;
				}
				else
				{
					this._Product.SetToVersion(versionSelected, maxVersion);
					success = true;
				}
				UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory,
				                                             UsageTracker.Entity.Inv_Product,
				                                             UsageTracker.Action.Version);
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
			// This runs even when loading failed, so the form is rebound to whatever product
			// object _Product holds.
			this._Product.LoadCosts();
			this.RebindProduct(this._Product);
			if (versionSelected != maxVersion)
			{
				// The user can only view previous versions
				this.bttnDeactivate.Enabled = false;
				this.bttnSave.Enabled = false;
				this.SetReadOnly();
			}
			// else normal editing mode
			base.ShowLoadVersionFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithoutName, "Product", this._Product.Name),
			                           LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Product version"),
			                           success);
		}

		private void SetReadOnly()
		{
			this.SetEnableControls(false);
		}

		private void bttnClose_Click(object sender, EventArgs e)
		{
			// If the user refuses to discard unsaved changes, the listing is not shown.
			if (!this.AllowNavigateAway())
			{
				return;
			}
			((CtrlProduct)this.ParentListing).Show(ShowPanel.FullListing);
		}
		
		#endregion
		#region Handling Update/Create Records

		public ICtrlListing ParentListing
		{
			get { return this._ParentListing; }
			set { this._ParentListing = value; }
		}

		public NavigationResult NewRecord()
		{
			return this.NewRecord(false);
		}

		public NavigationResult NewRecord(bool preAuthorizeNavigateAway)
		{
			return this.NewRecord(preAuthorizeNavigateAway, false);
		}

		/// <summary>
		/// Starts a blank stocked product and binds it, with costs loaded first, then selects the
		/// first tab. When preAuthorizeNavigateAway is true the caller has already dealt with
		/// unsaved changes, so this form's own check is skipped. History is pushed only when
		/// updateUIBackForwardButton is set. The status bar text needs the parent form to be an
		/// IFormWithStatusBar.
		/// </summary>
		public NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			if (!preAuthorizeNavigateAway && !this.AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			var newProduct = Product.NewProduct(EnumItemType.Enums.StockedProduct);
			newProduct.LoadCosts();
			this.RebindProduct(newProduct);
			this.ctrlTab.SelectedIndex = 0;
			if(updateUIBackForwardButton)
				FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.I_Product,
			                                              FmNewRootWindow.Action.New,
			                                              ((CtrlProduct)this.ParentListing).NowShowing,
			                                              null,
			                                              null,
			                                              LanguageHelper.GetResource("New Product"),
			                                              FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.I_NewProduct));

			if (this.ParentForm != null)
			{
				((IFormWithStatusBar)this.ParentForm).ShowStatusbarText("New Product");
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory,
			                                             UsageTracker.Entity.Inv_Product,
			                                             UsageTracker.Action.New);
			return NavigationResult.OK;
		}

		public NavigationResult ShowRecord(int id)
		{
			return this.ShowRecord(id, false);
		}

		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway)
		{
			return this.ShowRecord(id, preAuthorizeNavigateAway, false);
		}

		/// <summary>
		/// Loads the product with the given id and binds it. Unlike NewRecord, the unsaved-changes
		/// check goes through the parent listing. If the load throws, the error is logged and
		/// handled, a blank product is bound so the form still has an object, and Failed is
		/// returned without a history entry.
		/// </summary>
		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			if (!preAuthorizeNavigateAway && !this._ParentListing.AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			base.ShowLoadRecordStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Product"));

			Product thisProduct;
			var success = false;
			try
			{
				thisProduct = Product.GetProduct(id);
				success = true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
				thisProduct = Product.NewProduct();
			}
			thisProduct.LoadCosts();
			this.RebindProduct(thisProduct);
			this.ctrlTab.SelectedIndex = 0;
			base.ShowLoadRecordFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithoutName, "Product", this._Product.Name),
			                          LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Product"),
			                          success);
			if (success)
			{
				if (updateUIBackForwardButton)
					FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.I_Product,
				                                              FmNewRootWindow.Action.View,
				                                              ((CtrlProduct)this.ParentListing).NowShowing,
				                                              this._Product.ProdId,
				                                              null,
				                                              LanguageHelper.GetResource("Product")+" - "+this._Product.Name,
				                                              FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.I_NewProduct));
				return NavigationResult.OK;
			}
			else
			{
				return NavigationResult.Failed;
			}
		}

		/// <summary>
		/// Fits the PreSaveOperation shape, so SaveRecord can call it with a boxed bool before
		/// saving. It always returns true, so the save goes ahead. A parameter that is not a bool
		/// makes the cast throw inside SaveRecord's try block.
		/// </summary>
		public bool PreSaveOperationActivate(object boolActivate)
		{
			this._Product.IsActive = (bool)boolActivate;
			return true;
		}
		
		/// <summary>
		/// The shorter overloads use the default messages, turn usage tracking on and apply stock
		/// changes without a confirmation dialog.
		/// </summary>
		public SaveStatus SaveRecord()
		{
			return this.SaveRecord(null, null);
		}
		
		public SaveStatus SaveRecord(PreSaveOperation op, object opParameter)
		{
			return this.SaveRecord(op, opParameter, null, true, false);
		}

		/// <summary>
		/// Saves _Product from a clone taken beforehand. backup is set to null only on success, or
		/// in the catch after it has been restored. In every other case the finally block puts the
		/// clone back. When op returns false, the early return still runs the finally block: any
		/// change op made is undone, list events come back on, the product is rebound and a Failed
		/// message is shown. Stock changes are applied last, and only after a successful save.
		/// </summary>
		public SaveStatus SaveRecord(PreSaveOperation op, object opParameter, SaveMessages saveMessages, bool addSaveUsageTracking, bool verifyStockChanges)
		{
			if(saveMessages == null)
				saveMessages = this.DefaultSaveMessages;
			
			base.ShowInitialMessage(saveMessages);
			
			this.SuspendLayout();
			
			this.EndEditToDatabinding();
			var result = SaveStatus.Failed;

			// List-changed events are switched off before EndEdit, so committing pending edits
			// does not refresh bound controls in the middle of the save. The finally block
			// switches them back on.
			foreach (BindingSource bs in this.BindingSources)
			{
				bs.RaiseListChangedEvents = false;
			}
			foreach (BindingSource bs in this.BindingSources)
			{
				bs.EndEdit();
			}
			this.ctrlPrices1.EndEdit();

			Product backup = this._Product.Clone();
			Dictionary<LocationStruct, decimal> stockAdjustmentDelta = null;
			try
			{
				// Read before op and Save run, so the new-object notification can still tell
				// whether this save created the product.
				bool wasNew = this._Product.IsNew;
				
				if (op != null)
				{
					if (!op(opParameter))
					{
						this.ResumeLayout(false);
						return result;
					}
				}
				
				if (this._Product.IsNew)
				{
					// Save returns the saved object, which replaces _Product. A newly created
					// product also gets a history entry using its new id.
					this._Product = this._Product.Save();
					FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.I_Product,
				                                              FmNewRootWindow.Action.View,
				                                              ((CtrlProduct)this.ParentListing).NowShowing,
				                                              this._Product.ProdId,
				                                              null,
				                                              LanguageHelper.GetResource("Product")+" - "+this._Product.Name,
				                                              FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.I_NewProduct));
				}
				else
				{
					this._Product = this._Product.Save(true);
				}
				this._ParentListing.RefreshCacheAndListingAsync();

				if (addSaveUsageTracking)
				{
					UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory,
					                                             UsageTracker.Entity.Inv_Product,
					                                             UsageTracker.Action.Save);
				}
				result = SaveStatus.Success;
				backup = null;

				// The stock delta is kept only when it has entries and the quantity adjustment is
				// valid once unassigned lines are removed. Otherwise no stock change is made.
				var delta = this.GetStockAdjustmentDelta();
				this._CurrentQtyAdjustment.RemoveNonAssignedLineItems();
				if (delta.Count > 0 && this._CurrentQtyAdjustment.IsValid)
				{
					stockAdjustmentDelta = delta;
				}
				if (wasNew)
				{
					this.OnSavedWithNewObject(this._Product.ProdId);
				}
			}
			catch (Exception ex)
			{
				if (backup != null)
				{
					this._Product = backup;
				}
				backup = null;
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
			finally
			{
				if (backup != null)
				{
					this._Product = backup;
				}
				
				foreach (BindingSource bs in this.BindingSources)
				{
					bs.RaiseListChangedEvents = true;
				}
				this._Product.LoadCosts();
				this.RebindProduct(this._Product);
				base.ShowSaveResultMessage(saveMessages, result);
			}
			
			// This must be the last thing that is done in this function
			if (stockAdjustmentDelta != null)
			{
				bool stockAdjusted = this.UpdateStock(stockAdjustmentDelta, verifyStockChanges, CompanyPreferences.Instance.AllowNegativeInventory);
				if (stockAdjusted)
				{
					this.GetCurrentStock();
				}
			}
			this.ResumeLayout(false);
			return result;
		}

		private const ServerReturnedError.ErrorNumber NEGATIVE_INVENTORY_ERROR = ServerReturnedError.ErrorNumber.NegativeInventory;
		/// <summary>
		/// Applies per-location quantity changes as a stock transfer when CanDoStockTransfer allows
		/// it, and as a stock adjustment otherwise. With verifyStockChanges set, a dialog shows the
		/// document and its InventoryAdjusted result decides the outcome. Otherwise the change is
		/// applied directly. Inventory listeners are notified only when stock actually changed.
		/// </summary>
		private bool UpdateStock(Dictionary<LocationStruct, decimal> d, bool verifyStockChanges, bool allowNegativeInventory)
		{
			try
			{
				bool stockAdjusted = false;
				if (CanDoStockTransfer(d))
				{
					StockTransfer transfer = DoStockTransfer(this._Product.ProdId, d);
					if (verifyStockChanges)
					{
						using (FmStockTransfer form = new FmStockTransfer(transfer))
						{
							form.ShowDialog(this.ParentForm);
							// stockAdjusted is still false here, so the result is just the
							// dialog's outcome.
							stockAdjusted = stockAdjusted || form.InventoryAdjusted;
						}
					}
					else
					{
						stockAdjusted = stockAdjusted || transfer.TransferStock(allowNegativeInventory);
					}
				}
				else
				{
					StockAdjustment adjustment = this.DoStockAdjustment(d);
					if (verifyStockChanges)
					{
						using (FmStockAdjustment form = new FmStockAdjustment(adjustment))
						{
							form.ShowDialog(this.ParentForm);
							stockAdjusted = stockAdjusted || form.InventoryAdjusted;
						}
					}
					else
					{
						stockAdjusted = stockAdjusted || adjustment.AdjustStock(allowNegativeInventory);
					}
				}
				if (stockAdjusted)
				{
					InventoryLocallyUpdatedNotifier.Instance.PushUpdate(this, EventArgs.Empty);
				}
				
				return stockAdjusted;
			}
			catch (Exception ex)
			{
				// A fresh handler instance is used so the negative-inventory callback is
				// registered only for this call. If the user chooses to proceed, the update is
				// retried with negative inventory allowed. The catch path then returns false.
				StandardExceptionHandler seh = StandardExceptionHandler.NewInstance;
				seh.RegisterErrorHandler(NEGATIVE_INVENTORY_ERROR,
				                         new ErrorHandlerWithParameters(new ErrorHandlerDelegate(this.NegativeInventoryHandler), null));
				if (seh.HandleException(ex, this._Product) == UIConstants.ErrorHandlingStatus.Retry)
				{
					this.UpdateStock(d, verifyStockChanges, true);
				}
			}
			return false;
		}

		/// <summary>
		/// Builds an adjustment with one line per location key. Each line reads its current
		/// quantity before its difference is set. For example, {(2, "A"): 5, (3, "B"): -2} gives
		/// two lines, with differences 5 and -2.
		/// </summary>
		private StockAdjustment DoStockAdjustment(Dictionary<LocationStruct, decimal> d)
		{
			StockAdjustment a = StockAdjustment.NewStockAdjustment();
			foreach (LocationStruct l in d.Keys)
			{
				var lineItem = a.StockAdjustmentLineList.AddNew();
				lineItem.ProdId = this._Product.ProdId;
				lineItem.LocationId = l.LocationId;
				lineItem.Sublocation = l.Sublocation;
				lineItem.UpdateQuantityBefore();
				lineItem.Difference = d[l];
			}
			return a;
		}

		/// <summary>
		/// Builds the negative-inventory prompt from the server error data. The product id comes
		/// from ProdId, then ItemId, and is 0 if neither is present. LocationId and Sublocation are
		/// read without a presence check. Proceed returns Retry, which makes UpdateStock try again
		/// with negative inventory allowed. Any other answer returns ErrorHandled.
		/// </summary>
		protected UIConstants.ErrorHandlingStatus NegativeInventoryHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
		{
			int productId = 0;
			if (error.Data.ContainsKey("ProdId")) productId = (int)error.Data["ProdId"];
			else if (error.Data.ContainsKey("ItemId")) productId = (int)error.Data["ItemId"];
				
			int locationId = (int)error.Data["LocationId"];
			string sublocation = (string)error.Data["Sublocation"];

			string message = StandardExceptionHandler.GetNegativeInventoryString(productId, locationId, sublocation);
			
			PopupDialogResult r = DlgPopupDialog.ShowDialog(this.ParentForm,
			                                                PopupDialogType.Question,
			                                                message,
			                                                true);
			if (r == PopupDialogResult.Proceed)
			{
				return UIConstants.ErrorHandlingStatus.Retry;
			}
			else
			{
				return UIConstants.ErrorHandlingStatus.ErrorHandled;
			}
		}

		#endregion

		/// <summary>
		/// Inactive products are shown disabled, with an Activate button and saving turned off.
		/// Active products get a Deactivate button and saving turned on. The sellable and
		/// purchasable settings are applied after the general enable step, so they have the final
		/// say for their controls.
		/// </summary>
		private void RefreshActivateUI(bool isActive)
		{
			this.SetEnableControls(isActive);
			this.EnableSellablePurchasableInfo(this._Product.IsSellable, this._Product.IsPurchaseable);
			if (isActive)
			{
				this.bttnDeactivate.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Red;
				this.bttnDeactivate.Text = LanguageHelper.GetResource("Deactivate");
				this.bttnSave.Enabled = true;
			}
			else
			{
				this.bttnDeactivate.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Green;
				this.bttnDeactivate.Text = LanguageHelper.GetResource("Activate");
				this.bttnSave.Enabled = false;
			}
		}
	}
}
