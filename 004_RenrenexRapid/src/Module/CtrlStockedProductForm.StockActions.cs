/*
 * Handles the stock, print, attachment and navigation actions of the product detail control.
 * Buttons and grid menu items first check the user's access right, then open stock adjustment or
 * transfer dialogs prefilled from the bound inventory rows, leaving out the picked location.
 * Closing any of those dialogs reloads current stock and transaction history. Company preferences
 * decide which tax, unit, barcode and sublocation controls are shown and where they sit. Before
 * the user leaves a record, PromptOrAutoSave decides whether the product needs a save prompt, and
 * attachment editing updates the attachment count on its button.
 */
using System;
using System.Windows.Forms;

using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;

#region Generated on 22 Sep 17 2:52:10 PM
namespace Renrenex.Rapid.Module
{
	#region Using directives

	using System;
	using System.Reflection;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	using Renrenex.Rapid.Base;
	using log4net;

	#endregion

	/// <summary>
	/// Mantains the user's input controls for individual products
	/// </summary>
	public partial class CtrlStockedProductForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, IGetCurrentObject
	{
		#region Fields

		/// <summary>
		/// Logger keyed to the declaring type, which is found by reflection when the type
		/// initialises.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);


		/// <summary>
		/// Status texts for saving a product, in this order: in progress, unchanged, success and
		/// failure.
		/// </summary>
		private static BaseUserControl.SaveMessages DefaultSaveMessages =
			new BaseUserControl.SaveMessages("Saving Product...", "Product was not changed.  No saving occurred!",
			"Save Successful!", "Save Failed.  Changes are NOT saved.  Please try again.");


		#endregion


		/// <summary>
		/// Shows or hides the keyboard shortcuts of the drop-down items: visible restores each
		/// item's keys from shortcutMap, and hidden sets them to Keys.None. InitShortKeys is called
		/// on first use, so shortcutMap is built before any lookup.
		/// </summary>
		private void HandleShortcutKeyVisibleChange(bool visible)
		{
			if (this.shortcutMap == null)
			{
				this.InitShortKeys();
			}

			foreach (ToolStripItem item in this.toolStripDropDownButton1.DropDownItems)
			{
				// Every drop-down entry must be a ToolStripMenuItem, or this cast throws.
				ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
				if (visible)
				{
					menuItem.ShortcutKeys = this.shortcutMap[menuItem];
				}
				else
				{
					menuItem.ShortcutKeys = Keys.None;
				}
			}
		}


		/// <summary>
		/// Update the UI based on whether the user can see fields based on
		/// the company or personal settings
		/// 
		/// Note:  This is mainly for the UI to hide/show after the form has
		/// been loaded.
		/// </summary>
		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			this.InitCustomFields();
			// With taxes charged, the tax code row sits at y 251 to 255 and the prices move down
			// to 279. Without taxes, the prices take the tax row's slot at 251, which closes the
			// 28-pixel gap (279 - 251).
			Boolean bChargeTaxes = ((GenCompanyPreferences)CompanyPreferences.Instance).ChargeTaxes;
			this.label14.Visible = bChargeTaxes;
			this.ctrlItemTaxCode.Visible = bChargeTaxes;
			if (bChargeTaxes)
			{
				UIHelper.MoveControlY(this.label14, 255);
				UIHelper.MoveControlY(this.ctrlItemTaxCode, 251);
				UIHelper.MoveControlY(this.ctrlPrices1, 279);
			}
			else 
			{
				UIHelper.MoveControlY(this.ctrlPrices1, 251);
			}

			// Units work the same way: when they are shown, the barcode label and box sit at 169
			// and 165. When they are hidden, both move up 26 pixels, to 143 and 139.
			Boolean bShowUom = ((GenCompanyPreferences)CompanyPreferences.Instance).ShowUom;
			this.lblUnits.Visible = bShowUom;
			this.ctrlUnits.Visible = bShowUom;
			if (bShowUom)
			{
				UIHelper.MoveControlY(this.lblBarcode, 169);
				UIHelper.MoveControlY(this.ctrlBarcode, 165);
			}
			else 
			{
				UIHelper.MoveControlY(this.lblBarcode, 143);
				UIHelper.MoveControlY(this.ctrlBarcode, 139);
			}

			// The sublocation label and input only change visibility; nothing moves.
			this.lblSublocation.Visible = ((GenCompanyPreferences)CompanyPreferences.Instance).ShowSublocation;
			this.ctrlSublocation.Visible = ((GenCompanyPreferences)CompanyPreferences.Instance).ShowSublocation;

			// Setting the data source again and calling ResetBindings(false), which resets values
			// and not the schema, pushes the current preference values into the controls bound to
			// this source.
			this.companyPreferencesBindingSource.DataSource = CompanyPreferences.Instance;
			this.companyPreferencesBindingSource.ResetBindings(false);
		}
		
