/*
 * A WinForms detail panel for editing one vendor: it binds the vendor to the form, saves it,
 * switches between its business address and any number of extra addresses, edits its item grid and
 * checks before navigating away. Saving clones the vendor first and puts that clone back unless
 * the save completes, then always rebinds through RebindVendor. RebindVendor calls ActivateRecord,
 * which only saves when the active flag really changes, and RefreshUIFromSecurityRights, which
 * calls RebindVendor again under a guard flag. So each outside rebind runs twice, and the last
 * button states come from the security check.
 */
namespace Renrenex.Rapid.Module
{
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using Renrenex.Rapid.Base;
	using Microsoft.Win32;
	using System.Web.Services.Protocols;
	using System.Diagnostics;
	using System.Collections.Generic;
	using log4net;
	using System.Linq;

	public partial class CtrlVendorForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, ISavedWithNewObject
	{
		new public BaseUserControl.SaveStatus SaveRecord(PreSaveOperation op, object opParameter, BaseUserControl.SaveMessages saveMessages, bool addSaveUsageTracking)
		{
			// A null message set falls back to the defaults, so every later step can show messages
			// without a null check.
			if (saveMessages == null)
			{
				saveMessages = DefaultSaveMessages;
			}
			ShowInitialMessage(saveMessages);

			SuspendLayout();

			// Pushes pending edits from the controls into the bound objects before anything is
			// read or cloned.
			EndEditToDatabinding();

			BaseUserControl.SaveStatus saveResult = BaseUserControl.SaveStatus.Failed;

			// temporarily stop all binding sources from firing events when
			//   we reach a point when we're editing and applying values but
			//   we really don't need to
			foreach (BindingSource bs in BindingSources)
			{
				bs.RaiseListChangedEvents = false;
			}
			// and then do a final flush of the one we're actively working on
			foreach (BindingSource bs in BindingSources)
			{
				bs.EndEdit();
			}

			// store a clone to do a Rollback() if the save fails
			//   - cannot rely on .Rollback() because a .SaveObject() in Save will be committed
			Vendor oldVendor = (Vendor)_Vendor.Clone();

			try
			{
				// Captured before saving, because _Vendor is replaced by the object Save returns.
				bool wasNew = _Vendor.IsNew;
				if (op != null)
				{
					// If the pre-save step returns false, the method returns Failed. The finally
					// block still runs, so it puts back the clone taken above and undoes anything
					// the step changed.
					if (!op(opParameter))
					{
						ResumeLayout(false);
						return saveResult;
					}
				}
				if (_Vendor.IsNew)
				{
					// A new vendor gets a history entry under its newly assigned VendorId, so the
					// tab history points at the saved record.
					_Vendor = _Vendor.Save();
					FmNewRootWindow.Instance.PushCurrentTabHistory(FmNewRootWindow.Page.P_Vendor,
						FmNewRootWindow.Action.View,
						((CtrlVendor)ParentListing).NowShowing,
						_Vendor.VendorId, null, "Vendor - " + _Vendor.Name,
						new EnumHelpArticles[] { EnumHelpArticles.AP_Administration_Vendors });
				}
				else
				{
					_Vendor = _Vendor.Save(true);
				}
				// The listing is refreshed only after a save succeeds, so it shows the stored
				// values.
				_ParentListing.RefreshCacheAndListingAsync();

				if (addSaveUsageTracking)
				{
					UsageTracker.Instance.QueueUpPerformedAction(
						UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_Vendor, UsageTracker.Action.Save);
				}

				// Set only after every step above has succeeded; ShowSaveResultMessage in the
				// finally block reports Failed otherwise.
				saveResult = BaseUserControl.SaveStatus.PassedWithAllTasks;

				// for ctrl detail remove the old object
				oldVendor = null;

				if (wasNew)
				{
					// Raised only for a first save, after saveResult is set, with the id the
					// database assigned.
					this.OnSavedWithNewObject(_Vendor.VendorId);
				}
			}
			catch (Exception ex)
			{
				// undo all changes we just made
				if (oldVendor != null)
				{
					_Vendor = oldVendor;
				}
				oldVendor = null;
				// The handler receives the restored clone. Setting oldVendor to null just above
				// stops the finally block from restoring it a second time.
				StandardExceptionHandler.PublicInstance.HandleException(ex, _Vendor);
			}
			finally
			{
				// restore our originals if errors occurred and changes were not saved
				if (oldVendor != null)
				{
					_Vendor = oldVendor;
				}

				// always turn back on
				foreach (BindingSource bs in BindingSources)
				{
					bs.RaiseListChangedEvents = true;
				}

				// in all cases, rebind
				RebindVendor(_Vendor);

				ShowSaveResultMessage(saveMessages, saveResult);
			}

			// Reached only after the finally block has run; the early return above resumes layout
			// on its own.
			ResumeLayout(false);
			return saveResult;
		}

