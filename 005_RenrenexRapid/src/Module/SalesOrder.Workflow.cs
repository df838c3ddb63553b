/*
 * Workflow logic for a sales order that moves through pick, pack, ship, invoice, return and
 * restock line lists, plus a simpler mode that fills those steps in automatically. Cached totals
 * and weight/volume estimates are recomputed from the line lists by the Update and Refresh
 * methods, which do nothing while DontUpdateTotals is set. The Enable, Show and NotEnable
 * properties combine CanEditObject, OrderStatus and the list contents to decide which actions are
 * available. The completion, payment, refund, reopen and cancel methods change OrderStatus and
 * related dates and amounts. Setting InvoicedDate or PaymentTermsId recalculates the due date.
 */
using System;
using System.Data;

using Csla;
using Csla.Validation;
using Csla.Core;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using Renrenex.Rapid.Base;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Transactions;

namespace Renrenex.Rapid.Module
{
	public partial class SalesOrder : GenSalesOrder
	{
		public bool IsInvoiceEmpty()
		{
			// Only lines that pass IsValidItem count, so a list holding only placeholder lines is
			// still reported as empty.
			return !SalesOrderInvoiceLineList.Any(x => x.IsValidItem());
		}

		public bool IsReturnEmpty()
		{
			// A return is not empty when any header value is set (extra text, a nonzero fee,
			// refund or subtotal), even if it has no valid lines.
			if (!Util.IsEmpty(ReturnExtra) ||
				this.ReturnFee != 0 ||
				this.ReturnRefunded != 0 ||
				this.ReturnSubTotal != 0)
				return false;
			return !SalesOrderReturnLineList.Any(x => x.IsValidItem());
		}

		public bool IsRestockEmpty()
		{
			return !SalesOrderRestockLineList.Any(x => x.IsValidItem());
		}

		private void RemoveNonAssignedLineItems()
		{
			// Each query is copied with ToArray before removal so the list is not changed while
			// its own query is being enumerated.
			foreach (var item in SalesOrderLineList.Where(x => x.ProdId <= 0).ToArray())
			{
				SalesOrderLineList.Remove(item);
			}

			foreach (var item in SalesOrderPickLineList.Where(x => x.ProdId <= 0).ToArray())
			{
				SalesOrderPickLineList.Remove(item);
			}

			foreach (var item in SalesOrderPackLineList.Where(x => x.ProdId <= 0).ToArray())
			{
				SalesOrderPackLineList.Remove(item);
			}

			// Ship lines have no product, so they are kept or dropped by whether they list any
			// container numbers.
			foreach (var item in SalesOrderShipLineList.Where(x => string.IsNullOrEmpty(x.ContainerNumbersString)).ToArray())
			{
				SalesOrderShipLineList.Remove(item);
			}

			foreach (var item in SalesOrderInvoiceLineList.Where(x => x.ProdId <= 0).ToArray())
			{
				SalesOrderInvoiceLineList.Remove(item);
			}

			foreach (var item in SalesOrderReturnLineList.Where(x => x.ProdId <= 0).ToArray())
			{
				SalesOrderReturnLineList.Remove(item);
			}

			foreach (var item in SalesOrderRestockLineList.Where(x => x.ProdId <= 0).ToArray())
			{
				SalesOrderRestockLineList.Remove(item);
			}
		}

		public decimal TotalOrderedQuantities { get { return _TotalOrderedQuantities; } }
		public void UpdateTotalOrderedQuantities()
		{
			if (DontUpdateTotals)
				return;
			// Lines whose ProdId the item cache does not report as a product are left out, so this
			// can be lower than the sum of all line quantities.
			decimal value = SalesOrderLineList.Where(x => ItemCacheListManager.Instance.IsProduct(x.ProdId)).Sum(x => x.Quantity);
			// Change notification is raised only when the value actually differs.
			if (this._TotalOrderedQuantities != value)
			{
				this._TotalOrderedQuantities = value;
				NonPersistentPropertyHasChanged("TotalOrderedQuantities");
			}
		}