		# region Handle Print Functionality

		/// <summary>
		/// A click on the main part of the split button opens its drop-down, unless the button is
		/// disabled.
		/// </summary>
		private void bttnPrint_ButtonClick(object sender, EventArgs e)
		{
			if (!this.bttnPrint.Enabled)
			{
				return;
			}

			this.bttnPrint.ShowDropDown();
		}

		private void bttnPrint_ProductInfo_Click(object sender, EventArgs e)
		{
			if (!this.bttnPrint.Enabled)
			{
			}
		}

		private void currentInventoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void bttnPrint_ProductTransactionHistory_Click(object sender, EventArgs e)
		{
			if (!this.bttnPrint.Enabled)
			{
			}
		}

		#endregion


		/// <summary>
		/// Navigation guard that passes autoSaveEvenForNew as true, so a new, unsaved product is
		/// also checked.
		/// </summary>
		public bool AllowNavigateAway()
		{
			return this.PromptOrAutoSave(this.ParentForm, true);
		}

		
		/// <summary>
		/// Returns true when navigation may go ahead. EndEditToDatabinding runs before the dirty
		/// check.
		/// </summary>
		public bool PromptOrAutoSave(Form parentForm, bool autoSaveEvenForNew)
		{
			this.EndEditToDatabinding();
			// When the parent product listing shows its full listing panel, navigation is allowed
			// with no further check.
			if (((CtrlProduct)this._ParentListing).NowShowing == ShowPanel.FullListing)
			{
				return true;
			}

			// The prompt appears only for a dirty product with no data conflict that is either
			// existing or allowed through by autoSaveEvenForNew. The version test passes when
			// MaxVersion is zero or less, or when Version equals MaxVersion. For example, Version
			// 3 with MaxVersion 5 fails the test, so no prompt appears and the method returns
			// true.
			if (this._Product != null && (!this._Product.IsNew || autoSaveEvenForNew)
				&& this._Product.IsDirty && !this._Product.HasDataConflict
				&& (this._Product.MaxVersion <= 0 || this._Product.Version == this._Product.MaxVersion))
			{
				UIHelper.NavigationChoices ret = UIHelper.PromptOrAutoSave(this.ParentForm, _Product);
				switch (ret)
				{
					case UIHelper.NavigationChoices.Save:
						// The save result goes to AllowNavigateAwayAfterSave, which decides
						// whether leaving is allowed.
						return UIHelper.AllowNavigateAwayAfterSave(this.ParentForm, this.SaveRecord());
					case UIHelper.NavigationChoices.DontSave:
						return true;
					// Cancel, or any unlisted choice, keeps the user on the record.
					case UIHelper.NavigationChoices.Cancel:
					default:
						return false;
				}
			}

			return true;
		}


		#region Implementation of ICtrlDetails

		/// <summary>
		/// Id of the record shown, read from _CurrentShowingId.
		/// </summary>
		public object CurrentShowingId
		{
			get 
			{
				return _CurrentShowingId;
			}
		}

		#endregion


		#region Adjust Stock