		/// <summary>
		/// Active vendors show a red dot and Deactivate; inactive ones show a green dot and
		/// Activate, and Save is disabled. RefreshUIFromSecurityRights may later override Save.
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

		public void ActivateRecord(bool isActive)
		{
			// No save happens when the state is unchanged; this is the path RebindVendor takes, so
			// there it only refreshes the buttons.
			bool prevActive = _Vendor.IsActive;
			if (prevActive != isActive)
			{
				// The requested state is passed as the parameter of PreSaveOperationActivate.
				// Usage tracking for a plain save is turned off, so only the Activate or
				// Deactivate action below is recorded.
				BaseUserControl.SaveStatus status = SaveRecord(
					new BaseUserControl.PreSaveOperation(PreSaveOperationActivate),
					isActive,
					new BaseUserControl.SaveMessages(
						isActive ? "Activating Vendor..." : "Deactivating Vendor...",
						"Vendor was not changed.  No saving occurred!",
						LanguageHelper.GetMessage(isActive ? "{0} Activated!" : "{0} Deactivated!", "Vendor"),
						LanguageHelper.GetMessage("{0} Vendor Failed.  Changes are NOT saved.  Please try again.",
							isActive ? "Activating" : "Deactivating", "")),
					false);
				if (status == BaseUserControl.SaveStatus.PassedWithAllTasks)
				{
					UsageTracker.Instance.QueueUpPerformedAction(
						UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_Vendor,
						isActive ? UsageTracker.Action.Activate : UsageTracker.Action.Deactivate);
				}
			}
			// Uses the vendor's state after the save attempt, so a failed save shows the old
			// state.
			RefreshActivateUI(_Vendor.IsActive);
		}

		private void RebindVendor(Vendor vendor)
		{
			SuspendLayout();

			bttnDeactivate.Enabled = true;
			bttnSave.Enabled = true;

			// Unsubscribing before the swap keeps the old object from still firing into this form
			// and stops duplicate handlers on the same object.
			if (_Vendor != null)
			{
				_Vendor.PropertyChanged -= _Vendor_PropertyChangedEvent;
			}

			_Vendor = vendor;

			RefreshDGVFormatting();

			if (_Vendor != null)
			{
				_Vendor.PropertyChanged += _Vendor_PropertyChangedEvent;
			}

			vendorBindingSource.DataSource = _Vendor;

			vendorPurchaseOrderListBindingSource.DataSource = null;

			// A new vendor has no order history to load, so that grid stays empty.
			if (!_Vendor.IsNew)
			{
				vendorPurchaseOrderListBindingSource.DataSource =
					FilterSortBindingList<VendorPurchaseOrder>.New(
						VendorPurchaseOrderList.GetFromStoredProcedure(_Vendor.VendorId));
			}

			WithoutNewRows(delegate
			{
				// Clearing to null first makes the grid drop its current binding before the item
				// list is attached again.
				vendorItemListBindingSource.DataSource = null;
				vendorItemListBindingSource.DataSource = _Vendor.VendorItemList;
			}, ctrlVendorProductsTable);

			// Called with the vendor's own state, so it never saves here and only updates the
			// activate button and the Save button.
			ActivateRecord(_Vendor.IsActive);
			UpdateVersionEnabled();
			RefreshAttachmentDisplay();
			RefreshEntityComboBoxes();
			InitAddresses();

			RefreshUIFromSecurityRights();
			// Read by CurrentShowingId for the ISavedWithNewObject contract.
			_CurrentShowingId = _Vendor.VendorId;

			ResumeLayout(false);
		}