		public decimal TotalPickedQuantities { get { return _TotalPickedQuantities; } }
		public void UpdateTotalPickedQuantities()
		{
			if (DontUpdateTotals)
				return;
			// Unlike the ordered total, every pick line is summed with no product filter.
			decimal value = SalesOrderPickLineList.Sum(x => x.Quantity);
			if (this._TotalPickedQuantities != value)
			{
				this._TotalPickedQuantities = value;
				NonPersistentPropertyHasChanged("TotalPickedQuantities");
			}
		}

		// public property
		public string EstimatedWeightDisplay
		{
			get { return _EstimatedMetrics == null ? "" : _EstimatedMetrics.EstimatedWeightDisplay; }
		}
		// public property
		public string EstimatedVolumeDisplay
		{
			get { return _EstimatedMetrics == null ? "" : _EstimatedMetrics.EstimatedVolumeDisplay; }
		}
		public EstimatedMetrics EstimatedMetrics
		{
			get { return _EstimatedMetrics; }
			set 
			{
				// Both sides are compared through their display strings, with a null metrics
				// object treated as an empty string, so swapping in an object with identical
				// displays raises no notification.
				bool propertyHasChangedWeight = (value == null ? "" : value.EstimatedWeightDisplay) != (_EstimatedMetrics == null ? "" : _EstimatedMetrics.EstimatedWeightDisplay);
				bool propertyHasChangedVolume = (value == null ? "" : value.EstimatedVolumeDisplay) != (_EstimatedMetrics == null ? "" : _EstimatedMetrics.EstimatedVolumeDisplay);
				_EstimatedMetrics = value;
				if(propertyHasChangedWeight)
					PropertyHasChanged("EstimatedWeightDisplay");
				if (propertyHasChangedVolume)
					PropertyHasChanged("EstimatedVolumeDisplay");
			}
		}

		public bool AllowRefreshEstimatedWeightDisplay { get { return _AllowRefreshEstimatedWeightDisplay; } set { _AllowRefreshEstimatedWeightDisplay = value; } }

		public void RefreshEstimatedMetricsDisplay()
		{
			if (DontUpdateTotals)
				return;
			if (!_AllowRefreshEstimatedWeightDisplay)
				return;
			// Before anything is packed the estimate comes from the ordered lines; once any pack
			// line exists it is built container by container.
			EstimatedMetrics = (SalesOrderPackLineList.Count == 0) ? EstimateMetricsFromOrder() : EstimateMetricsForPackedContainers();
		}

		private EstimatedMetrics EstimateMetricsForPackedContainers()
		{
			bool weightWarning = false, volumeWarning = false;

			// Pack lines without a container number, invalid lines and service lines are left out
			// of the box estimates.
			var validPackedLineItems = SalesOrderPackLineList.Where(x => x.IsValidItem() && !string.IsNullOrEmpty(x.ContainerNumber) && !x.IsService());
			// Boxes are ordered by container number as strings, so "10" is listed before "2".
			var groups = validPackedLineItems.GroupBy(x => x.ContainerNumber).OrderBy(x => x.Key);
			double totalWeight = 0;
			double totalVolume = 0;
			List<string> boxesWeight = new List<string>();
			List<string> boxesVolume = new List<string>();
			// For two boxes weighing 3.0 and 4.5, totalWeight ends at 7.5, and a warning on either
			// box sets the overall warning flag. With no boxes the totals are zero and the lists
			// are empty.
			foreach (var boxItems in groups)
			{
				var boxMetrics = EstimatedMetricsLibrary.EstimateMetrics(boxItems.Cast<IObjectWithItemAndQuantity>());
				boxesWeight.Add(string.Format("Box {0} Weight: {1}", boxItems.Key, boxMetrics.EstimatedWeightDisplay));
				boxesVolume.Add(string.Format("Box {0} Volume: {1}", boxItems.Key, boxMetrics.EstimatedVolumeDisplay));
				weightWarning |= boxMetrics.EstimatedWeightWarning;
				volumeWarning |= boxMetrics.EstimatedVolumeWarning;
				totalWeight += boxMetrics.TotalWeight;
				totalVolume += boxMetrics.TotalVolume;
			}
			return new EstimatedMetrics()
			{
				TotalWeight = totalWeight,
				TotalVolume = totalVolume,
				EstimatedWeightByContainerDisplay = boxesWeight,
				EstimatedVolumeByContainerDisplay = boxesVolume,
				EstimatedWeightWarning = weightWarning,
				EstimatedVolumeWarning = volumeWarning
			};
		}

