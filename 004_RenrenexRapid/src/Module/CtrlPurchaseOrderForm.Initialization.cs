/*
 * Prepares the purchase order control when it loads. Buttons, menu items and line tables take
 * their enabled, visible and read-only states from properties of the purchase order binding
 * source, and currency amounts, product and vendor searches, printed column widths, and the tax,
 * freight, shipping and custom-field rows are configured here. Most helpers read the
 * _PurchaseOrder field: some return early or fall back to company preferences when it is null,
 * while the ShowShipping-based show/hide routines run only once an order exists. Currency columns
 * and product searches receive delegates rather than values, so each use reads the order current
 * at that moment. Custom document cache changes reach the control through a subscription and are
 * moved onto the UI thread before print options are refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	partial class CtrlPurchaseOrderForm
	{
		/// <summary>
		/// Runs every setup step between SuspendLayout and ResumeLayout, so the many visibility and
		/// position changes cause no layout passes of their own; fill-down columns are assigned
		/// only after layout resumes.
		/// </summary>
		protected override void OnLoad(
			EventArgs e
			)
		{
			SuspendLayout();
			
			InitializeDataBindings();

			InitFormatting();

			InitCustomFields();

			InitEntityComboBoxes();

			InitRefTables();

			InitEntitySpecificUI();

			InitShipToAddresses();

			InitTabs();

			// The sticky notes menu entry and its separator are hidden, and the main order panel
			// is given this control as the parent for stickies.
			showHideStickiesToolStripMenuItem.Visible = false;
			toolStripSeparatorShowHideStickies.Visible = false;
			ctrlMainOrderPanel.StickyParent = this;

			// All six line tables send barcode scans to the same shared handler on
			// CtrlDropdownHostProduct, referenced without an instance.
			ctrlOrderTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			ctrlReceiveTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			ctrlPaymentTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			ctrlReturnTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			ctrlUnstockTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;
			ctrlSWOrderTable.BarcodeScanned += CtrlDropdownHostProduct.Generic_BarcodeScanned;

			UILanguage.RegisterAndUpdateAll(this);

			// The callback can arrive on a thread other than the UI thread; UpdateCustomDocuments
			// handles that case itself.
			CustomDocumentCacheListManager.Instance.WeakSubscribe(UpdateCustomDocuments);

			// Passing false resumes layout without forcing an immediate layout pass.
			ResumeLayout(false);

			// Each table lists the columns that can be filled down; price-based tables use
			// discount, unit price, quantity and tax code, while receive and unstock use quantity
			// and location columns instead.
			ctrlSWOrderTable.SetFillDownColumns(
				swOrderDiscountColumn,
				swOrderUnitPriceColumn,
				swOrderQuantityColumn,
				swOrderItemTaxCodeColumn
				);

			ctrlOrderTable.SetFillDownColumns(
				orderDiscountColumn,
				orderUnitPriceColumn,
				orderQuantityColumn,
				orderItemTaxCodeColumn
				);

			ctrlReceiveTable.SetFillDownColumns(
				receiveQuantityColumn,
				receiveLocationColumn,
				receiveSublocationColumn,
				receiveDateColumn
				);

			ctrlPaymentTable.SetFillDownColumns(
				paymentDiscountColumn,
				paymentUnitPriceColumn,
				paymentQuantityColumn,
				paymentItemTaxCodeColumn
				);

			ctrlReturnTable.SetFillDownColumns(
				returnDiscountColumn,
				returnUnitPriceColumn,
				returnQuantityColumn,
				returnItemTaxCodeColumn
				);

			ctrlUnstockTable.SetFillDownColumns(
				unstockQuantityColumn,
				unstockLocationColumn,
				unstockSublocationColumn
				);
		}

		/// <summary>
		/// Refreshes print options after the custom document list changes, from whatever thread
		/// raised the event.
		/// </summary>
		internal void UpdateCustomDocuments(
			object sender,
			EventArgs e
			)
		{
			// BeginInvoke needs a live window handle, so notifications before the handle exists or
			// after disposal are dropped.
			if (IsDisposed || !IsHandleCreated) return;

			if (InvokeRequired)
			{
				// Posts the same handler back to the UI thread without blocking the caller; on
				// that thread it passes the checks again and reaches UpdatePrintOptions.
				BeginInvoke(new EventHandler(UpdateCustomDocuments));
			}
			else
			{
				UpdatePrintOptions();
			}
		}
		
		
		
		
		private void InitializeDataBindings()
		{
			// Both cancel buttons are shown first; from the next bindings on, their Visible state
			// follows ShowCancelOrder on the order.
			ctrlCancelOrder.Show();

			ctrlSWCancelOrder.Show();

			ctrlCancelOrder.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableCancelOrder", true);
			ctrlCancelOrder.DataBindings.Add("Visible", purchaseOrderBindingSource, "ShowCancelOrder", true);

			ctrlSWCancelOrder.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableCancelOrder", true);
			ctrlSWCancelOrder.DataBindings.Add("Visible", purchaseOrderBindingSource, "ShowCancelOrder", true);

			// With OnPropertyChanged, a change of the button's Enabled state is written back to
			// the source immediately, unlike the other bindings here, which use the default update
			// mode.
			ctrlReceiveAndPay.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableCompleteOrderAndPay", true, DataSourceUpdateMode.OnPropertyChanged);

			// Each operation is offered exactly when the order says it may run. The drop-down of
			// Receive and Pay stands apart from the form, so its items bind in the form's context.
			contextMenuStrip1.BindingContext = BindingContext;
			receiveInventoryMenuItem.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableSWComplete", true);
			payMenuItem.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableSWPaid", true);
			ctrlCompleteOrder.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableComplete", true);
			ctrlReceiveAll.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableReceiveAll", true);
			ctrlPaid.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnablePaid", true);
			ctrlRefund.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableRefund", true);
			ctrlUnstockAll.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableUnstockAll", true);

			ctrlPaymentExtra.DataBindings.Add("Enabled", purchaseOrderBindingSource, "EnableEditPaymentFreight", true);

			// Each table's CustomReadOnly binds to a negated NotEnableEdit property, so true on
			// the order means the table is locked.
			ctrlOrderTable.DataBindings.Add("CustomReadOnly", purchaseOrderBindingSource, "NotEnableEditOrder", true);
			ctrlReceiveTable.DataBindings.Add("CustomReadOnly", purchaseOrderBindingSource, "NotEnableEditReceive", true);
			ctrlPaymentTable.DataBindings.Add("CustomReadOnly", purchaseOrderBindingSource, "NotEnableEditPayment", true);
			ctrlReturnTable.DataBindings.Add("CustomReadOnly", purchaseOrderBindingSource, "NotEnableEditReturn", true);
			ctrlUnstockTable.DataBindings.Add("CustomReadOnly", purchaseOrderBindingSource, "NotEnableEditUnstock", true);
			ctrlSWOrderTable.DataBindings.Add("CustomReadOnly", purchaseOrderBindingSource, "NotEnableEditSWOrder", true);

			// The control's own OrderTaxCodeId follows the order's value; Never means edits on the
			// control are not pushed back to the source.
			DataBindings.Add("OrderTaxCodeId", purchaseOrderBindingSource, "OrderTaxCodeId", true, DataSourceUpdateMode.Never);
		}
		
		
		#region Currency Stuff
		/// <summary>
		/// Supplies the currency pair for formatted grid columns; gives null when no order is
		/// loaded, otherwise the order's CurrencyId cast to int with its ExchangeRate.
		/// </summary>
		private CurrencyAndExchangeRate? GetCurrencyId()
		{
			if (_PurchaseOrder == null) return null;
			return new CurrencyAndExchangeRate(
				(int)_PurchaseOrder.CurrencyId,
				_PurchaseOrder.ExchangeRate
			);
		}

		/// <summary>
		/// The twelve grid columns that show money: unit price, subtotal and discount for the
		/// order, payment, return and SW order tables. The receive and unstock tables have none.
		/// </summary>
		private IEnumerable<ICurrencySetter> GetCurrencyDGVControls()
		{
			return new ICurrencySetter[] {
				orderUnitPriceColumn, orderSubtotalColumn,
				paymentUnitPriceColumn, paymentSubtotalColumn,
				returnUnitPriceColumn, returnSubtotalColumn,
				swOrderUnitPriceColumn, swOrderSubtotalColumn,
				orderDiscountColumn, paymentDiscountColumn,
				returnDiscountColumn, swOrderDiscountColumn,
			};
		}

		/// <summary>
		/// The summary amount controls; InitFormatting binds each one that is a Control to the
		/// order's currency and exchange rate and gives it a hover tip.
		/// </summary>
		private IEnumerable<ICurrencySetter> GetCurrencyControls()
		{
			return new ICurrencySetter[]
			{
				ctrlOrderTax2, ctrlOrderTax1,ctrlOrderExtra,
				ctrlPaymentPaid, ctrlPaymentTax2, ctrlPaymentTax1,
				ctrlPaymentExtra,
				ctrlOrderSubTotal, ctrlOrderTotal,
				ctrlPaymentSubtotal, ctrlPaymentBalance,
				ctrlPaymentTotal, ctrlReturnSubtotal,
				ctrlReturnCredit, ctrlReturnTotal,
				ctrlReturnFee, ctrlReturnTax2, ctrlReturnTax1,
				ctrlReturnExtra, ctrlReturnRefunded,
				ctrlSWSubtotal, ctrlSWBalance, ctrlSWTotal,
				ctrlSWPaid, ctrlSWTax2, ctrlSWTax1, ctrlSWFreight,
				ctrlAncillaryCosts, ctrlSWAncillaryCosts,
			};
		}

		/// <summary>
		/// One delegate instance is shared by every currency column, so each column asks
		/// GetCurrencyId for the current order's currency when it formats rather than keeping a
		/// copy.
		/// </summary>
		private void RefreshDGVFormatting()
		{
			var getCurrencyId = new CurrencyGetterDelegate(GetCurrencyId);
			foreach (var dgvc in GetCurrencyDGVControls())
			{
				dgvc.CurrencyGetter = getCurrencyId;
			}
		}

		/// <summary>
		/// Reassigns the column currency getter only for CurrencyId or ExchangeRate changes, but
		/// refreshes the exchange-rate displays on every property change it receives.
		/// </summary>
		private void _PurchaseOrder_CurrencyIdChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "CurrencyId" || e.PropertyName == "ExchangeRate") RefreshDGVFormatting();
			
			RefreshExchangeRate();
		}

		private void RefreshExchangeRate()
		{
			// Both exchange-rate displays get a null currency when no order is loaded.
			int? currencyId = _PurchaseOrder != null ? (int?)_PurchaseOrder.CurrencyId : null;
			OrderExchangeRateControlManager.RefreshDisplay(currencyId);
			SWOrderExchangeRateControlManager.RefreshDisplay(currencyId);
		}

		/// <summary>
		/// Shows the hovered amount converted to home currency. The sender is used both as
		/// ICurrencySetter and as Control; this handler is attached only in InitFormatting, to
		/// currency controls that are Controls.
		/// </summary>
		private void control_MouseHover(object sender, EventArgs e)
		{
			ICurrencySetter ics = sender as ICurrencySetter;
			Control c = sender as Control;
			visualTipProvider1.SetVisualTip(c, new Skybound.VisualTips.VisualTip(ics.DisplayInHomeCurrency(ics.GetCurrencyValue())));
		}


		/// <summary>
		/// Bindings here use Never, so the amount controls read currency and exchange rate from the
		/// order but never write them back.
		/// </summary>
		private void InitFormatting()
		{
			foreach (var ics in GetCurrencyControls())
			{
				var ctrl = ics as Control;
				// Entries that are not Controls are skipped and get neither bindings nor hover
				// tips.
				if (ctrl != null)
				{
					ctrl.DataBindings.Add("CurrencyId", purchaseOrderBindingSource, "CurrencyId", false, DataSourceUpdateMode.Never);
					ctrl.DataBindings.Add("ExchangeRate", purchaseOrderBindingSource, "ExchangeRate", false, DataSourceUpdateMode.Never);
					ctrl.MouseHover += this.control_MouseHover;
				}
			}

			{	//search restrictions for each necessary column
				// Limits order, payment and return product lookups to purchasable, active products
				// with both Enable flags cleared; these three columns share one criteria object.
				var dtsp = new DlgSearchProduct_SearchCriteria();
				dtsp.IsPurchaseable = true;
				dtsp.EnableIsPurchaseable = false;
				dtsp.Show = (int)EnumActive.Enums.Active;
				dtsp.EnableShow = false;
				orderNameColumn.SearchCriteria = dtsp;
				paymentNameColumn.SearchCriteria = dtsp;
				returnNameColumn.SearchCriteria = dtsp;

				// Receive and unstock columns each get a separate criteria object that also
				// restricts the item type to stocked products.
				dtsp = new DlgSearchProduct_SearchCriteria();
				dtsp.IsPurchaseable = true;
				dtsp.EnableIsPurchaseable = false;
				dtsp.Show = (int)EnumActive.Enums.Active;
				dtsp.EnableShow = false;
				dtsp.ItemType = (int)EnumItemTypeForFilters.Enums.StockedProduct;
				dtsp.EnableItemType = false;
				receiveNameColumn.SearchCriteria = dtsp;

				dtsp = new DlgSearchProduct_SearchCriteria();
				dtsp.IsPurchaseable = true;
				dtsp.EnableIsPurchaseable = false;
				dtsp.Show = (int)EnumActive.Enums.Active;
				dtsp.EnableShow = false;
				dtsp.ItemType = (int)EnumItemTypeForFilters.Enums.StockedProduct;
				dtsp.EnableItemType = false;
				unstockNameColumn.SearchCriteria = dtsp;
			}

			// The received and unstocked checkbox columns get a reference back to this form.
			receiveIsReceivedColumn.PurchaseOrderForm = this;
			unstockIsUnstockedColumn.PurchaseOrderForm = this;
			ctrlVendorAddress.Theme = ColorSchemeConstants.PurchasingModuleTheme;
			ctrlShipToAddress.Theme = ColorSchemeConstants.PurchasingModuleTheme;
		}
		#endregion
		
		#region Tax Stuff
		/// <summary>
		/// Applies the tax layout, then adds save and clear items for printed column proportions to
		/// the header menus of the order and receive tables, with labels built from message
		/// templates naming the document.
		/// </summary>
		private void InitEntitySpecificUI()
		{
			ShowHideTaxes();

			ToolStripMenuItem tsi = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.SaveColumnProportions, "Purchase Orders", ""), null, SavePrintedDocumentColumnWidthPurchaseOrder);
			ctrlOrderTable.AddColumnHeaderContextMenuStripItem(tsi);

			tsi = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.ClearColumnProportions, "Purchase Orders", ""), null, ClearPrintedDocumentColumnWidthPurchaseOrder);
			ctrlOrderTable.AddColumnHeaderContextMenuStripItem(tsi);

			tsi = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.SaveColumnProportions, "Receiving Notes", ""), null, SavePrintedDocumentColumnWidthReceivingNote);
			ctrlReceiveTable.AddColumnHeaderContextMenuStripItem(tsi);

			tsi = new ToolStripMenuItem(LanguageHelper.GetMessage(MessageTemplate.ClearColumnProportions, "Receiving Notes", ""), null, ClearPrintedDocumentColumnWidthReceivingNote);
			ctrlReceiveTable.AddColumnHeaderContextMenuStripItem(tsi);
		}

		/// <summary>
		/// Stores the order table's current on-screen column widths under the key "PurchaseOrder";
		/// the matching clear handler removes the entry for the same key.
		/// </summary>
		public void SavePrintedDocumentColumnWidthPurchaseOrder(object sender, EventArgs e)
		{
			PrintedDocumentColumnsCache.Instance.SaveColumnWidths("PurchaseOrder", GetPrintedDocumentColumnWidthPurchaseOrder().Columns.ToArray());
		}

		public void ClearPrintedDocumentColumnWidthPurchaseOrder(object sender, EventArgs e)
		{
			PrintedDocumentColumnsCache.Instance.ClearColumnWidths("PurchaseOrder");
		}

		/// <summary>
		/// Same as the purchase order pair, using the receive table's widths under the key
		/// "ReceivingNote".
		/// </summary>
		public void SavePrintedDocumentColumnWidthReceivingNote(object sender, EventArgs e)
		{
			PrintedDocumentColumnsCache.Instance.SaveColumnWidths("ReceivingNote", GetPrintedDocumentColumnWidthReceivingNote().Columns.ToArray());
		}

		public void ClearPrintedDocumentColumnWidthReceivingNote(object sender, EventArgs e)
		{
			PrintedDocumentColumnsCache.Instance.ClearColumnWidths("ReceivingNote");
		}

		/// <summary>
		/// The columns in the order the printed purchase order reads them.
		/// </summary>
		private PrintedDocumentColumns GetPrintedDocumentColumnWidthPurchaseOrder()
		{
			// Eight columns, keyed "PurchaseOrder", which must match the key used by the save and
			// clear handlers.
			return new PrintedDocumentColumns(new List<PrintedDocumentColumnInfo>(new PrintedDocumentColumnInfo[] {
				new PrintedDocumentColumnInfo("Name", orderNameColumn.Width),
				new PrintedDocumentColumnInfo("Description", orderDescriptionColumn.Width),
				new PrintedDocumentColumnInfo("VendorProductCode", orderVendorProductCodeColumn.Width),
				new PrintedDocumentColumnInfo("Quantity", orderQuantityColumn.Width),
				new PrintedDocumentColumnInfo("UnitPrice", orderUnitPriceColumn.Width),
				new PrintedDocumentColumnInfo("Discount", orderDiscountColumn.Width),
				new PrintedDocumentColumnInfo("TaxCode", orderItemTaxCodeColumn.Width),
				new PrintedDocumentColumnInfo("SubTotal", orderSubtotalColumn.Width) }), "PurchaseOrder");
		}

		/// <summary>
		/// The columns in the order the printed receiving note reads them.
		/// </summary>
		private PrintedDocumentColumns GetPrintedDocumentColumnWidthReceivingNote()
		{
			// Seven columns, keyed "ReceivingNote", matching the receiving note save and clear
			// handlers.
			return new PrintedDocumentColumns(new List<PrintedDocumentColumnInfo>(new PrintedDocumentColumnInfo[] {
				new PrintedDocumentColumnInfo("Name", receiveNameColumn.Width),
				new PrintedDocumentColumnInfo("Description", receiveDescriptionColumn.Width),
				new PrintedDocumentColumnInfo("VendorProductCode", receiveVendorProductCodeColumn.Width),
				new PrintedDocumentColumnInfo("Quantity", receiveQuantityColumn.Width),
				new PrintedDocumentColumnInfo("Location", receiveLocationColumn.Width),
				new PrintedDocumentColumnInfo("Sublocation", receiveSublocationColumn.Width),
				new PrintedDocumentColumnInfo("Received", receiveIsReceivedColumn.Width) }), "ReceivingNote");
		}

		/// <summary>
		/// Freight is shown when no order is loaded; otherwise only when OrderExtra is not empty.
		/// The payment and return variants below apply the same rule to PaymentExtra and
		/// ReturnExtra.
		/// </summary>
		private bool GetShowFreightOrder()
		{
			if (_PurchaseOrder == null) return true;
			return !Util.IsEmpty(_PurchaseOrder.OrderExtra);
		}

		private bool GetShowFreightPayment()
		{
			if (_PurchaseOrder == null) return true;
			return !Util.IsEmpty(_PurchaseOrder.PaymentExtra);
		}

		private bool GetShowFreightReturn()
		{
			if (_PurchaseOrder == null) return true;
			return !Util.IsEmpty(_PurchaseOrder.ReturnExtra);
		}

		/// <summary>
		/// The tax code is shown when the company charges taxes or the order carries either tax
		/// rate; for example, ChargeTaxes false with a non-empty Tax1Rate still gives true.
		/// </summary>
		private bool GetShowTaxCode()
		{
			if (CompanyPreferences.Instance.ChargeTaxes) return true;
			if (GetShowTax1()) return true;
			if (GetShowTax2()) return true;
			return false;
		}

		/// <summary>
		/// With no order, tax 1 follows the ChargeTaxes preference; with an order, it is shown only
		/// when Tax1Rate is not empty.
		/// </summary>
		private bool GetShowTax1()
		{
			if (_PurchaseOrder == null) return CompanyPreferences.Instance.ChargeTaxes;
			return !Util.IsEmpty(_PurchaseOrder.Tax1Rate);
		}

		private bool GetShowTax2()
		{
			// With no order, tax 2 needs both ChargeTaxes and ShowSecondaryTax; with an order, it
			// depends only on Tax2Rate.
			if (_PurchaseOrder == null) return CompanyPreferences.Instance.ChargeTaxes && CompanyPreferences.Instance.ShowSecondaryTax;
			return !Util.IsEmpty(_PurchaseOrder.Tax2Rate);
		}

		private bool GetShowTaxOnShipping()
		{
			// Tax on shipping defaults to true until an order is loaded.
			if (_PurchaseOrder == null) return true;	
			return _PurchaseOrder.TaxOnShipping;
		}

		/// <summary>
		/// Item tax code columns are shown only when the ShowItemTax preference is on and
		/// GetShowTaxCode is true; for example, ShowItemTax true, ChargeTaxes false and both order
		/// rates empty hides all four columns.
		/// </summary>
		private void ShowHideTaxes()
		{
			ShowHideTaxes(GetShowTax1(), GetShowTax2(), GetShowTaxOnShipping());

			bool showItemTax = CompanyPreferences.Instance.ShowItemTax;
			if (!GetShowTaxCode()) showItemTax = false;
			orderItemTaxCodeColumn.Visible = showItemTax;
			paymentItemTaxCodeColumn.Visible = showItemTax;
			returnItemTaxCodeColumn.Visible = showItemTax;
			swOrderItemTaxCodeColumn.Visible = showItemTax;

			// These read _PurchaseOrder.ShowShipping, so with no order loaded yet they wait for the
			// rebind, which shows or hides the same fields.
			if (_PurchaseOrder == null) return;
			ShowHideOrderFields();
			ShowHideSWOrderFields();
		}

		/// <summary>
		/// Re-lays the totals block of all four sections with the same flags, then invalidates so
		/// the moved controls are repainted.
		/// </summary>
		private void ShowHideTaxes(
			bool showTax1,
			bool showTax2,
			bool showTaxOnShipping
			)
		{
			RearrangeOrderForTaxes(showTax1, showTax2, showTaxOnShipping);
			RearrangePaymentForTaxes(showTax1, showTax2, showTaxOnShipping);
			RearrangeReturnForTaxes(showTax1, showTax2, showTaxOnShipping);
			RearrangeSWOrderForTaxes(showTax1, showTax2, showTaxOnShipping);
			Invalidate();
		}

		/// <summary>
		/// Returns early with no order because it reads ShowShipping. RearrangeTaxControls hands
		/// back an offset and two Y positions; the total value goes 4 pixels below the secondary
		/// position and its label sits at the primary position, both shifted by the offset.
		/// </summary>
		private void RearrangeOrderForTaxes(
			bool showTax1,
			bool showTax2,
			bool showTaxOnShipping
			)
		{
			if (_PurchaseOrder == null) return;
			int primaryTaxPosition, secondaryTaxPosition;
			int taxOffset = taxFreightHider.RearrangeTaxControls(
				ctrlOrderTax1, label14,
				ctrlOrderTax2, ctrlLblOrderTax2,
				ctrlOrderExtra, ctrlLblOrderExtra,
				ctrlOrderEstimatedMetrics,
				showTaxOnShipping, showTax1, showTax2,
				_PurchaseOrder.ShowShipping,
				out primaryTaxPosition,
				out secondaryTaxPosition
				);
			ctrlOrderTotal.MoveControlY(secondaryTaxPosition + taxOffset + 4);
			ctrlLblOrderTotal.MoveControlY(primaryTaxPosition + taxOffset);
		}

		/// <summary>
		/// Each further row is 23 pixels lower: with secondary 100, primary 100 and offset 0, the
		/// total lands at 104, paid at 123 and balance at 150, with labels at 100, 123 and 146.
		/// </summary>
		private void RearrangePaymentForTaxes(
			bool showTax1,
			bool showTax2,
			bool showTaxOnShipping
			)
		{
			if (_PurchaseOrder == null) return;
			int primaryTaxPosition, secondaryTaxPosition;
			int taxOffset = taxFreightHider.RearrangeTaxControls(
				ctrlPaymentTax1, label43,
				ctrlPaymentTax2, label40,
				ctrlPaymentExtra, lblPaymentExtra,
				ctrlPaymentEstimatedMetrics,
				showTaxOnShipping, showTax1, showTax2,
				_PurchaseOrder.ShowShipping,
				out primaryTaxPosition,
				out secondaryTaxPosition
				);
			ctrlPaymentTotal.MoveControlY(secondaryTaxPosition + taxOffset + 4);
			label47.MoveControlY(primaryTaxPosition + taxOffset);
			ctrlPaymentPaid.MoveControlY(secondaryTaxPosition + taxOffset + 23);
			label36.MoveControlY(primaryTaxPosition + taxOffset + 23);
			ctrlPaymentBalance.MoveControlY(secondaryTaxPosition + taxOffset + 46 + 4);
			label28.MoveControlY(primaryTaxPosition + taxOffset + 46);
		}

		/// <summary>
		/// Four rows follow the tax block here: total, fee, refunded and credit, at offsets 0, 23,
		/// 46 and 69. Only the first and last values get the extra 4 pixels.
		/// </summary>
		private void RearrangeReturnForTaxes(
			bool showTax1,
			bool showTax2,
			bool showTaxOnShipping
			)
		{
			if (_PurchaseOrder == null) return;
			int primaryTaxPosition, secondaryTaxPosition;
			int taxOffset = taxFreightHider.RearrangeTaxControls(
				ctrlReturnTax1, label18,
				ctrlReturnTax2, label12,
				ctrlReturnExtra, lblReturnExtra,
				ctrlReturnEstimatedMetrics,
				showTaxOnShipping, showTax1, showTax2,
				_PurchaseOrder.ShowShipping,
				out primaryTaxPosition,
				out secondaryTaxPosition
				);
			ctrlReturnTotal.MoveControlY(secondaryTaxPosition + taxOffset + 4);
			label26.MoveControlY(primaryTaxPosition + taxOffset);
			ctrlReturnFee.MoveControlY(secondaryTaxPosition + taxOffset + 23);
			label11.MoveControlY(primaryTaxPosition + taxOffset + 23);
			ctrlReturnRefunded.MoveControlY(secondaryTaxPosition + taxOffset + 46);
			label15.MoveControlY(primaryTaxPosition + taxOffset + 46);
			ctrlReturnCredit.MoveControlY(secondaryTaxPosition + taxOffset + 69 + 4);
			label2.MoveControlY(primaryTaxPosition + taxOffset + 69);
		}

		/// <summary>
		/// The SW order block uses the same row spacing as the payment block: total, paid, then
		/// balance.
		/// </summary>
		private void RearrangeSWOrderForTaxes(
			bool showTax1,
			bool showTax2,
			bool showTaxOnShipping
			)
		{
			if (_PurchaseOrder == null) return;
			int primaryTaxPosition, secondaryTaxPosition;
			int taxOffset = taxFreightHider.RearrangeTaxControls(
				ctrlSWTax1, lblSWTax1,
				ctrlSWTax2, lblSWTax2,
				ctrlSWFreight, lblSWFreight,
				ctrlSWEstimatedMetrics,
				showTaxOnShipping, showTax1, showTax2,
				_PurchaseOrder.ShowShipping,
				out primaryTaxPosition,
				out secondaryTaxPosition
				);
			ctrlSWTotal.MoveControlY(secondaryTaxPosition + taxOffset + 4);
			lblSWTotal.MoveControlY(primaryTaxPosition + taxOffset);
			ctrlSWPaid.MoveControlY(secondaryTaxPosition + taxOffset + 23);
			lblSWPaid.MoveControlY(primaryTaxPosition + taxOffset + 23);
			ctrlSWBalance.MoveControlY(secondaryTaxPosition + taxOffset + 46 + 4);
			lblSWBalance.MoveControlY(primaryTaxPosition + taxOffset + 46);
		}
		#endregion

		#region Custom Field Stuff

		/// <summary>
		/// Initial setting
		/// </summary>
		private void InitControlHiders()
		{
			//Custom Fields Controls
			customFieldsLblHider = new ControlHider(
				lblPaymentTerms,
				lblPONumber,
				lblLocation,
				lblCustom1,
				lblCustom2,
				lblCustom3
				);

			// Each label hider and its control hider list entries in the same order, so one bool
			// array index applies to a label and its field together.
			customFieldsCtrlHider = new ControlHider(ctrlPaymentTerms,
				ctrlPONumber,
				ctrlLocation,
				ctrlCustom1,
				ctrlCustom2,
				ctrlCustom3
				);

			//Purchase Order Controls

			swOrderLblHider = new ControlHider(
				lblSWDueDate,
				lblSWPaymentMethod,
				lblSWTaxingScheme,
				lblSWAncillaryCosts,
				lblSWCurrency,
				lblSWExchangeRateLeft
				);

			// ctrlSWTotalCosts is associated with the SW ancillary-costs label in the label hider.
			swOrderLblHider.AddAssociation(lblSWAncillaryCosts, ctrlSWTotalCosts);

			swOrderCtrlHider = new ControlHider(
				ctrlSWDueDate,
				ctrlSWPaymentMethod,
				ctrlSWTaxingScheme,
				ctrlSWAncillaryCosts,
				ctrlSWCurrency,
				ctrlSWExchangeRate
				);

			swOrderLblHider2 = new ControlHider(
				lblSWReqShipDate,
				lblSWRemarks
				);

			swOrderCtrlHider2 = new ControlHider(ctrlSWReqShipDate, ctrlSWRemarks);

			//Purchase Order Controls

			orderLblHider = new ControlHider(
				lblCarrier,
				lblOrderTaxCode,
				lblAncillaryCosts,
                lblOrderCurrency,
                lblExchangeRateLeft
				);

			orderLblHider.AddAssociation(lblAncillaryCosts, ctrlTotalCosts);

			orderCtrlHider = new ControlHider(
				ctrlCarrier,
				ctrlOrderTaxCode,
				ctrlAncillaryCosts,
				ctrlOrderCurrency,
				ctrlExchangeRate
				);

            orderLblHider2 = new ControlHider(
				lblReqShipDate,
                lblOrderRemarks
				);
			
			orderCtrlHider2 = new ControlHider(ctrlReqShipDate, ctrlOrderRemarks);

			//Invoice Controls

			paymentLblHider = new ControlHider(
				lblPaymentMethod,
				lblDueDate,
				lblDatePaid
				);

			paymentCtrlHider = new ControlHider(
				ctrlPaymentMethod,
				ctrlDueDate,
				ctrlDatePaid
				);
		}

		/// <summary>
		/// Hides or shows controls in the shipping section depending on ShowShipping
		/// </summary>
		private void ShowHideOrderFields()
		{
			//Edit and Read View for Purchase Order
			var dataPOLabel = new bool?[] { _PurchaseOrder.ShowShipping, GetShowTaxCode(), true, true, null };

			// Array positions match the hider entries: carrier follows ShowShipping, tax code
			// follows GetShowTaxCode, ancillary costs and currency are true, and the fifth entry,
			// the exchange rate, gets null.
			orderLblHider.ShowHideControls(dataPOLabel);
			orderCtrlHider.ShowHideControls(dataPOLabel);

			// The requested ship date follows ShowShipping and remarks stay shown; only the
			// control hider receives the extra true argument.
			var dataP = new bool?[] { _PurchaseOrder.ShowShipping, true };

			orderLblHider2.ShowHideControls(dataP);
			orderCtrlHider2.ShowHideControls(dataP, true);
		}

		/// <summary>
		/// Hides or shows controls in the shipping section depending on ShowShipping
		/// </summary>
		private void ShowHideInvoiceFields()
		{
			//Edit and Read View for Invoice
			var dataPayments = new bool[] { true, _PurchaseOrder.ShowShipping, true };

			// Payment method and date paid are always shown; the due date follows ShowShipping.
			paymentLblHider.ShowHideControls(dataPayments);
			paymentCtrlHider.ShowHideControls(dataPayments);
		}

		/// <summary>
		/// Hides or shows controls in the shipping section depending on ShowShipping
		/// </summary>
		private void ShowHideSWOrderFields()
		{
			//Edit and Read View for Purchase Order
			var dataPOLabel = new bool?[] { _PurchaseOrder.ShowShipping, true, GetShowTaxCode(), true, true, null };

			// Six entries: due date follows ShowShipping, payment method is true, taxing scheme
			// follows GetShowTaxCode, ancillary costs and currency are true, and exchange rate
			// gets null.
			swOrderLblHider.ShowHideControls(dataPOLabel);
			swOrderCtrlHider.ShowHideControls(dataPOLabel);

			var dataP = new bool?[] { _PurchaseOrder.ShowShipping, true };

			swOrderLblHider2.ShowHideControls(dataP);
			swOrderCtrlHider2.ShowHideControls(dataP, true);
		}

		/// <summary>
		/// Refreshes the visibility of the custom fields
		/// </summary>
		private void RefreshCustomFields()
		{
			//ShowCustom Fields
			var data = new bool[] {
				_PurchaseOrder == null || _PurchaseOrder.ShowShipping,
				_PurchaseOrder == null || _PurchaseOrder.ShowShipping,
				true,
				CustomFields.Instance.PurchaseOrderCustom1,
				CustomFields.Instance.PurchaseOrderCustom2,
				CustomFields.Instance.PurchaseOrderCustom3
			};

			// Payment terms and PO number follow ShowShipping and are shown when no order is
			// loaded; location is always shown; the three custom fields follow the CustomFields
			// switches.
			customFieldsLblHider.ShowHideControls(data);
			customFieldsCtrlHider.ShowHideControls(data);
		}

		private void InitCustomFields()
		{
			// Binds the custom field settings singleton, then applies the visibility rules once.
			CustomFields customFields = CustomFields.Instance;
			this.customFieldsBindingSource.DataSource = customFields;
			RefreshCustomFields();
		}
		#endregion

		#region Product Search Handling
		/// <summary>
		/// Builds the product lookup context for a purchase order. It needs _PurchaseOrder to be
		/// set. Pricing scheme and customer are always null, location comes from the order, and a
		/// VendorId of 0 or less becomes null.
		/// </summary>
		private void GetProductContext(
			out int? pricingSchemeId,
			out int? locationId,
			out int? vendorId,
			out int? customerId,
			out CtrlDropdownHostProduct.ProductContextType type
			)
		{
			type = CtrlDropdownHostProduct.ProductContextType.PO;

			pricingSchemeId = null;

			locationId = _PurchaseOrder.LocationId;
			vendorId = _PurchaseOrder.VendorId > 0 ? _PurchaseOrder.VendorId : (int?)null;
			customerId = null;
		}
		#endregion

		/// <summary>
		/// Loads the status list, then gives all six product name columns one shared context
		/// delegate, so every lookup reads the order current at that moment.
		/// </summary>
		private void InitEntityComboBoxes()
		{
			enumPurchaseOrderStatusBindingSource.DataSource = EnumPurchaseOrderStatus.List;

			ctrlOrderStatus.ReadDataBindings();

			var pc = new CtrlDropdownHostProduct.ProductContext(GetProductContext);

			orderNameColumn.ContextInfo = pc;
			receiveNameColumn.ContextInfo = pc;
			paymentNameColumn.ContextInfo = pc;
			returnNameColumn.ContextInfo = pc;
			unstockNameColumn.ContextInfo = pc;
			swNameColumn.ContextInfo = pc;

			{
				// Vendor lookups are limited to active vendors, with EnableShow cleared.
				var dtsv = new DlgSearchVendor_SearchCriteria();

				dtsv.Show = (int)EnumActive.Enums.Active;
				dtsv.EnableShow = false;

				ctrlVendor.SearchCriteria = dtsv;
			}

			RefreshEntityComboBoxes();
		}

		/// <summary>
		/// Reloads the data sources of the order tax code, SW taxing scheme and payment terms
		/// boxes.
		/// </summary>
		private void RefreshEntityComboBoxes()
		{
			ctrlOrderTaxCode.RefreshDataSource();

			ctrlSWTaxingScheme.RefreshDataSource();
			
			ctrlPaymentTerms.RefreshDataSource();
		}
	}
}