		private void _Vendor_PropertyChangedEvent(object sender, PropertyChangedEventArgs e)
		{
			// Only a currency change affects the grid formatting, so every other property change
			// is ignored.
			if (e.PropertyName != "CurrencyId")
			{
				return;
			}
			RefreshDGVFormatting();
		}

		private void UpdateVersionEnabled()
		{
			bttnVersions.Enabled = !_Vendor.IsNew;
		}

		private void InitAddresses()
		{
			// save which address was selected
			int? selectedAddressObjectId = null;
			// The selection is remembered by VendorAddressId and not by menu item, because the
			// items are rebuilt below and the address objects may be new instances after a save.
			ToolStripMenuItem oldAddressMenuItem = GetCurrentlySelectedAddressMenuItem();
			if (oldAddressMenuItem != null)
			{
				VendorAddress oldAddress = oldAddressMenuItem.Tag as VendorAddress;
				if (oldAddress != null)
				{
					selectedAddressObjectId = oldAddress.VendorAddressId;
				}
			}

			ctrlAddressContextMenuStrip.Items.Clear();
			toolStripSeparator4.Visible = false;

			// The menu always has these five fixed items; AddAddress and DeleteCurrentAddress rely
			// on that count and order.
			ctrlAddressContextMenuStrip.Items.AddRange(new ToolStripItem[] {
				businessAddressToolStripMenuItem,
				toolStripSeparator4,
				toolStripSeparator3,
				addAnotherToolStripMenuItem,
				deleteCurrentAddressToolStripMenuItem});

			// The business item is bold when any business address field is non-empty or an address
			// type is set.
			businessAddressToolStripMenuItem.Font = UIHelper.GetBoldFont(
				businessAddressToolStripMenuItem.Font,
				(_Vendor.Address1 != "" ||
				_Vendor.Address2 != "" ||
				_Vendor.AddressRemarks != "" ||
				_Vendor.AddressType != null ||
				_Vendor.City != "" ||
				_Vendor.Country != "" ||
				_Vendor.PostalCode != "" ||
				_Vendor.State != ""));

			VendorAddress sameAddress = null;
			foreach (VendorAddress addr in _Vendor.GetSortedAddresses())
			{
				AddAddress(addr);

				if (addr.VendorAddressId == selectedAddressObjectId)
				{
					sameAddress = addr;
				}
			}

			// If the previously selected address still exists it stays selected; otherwise the
			// business address is shown.
			if (sameAddress != null)
			{
				ChangeAddressDisplayed(Address.Other, sameAddress);
			}
			else
			{
				ChangeAddressDisplayed(Address.Business);
			}

			UILanguage.UpdateContextMenuStrip(ctrlAddressBttn.ContextMenuStrip);
		}

		private void ctrlAddress1_AddressChangedEvent(object sender, EventArgs e)
		{
			ctrlAddressBttn.Text = ctrlAddress1.AddressName;
			ToolStripMenuItem menuItem = GetCurrentlySelectedAddressMenuItem();

			// The business menu item has no Tag, so only extra addresses get their menu text and
			// Delete text updated.
			VendorAddress curAddress = menuItem.Tag as VendorAddress;
			if (curAddress != null)
			{
				menuItem.Text = curAddress.Name;
				deleteCurrentAddressToolStripMenuItem.Text =
					LanguageHelper.GetResource("Delete") + " " + curAddress.Name;
			}
		}

