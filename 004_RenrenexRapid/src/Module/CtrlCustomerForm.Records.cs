/*
 * Shows one customer in a detail form: it creates, loads, saves, activates and versions the
 * record, and edits its addresses. Every load path ends in RebindCustomer, which sets _Customer,
 * points customerBindingSource at it, reloads the order history and combo lists, rebuilds the
 * address menu and reapplies security rights. SaveRecord takes a clone before saving and puts it
 * back on failure, then always rebinds. The address button's menu has a fixed layout that
 * AddAddress and DeleteCurrentAddress depend on, and each item's Tag links it to its additional
 * address. Menu shortcut keys are kept in shortcutMap and switched on only while the form is
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlCustomerForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, ISavedWithNewObject
	{
		#region Variables

		/// <summary>
		/// The customer on screen. It is replaced by RebindCustomer, by a successful save and by
		/// loading a version, and put back from the clone when a save fails.
		/// </summary>
		private Customer _Customer;
		private ICtrlListing _ParentListing;
		/// <summary>
		/// Set once in the constructor. SaveRecord turns off their list-changed events, ends their
		/// edits, and turns the events back on in its finally block.
		/// </summary>
		private BindingSource[] BindingSources;
		/// <summary>
		/// Set to the bound customer's id at the end of every rebind.
		/// </summary>
		private object _CurrentShowingId;
		/// <summary>
		/// Null until the first visibility change. It then holds each menu item's own shortcut so
		/// the shortcut can be restored after it was cleared.
		/// </summary>
		private Dictionary<ToolStripMenuItem, Keys> shortcutMap;
		/// <summary>
		/// Menu item checked for the address on display; ChangeAddressDisplayed unchecks it before
		/// checking the next one.
		/// </summary>
		private ToolStripMenuItem selectedAddress;
		/// <summary>
		/// Address kind on display, kept so adding an address can return to this view when the user
		/// cancels.
		/// </summary>
		private Address currentAddress;
		/// <summary>
		/// Additional address on display; null while a business, billing or shipping address is
		/// shown.
		/// </summary>
		private CustomerAddress currentAddressObject;
		/// <summary>
		/// Re-entrancy guard: RefreshUIFromSecurityRights calls RebindCustomer, which calls
		/// RefreshUIFromSecurityRights again.
		/// </summary>
		private bool refreshingUIFromSecurity = false;

		#endregion

		#region Constructor and OnLoad

		public CtrlCustomerForm()
		{
			SuspendLayout();
			InitializeComponent();
			ColorSchemeConstants.ApplyBlackAndWhiteTheme(dataGridView2);
			// Every source bound to the current customer, handled as one group while saving.
			BindingSources = new BindingSource[] { customerBindingSource, customerAddressBindingSource };
			ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			SuspendLayout();
			base.OnLoad(e);

			// Combo and reference-table sources are filled before the form registers with the
			// option, security and language managers.
			RefreshEntityComboBoxes();
			InitRefTables();

			OptionControlsManager.Instance.RegisterOptionControls(this);
			RefreshUIFromCompanyOrPersonalOptions();
			SecurityManager.Instance.RegisterSecuredControls(this);
			UILanguage.RegisterAndUpdateAll(this);

			ResumeLayout(false);
		}

		#endregion

		#region ISavedWithNewObject Members

		public event SavedWithNewObjectHandler SavedWithNewObject;

		/// <summary>
		/// Raised only from SaveRecord, and only when the saved customer was new, with the id the
		/// save assigned.
		/// </summary>
		protected void OnSavedWithNewObject(int newObjectId)
		{
			if (SavedWithNewObject != null)
			{
				SavedWithNewObject(this, newObjectId);
			}
		}

		/// <summary>
		/// The manager is created on the first call and keeps every handler added through it, each
		/// paired with its control.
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
		/// Each of the ten custom fields shows or hides its label and its input together, both
		/// driven by the same CustomFields flag.
		/// </summary>
		private void InitCustomFields()
		{
			CustomFields customFields = CustomFields.Instance;
			customFieldsBindingSource.DataSource = customFields;

			ctrlLblCustom1.Visible = customFields.CustomerCustom1;
			ctrlCustom1.Visible = customFields.CustomerCustom1;

			ctrlLblCustom2.Visible = customFields.CustomerCustom2;
			ctrlCustom2.Visible = customFields.CustomerCustom2;

			ctrlLblCustom3.Visible = customFields.CustomerCustom3;
			ctrlCustom3.Visible = customFields.CustomerCustom3;

			ctrlLblCustom4.Visible = customFields.CustomerCustom4;
			ctrlCustom4.Visible = customFields.CustomerCustom4;

			ctrlLblCustom5.Visible = customFields.CustomerCustom5;
			ctrlCustom5.Visible = customFields.CustomerCustom5;

			ctrlLblCustom6.Visible = customFields.CustomerCustom6;
			ctrlCustom6.Visible = customFields.CustomerCustom6;

			ctrlLblCustom7.Visible = customFields.CustomerCustom7;
			ctrlCustom7.Visible = customFields.CustomerCustom7;

			ctrlLblCustom8.Visible = customFields.CustomerCustom8;
			ctrlCustom8.Visible = customFields.CustomerCustom8;

			ctrlLblCustom9.Visible = customFields.CustomerCustom9;
			ctrlCustom9.Visible = customFields.CustomerCustom9;

			ctrlLblCustom10.Visible = customFields.CustomerCustom10;
			ctrlCustom10.Visible = customFields.CustomerCustom10;

			// The Extra Info header shows when at least one of fields 6 to 10 is on.
			lblCustomInfoHeaderExtraInfo.Visible =
				customFields.CustomerCustom6 ||
				customFields.CustomerCustom7 ||
				customFields.CustomerCustom8 ||
				customFields.CustomerCustom9 ||
				customFields.CustomerCustom10;
		}

		/// <summary>
		/// The taxing scheme and tax exempt number close the Purchasing Info section, so they are
		/// hidden without leaving a gap when the company charges no taxes.
		/// </summary>
		private void ShowHidePurchasingFields()
		{
			bool chargeTaxes = CompanyPreferences.Instance.ChargeTaxes;
			lblOrderTaxCode.Visible = chargeTaxes;
			ctrlOrderTaxCode.Visible = chargeTaxes;
			lblTaxExemptNo.Visible = chargeTaxes;
			ctrlTaxExemptNo.Visible = chargeTaxes;
		}

		/// <summary>
		/// Called from OnLoad and from every RebindCustomer, so the three lists are reloaded each
		/// time a customer is shown.
		/// </summary>
		private void RefreshEntityComboBoxes()
		{
			ctrlPricingScheme.RefreshDataSource();
			ctrlOrderTaxCode.RefreshDataSource();
			ctrlPaymentTerms.RefreshDataSource();
		}

		private void InitRefTables()
		{
			SetupCoordinator(ctrlCarrier, CarrierReferenceTable.Instance);
			SetupCoordinator(ctrlPaymentMethod, PaymentMethodReferenceTable.Instance);
			SetupCoordinator(ctrlDefaultSalesRep, SalesRepReferenceTable.Instance);
		}

		/// <summary>
		/// Gives each reference-table dropdown its own coordinator with that one control.
		/// Initialize runs last, after Table, Controls and ctrl.Coordinator are all set.
		/// </summary>
		private static void SetupCoordinator(CtrlReferenceTable ctrl, IReferenceTable table)
		{
			ReferenceTableCoordinator coordinator = new ReferenceTableCoordinator();
			coordinator.ReferenceTableSize = 1;
			coordinator.Table = table;
			coordinator.Controls = new List<CtrlReferenceTable>();
			coordinator.Controls.Add(ctrl);
			ctrl.Coordinator = coordinator;
			coordinator.Initialize();
		}

		#endregion

		#region Event Handlers

		private void bttnNew_Click(object sender, EventArgs e)
		{
			// The menu shortcut handlers call this method directly, so the Enabled check stops a
			// shortcut from doing what a disabled button cannot.
			if (!bttnNew.Enabled) return;
			((CtrlCustomer)ParentListing).NewRecord(true);
		}

		private void bttnSave_Click(object sender, EventArgs e)
		{
			if (!bttnSave.Enabled) return;
			SaveRecord();
		}

		private void bttnDeactivate_Click(object sender, EventArgs e)
		{
			if (!bttnDeactivate.Enabled) return;
			// Toggles the state: an active customer is deactivated and an inactive one is
			// activated, each through a save.
			ActivateRecord(!_Customer.IsActive);
		}

		private void bttnClose_Click(object sender, EventArgs e)
		{
			// There is no Enabled check here. The full listing is shown only when unsaved changes
			// may be left.
			if (!AllowNavigateAway()) return;
			((CtrlCustomer)ParentListing).Show(ShowPanel.FullListing);
		}

		private void bttnVersions_Click(object sender, EventArgs e)
		{
			if (!bttnVersions.Enabled) return;

			// Only a saved customer has versions to list; an error while listing or showing them
			// goes to the standard handler.
			if (!_Customer.IsNew)
			{
				try
				{
					using (FmVersion form = new FmVersion(CustomerVersionList.GetFromStoredProcedure(_Customer.CustomerId), ColorSchemeConstants.SalesModuleTheme))
					{
						form.ShowDialog(ParentForm);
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

			// Asks the parent listing whether unsaved changes may be dropped before _Customer is
			// replaced.
			if (!_ParentListing.AllowNavigateAway()) return;

			ShowLoadVersionStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Customer"));
			bool success = false;
			try
			{
				// Choosing 5 when the latest is 5 fetches the record again; choosing 3 of 5 calls
				// SetToVersion(3, 5) on the object already bound.
				if (maxVersion > 0 && versionSelected == maxVersion)
				{
					_Customer = Customer.GetCustomer(_Customer.CustomerId);
				}
				else
				{
					_Customer.SetToVersion(versionSelected, maxVersion);
				}
				UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_Customer, UsageTracker.Action.Version);
				success = true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
			}
			// The rebind runs even after a failure, so the form shows whatever _Customer now
			// holds.
			RebindCustomer(_Customer);
			// RebindCustomer turns Save and Deactivate back on, so an older version is locked only
			// after the rebind.
			if (versionSelected != maxVersion)
			{
				bttnDeactivate.Enabled = false;
				bttnSave.Enabled = false;
				SetReadOnly();
			}
			ShowLoadVersionFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithoutName, "Customer", _Customer.Name),
				LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Customer version"),
				success);
		}

		private void SetEnableControls(bool enable)
		{
			// The order history stays usable on an inactive or read-only customer.
			UIHelper.SetEnableControls(enable, ctrlTab, new Control[0], new Control[] { dataGridView2 });
		}

		private void SetReadOnly()
		{
			SetEnableControls(false);
		}

		private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// -1 is the column header row.
			if (e.RowIndex == -1) return;

			CustomerSalesOrder cso = (CustomerSalesOrder)dataGridView2.Rows[e.RowIndex].DataBoundItem;
			// A row with no bound order is ignored.
			if (cso == null) return;

			CtrlSalesOrder.ShowNewSalesOrderTab(cso.SalesOrderId);
		}

		#endregion

		#region For Shortcut Alert

		/// <summary>
		/// Each menu item forwards to the matching button handler, which checks that button's
		/// Enabled state first.
		/// </summary>
		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnNew_Click(sender, e);
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnSave_Click(sender, e);
		}

		private void activateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnDeactivate_Click(sender, e);
		}

		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnPrint_Click(sender, e);
		}

		private void duplicateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnCopySplitButton_Click(sender, e);
		}

		private void versionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnVersions_Click(sender, e);
		}

		/// <summary>
		/// Public entry point that turns the menu shortcuts on or off.
		/// </summary>
		public void SetFormVisible(bool isVisible)
		{
			HandleShortcutKeyVisibleChange(isVisible);
		}

		/// <summary>
		/// Copies every menu shortcut into shortcutMap and then clears it, on the first visibility
		/// change.
		/// </summary>
		private void InitShortKeys()
		{
			shortcutMap = new Dictionary<ToolStripMenuItem, Keys>();
			foreach (ToolStripItem mnuItem in toolStripDropDownButton1.DropDownItems)
			{
				// Every drop-down item must be a ToolStripMenuItem; the cast throws for any other
				// kind of item.
				ToolStripMenuItem tsItem = (ToolStripMenuItem)mnuItem;
				shortcutMap.Add(tsItem, tsItem.ShortcutKeys);
				tsItem.ShortcutKeys = Keys.None;
			}
		}

		/// <summary>
		/// Shortcuts are active only while the form is visible, so a hidden form does not answer
		/// key presses.
		/// </summary>
		private void HandleShortcutKeyVisibleChange(bool visible)
		{
			if (shortcutMap == null)
			{
				// The first call clears all shortcuts; the loop below then restores them if the
				// form is visible.
				InitShortKeys();
			}
			foreach (ToolStripItem mnuItem in toolStripDropDownButton1.DropDownItems)
			{
				ToolStripMenuItem tsItem = (ToolStripMenuItem)mnuItem;
				// The indexer throws if a drop-down item was added after the map was built, so the
				// item list must stay fixed after the first call.
				tsItem.ShortcutKeys = visible ? shortcutMap[tsItem] : Keys.None;
			}
		}

		#endregion

		#region Addresses

		/// <summary>
		/// Rebuilds the address menu from the customer and reselects the additional address shown
		/// before, matched by CustomerAddressId; otherwise the business address is shown.
		/// </summary>
		private void InitAddresses()
		{
			int? selectedAddressObjectId = null;
			// Read before Items.Clear, which removes the checked item together with every
			// additional-address entry.
			ToolStripMenuItem oldAddressMenuItem = GetCurrentlySelectedAddressMenuItem();
			if (oldAddressMenuItem != null)
			{
				CustomerAddress oldAddress = oldAddressMenuItem.Tag as CustomerAddress;
				if (oldAddress != null)
				{
					selectedAddressObjectId = oldAddress.CustomerAddressId;
				}
			}

			ctrlAddressContextMenuStrip.Items.Clear();
			// Stays hidden unless AddAddress inserts at least one additional address.
			toolStripSeparator4.Visible = false;

			// Fixed layout of 7 items. AddAddress inserts before the last three, and
			// DeleteCurrentAddress uses a count of 7 to mean no extra addresses remain.
			ctrlAddressContextMenuStrip.Items.AddRange(new ToolStripItem[] {
				businessAddressToolStripMenuItem,
				billingAddressToolStripMenuItem,
				shippingAddressToolStripMenuItem,
				toolStripSeparator4,
				toolStripSeparator3,
				addAnotherToolStripMenuItem,
				deleteCurrentAddressToolStripMenuItem});

			// An entry is bold when any of its fields holds a value.
			businessAddressToolStripMenuItem.Font = UIHelper.GetBoldFont(businessAddressToolStripMenuItem.Font,
				HasValue(_Customer.Address1, _Customer.Address2, _Customer.AddressRemarks, _Customer.City, _Customer.Country, _Customer.PostalCode, _Customer.State) || _Customer.AddressType != null);
			billingAddressToolStripMenuItem.Font = UIHelper.GetBoldFont(billingAddressToolStripMenuItem.Font,
				HasValue(_Customer.BillingAddress1, _Customer.BillingAddress2, _Customer.BillingAddressRemarks, _Customer.BillingCity, _Customer.BillingCountry, _Customer.BillingPostalCode, _Customer.BillingState) || _Customer.BillingAddressType != null);
			shippingAddressToolStripMenuItem.Font = UIHelper.GetBoldFont(shippingAddressToolStripMenuItem.Font,
				HasValue(_Customer.ShippingAddress1, _Customer.ShippingAddress2, _Customer.ShippingAddressRemarks, _Customer.ShippingCity, _Customer.ShippingCountry, _Customer.ShippingPostalCode, _Customer.ShippingState) || _Customer.ShippingAddressType != null);

			CustomerAddress sameAddress = null;
			// Each address is inserted in sorted order, and the one with the remembered
			// CustomerAddressId becomes the new selection.
			foreach (CustomerAddress addr in _Customer.GetSortedAddresses())
			{
				AddAddress(addr);
				// A null id never equals a real one, so when no additional address was shown
				// before, the business address is shown.
				if (addr.CustomerAddressId == selectedAddressObjectId)
				{
					sameAddress = addr;
				}
			}

			if (sameAddress != null)
			{
				ChangeAddressDisplayed(Address.Other, sameAddress);
			}
			else
			{
				ChangeAddressDisplayed(Address.Business);
			}

			// Menu texts are translated again because the items were just rebuilt.
			UILanguage.UpdateContextMenuStrip(ctrlAddressBttn.ContextMenuStrip);
		}

		/// <summary>
		/// True when at least one string is non-null and non-empty; false for no arguments.
		/// </summary>
		private static bool HasValue(params string[] fields)
		{
			foreach (string field in fields)
			{
				if (!string.IsNullOrEmpty(field)) return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the first checked menu item, or null when none is checked.
		/// </summary>
		private ToolStripMenuItem GetCurrentlySelectedAddressMenuItem()
		{
			foreach (ToolStripItem item in ctrlAddressContextMenuStrip.Items)
			{
				ToolStripMenuItem selectedMI = item as ToolStripMenuItem;
				if (selectedMI != null && selectedMI.Checked)
				{
					return selectedMI;
				}
			}
			return null;
		}

		private void AddAddress(CustomerAddress addr)
		{
			ToolStripMenuItem newItem = new ToolStripMenuItem();
			// Additional addresses are always bold, since each one holds data.
			newItem.Size = new System.Drawing.Size(228, 22);
			newItem.Text = addr.Name;
			newItem.Font = UIHelper.GetBoldFont(newItem.Font, true);
			// The Tag identifies the CustomerAddress when the item is clicked, reselected or
			// deleted.
			newItem.Tag = addr;
			newItem.Click += new EventHandler(newItem_Click);

			// Count - 3 places the entry above separator3, "add" and "delete".
			ToolStripItemCollection csItems = ctrlAddressContextMenuStrip.Items;
			csItems.Insert(csItems.Count - 3, newItem);

			toolStripSeparator4.Visible = true;
		}

		private void newItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			// The item's Tag must be a CustomerAddress, which AddAddress always sets.
			ChangeAddressDisplayed(Address.Other, (CustomerAddress)menuItem.Tag);
		}

		private void ctrlAddressBttn_ButtonClick(object sender, EventArgs e)
		{
			((ContextMenuStrip)ctrlAddressBttn.ContextMenuStrip).Show(ctrlAddressBttn, new System.Drawing.Point(0, ctrlAddressBttn.Height));
		}

		private void ChangeAddressDisplayed(Address addr)
		{
			ChangeAddressDisplayed(addr, null);
		}

		/// <summary>
		/// For Address.Other, otherAddress must be non-null; it is used at once for the button
		/// text.
		/// </summary>
		private void ChangeAddressDisplayed(Address addr, CustomerAddress otherAddress)
		{
			if (selectedAddress != null)
			{
				selectedAddress.Checked = false;
			}
			// Each property of ctrlAddress1 can carry only one binding, so the old ones go first.
			ctrlAddress1.DataBindings.Clear();

			// Any other enum value leaves ctrlAddress1 with no bindings.
			switch (addr)
			{
				case Address.Business:
					ShowFixedAddress(businessAddressToolStripMenuItem, "Business Address", "");
					break;

				case Address.Billing:
					ShowFixedAddress(billingAddressToolStripMenuItem, "Billing Address", "Billing");
					break;

				case Address.Shipping:
					ShowFixedAddress(shippingAddressToolStripMenuItem, "Shipping Address", "Shipping");
					break;

				case Address.Other:
					ctrlAddressBttn.Text = otherAddress.Name;
					foreach (ToolStripItem mItem in ctrlAddressContextMenuStrip.Items)
					{
						// Tag and otherAddress are compared by reference, so the same
						// CustomerAddress instance held in the Tag must be passed in.
						if (mItem.Tag != null && mItem.Tag == otherAddress)
						{
							ToolStripMenuItem selectedMI = (ToolStripMenuItem)mItem;
							// Refreshes the item text from the object's current Name.
							selectedMI.Text = otherAddress.Name;
							selectedMI.Checked = true;
							deleteCurrentAddressToolStripMenuItem.Text = LanguageHelper.GetResource("Delete") + " " + otherAddress.Name;
							selectedAddress = selectedMI;
							break;
						}
					}

					ctrlAddress1.DataBindings.Add("AddressName", customerAddressBindingSource, "Name", true);
					ctrlAddress1.DataBindings.Add("Address1", customerAddressBindingSource, "Address1", true);
					ctrlAddress1.DataBindings.Add("Address2", customerAddressBindingSource, "Address2", true);
					ctrlAddress1.DataBindings.Add("AddressRemarks", customerAddressBindingSource, "AddressRemarks", true);
					ctrlAddress1.DataBindings.Add("AddressType", customerAddressBindingSource, "AddressType", true);
					ctrlAddress1.DataBindings.Add("City", customerAddressBindingSource, "City", true);
					ctrlAddress1.DataBindings.Add("Country", customerAddressBindingSource, "Country", true);
					ctrlAddress1.DataBindings.Add("PostalCode", customerAddressBindingSource, "PostalCode", true);
					ctrlAddress1.DataBindings.Add("State", customerAddressBindingSource, "State", true);

					// The source is pointed at the chosen address only after the bindings exist,
					// so every binding reads from it.
					customerAddressBindingSource.DataSource = otherAddress;

					deleteCurrentAddressToolStripMenuItem.Visible = true;
					ctrlAddress1.HasAddressName = true;
					break;
			}

			// Remembered so addAnotherToolStripMenuItem_Click can go back to this view.
			currentAddress = addr;
			currentAddressObject = otherAddress;

			// Pushes the current source values into the control straight away.
			foreach (Binding b in ctrlAddress1.DataBindings)
			{
				b.ReadValue();
			}
		}

		/// <summary>
		/// Binds ctrlAddress1 to one of the customer's own addresses; prefix is "" for the
		/// business address, or "Billing" / "Shipping" for the fields of that address.
		/// </summary>
		private void ShowFixedAddress(ToolStripMenuItem menuItem, string addressName, string prefix)
		{
			menuItem.Checked = true;
			selectedAddress = menuItem;
			ctrlAddressBttn.Text = LanguageHelper.GetResource(addressName);
			// Fixed addresses take their title from a resource and not from a binding.
			ctrlAddress1.AddressName = LanguageHelper.GetResource(addressName);

			// With prefix "Billing", Address1 binds to the customer's BillingAddress1; with "" it
			// binds to Address1.
			ctrlAddress1.DataBindings.Add("Address1", customerBindingSource, prefix + "Address1", true);
			ctrlAddress1.DataBindings.Add("Address2", customerBindingSource, prefix + "Address2", true);
			ctrlAddress1.DataBindings.Add("AddressRemarks", customerBindingSource, prefix + "AddressRemarks", true);
			ctrlAddress1.DataBindings.Add("AddressType", customerBindingSource, prefix + "AddressType", true);
			ctrlAddress1.DataBindings.Add("City", customerBindingSource, prefix + "City", true);
			ctrlAddress1.DataBindings.Add("Country", customerBindingSource, prefix + "Country", true);
			ctrlAddress1.DataBindings.Add("PostalCode", customerBindingSource, prefix + "PostalCode", true);
			ctrlAddress1.DataBindings.Add("State", customerBindingSource, prefix + "State", true);

			// Only additional addresses can be deleted, so the delete item is hidden here.
			deleteCurrentAddressToolStripMenuItem.Visible = false;
			ctrlAddress1.HasAddressName = false;
		}

		private void businessAddressToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeAddressDisplayed(Address.Business);
		}

		private void billingAddressToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeAddressDisplayed(Address.Billing);
		}

		private void shippingAddressToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeAddressDisplayed(Address.Shipping);
		}

		private void addAnotherToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The current view is saved first, because showing the new address replaces it.
			Address prevAddr = currentAddress;
			CustomerAddress prevAddrObj = currentAddressObject;

			CustomerAddress newAddress = _Customer.CustomerAddressList.AddNew();
			// The count is taken after AddNew, so with 2 existing addresses the new one is named
			// "Additional Address 3".
			newAddress.Name = LanguageHelper.GetResource("Additional Address") + " " + _Customer.CustomerAddressList.Count;
			AddAddress(newAddress);
			ChangeAddressDisplayed(Address.Other, newAddress);

			// if CANCEL
			if (ctrlAddress1.OpenAddressForm() == null)
			{
				// DeleteCurrentAddress removes the new address and switches to the business
				// address; the next line then goes back to the earlier view.
				DeleteCurrentAddress();
				ChangeAddressDisplayed(prevAddr, prevAddrObj);
			}
		}

		private void DeleteCurrentAddress()
		{
			// A menu item is assumed to be checked, which ChangeAddressDisplayed ensures for every
			// address kind it handles.
			ToolStripMenuItem menuItem = GetCurrentlySelectedAddressMenuItem();
			// The customer's own addresses have no Tag and are never deleted here.
			if (menuItem.Tag == null)
			{
				return;
			}

			// The address leaves both the customer's address list and the menu.
			_Customer.CustomerAddressList.Remove((CustomerAddress)menuItem.Tag);
			ctrlAddressContextMenuStrip.Items.Remove(menuItem);

			ChangeAddressDisplayed(Address.Business);

			// Back to the 7 fixed items, so no address sits between the separators.
			if (ctrlAddressContextMenuStrip.Items.Count == 7)
			{
				toolStripSeparator4.Visible = false;
			}
		}

		private void deleteCurrentAddressToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteCurrentAddress();
		}

		#endregion

		#region ICtrlDetails

		public ICtrlListing ParentListing
		{
			get { return _ParentListing; }
			set { _ParentListing = value; }
		}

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
			// A caller that already confirmed leaving passes true to skip the prompt.
			if (!preAuthorizeNavigateAway && !AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			RebindCustomer(Customer.NewCustomer());
			// The form always opens on the first tab.
			ctrlTab.SelectedIndex = 0;
			if (updateUIBackForwardButton)
			{
				FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.S_Customer,
					FmNewRootWindow.Action.New,
					((CtrlCustomer)ParentListing).NowShowing,
					null, null, LanguageHelper.GetResource("New Customer"),
					FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.S_NewCustomer));
			}
			// ParentForm is null while the form is not hosted, and is cast to IFormWithStatusBar
			// otherwise.
			if (ParentForm != null)
			{
				((IFormWithStatusBar)ParentForm).ShowStatusbarText("New Customer");
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_Customer, UsageTracker.Action.New);
			return NavigationResult.OK;
		}

		/// <summary>
		/// Shows a customer object that was built elsewhere, such as one made from a vendor.
		/// </summary>
		public NavigationResult ShowRecord(Customer customer, bool updateUIBackForwardButton)
		{
			// There is no way to skip this prompt; a new customer is pushed to history as New with
			// no id, a saved one as View with its id and name.
			if (!AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			RebindCustomer(customer);
			ctrlTab.SelectedIndex = 0;
			if (updateUIBackForwardButton)
			{
				FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.S_Customer,
					customer.IsNew ? FmNewRootWindow.Action.New : FmNewRootWindow.Action.View,
					((CtrlCustomer)ParentListing).NowShowing,
					customer.IsNew ? (int?)null : customer.CustomerId, null,
					customer.IsNew ? LanguageHelper.GetResource("New Customer") : LanguageHelper.GetResource("Customer") + " - " + customer.Name,
					FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.S_NewCustomer));
			}
			return NavigationResult.OK;
		}

		public NavigationResult ShowRecord(int id)
		{
			return ShowRecord(id, false);
		}

		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway)
		{
			return ShowRecord(id, preAuthorizeNavigateAway, false);
		}

		/// <summary>
		/// When the fetch fails a blank new customer is bound, so no stale record stays on screen,
		/// and Failed is returned.
		/// </summary>
		public NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
		{
			if (!preAuthorizeNavigateAway && !AllowNavigateAway())
			{
				return NavigationResult.Cancelled;
			}

			// The start message is paired with ShowLoadRecordFinish below, which reports success
			// or the loading error.
			ShowLoadRecordStart(LanguageHelper.GetMessage(MessageTemplate.StartLoading, "Customer"));
			Customer customer;
			bool success = false;
			try
			{
				customer = Customer.GetCustomer(id);
				success = true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				StandardExceptionHandler.PublicInstance.HandleException(ex);
				// The fallback customer is bound, so the finish message below uses its name.
				customer = Customer.NewCustomer();
			}
			RebindCustomer(customer);
			ctrlTab.SelectedIndex = 0;
			ShowLoadRecordFinish(LanguageHelper.GetMessage(MessageTemplate.FinishLoadingEntityWithoutName, "Customer", _Customer.Name),
				LanguageHelper.GetMessage(MessageTemplate.ErrorLoadingEntity, "Customer"),
				success);

			// A failed load adds no history entry.
			if (!success)
			{
				return NavigationResult.Failed;
			}
			if (updateUIBackForwardButton)
			{
				FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.S_Customer,
					FmNewRootWindow.Action.View,
					((CtrlCustomer)ParentListing).NowShowing,
					_Customer.CustomerId, null, LanguageHelper.GetResource("Customer") + " - " + _Customer.Name,
					FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.S_NewCustomer));
			}
			return NavigationResult.OK;
		}

		public BaseUserControl.SaveStatus SaveRecord()
		{
			// No pre-save operation, default messages, and the save is counted for usage tracking.
			return SaveRecord(null, null, null, true);
		}

		/// <summary>
		/// opParameter must be a boxed bool, or the cast throws. It always returns true, so the
		/// save goes ahead.
		/// </summary>
		public bool PreSaveOperationActivate(object boolActivate)
		{
			_Customer.IsActive = (bool)boolActivate;
			return true;
		}

		/// <summary>
		/// Saves the customer and returns the outcome. On any failure, including the pre-save
		/// operation returning false, _Customer is put back to a clone taken before the save; the
		/// form is always rebound.
		/// </summary>
		public BaseUserControl.SaveStatus SaveRecord(PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages, bool addSaveUsageTracking)
		{
			if (saveMessages == null)
			{
				saveMessages = DefaultSaveMessages;
			}
			ShowInitialMessage(saveMessages);

			SuspendLayout();
			EndEditToDatabinding();

			BaseUserControl.SaveStatus saveResult = BaseUserControl.SaveStatus.Failed;

			foreach (BindingSource bs in BindingSources)
			{
				// Events are turned off before EndEdit, so committing the edits does not raise
				// list-changed events during the save.
				bs.RaiseListChangedEvents = false;
			}
			foreach (BindingSource bs in BindingSources)
			{
				bs.EndEdit();
			}

			// A save commits children as it goes, so a clone is the only safe rollback.
			Customer oldCustomer = _Customer.Clone();

			try
			{
				bool wasNew = _Customer.IsNew;
				if (op != null)
				{
					// A false result ends the save as Failed. The finally block still puts back
					// the clone, turns events back on, rebinds and shows the failure message.
					if (!op(opParameter))
					{
						ResumeLayout(false);
						return saveResult;
					}
				}
				// A new customer gets a View history entry once the save has given it an id.
				if (_Customer.IsNew)
				{
					_Customer = _Customer.Save();
					FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.S_Customer,
						FmNewRootWindow.Action.View,
						((CtrlCustomer)ParentListing).NowShowing,
						_Customer.CustomerId, null, LanguageHelper.GetResource("Customer") + " - " + _Customer.Name,
						FmNewRootWindow.Instance.GetContextArticlesIds(FmNewRootWindow.SubmenuItem.S_NewCustomer));
				}
				else
				{
					_Customer = _Customer.Save(true);
				}
				_ParentListing.RefreshCacheAndListingAsync();

				if (addSaveUsageTracking)
				{
					UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_Customer, UsageTracker.Action.Save);
				}

				saveResult = BaseUserControl.SaveStatus.PassedWithAllTasks;
				// Clearing the clone marks success, so the finally block keeps the saved object.
				oldCustomer = null;

				if (wasNew)
				{
					// wasNew was read before Save replaced _Customer, so this fires only for the
					// first save of a record.
					OnSavedWithNewObject(_Customer.CustomerId);
				}
			}
			catch (Exception ex)
			{
				if (oldCustomer != null)
				{
					// The clone goes back here and is cleared, so finally does not restore it a
					// second time.
					_Customer = oldCustomer;
				}
				oldCustomer = null;
				StandardExceptionHandler.PublicInstance.HandleException(ex, _Customer);
			}
			finally
			{
				if (oldCustomer != null)
				{
					_Customer = oldCustomer;
				}
				foreach (BindingSource bs in BindingSources)
				{
					bs.RaiseListChangedEvents = true;
				}
				// Rebinds on both success and failure, so the form always shows the _Customer that
				// is kept.
				RebindCustomer(_Customer);
				ShowSaveResultMessage(saveMessages, saveResult);
			}

			ResumeLayout(false);
			return saveResult;
		}

		public void ActivateRecord(bool isActive)
		{
			// Only a real change of state saves; RebindCustomer passes the current state just to
			// refresh the button.
			if (_Customer.IsActive != isActive)
			{
				// Usage tracking for Save is off here; an Activate or Deactivate action is logged
				// instead, only after a full success.
				BaseUserControl.SaveStatus status = SaveRecord(
					new BaseUserControl.PreSaveOperation(PreSaveOperationActivate),
					isActive,
					new BaseUserControl.SaveMessages(
						isActive ? "Activating Customer..." : "Deactivating Customer...",
						"Customer was not changed.  No saving occurred!",
						LanguageHelper.GetMessage(isActive ? "{0} Activated!" : "{0} Deactivated!", "Customer"),
						LanguageHelper.GetMessage("{0} Customer Failed.  Changes are NOT saved.  Please try again.", isActive ? "Activating" : "Deactivating")),
					false);
				if (status == BaseUserControl.SaveStatus.PassedWithAllTasks)
				{
					UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_Customer,
						isActive ? UsageTracker.Action.Activate : UsageTracker.Action.Deactivate);
				}
			}
			// Reads the state after the save. The clone was taken before PreSaveOperationActivate
			// changed IsActive, so after a failure the old state is shown.
			RefreshActivateUI(_Customer.IsActive);
		}

		/// <summary>
		/// An inactive customer has its controls disabled and cannot be saved; Deactivate stays
		/// usable, so it can be activated again.
		/// </summary>
		private void RefreshActivateUI(bool isActive)
		{
			SetEnableControls(isActive);

			if (isActive)
			{
				bttnDeactivate.Image = Base.Properties.Resources.NewIcon_Dot_Red;
				bttnDeactivate.Text = LanguageHelper.GetResource("Deactivate");
				bttnSave.Enabled = true;
			}
			else
			{
				bttnDeactivate.Image = Base.Properties.Resources.NewIcon_Dot_Green;
				bttnDeactivate.Text = LanguageHelper.GetResource("Activate");
				bttnSave.Enabled = false;
			}
		}

		private void RebindCustomer(Customer customer)
		{
			SuspendLayout();

			// Clears any lock set by a read-only version view; the security refresh below may turn
			// these off again.
			bttnDeactivate.Enabled = true;
			bttnSave.Enabled = true;

			_Customer = customer;
			customerBindingSource.DataSource = _Customer;

			// Order history exists only for a saved customer.
			customerSalesOrderListBindingSource.DataSource = null;
			if (!_Customer.IsNew)
			{
				customerSalesOrderListBindingSource.DataSource =
					FilterSortBindingList<CustomerSalesOrder>.New(CustomerSalesOrderList.GetFromStoredProcedure(_Customer.CustomerId));
			}

			// The current state is passed, so no save happens; this only sets the button, the Save
			// state and the enabled controls.
			ActivateRecord(_Customer.IsActive);
			UpdateVersionEnabled();
			RefreshAttachmentDisplay();
			RefreshEntityComboBoxes();
			// Needs the new _Customer, because it reads its address fields and additional
			// addresses.
			InitAddresses();

			// This calls back into RebindCustomer; refreshingUIFromSecurity makes that nested
			// call return at once.
			RefreshUIFromSecurityRights();
			_CurrentShowingId = _Customer.CustomerId;

			ResumeLayout(false);
		}

		private void UpdateVersionEnabled()
		{
			bttnVersions.Enabled = !_Customer.IsNew;
		}

		#endregion

		#region ISecuredControl Members

		public void RefreshUIFromSecurityRights()
		{
			// Set only while the nested rebind runs, so that rebind's own call to this method ends
			// here.
			if (refreshingUIFromSecurity)
			{
				return;
			}
			bool allowEdits = CurrentSession.AppPrincipal.HasAccess(AccessRights.SALES_Customer_Edit);

			refreshingUIFromSecurity = true;
			// Before any customer is bound, only the button states below are set.
			if (_Customer != null)
			{
				RebindCustomer(_Customer);
			}
			refreshingUIFromSecurity = false;

			if (!allowEdits)
			{
				// Without edit rights the whole tab is disabled, with only the order history left
				// usable.
				SetReadOnly();
			}
			// Applied after the rebind, so rights override the enable states set there.
			bttnNew.Enabled = allowEdits;
			bttnSave.Enabled = allowEdits;
			bttnCopySplitButton.Enabled = allowEdits;
			bttnDeactivate.Enabled = allowEdits;
		}

		#endregion
	}
}