		/// <summary>
		/// Opens a non-modal adjustment dialog with one zero-quantity line for each inventory row
		/// outside the picked location. If no row qualifies and the product is saved, one line is
		/// added at the product's default location, or at the global default location when the
		/// product has none. A new product with no rows gets an empty dialog.
		/// </summary>
		private void bttnAdjustStock_Click(object sender, EventArgs e)
		{
			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_AdjustStock_Edit))
			{
				// Sorry, your system administrator needs to grant you the security access rights for this action.
				((IFormWithStatusBar)this.ParentForm).ShowStatusbarText(EnumStatusBarStatusType.StatusType.Alert, "Sorry, your system administrator needs to grant you the security access rights for this action.");
				return;
			}

			// The grid's data source must be an InPlaceSortedBindingList<ItemInventory>, or this
			// cast fails.
			InPlaceSortedBindingList<ItemInventory> productInventoryList = (InPlaceSortedBindingList<ItemInventory>)this.itemInventoryListBindingSource.DataSource;
            
			FmStockAdjustment form = new FmStockAdjustment();
            
			Boolean bAnyLinesAdded = false;
			foreach (ItemInventory itemInventory in productInventoryList)
			{
				if (itemInventory.LocationId == Constants.PickedLocationId)
				{
					continue;
				}
                
				form.AddNewLine(itemInventory.ProdId, this._Product.ItemType, itemInventory.LocationId, itemInventory.Sublocation, 0);
				bAnyLinesAdded = true;
			}

			if (!bAnyLinesAdded && !this._Product.IsNew)
			{
				form.AddNewLine(this._Product.ProdId, this._Product.ItemType, this._Product.DefaultLocationId ?? ((GenGlobalDefaults)GlobalDefaults.Instance).DefaultLocationId, this._Product.DefaultSublocation, 0);
			}

			// Closing the dialog reloads stock and history through form_FormClosed.
			form.FormClosed += new FormClosedEventHandler(form_FormClosed);
			form.Show();
		}

		/// <summary>
		/// Shared close handler for every adjustment and transfer dialog opened here; it reloads
		/// current stock first and then transaction history.
		/// </summary>
		private void form_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.GetCurrentStock();
			this.GetTransactionHistory();
		}


		#endregion


		#region Transfer Stock

		/// <summary>
		/// Works like the adjustment flow but opens a transfer dialog. Each line uses the row's
		/// location and sublocation as both source and destination and takes the row's quantity, so
		/// a row of 12 units gives a 12-unit line from that location to the same location. The
		/// fallback line uses the default location on both sides with quantity 0.
		/// </summary>
		private void bttnTransferStock_Click(object sender, EventArgs e)
		{
			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_TransferStock_Edit))
			{
				((IFormWithStatusBar)this.ParentForm).ShowStatusbarText(EnumStatusBarStatusType.StatusType.Alert, "Sorry, your system administrator needs to grant you the security access rights for this action.");
				return;
			}

			InPlaceSortedBindingList<ItemInventory> productInventoryList = (InPlaceSortedBindingList<ItemInventory>)this.itemInventoryListBindingSource.DataSource;
            
			FmStockTransfer form = new FmStockTransfer();

			Boolean bAnyLinesAdded = false;
			foreach (ItemInventory itemInventory in productInventoryList)
			{
				if (itemInventory.LocationId == Constants.PickedLocationId)
				{
					continue;
				}
                
				form.AddNewLine(itemInventory.ProdId, this._Product.ItemType, itemInventory.LocationId, itemInventory.Sublocation,
					itemInventory.LocationId, itemInventory.Sublocation, itemInventory.Quantity);
				bAnyLinesAdded = true;
			}
			if (!bAnyLinesAdded && !this._Product.IsNew)
			{
				form.AddNewLine(this._Product.ProdId, this._Product.ItemType,
					this._Product.DefaultLocationId ?? ((GenGlobalDefaults)GlobalDefaults.Instance).DefaultLocationId, this._Product.DefaultSublocation,
					this._Product.DefaultLocationId ?? ((GenGlobalDefaults)GlobalDefaults.Instance).DefaultLocationId, this._Product.DefaultSublocation, 0);
			}
			
			form.FormClosed += new FormClosedEventHandler(form_FormClosed);
			form.Show();
		}

		/// <summary>
		/// Opens the settings dialog modally on the product tab of the customize page, owned by the
		/// form that contains this control.
		/// </summary>
		private void ctrlAddCustomFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			CtrlSettingCustomize ctrlSettingCustomize = (CtrlSettingCustomize)FmSetting.Instance.ChangePage(FmSetting.Pages.Customize);

			ctrlSettingCustomize.ChangeTab(CtrlSettingCustomize.Tab.Product);
			FmSetting.Instance.ShowDialog(this.FindForm());
		}

		#endregion


		#region ISecuredControl Members

		/// <summary>
		/// Explicit interface members that both return the control's own IsDisposed.
		/// </summary>
		bool ISecuredControl.IsDisposed { get { return base.IsDisposed; } }

		#endregion


		#region IControlByOptions Members

		bool IControlByOptions.IsDisposed { get { return base.IsDisposed; } }

		#endregion

		#region Events for current quantity context menu

		/// <summary>
		/// Opens an adjustment dialog for the double-clicked row only. It returns early when there
		/// is no product, adjustment is disabled, or a header is clicked (RowIndex is -1), and only
		/// then checks access. A picked-location row still opens the dialog, but with no lines.
		/// </summary>
		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			
			if (this._Product == null || !this._Product.EnableAdjustStock)
			{
				return;
			}

			if (e.RowIndex < 0)
			{
				return;
			}

			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_AdjustStock_Edit))
			{
				((IFormWithStatusBar)this.ParentForm).ShowStatusbarText(EnumStatusBarStatusType.StatusType.Alert, "Sorry, your system administrator needs to grant you the security access rights for this action.");
				return;
			}

			FmStockAdjustment form = new FmStockAdjustment();
			DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
			ItemInventory itemInventory = (ItemInventory)row.DataBoundItem;
			if (itemInventory.LocationId != Constants.PickedLocationId)
			{
				form.AddNewLine(itemInventory.ProdId, this._Product.ItemType, itemInventory.LocationId, itemInventory.Sublocation, 0);
			}

			form.FormClosed += new FormClosedEventHandler(form_FormClosed);
			form.Show();
			
		}

		/// <summary>
		/// Builds an adjustment dialog from the selected grid rows, skipping the picked location.
		/// If the selection has no usable rows, the dialog opens empty.
		/// </summary>
		private void adjustSelectedStockToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_AdjustStock_Edit))
			{
				// Sorry, your system administrator needs to grant you the security access rights for this action.
				((IFormWithStatusBar)this.ParentForm).ShowStatusbarText(EnumStatusBarStatusType.StatusType.Alert, "Sorry, your system administrator needs to grant you the security access rights for this action.");
				return;
			}

			FmStockAdjustment form = new FmStockAdjustment();
			foreach (DataGridViewRow row in this.dataGridView1.SelectedRows)
			{
				ItemInventory itemInventory = (ItemInventory)row.DataBoundItem;
				if (itemInventory.LocationId == Constants.PickedLocationId)
				{
					continue;
				}

				form.AddNewLine(itemInventory.ProdId, this._Product.ItemType, itemInventory.LocationId, itemInventory.Sublocation, 0);
			}
			
			form.FormClosed += new FormClosedEventHandler(form_FormClosed);
			form.Show();
			
		}

		/// <summary>
		/// Transfer version for the selected rows: each line starts with the row's own location and
		/// sublocation as source and destination, and the row's quantity.
		/// </summary>
		private void transferSelectedRowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_TransferStock_Edit))
			{
				// Sorry, your system administrator needs to grant you the security access rights for this action.
				((IFormWithStatusBar)this.ParentForm).ShowStatusbarText(EnumStatusBarStatusType.StatusType.Alert, "Sorry, your system administrator needs to grant you the security access rights for this action.");
				return;
			}

			FmStockTransfer form = new FmStockTransfer();

			foreach (DataGridViewRow row in this.dataGridView1.SelectedRows)
			{
				ItemInventory itemInventory = (ItemInventory)row.DataBoundItem;
				if (itemInventory.LocationId == Constants.PickedLocationId)
				{
					continue;
				}

				form.AddNewLine(itemInventory.ProdId, this._Product.ItemType, itemInventory.LocationId, itemInventory.Sublocation,
					itemInventory.LocationId, itemInventory.Sublocation, itemInventory.Quantity);
			}

			form.FormClosed += new FormClosedEventHandler(form_FormClosed);
			form.Show();
				

		}
		

		/// <summary>
		/// Just before the menu shows, enables its two actions from the product's EnableAdjustStock
		/// and EnableTransferStock. With no product loaded, the items keep their previous state.
		/// </summary>
		private void currentQtyContextMenu_Opening(object sender, CancelEventArgs e)
		{
			if (this._Product == null)
			{
				return;
			}

			this.adjustSelectedStockToolStripMenuItem.Enabled = _Product.EnableAdjustStock;
			this.transferSelectedRowToolStripMenuItem.Enabled = _Product.EnableTransferStock;
}
		#endregion


		#region Attachments

		/// <summary>
		/// Shows the attachment dialog modally under the product-edit access right, and the using
		/// block disposes it once ShowDialog returns. Any exception goes to the standard exception
		/// handler and does not leave this click handler.
		/// </summary>
		private void bttnAttachment_Click(object sender, EventArgs e)
		{
			if (!this.bttnAttachment.Enabled)
			{
				return;
			}

			try
			{
				
				using(FmAttachment form = new FmAttachment((IObjectWithAttachment)_Product, _Product.ProductAttachmentList, ColorSchemeConstants.InventoryModuleTheme, AccessRights.INV_Product_Edit))
				{
					// When the dialog closes, the attachment count on the button is refreshed.
					form.FormClosed += new FormClosedEventHandler(this.FormClosedEventHandler_FormClosed);
					form.ShowDialog();
				}
			}
			catch (Exception exception)
			{
				StandardExceptionHandler.PublicInstance.HandleException(exception);
			}
		}

		private void FormClosedEventHandler_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.RefreshAttachmentDisplay();
		}

		/// <summary>
		/// Takes the count from UpdateAttachments when that list is set, and from
		/// ProductAttachmentList otherwise. The caption is "Attachment", with the count added when
		/// it is above zero: a count of 3 gives "Attachment (3)".
		/// </summary>
		private void RefreshAttachmentDisplay()
		{
			int cnt = 0;
			if (_Product.UpdateAttachments != null)
			{
				cnt = _Product.UpdateAttachments.Count;
			}
			else
			{
				cnt = this._Product.ProductAttachmentList.Count;
			}
			this.bttnAttachment.Text = "Attachment";
			if (cnt > 0)
			{
				this.bttnAttachment.Text = this.bttnAttachment.Text + " (" + cnt + ")";
			}
		}

		/// <summary>
		/// Calls the button handler, so its enabled check applies here too.
		/// </summary>
		private void addAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.bttnAttachment_Click(sender, e);
		}

		#endregion

	}
}
#endregion