		private ToolStripMenuItem GetCurrentlySelectedAddressMenuItem()
		{
			ToolStripMenuItem selectedMI = null;
			// Separators fail the cast and are skipped. The result is null when nothing is
			// checked, and callers such as DeleteCurrentAddress use it without a null check.
			foreach (ToolStripItem item in ctrlAddressContextMenuStrip.Items)
			{
				selectedMI = item as ToolStripMenuItem;
				if (selectedMI != null && selectedMI.Checked)
				{
					return selectedMI;
				}
			}
			return null;
		}

		private void AddAddress(VendorAddress addr)
		{
			ToolStripMenuItem newItem = new ToolStripMenuItem();
			newItem.Size = new System.Drawing.Size(355, 22);
			newItem.Text = addr.Name;
			newItem.Font = UIHelper.GetBoldFont(newItem.Font, true);
			newItem.Tag = addr;
			newItem.Click += new EventHandler(newItem_Click);

			ToolStripItemCollection csItems = ctrlAddressContextMenuStrip.Items;
			// Inserting at Count - 3 puts the item just before separator3, so extra addresses sit
			// between separator4 and separator3. With only the five fixed items, the index is 2.
			csItems.Insert(csItems.Count - 3, newItem);

			toolStripSeparator4.Visible = true;
		}

		private void newItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			ChangeAddressDisplayed(Address.Other, (VendorAddress)menuItem.Tag);
		}

		private void ctrlAddressBttn_ButtonClick(object sender, EventArgs e)
		{
			((ContextMenuStrip)ctrlAddressBttn.ContextMenuStrip).Show(
				ctrlAddressBttn, new System.Drawing.Point(0, ctrlAddressBttn.Height));
		}

		private void ChangeAddressDisplayed(Address addr)
		{
			ChangeAddressDisplayed(addr, null);
		}