		private EstimatedMetrics EstimateMetricsFromOrder()
		{
			return EstimatedMetricsLibrary.EstimateMetrics(this.SalesOrderLineList.Cast<IObjectWithItemAndQuantity>());
		}

		public decimal TotalOrderWeight
		{
			get
			{
				// A missing item weight counts as zero. A line of 4 units at 2.5 each adds 10 to
				// the total.
				return SalesOrderLineList.Sum(x => (x.ItemWeight() ?? 0) * x.Quantity);
			}
		}

		public int TotalPackedContainers { get { return _TotalPackedContainers; } }
		public void UpdateTotalPackedContainers()
		{
			if (DontUpdateTotals)
				return;
			// Distinct counts each container number once; lines with no container number together
			// count as a single value.
			int value = SalesOrderPackLineList.Select(x => x.ContainerNumber).Distinct().Count();
			if (this._TotalPackedContainers != value)
			{
				this._TotalPackedContainers = value;
				NonPersistentPropertyHasChanged("TotalPackedContainers");
			}
		}

		public int TotalShippedContainers { get { return _TotalShippedContainers; } }
		public void UpdateTotalShippedContainers()
		{
			if (DontUpdateTotals)
				return;
			// Container numbers are gathered across all ship lines, so a container listed on two
			// ship lines counts once.
			int value = SalesOrderShipLineList.SelectMany(x => x.SalesOrderShipContainerList.Select(y => y.ContainerNumber)).Distinct().Count();
			if (this._TotalShippedContainers != value)
			{
				this._TotalShippedContainers = value;
				NonPersistentPropertyHasChanged("TotalShippedContainers");
			}
		}

		public override SmartDate? InvoicedDate
		{
			get
			{
				return base.InvoicedDate;
			}
			set
			{
				// The due date is recalculated after the base value changes and before the
				// notification, so listeners see the new due date.
				if (base.InvoicedDate != value)
				{
					base.InvoicedDate = value;
					UpdateCalculatedDueDate();
					PropertyHasChanged();
				}
			}
		}

		public override int? PaymentTermsId
		{
			get
			{
				return base.PaymentTermsId;
			}
			set
			{
				if (base.PaymentTermsId != value)
				{
					base.PaymentTermsId = value;
					UpdateCalculatedDueDate();
					PropertyHasChanged();
				}
			}
		}

		public void UpdateCalculatedDueDate()
		{
			// With manual invoicing, a due date that has already been entered is kept. With
			// AutoInvoice the due date is always recalculated.
			if (!AutoInvoice && !Util.IsEmpty(DueDate))
				return;
			// A null term id compares false with <= 0, so the HasValue check is what catches the
			// null case.
			if (_PaymentTermsId <= 0 || !_PaymentTermsId.HasValue)
				return;
			if (Util.IsEmpty(InvoicedDate))
				return;
			PaymentTermsCacheObject i = PaymentTermsCacheListManager.Instance.GetObject(_PaymentTermsId.Value);
			// The due date is the invoice day with the time dropped plus the term's DaysDue, so
			// DaysDue 30 gives a date 30 days after invoicing.
			DueDate = new SmartDate(InvoicedDate.Value.Date.AddDays(i.DaysDue));
		}

		// public property
		public bool EnableSWComplete
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool EnableSWPaid
		{
			get
			{
				if (CanEditObject())
					return GetCanPayOrderSW();
				return false;
			}
		}

		// public property
		public bool EnableCompleteOrderAndPay
		{
			get
			{
				// Unlike most Enable flags, this one does not check CanEditObject. It is true
				// while the order is not completed or while a payment is still possible.
				return (!IsCompleted() || GetCanPayOrder());
			}
		}

