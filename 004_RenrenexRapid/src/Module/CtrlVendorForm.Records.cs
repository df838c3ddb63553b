/*
 * Holds the record-handling side of the vendor detail pane. It builds the form, then on load sets
 * up the custom fields, combo boxes and carrier reference table, and registers the pane with the
 * option, security and language managers. It puts a Vendor on screen through the NewRecord,
 * ShowRecord and version paths. Each of these paths first checks whether the user may leave
 * unsaved edits, then calls RebindVendor and returns to the first tab. The field _Vendor is shared
 * state that the currency column, the deactivate and versions buttons and saving all read.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Renrenex.Rapid.Base;

	public partial class CtrlVendorForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, ISavedWithNewObject
	{
		#region Variables

		private Vendor _Vendor;
		private ICtrlListing _ParentListing;
		private BindingSource[] BindingSources;
		private object _CurrentShowingId;
		private Dictionary<ToolStripMenuItem, Keys> shortcutMap;
		private ToolStripMenuItem selectedAddress;
		private Address currentAddress;
		private VendorAddress currentAddressObject;
		private bool refreshingUIFromSecurity = false;

		#endregion

		#region Constructor and OnLoad

		public CtrlVendorForm()
		{
			// Layout is suspended across InitializeComponent so it is worked out once.
			// ResumeLayout(false) does not force an immediate layout pass.
			SuspendLayout();
			InitializeComponent();
			ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlVendorProductsTable);
			ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlOrderHistoryTable);
			// Every source bound to the current vendor, handled as one group while saving.
			BindingSources = new BindingSource[] { vendorBindingSource, vendorItemListBindingSource, vendorAddressBindingSource };
			ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			SuspendLayout();
			base.OnLoad(e);

			// Fields, combo boxes and reference tables are set up before the option, security and
			// language managers register this control, so those managers act on controls that are
			// already configured.
			InitCustomFields();
			RefreshEntityComboBoxes();
			InitRefTables();

			OptionControlsManager.Instance.RegisterOptionControls(this);
			SecurityManager.Instance.RegisterSecuredControls(this);
			UILanguage.RegisterAndUpdateAll(this);

			ResumeLayout(false);
		}

		#endregion

		#region ISavedWithNewObject Members

		public event SavedWithNewObjectHandler SavedWithNewObject;

		/// <summary>
		/// An event with no subscribers is null, so the check avoids a NullReferenceException.
		/// </summary>
		protected void OnSavedWithNewObject(int newObjectId)
		{
			if (SavedWithNewObject != null)
			{
				SavedWithNewObject(this, newObjectId);
			}
		}

		/// <summary>
		/// The handler manager is created on the first call and reused after that, so every
		/// registered handler shares one manager.
		/// </summary>
		public void AddManagedOnSavedWithNewObject(Control c, SavedWithNewObjectHandler handler)
		{
			if (savedWithNewObjectHandlerManager == null)
			{
				savedWithNewObjectHandlerManager = new SavedWithNewObjectHandlerManager(this);
			}
			savedWithNewObjectHandlerManager.AddHandler(c, handler);
		}

		private SavedWithNewObjectHandlerManager savedWithNewObjectHandlerManager;

		#endregion

		#region Initializers

		/// <summary>
		/// Binds the custom-field labels to the CustomFields singleton. Each label and box pair is
		/// shown only when that vendor custom field is switched on.
		/// </summary>
		private void InitCustomFields()
		{
			CustomFields customFields = CustomFields.Instance;
			customFieldsBindingSource.DataSource = customFields;

			ctrlLblCustom1.Visible = customFields.VendorCustom1;
			ctrlCustom1.Visible = customFields.VendorCustom1;

			ctrlLblCustom2.Visible = customFields.VendorCustom2;
			ctrlCustom2.Visible = customFields.VendorCustom2;

			ctrlLblCustom3.Visible = customFields.VendorCustom3;
			ctrlCustom3.Visible = customFields.VendorCustom3;

			ctrlLblCustom4.Visible = customFields.VendorCustom4;
			ctrlCustom4.Visible = customFields.VendorCustom4;

			ctrlLblCustom5.Visible = customFields.VendorCustom5;
			ctrlCustom5.Visible = customFields.VendorCustom5;

			ctrlLblCustom6.Visible = customFields.VendorCustom6;
			ctrlCustom6.Visible = customFields.VendorCustom6;

			ctrlLblCustom7.Visible = customFields.VendorCustom7;
			ctrlCustom7.Visible = customFields.VendorCustom7;

			ctrlLblCustom8.Visible = customFields.VendorCustom8;
			ctrlCustom8.Visible = customFields.VendorCustom8;

			ctrlLblCustom9.Visible = customFields.VendorCustom9;
			ctrlCustom9.Visible = customFields.VendorCustom9;

			ctrlLblCustom10.Visible = customFields.VendorCustom10;
			ctrlCustom10.Visible = customFields.VendorCustom10;

			// The header over fields 6 to 10 shows when at least one of them is on.
			ctrlCustomInfoHeader.Visible =
				customFields.VendorCustom6 ||
				customFields.VendorCustom7 ||
				customFields.VendorCustom8 ||
				customFields.VendorCustom9 ||
				customFields.VendorCustom10;
		}

		private void RefreshEntityComboBoxes()
		{
			ctrlOrderTaxCode.RefreshDataSource();
			ctrlPaymentTerms.RefreshDataSource();
		}

		private void InitRefTables()
		{
			// The coordinator has size 1 and holds only ctrlCarrier. The control and the
			// coordinator reference each other, and Initialize runs last, after Table and Controls
			// are set.
			ReferenceTableCoordinator carrierCoordinator = new ReferenceTableCoordinator();
			carrierCoordinator.ReferenceTableSize = 1;
			carrierCoordinator.Table = CarrierReferenceTable.Instance;
			carrierCoordinator.Controls = new List<CtrlReferenceTable>();
			carrierCoordinator.Controls.Add(ctrlCarrier);
			ctrlCarrier.Coordinator = carrierCoordinator;
			carrierCoordinator.Initialize();
		}

		/// <summary>
		/// Vendor prices are in the vendor's own currency, so the cost column follows it.
		/// </summary>
		private void RefreshDGVFormatting()
		{
			// The column calls this delegate whenever it needs a currency. It therefore follows
			// whichever vendor is bound at that moment, not the one bound when this line ran.
			vendorProductsCostColumn.CurrencyGetter = new CurrencyGetterDelegate(GetCurrencyId);
		}

		private CurrencyAndExchangeRate? GetCurrencyId()
		{
			// Returns null while no vendor is bound. Otherwise it returns the vendor's currency
			// with no exchange rate.
			if (_Vendor == null) return null;
			return new CurrencyAndExchangeRate(_Vendor.CurrencyId, null);
		}

		#endregion

		#region Event Handlers

		private void bttnNew_Click(object sender, EventArgs e)
		{
			// Each toolbar handler checks its own button's Enabled state, so a call made while the
			// button is disabled does nothing.
			if (!bttnNew.Enabled) return;
			((CtrlVendor)ParentListing).NewRecord(true);
		}

		private void bttnSave_Click(object sender, EventArgs e)
		{
			// Save is disabled after an older version is loaded, so this check stops that version
			// from being saved.
			if (!bttnSave.Enabled) return;
			SaveRecord();
		}

		private void bttnDeactivate_Click(object sender, EventArgs e)
		{
			if (!bttnDeactivate.Enabled) return;
			// Toggles the state: an active vendor is deactivated and an inactive one is
			// reactivated.
			ActivateRecord(!_Vendor.IsActive);
		}

		private void bttnClose_Click(object sender, EventArgs e)
		{
			// Returns to the full listing only if the pending edits may be left.
			if (!AllowNavigateAway()) return;
			((CtrlVendor)ParentListing).Show(ShowPanel.FullListing);
		}

		private void bttnVersions_Click(object sender, EventArgs e)
		{
			if (!bttnVersions.Enabled) return;

			// A vendor that has never been saved has no stored versions, so nothing is shown.
			if (!_Vendor.IsNew)
			{
				try
				{
					using (FmVersion form = new FmVersion(VendorVersionList.GetFromStoredProcedure(_Vendor.VendorId), ColorSchemeConstants.PurchasingModuleTheme))
					{
						form.ShowDialog(ParentForm);
						// The selection is read after ShowDialog returns and before the using
						// block disposes the form.
						VersionFormClosing(form);
					}
				}
				catch (Exception ex)
				{
					StandardExceptionHandler.PublicInstance.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Loads the version picked in the dialog; 0 or less means none. The latest version is
		/// fetched again and stays editable, an older one is shown read-only.
		/// </summary>
		private void VersionFormClosing(FmVersion form)
		{
			int versionSelected = form.SelectedVersion;
			int maxVersion = form.MaxVersion;

			if (versionSelected <= 0) return;

			// The parent listing, not this form, decides whether current edits may be dropped. A
			// refusal keeps the current record on screen.
			if (!_ParentListing.AllowNavigateAway()) return;

			ShowLoadVersionStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Vendor"));
			bool success = false;
			try
			{
				// Example: choosing 5 of 5 fetches the vendor again. Choosing 3 of 5 calls
				// SetToVersion(3, 5) on the object already loaded.
				if (maxVersion > 0 && versionSelected == maxVersion)
				{
					_Vendor = Vendor.GetVendor(_Vendor.VendorId);
				}
				else
				{
					_Vendor.SetToVersion(versionSelected, maxVersion);
				}
				UsageTracker.Instance.QueueUpPerformedAction(
					UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_Vendor, UsageTracker.Action.Version);
				success = true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
			// Rebinding runs even when loading failed, so the screen shows whatever _Vendor holds
			// at that point.
			RebindVendor(_Vendor);
			// Example: selecting 3 when the maximum is 5 disables Save and Deactivate and makes
			// the tabs read-only. Selecting 5 of 5 leaves them enabled.
			if (versionSelected != maxVersion)
			{
				bttnDeactivate.Enabled = false;
				bttnSave.Enabled = false;
				SetReadOnly();
			}
			ShowLoadVersionFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithoutName, "Vendor", _Vendor.Name),
				LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Vendor version"),
				success);
		}

		private void SetEnableControls(bool enable)
		{
			// The order history stays usable on an inactive or read-only vendor.
			UIHelper.SetEnableControls(enable, ctrlTab, new Control[0], new Control[] { ctrlOrderHistoryTable });
		}

		/// <summary>
		/// Disables the controls on every tab except the order history.
		/// </summary>
		private void SetReadOnly()
		{
			SetEnableControls(false);
		}

		#endregion

		#region ICtrlDetails

		public ICtrlListing ParentListing
		{
			get { return _ParentListing; }
			set { _ParentListing = value; }
		}

		/// <summary>
		/// These overloads chain down to the three-argument form, filling each missing flag with
		/// false.
		/// </summary>
		public NavigationResult NewRecord()
		{
			return NewRecord(false);
		}

		public NavigationResult NewRecord(bool preAuthorizeNavigateAway)
		{
			return NewRecord(preAuthorizeNavigateAway, false);
		}

		public NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			// A caller that has already asked the user can pass true to skip a second prompt.
			if (!preAuthorizeNavigateAway && !AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			RebindVendor(Vendor.NewVendor());
			ctrlTab.SelectedIndex = 0;
			if (updateUIBackForwardButton)
			{
				FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.P_Vendor,
					FmNewRootWindow.Action.New,
					((CtrlVendor)ParentListing).NowShowing,
					null, null, "New Vendor",
					new EnumHelpArticles[] { EnumHelpArticles.AP_Administration_Vendors });
			}
			// ParentForm is null until the control is hosted. When it is set, it is cast to
			// IFormWithStatusBar.
			if (ParentForm != null)
			{
				((IFormWithStatusBar)ParentForm).ShowStatusbarText("New Vendor");
			}
			UsageTracker.Instance.QueueUpPerformedAction(
				UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_Vendor, UsageTracker.Action.New);
			return NavigationResult.OK;
		}

		/// <summary>
		/// Shows a vendor object that was built elsewhere, such as one made from a customer.
		/// </summary>
		public NavigationResult ShowRecord(Vendor vendor, bool updateUIBackForwardButton)
		{
			if (!AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			RebindVendor(vendor);
			ctrlTab.SelectedIndex = 0;
			if (updateUIBackForwardButton)
			{
				// A new vendor has no id yet, so the history entry records the New action with a
				// null id. A saved vendor records View with its id and name.
				FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.P_Vendor,
					vendor.IsNew ? FmNewRootWindow.Action.New : FmNewRootWindow.Action.View,
					((CtrlVendor)ParentListing).NowShowing,
					vendor.IsNew ? (int?)null : vendor.VendorId, null,
					vendor.IsNew ? "New Vendor" : "Vendor - " + vendor.Name,
					new EnumHelpArticles[] { EnumHelpArticles.AP_Administration_Vendors });
			}
			return NavigationResult.OK;
		}

		public NavigationResult ShowRecord(int id)
		{
			return ShowRecord(id, false);
		}

		/// <summary>
		/// Defaults to not pushing a back/forward history entry.
		/// </summary>
		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway)
		{
			return ShowRecord(id, preAuthorizeNavigateAway, false);
		}

		/// <summary>
		/// When the fetch fails a blank new vendor is bound, so no stale record stays on screen,
		/// and Failed is returned.
		/// </summary>
		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			if (!preAuthorizeNavigateAway && !AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			ShowLoadRecordStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Vendor"));
			Vendor vendor;
			bool success = false;
			try
			{
				// If the fetch throws, the error is logged and handled, and a blank vendor takes
				// its place.
				vendor = Vendor.GetVendor(id);
				success = true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
				vendor = Vendor.NewVendor();
			}
			RebindVendor(vendor);
			ctrlTab.SelectedIndex = 0;
			ShowLoadRecordFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithoutName, "Vendor", _Vendor.Name),
				LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Vendor"),
				success);

			// Returning early means a failed load is never pushed onto the back/forward history.
			if (!success)
			{
				return NavigationResult.Failed;
			}
			if (updateUIBackForwardButton)
			{
				FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.P_Vendor,
					FmNewRootWindow.Action.View,
					((CtrlVendor)ParentListing).NowShowing,
					_Vendor.VendorId, null, "Vendor - " + _Vendor.Name,
					new EnumHelpArticles[] { EnumHelpArticles.AP_Administration_Vendors });
			}
			return NavigationResult.OK;
		}

		public BaseUserControl.SaveStatus SaveRecord()
		{
			return SaveRecord(null, null, null, true);
		}

		public bool PreSaveOperationActivate(object boolActivate)
		{
			// The argument must be a boxed bool or the cast throws. The method always reports
			// success.
			_Vendor.IsActive = (bool)boolActivate;
			return true;
		}

		#endregion
	}
}