		private void ChangeAddressDisplayed(Address addr, VendorAddress otherAddress)
		{
			// The previous check mark is cleared first, so only one item is ever checked;
			// GetCurrentlySelectedAddressMenuItem depends on that.
			if (selectedAddress != null)
			{
				selectedAddress.Checked = false;
			}
			ctrlAddress1.DataBindings.Clear();

			ToolStripMenuItem selectedMI;
			switch (addr)
			{
				case Address.Business:
					businessAddressToolStripMenuItem.Checked = true;
					selectedAddress = businessAddressToolStripMenuItem;
					ctrlAddressBttn.Text = LanguageHelper.GetResource("Business Address");
					ctrlAddress1.AddressName = LanguageHelper.GetResource("Business Address");

					// The business address lives on the vendor itself, so its fields bind through
					// vendorBindingSource and no name is bound.
					ctrlAddress1.DataBindings.Add("Address1", vendorBindingSource, "Address1", true);
					ctrlAddress1.DataBindings.Add("Address2", vendorBindingSource, "Address2", true);
					ctrlAddress1.DataBindings.Add("AddressRemarks", vendorBindingSource, "AddressRemarks", true);
					ctrlAddress1.DataBindings.Add("AddressType", vendorBindingSource, "AddressType", true);
					ctrlAddress1.DataBindings.Add("City", vendorBindingSource, "City", true);
					ctrlAddress1.DataBindings.Add("Country", vendorBindingSource, "Country", true);
					ctrlAddress1.DataBindings.Add("PostalCode", vendorBindingSource, "PostalCode", true);
					ctrlAddress1.DataBindings.Add("State", vendorBindingSource, "State", true);

					deleteCurrentAddressToolStripMenuItem.Visible = false;
					ctrlAddress1.HasAddressName = false;
					break;

				case Address.Other:
					ctrlAddressBttn.Text = otherAddress.Name;
					// The menu item is matched by reference on its Tag, so otherAddress must be
					// the same object passed to AddAddress.
					foreach (ToolStripItem mItem in ctrlAddressContextMenuStrip.Items)
					{
						if (mItem.Tag != null)
						{
							if (mItem.Tag == otherAddress)
							{
								selectedMI = (ToolStripMenuItem)mItem;
								selectedMI.Text = otherAddress.Name;
								selectedMI.Checked = true;
								deleteCurrentAddressToolStripMenuItem.Text =
									LanguageHelper.GetResource("Delete") + " " + otherAddress.Name;
								selectedAddress = selectedMI;
								break;
							}
						}
					}

					ctrlAddress1.DataBindings.Add("AddressName", vendorAddressBindingSource, "Name", true);
					ctrlAddress1.DataBindings.Add("Address1", vendorAddressBindingSource, "Address1", true);
					ctrlAddress1.DataBindings.Add("Address2", vendorAddressBindingSource, "Address2", true);
					ctrlAddress1.DataBindings.Add("AddressRemarks", vendorAddressBindingSource, "AddressRemarks", true);
					ctrlAddress1.DataBindings.Add("AddressType", vendorAddressBindingSource, "AddressType", true);
					ctrlAddress1.DataBindings.Add("City", vendorAddressBindingSource, "City", true);
					ctrlAddress1.DataBindings.Add("Country", vendorAddressBindingSource, "Country", true);
					ctrlAddress1.DataBindings.Add("PostalCode", vendorAddressBindingSource, "PostalCode", true);
					ctrlAddress1.DataBindings.Add("State", vendorAddressBindingSource, "State", true);

					// The data source is set after the bindings are added; the ReadValue loop
					// below then loads its values into the control.
					vendorAddressBindingSource.DataSource = otherAddress;

					deleteCurrentAddressToolStripMenuItem.Visible = true;
					ctrlAddress1.HasAddressName = true;
					break;
			}

			currentAddress = addr;
			currentAddressObject = otherAddress;

			// Forces each new binding to pull its current value at once, so the control never
			// shows fields from the address shown before.
			foreach (Binding b in ctrlAddress1.DataBindings)
			{
				b.ReadValue();
			}
		}