		public bool SWCompleteOrderAndPay()
		{
			// Completes the order first if needed. A failed completion stops the process and
			// returns false, and nothing is paid.
			if (!IsCompleted())
			{
				if (!SWCompleteOrder())
					return false;
			}
			// Having no balance to pay counts as success once completion has gone through.
			if (!GetCanPayOrderSW())
				return true;
			return PayOrder();
		}

		// public property
		public bool EnableComplete
		{
			get
			{
				if (CanEditObject())
				{
					if (this.GetCanCompleteOrder())
					{
						if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		// public property
		public bool EnableNoShippingComplete
		{
			get
			{
				if (CanEditObject())
				{
					// GetCanCompleteOrderNoShipping always returns true, so this reduces to edit
					// permission plus an Open or InProgress status.
					if (this.GetCanCompleteOrderNoShipping())
					{
						if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		public bool ShowNoShippingComplete
		{
			get
			{
				// Offered only in full workflow when the shipping section is hidden.
				return IsFullWorkflow && !ShowShipping;
			}
		}

		// public property
		public bool EnablePaid
		{
			get
			{
				if (CanEditObject())
					return GetCanPayOrderFW();
				return false;
			}
		}

		// public property
		public bool EnableRefund
		{
			get
			{
				if (CanEditObject())
				{
					if (this.GetCanRefundOrder())
					{
						// Refund requires goods to have gone out: FullyShipped, Invoiced or Paid.
						if (OrderStatus == (int)EnumSalesOrderStatus.Enums.FullyShipped || OrderStatus == (int)EnumSalesOrderStatus.Enums.Invoiced || OrderStatus == (int)EnumSalesOrderStatus.Enums.Paid)
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		// public property
		public bool ShowSplitOrder
		{
			get
			{
				return OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress;
			}
		}

		// public property
		public bool EnableSplitOrderByPicked
		{
			get
			{
				if (CanEditObject())
				{
					if (IsPickEmpty() == false)
					{
						if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		// public property
		public bool EnableEditOrder
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote || OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditOrder
		{
			get
			{
				return EnableEditOrder == false;
			}
		}

		// public property
		public bool EnableEditPick
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditPick
		{
			get
			{
				return EnableEditPick == false;
			}
		}

		// public property
		public bool EnableEditPack
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditPack
		{
			get
			{
				return EnableEditPack == false;
			}
		}

		// public property
		public bool EnableEditShip
		{
			get
			{
				if (CanEditObject())
				{
					// Shipping stays editable after the order is FullyShipped or Invoiced, but not
					// once it is Paid.
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress || OrderStatus == (int)EnumSalesOrderStatus.Enums.FullyShipped || OrderStatus == (int)EnumSalesOrderStatus.Enums.Invoiced)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditShip
		{
			get
			{
				return EnableEditShip == false;
			}
		}

		// public property
		public bool EnableEditAutoShip
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditAutoShip
		{
			get
			{
				return EnableEditAutoShip == false;
			}
		}

		// public property
		public bool EnableEditInvoiceFreight
		{
			get
			{
				if (CanEditObject())
				{
					// Invoice freight depends only on permission and manual invoicing, not on
					// order status.
					if (!AutoInvoice)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditInvoiceFreight
		{
			get
			{
				return EnableEditInvoiceFreight == false;
			}
		}

		// public property
		public bool EnableEditInvoice
		{
			get
			{
				if (CanEditObject())
				{
					if (!AutoInvoice)
					{
						// Manual invoices stay editable through Paid, which is one status further
						// than shipping.
						if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress || OrderStatus == (int)EnumSalesOrderStatus.Enums.FullyShipped || OrderStatus == (int)EnumSalesOrderStatus.Enums.Invoiced || OrderStatus == (int)EnumSalesOrderStatus.Enums.Paid)
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditInvoice
		{
			get
			{
				return EnableEditInvoice == false;
			}
		}

		// public property
		public bool EnableEditReturn
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.FullyShipped || OrderStatus == (int)EnumSalesOrderStatus.Enums.Invoiced || OrderStatus == (int)EnumSalesOrderStatus.Enums.Paid)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditReturn
		{
			get
			{
				return EnableEditReturn == false;
			}
		}

		// public property
		public bool EnableEditRestock
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.FullyShipped || OrderStatus == (int)EnumSalesOrderStatus.Enums.Invoiced || OrderStatus == (int)EnumSalesOrderStatus.Enums.Paid)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditRestock
		{
			get
			{
				return EnableEditRestock == false;
			}
		}

		// public property
		public bool EnableRestockAll
		{
			get
			{
				if (EnableEditRestock)
				{
					// True only when at least one restock line is still pending; an empty restock
					// list gives false.
					foreach (var i in SalesOrderRestockLineList)
					{
						if (i.HasRestocked == false)
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		// public property
		public bool EnableEditSWOrder
		{
			get
			{
				if (CanEditObject())
				{
					if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote || OrderStatus == (int)EnumSalesOrderStatus.Enums.Open || OrderStatus == (int)EnumSalesOrderStatus.Enums.InProgress)
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool NotEnableEditSWOrder
		{
			get
			{
				return EnableEditSWOrder == false;
			}
		}

		// public property
		public bool ShowConvertToOrder
		{
			get
			{
				if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote)
					return true;
				return false;
			}
		}

		// public property
		public bool EnableConvertToOrder
		{
			get
			{
				if (CanEditObject())
				{
					// A new quote qualifies only after it has unsaved changes.
					if (IsNew == false || IsDirty)
					{
						return OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote;
					}
				}
				return false;
			}
		}

		// public property
		public bool ShowCancelOrder
		{
			get
			{
				return IsNew == false && (OrderStatus != (int)EnumSalesOrderStatus.Enums.Quote);
			}
		}

		// public property
		public bool EnableCancelOrder
		{
			get
			{
				if (CanEditObject())
				{
					if (IsNew == false && (OrderStatus != (int)EnumSalesOrderStatus.Enums.Quote))
					{
						return true;
					}
				}
				return false;
			}
		}

		// public property
		public bool ShowCancelInvoice
		{
			get
			{
				return IsNew == false && IsStandAloneInvoice;
			}
		}

		// public property
		public bool EnableCancelInvoice
		{
			get
			{
				if (CanEditObject())
				{
					if (IsNew == false && IsStandAloneInvoice)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool GetCanPayOrderSW()
		{
			if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Cancelled) return false;
			// Any nonzero balance allows payment in the simple workflow, including a negative one.
			if (SWBalance == 0) return false;
			return true;
		}

		public bool GetCanPayOrder()
		{
			if (IsFullWorkflow)
				return GetCanPayOrderFW();
			return GetCanPayOrderSW();
		}

		public bool GetCanPayOrderFW()
		{
			if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Cancelled) return false;
			// Full workflow payment needs at least one invoice line and a nonzero InvoiceBalance.
			if (SalesOrderInvoiceLineList.Count > 0 && InvoiceBalance != 0)
				return true;
			return false;
		}

		public bool GetCanRefundOrder()
		{
			if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Cancelled) return false;
			// Refund needs return lines and a nonzero ReturnCredit.
			if (SalesOrderReturnLineList.Count > 0 && ReturnCredit != 0)
				return true;
			return false;
		}

		public bool GetCanCompleteOrder()
		{
			return GetCanCompleteOrder(false);
		}

		public bool GetCanCompleteOrderNoShipping()
		{
			return true;
		}

		public bool GetCanCompleteOrder(bool checkForShipped)
		{
			// Refreshes the cached shipped-container count first, which can raise a change
			// notification as a side effect.
			UpdateTotalShippedContainers();
			// Completion requires two things: the packed and shipped container sets must match,
			// and each picked product must be fully packed.
			if (this.TotalPackedContainersEqualsTotalShippedContainers(checkForShipped))
			{
				if (this.TotalPackedQtyGTETotalPickedQty())
				{
					return true;
				}
			}
			return false;
		}

		private bool TotalPackedContainersEqualsTotalShippedContainers(bool checkForShipped)
		{
			// Container numbers are collected from both sides, and the order is completable only
			// when each set contains the other. Two empty sets match.
			HashedSet<string> totalPackedContainerNumbers = new HashedSet<string>(),
				totalShippedContainerNumbers = new HashedSet<string>();
			foreach (SalesOrderPackLine i in SalesOrderPackLineList)
			{
				totalPackedContainerNumbers.Add(i.ContainerNumber);
			}
			foreach (SalesOrderShipLine i in SalesOrderShipLineList)
			{
				// When checkForShipped is set, a single ship line that has not shipped fails the
				// check straight away.
				if (checkForShipped && !i.IsShipped)
					return false;
				foreach (SalesOrderShipContainer j in i.SalesOrderShipContainerList)
				{
					totalShippedContainerNumbers.Add(j.ContainerNumber);
				}
			}
			foreach (string i in totalPackedContainerNumbers)
			{
				if (!totalShippedContainerNumbers.Contains(i))
					return false;
			}
			foreach (string i in totalShippedContainerNumbers)
			{
				if (!totalPackedContainerNumbers.Contains(i))
					return false;
			}
			return true;
		}

		public bool TotalPackedQtyGTETotalPickedQty()
		{
			Dictionary<int, decimal> pickedqty = new Dictionary<int, decimal>(),
				packedqty;
			foreach (SalesOrderPickLine i in SalesOrderPickLineList)
			{
				if (!pickedqty.ContainsKey(i.ProdId))
				{
					pickedqty.Add(i.ProdId, 0);
				}
				pickedqty[i.ProdId] += i.Quantity;
			}
			packedqty = new Dictionary<int, decimal>();
			foreach (SalesOrderPackLine i in SalesOrderPackLineList)
			{
				if (!packedqty.ContainsKey(i.ProdId))
				{
					packedqty.Add(i.ProdId, 0);
				}
				packedqty[i.ProdId] += i.Quantity;
			}
			// Only picked products are checked, so extra packed products do not matter. If product
			// 5 is picked as 3 + 2 = 5 but packed as 4, the result is false.
			foreach (int i in pickedqty.Keys)
			{
				decimal j = 0;
				// A product that was picked but never packed keeps j at 0 and therefore fails.
				packedqty.TryGetValue(i, out j);
				if (j < pickedqty[i])
				{
					return false;
				}
			}
			return true;
		}

		public bool PayOrder()
		{
			// Full workflow pays the invoice total. The simple workflow first switches to
			// auto-invoicing, if the order is not yet Invoiced, and then pays the order total.
			if (IsFullWorkflow)
			{
				AmountPaid = InvoiceTotal;
			}
			else
			{
				if (OrderStatus != (int)EnumSalesOrderStatus.Enums.Invoiced)
				{
					AutoInvoice = true;
					UpdateAutoInvoice();
				}
				AmountPaid = OrderTotal;
			}
			// An existing payment date is kept; only an empty one is stamped with the current
			// time. The method always returns true.
			if (this.DatePaid == null || this.DatePaid.Value.IsEmpty)
			{
				this.DatePaid = new SmartDate(DateTime.Now);
			}
			return true;
		}

		public bool RefundOrder()
		{
			// The refund is the return total less the fee, so a return total of 100 with a fee of
			// 15 gives 85.
			ReturnRefunded = ReturnTotal - ReturnFee;
			if (ReturnDate == null || ReturnDate.Value.IsEmpty)
			{
				ReturnDate = new SmartDate(DateTime.Now);
			}
			return true;
		}

		public bool SWCompleteOrder()
		{
			// The quick steps run in pick, pack, ship order, since each step works from the
			// previous step's lines. An invoice is created only when AutoInvoice is set.
			QuickPick();
			QuickPack();
			QuickShip();
			if (AutoInvoice)
			{
				QuickInvoice();
			}
			return CompleteOrder();
		}

		/// <summary>
		/// Same sequence as SWCompleteOrder but without the invoice step.
		/// </summary>
		public bool CompleteOrderNoShipping()
		{
			QuickPick();
			QuickPack();
			QuickShip();
			return CompleteOrder();
		}

		public bool CompleteOrder()
		{
			//Ship out all containers
			ShipOutAll();

			if (!GetCanCompleteOrder())
				ApplicationFlowException.ThrowNewApplicationFlowException("The user should be able to complete the order because complete will implicitly ship out all the containers.");

			OrderStatus = (int)EnumSalesOrderStatus.Enums.FullyShipped;
			// An empty invoice date is set to now, and its setter already recalculates the due
			// date. The explicit call below also covers an invoice date that was set earlier.
			if (Util.IsEmpty(InvoicedDate))
			{
				InvoicedDate = new SmartDate(DateTime.Now);
			}
			UpdateCalculatedDueDate();
			return true;
		}

		public void ShipOutAll()
		{
			foreach (SalesOrderShipLine i in SalesOrderShipLineList)
			{
				if (!i.IsShipped)
				{
					i.ShipOutNow();
				}
			}
		}

		public void RestockAll()
		{
			foreach (SalesOrderRestockLine i in SalesOrderRestockLineList)
			{
				if (!i.HasRestocked)
				{
					i.RestockNow();
				}
			}
		}

		public bool GetCanReopenOrCancelOrder()
		{
			if (IsNew)
				return false;
			if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote)
				return false;
			return true;
		}

		public bool ReopenOrCancelOrder()
		{
			if (GetCanReopenOrCancelOrder() == false)
				return false;
			// A cancelled order is reopened with its data kept. An untouched order is cancelled.
			// An order with any processing is reopened and all of its processing is cleared.
			if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Cancelled)
			{
				ReopenCancelledOrder();
			}
			else if (IsOrderUnprocessed())
			{
				CancelOrder();
			}
			else
			{
				ReopenOrder();
			}
			return true;
		}

		public bool IsOrderUnprocessed()
		{
			// Each processing stage must be empty. The return check also looks at the return
			// header amounts.
			if (!IsPickEmpty()) return false;
			if (!IsPackEmpty()) return false;
			if (!IsShipEmpty()) return false;
			if (!IsReturnEmpty()) return false;
			if (!IsRestockEmpty()) return false;
			return true;
		}

		private void CancelOrder()
		{
			ClearOrderProcessing();
			this.OrderStatus = (int)EnumSalesOrderStatus.Enums.Cancelled;
		}

		private void ReopenOrder()
		{
			ClearOrderProcessing();
			OrderStatus = (int)EnumSalesOrderStatus.Enums.Open;
		}

		private void ReopenCancelledOrder()
		{
			// Unlike ReopenOrder, the processing lists and amounts are left as they are.
			OrderStatus = (int)EnumSalesOrderStatus.Enums.Open;
		}

		public bool GetCanCancelInvoice()
		{
			return IsNew == false && IsStandAloneInvoice;
		}

		private void ClearOrderProcessing()
		{
			// Refresh is turned off so RefreshEstimatedMetricsDisplay returns early while the
			// lists are being cleared. It is turned back on and run once at the end.
			AllowRefreshEstimatedWeightDisplay = false;
			SalesOrderPickLineList.Clear();
			SalesOrderPackLineList.Clear();
			SalesOrderShipLineList.Clear();
			SalesOrderInvoiceLineList.Clear();
			SalesOrderReturnLineList.Clear();
			SalesOrderRestockLineList.Clear();
			ReturnDate = null;
			ReturnExtra = null;
			ReturnFee = 0;
			ReturnRefunded = 0;
			AmountPaid = 0;
			InvoiceExtra = null;
			InvoicedDate = null;
			// DueDate is cleared after InvoicedDate, so any due date recalculated by the
			// InvoicedDate setter is overwritten.
			DueDate = null;
			DatePaid = null;
			PaymentMethod = string.Empty;
			// With all invoice lines gone, a manual invoice's total is rebuilt from the line
			// aggregate, while auto-invoicing regenerates the invoice.
			if (!AutoInvoice)
			{
				UpdateInvoiceTotalWithLineAggregate();
			}
			else
			{
				UpdateAutoInvoice();
			}

			AllowRefreshEstimatedWeightDisplay = true;
			RefreshEstimatedMetricsDisplay();
		}

		public void ConvertQuoteToOrder()
		{
			// A quote receives its order number only when it is converted, through
			// CmdGetSalesOrderNumber, and then becomes Open.
			OrderNumber = CmdGetSalesOrderNumber.GetSalesOrderNumber();
			OrderStatus = (int)EnumSalesOrderStatus.Enums.Open;
		}

	}
}