		private void businessAddressToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ChangeAddressDisplayed(Address.Business);
		}

		private void addAnotherToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Address prevAddr = currentAddress;
			VendorAddress prevAddrObj = currentAddressObject;

			// The name suffix is the list count read after AddNew. If AddNew has appended the new
			// address, two existing addresses give a name ending in 3.
			VendorAddress newAddress = _Vendor.VendorAddressList.AddNew();
			newAddress.Name = LanguageHelper.GetResource("Additional Address") + " " + _Vendor.VendorAddressList.Count;
			AddAddress(newAddress);
			ChangeAddressDisplayed(Address.Other, newAddress);

			// if CANCEL
			if (ctrlAddress1.OpenAddressForm() == null)
			{
				DeleteCurrentAddress();
				ChangeAddressDisplayed(prevAddr, prevAddrObj);
			}
		}

		private void DeleteCurrentAddress()
		{
			ToolStripMenuItem menuItem = GetCurrentlySelectedAddressMenuItem();
			// The business item has no Tag, so it can never be deleted.
			if (menuItem.Tag == null)
			{
				return;
			}

			VendorAddress va = (VendorAddress)menuItem.Tag;
			_Vendor.VendorAddressList.Remove(va);
			ctrlAddressContextMenuStrip.Items.Remove(menuItem);

			ChangeAddressDisplayed(Address.Business);

			// Five items means only the fixed ones remain, so the separator that sets off extra
			// addresses is hidden.
			if (ctrlAddressContextMenuStrip.Items.Count == 5)
			{
				toolStripSeparator4.Visible = false;
			}
		}

		private void deleteCurrentAddressToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DeleteCurrentAddress();
		}

		private void addNewRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_Vendor.VendorItemList.AddNewVendorItem();
		}

		private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Rows and loose cells are both collected; the set stops a row that is selected both
			// ways from being removed twice. The new-row placeholder has no item and is skipped.
			HashedSet<VendorItem> vItemsToDelete = new HashedSet<VendorItem>();

			foreach (DataGridViewRow row in ctrlVendorProductsTable.SelectedRows)
			{
				if (!row.IsNewRow)
				{
					vItemsToDelete.Add((VendorItem)row.DataBoundItem);
				}
			}

			foreach (DataGridViewCell cell in ctrlVendorProductsTable.SelectedCells)
			{
				if (cell.RowIndex != ctrlVendorProductsTable.NewRowIndex)
				{
					vItemsToDelete.Add((VendorItem)ctrlVendorProductsTable.Rows[cell.RowIndex].DataBoundItem);
				}
			}

			// Selection and the current cell are cleared before removal so the grid holds no
			// reference to rows that are about to disappear.
			ctrlVendorProductsTable.ClearSelection();
			ctrlVendorProductsTable.CurrentCell = null;

			// List events are paused during the removals and then one ResetBindings makes the grid
			// redraw once.
			_Vendor.VendorItemList.RaiseListChangedEvents = false;

			foreach (VendorItem vItem in vItemsToDelete)
			{
				_Vendor.VendorItemList.Remove(vItem);
			}

			_Vendor.VendorItemList.RaiseListChangedEvents = true;
			_Vendor.VendorItemList.ResetBindings();
		}

		/// <summary>
		/// Handling this event keeps the DataGridView from showing its default error dialog; the
		/// error is only logged.
		/// </summary>
		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			log.Warn("ERROR ERROR !!  ---- START ---- in CtrlVendorForm dataGridView1_DataError(...)");
			log.Debug(e.Exception.Message);
			log.Debug(e.Exception.StackTrace);
			log.Warn("ERROR ERROR !!  ---- END ----");
		}

		private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ctrlTableContextMenuStrip.Show((Control)sender, e.X, e.Y);
			}
		}

		// ICtrlDetails

		public void RefreshUIFromSecurityRights()
		{
			// The guard makes the nested call from RebindVendor return at once, so the two methods
			// never recurse more than one level.
			if (refreshingUIFromSecurity)
			{
				return;
			}
			bool allowEdits =
				(CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PUR_Vendor_Edit));

			// because RebindVendor calls RefreshUIFromSecurityRights
			refreshingUIFromSecurity = true;

			if (_Vendor != null)
			{
				// to avoid infinite loop, because we will also call this method from RebindVendor
				RebindVendor(_Vendor);
			}

			refreshingUIFromSecurity = false;

			if (!allowEdits)
			{
				SetReadOnly();
			}
			// These run after the rebind, so they override the Save and Deactivate states set by
			// RebindVendor and RefreshActivateUI.
			bttnNew.Enabled = allowEdits;
			bttnSave.Enabled = allowEdits;
			bttnCopySplitButton.Enabled = allowEdits;
			bttnDeactivate.Enabled = allowEdits;
		}

		private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Row index -1 is the header row.
			if (e.RowIndex == -1)
			{
				return;
			}

			VendorPurchaseOrder vpo = (VendorPurchaseOrder)ctrlOrderHistoryTable.Rows[e.RowIndex].DataBoundItem;

			if (vpo == null)
			{
				return;
			}

			// Opens the purchase order screen and shows the clicked order beside a partial
			// listing.
			CtrlPurchaseOrder ctrl = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(
				FmNewRootWindow.SubmenuItem.P_NewPO);
			ctrl.Show(ShowPanel.PartialListingWithDetails);
			ctrl.ShowRecord(vpo.PurchaseOrderId);
		}

		/// <summary>
		/// These menu items only forward to the matching toolbar button handlers, so both paths
		/// share one behaviour.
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
			bttnCopySplitButton_ButtonClick(sender, e);
		}

		private void versionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bttnVersions_Click(sender, e);
		}

		public void SetFormVisible(bool isVisible)
		{
			HandleShortcutKeyVisibleChange(isVisible);
		}

		private void InitShortKeys()
		{
			// The designer's shortcut keys are stored and then cleared, so the shortcuts work only
			// while the form is visible. Every drop-down item must be a ToolStripMenuItem, or the
			// cast throws.
			shortcutMap = new Dictionary<ToolStripMenuItem, Keys>();
			foreach (ToolStripItem mnuItem in toolStripDropDownButton1.DropDownItems)
			{
				ToolStripMenuItem tsItem = (ToolStripMenuItem)mnuItem;
				shortcutMap.Add(tsItem, tsItem.ShortcutKeys);
				tsItem.ShortcutKeys = Keys.None;
			}
		}

		private void HandleShortcutKeyVisibleChange(bool visible)
		{
			// The map is built on first use, so the original shortcuts are captured before any
			// item has been cleared.
			if (shortcutMap == null)
			{
				InitShortKeys();
			}
			foreach (ToolStripItem mnuItem in toolStripDropDownButton1.DropDownItems)
			{
				ToolStripMenuItem tsItem = (ToolStripMenuItem)mnuItem;
				if (visible)
				{
					tsItem.ShortcutKeys = shortcutMap[tsItem];
				}
				else
				{
					tsItem.ShortcutKeys = Keys.None;
				}
			}
		}

		private void bttnPrint_Click(object sender, EventArgs e)
		{
		}

		// IControlByOptions

		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			// Custom fields are the only part of the form driven by these options.
			InitCustomFields();
		}

		// IAllowNavigateAway

		public bool AllowNavigateAway()
		{
			// Passing true means a new, unsaved vendor is also offered for saving.
			return PromptOrAutoSave(this.ParentForm, true);
		}

		public bool PromptOrAutoSave(Form parentForm, bool autoSaveEvenForNew)
		{
			this.EndEditToDatabinding();

			// When no details panel is showing there is nothing to save.
			if (((CtrlVendor)_ParentListing).NowShowing == ShowPanel.FullListing)
			{
				return true;
			}

			// A prompt appears only for a loaded, dirty vendor with no data conflict that is not
			// an older version. For example, Version 3 with MaxVersion 5 skips the prompt and
			// allows leaving.
			if (_Vendor != null && // if else, object not yet loaded and nothing could've changed
				(!(_Vendor.IsNew && !autoSaveEvenForNew) &&
				_Vendor.IsDirty &&
				!_Vendor.HasDataConflict &&
				!(_Vendor.MaxVersion > 0 &&
				_Vendor.Version != _Vendor.MaxVersion)))
			{
				switch (UIHelper.PromptOrAutoSave(this.ParentForm, _Vendor))
				{
					case UIHelper.NavigationChoices.Save:
						// Navigation goes ahead only as far as the save result allows.
						return UIHelper.AllowNavigateAwayAfterSave(this.ParentForm, SaveRecord());

					case UIHelper.NavigationChoices.DontSave:
						return true;

					case UIHelper.NavigationChoices.Cancel:
					default:
						return false;
				}
			}
			return true;
		}

		// ISavedWithNewObject
		public object CurrentShowingId
		{
			get { return _CurrentShowingId; }
		}

		private void ctrlAddCustomFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the settings dialog modally on the Purchase tab of the Customize page, where
			// custom fields are defined.
			CtrlSettingCustomize tempCtrl = (CtrlSettingCustomize)FmSetting.Instance.ChangePage(FmSetting.Pages.Customize);
			tempCtrl.ChangeTab(CtrlSettingCustomize.Tab.Purchase);
			FmSetting.Instance.ShowDialog(this.FindForm());
		}
	}
}
