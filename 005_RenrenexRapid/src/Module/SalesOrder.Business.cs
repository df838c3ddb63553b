/*
 * Keeps a sales order's derived, bindable properties in step with its own fields and its line
 * lists, and fills the pick, pack and ship lists from what is still outstanding. The property and
 * list handlers turn a change in a source field or list into change notices for the dependent
 * enable/show flags, and on add or delete they ask the parent order to recompute totals. QuickShip
 * calls QuickPack when nothing is packed, and QuickPack calls QuickPick when nothing is picked, so
 * one call can run the whole chain. Each quick method turns off list events and sets
 * DontUpdateTotals while it adds lines, then clears the flag, recomputes all totals once and
 * resets the list's bindings.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Csla;
using System.Transactions;
using Csla.Security;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Sales Order (root object).
	/// </summary>
	public partial class SalesOrder : GenSalesOrder
	{
		
		#region Add/attach event handlers for our Children
		
		/// <summary>
		/// Error checking/processing necessary when a property changed.
		/// </summary>
		/// <returns></returns>
		protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			// Nothing is stored here: each watched property name is mapped to the derived
			// properties whose values depend on it, so that bound controls re-read them.
			return delegate(Object sender, PropertyChangedEventArgs e) {
                // Validity, newness, order status and standalone-invoice mode feed the enable and
                // show flags of every workflow stage, so all of those flags are announced
                // together.
                if (e.PropertyName == "IsValid" || e.PropertyName == "IsNew" || e.PropertyName == "OrderStatus" || e.PropertyName=="IsStandaloneInvoice")
				{
					//ButtonEnback bind
					NonPersistentPropertyHasChanged("BttnCompleteVisible");

					NonPersistentPropertyHasChanged("EnableEditOrder");
					NonPersistentPropertyHasChanged("EnableEditPick");
					NonPersistentPropertyHasChanged("EnableEditPack");
					NonPersistentPropertyHasChanged("EnableEditShip");
					NonPersistentPropertyHasChanged("EnableEditInvoice");
					NonPersistentPropertyHasChanged("EnableEditReturn");
					NonPersistentPropertyHasChanged("EnableEditRestock");
					NonPersistentPropertyHasChanged("EnableEditSWOrder");

					NonPersistentPropertyHasChanged("NotEnableEditOrder");
					NonPersistentPropertyHasChanged("NotEnableEditPick");
					NonPersistentPropertyHasChanged("NotEnableEditPack");
					NonPersistentPropertyHasChanged("NotEnableEditShip");
					NonPersistentPropertyHasChanged("NotEnableEditInvoice");
					NonPersistentPropertyHasChanged("NotEnableEditReturn");
					NonPersistentPropertyHasChanged("NotEnableEditRestock");
					NonPersistentPropertyHasChanged("NotEnableEditSWOrder");
					NonPersistentPropertyHasChanged("EnableRestockAll");
					NonPersistentPropertyHasChanged("ShowConvertToOrder");
                    NonPersistentPropertyHasChanged("EnableConvertToOrder");
                    NonPersistentPropertyHasChanged("ShowCancelOrder");
                    NonPersistentPropertyHasChanged("EnableCancelOrder");
					NonPersistentPropertyHasChanged("ShowCancelInvoice");
                    NonPersistentPropertyHasChanged("EnableCancelInvoice");

                    NonPersistentPropertyHasChanged("EnableComplete");
                    NonPersistentPropertyHasChanged("EnableSWComplete");
                    NonPersistentPropertyHasChanged("ShowSplitOrder");
                    NonPersistentPropertyHasChanged("EnableSplitOrderByPicked");
                    NonPersistentPropertyHasChanged("EnableNoShippingComplete");
                    NonPersistentPropertyHasChanged("ShowNoShippingComplete");
				}

                // EnablePaid is the one flag announced when the invoice balance changes.
                if (e.PropertyName == "InvoiceBalance")
                {
                    NonPersistentPropertyHasChanged("EnablePaid");
                }

                // SWBalance is announced when either of these two inputs changes.
                if (e.PropertyName == "AmountPaid" || e.PropertyName == "OrderTotal" )
                {
                    NonPersistentPropertyHasChanged("SWBalance");
                }

				// The invoice and invoice-freight edit flags are announced before
				// UpdateAutoInvoice runs.
				if(e.PropertyName == "AutoInvoice")
                {
                    NonPersistentPropertyHasChanged("EnableEditInvoice");
                    NonPersistentPropertyHasChanged("NotEnableEditInvoice");
                    NonPersistentPropertyHasChanged("EnableEditInvoiceFreight");
                    NonPersistentPropertyHasChanged("NotEnableEditInvoiceFreight");
					UpdateAutoInvoice();
				}

                // These two flags are also announced in the status block above; here they follow
                // the workflow and shipping switches as well.
                if (e.PropertyName == "IsFullWorkflow" || e.PropertyName == "ShowShipping")
                {
                    NonPersistentPropertyHasChanged("EnableNoShippingComplete");
                    NonPersistentPropertyHasChanged("ShowNoShippingComplete");
                }


                // Moving the order to another location triggers UpdateInventoryStatus.
                if (e.PropertyName == "LocationId")
                    UpdateInventoryStatus();

            };
		}

        /// <summary>
        /// Turning shipping on copies the billing address into the shipping address. Turning it off
        /// leaves the shipping address as it is.
        /// </summary>
        public override bool ShowShipping
        {
            get { return base.ShowShipping; }
            set
            {
                // Setting the same value again does nothing, so an address the user has already
                // edited is not overwritten.
                if (base.ShowShipping != value)
                {
                    base.ShowShipping = value;
                    if(value)
                    {
                        ShippingAddress = BillingAddress;
                    }
                }
            }
        }

		/// <summary>
		/// Returns the proper listchanged eventhandler depending on date
		/// </summary>
		/// <returns></returns>
		protected override ListChangedEventHandler DoSalesOrderLineListChangedHandler()
		{
			// An ItemChanged event with no PropertyDescriptor is handled like a whole-list change.
			// Casting sender means this handler must only be attached to a SalesOrderLineList, or
			// the cast throws InvalidCastException.
			return delegate(Object sender, System.ComponentModel.ListChangedEventArgs e){
             
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor==null || e.PropertyDescriptor.Name == "ProdId")))
				{
					//binded property
					NonPersistentPropertyHasChanged("SalesOrderLineList");
				}
				
				// The order total is recomputed only when a line is added or deleted; edits to an
				// existing line do not reach it through this handler.
				if(e.ListChangedType == ListChangedType.ItemAdded ||
				   e.ListChangedType == ListChangedType.ItemDeleted)
				{
					((SalesOrderLineList) sender).ParentSalesOrder.UpdateOrderTotalWithLineAggregate();
				}
				// The ordered-quantity totals follow the same add/delete rule as the order total.
				if(e.ListChangedType == ListChangedType.ItemAdded ||
				   e.ListChangedType == ListChangedType.ItemDeleted)
				{
					((SalesOrderLineList) sender).ParentSalesOrder.UpdateTotalOrderedQuantities();
				}
				
				
				// Estimated metrics also react to QuantityStruct edits, not only to product
				// changes.
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged &&  
				     (e.PropertyDescriptor==null ||
				      e.PropertyDescriptor.Name == "QuantityStruct" ||
				      e.PropertyDescriptor.Name == "ProdId"
				     )
				    )
				   )
				{
					((SalesOrderLineList) sender).ParentSalesOrder.RefreshEstimatedMetricsDisplay();
				}
			};
		}
		
		/// <summary>
		/// Returns the proper listchanged eventhandler depending on date
		/// </summary>
		/// <returns></returns>
		protected override ListChangedEventHandler DoSalesOrderPickLineListChangedHandler()
		{
			// Handles events from the pick list; EnableSplitOrderByPicked depends on the picked
			// lines, so it is announced with the list.
			return delegate(Object sender, System.ComponentModel.ListChangedEventArgs e){
             
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor==null || e.PropertyDescriptor.Name == "ProdId")))
				{
					//binded property
					NonPersistentPropertyHasChanged("SalesOrderPickLineList");
                    NonPersistentPropertyHasChanged("EnableSplitOrderByPicked");
				}
				if(e.ListChangedType == ListChangedType.ItemAdded ||
				   e.ListChangedType == ListChangedType.ItemDeleted)
				{
					((SalesOrderPickLineList) sender).ParentSalesOrder.UpdateTotalPickedQuantities();
				}
				
			};
		}
		
		/// <summary>
		/// Returns the proper listchanged eventhandler depending on date
		/// </summary>
		/// <returns></returns>
		protected override ListChangedEventHandler DoSalesOrderPackLineListChangedHandler()
		{
			// Unlike the other list handlers, this one refreshes estimated metrics on every
			// pack-list event, whatever its type. Container totals are recomputed only on add or
			// delete.
			return delegate(Object sender, System.ComponentModel.ListChangedEventArgs e){
             
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor==null || e.PropertyDescriptor.Name == "ProdId"))
				   )
				{
					//binded property
					NonPersistentPropertyHasChanged("SalesOrderPackLineList");
				}
				
				((SalesOrderPackLineList) sender).ParentSalesOrder.RefreshEstimatedMetricsDisplay();
				
				if(e.ListChangedType == ListChangedType.ItemAdded ||
				   e.ListChangedType == ListChangedType.ItemDeleted)
				{
					((SalesOrderPackLineList) sender).ParentSalesOrder.UpdateTotalPackedContainers();
				}
			};
		}
		
		/// <summary>
		/// Returns the proper listchanged eventhandler depending on date
		/// </summary>
		/// <returns></returns>
		protected override ListChangedEventHandler DoSalesOrderShipLineListChangedHandler()
		{
			// On the ship list, edits to ContainerNumbersString are what count, and EnableComplete
			// is announced along with the list.
			return delegate(Object sender, System.ComponentModel.ListChangedEventArgs e){
             
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor==null || e.PropertyDescriptor.Name == "ContainerNumbersString")))
				{
					//binded property
					NonPersistentPropertyHasChanged("SalesOrderShipLineList");
				    NonPersistentPropertyHasChanged("EnableComplete");
				}
                if(e.ListChangedType == ListChangedType.ItemAdded ||
				   e.ListChangedType == ListChangedType.ItemDeleted)
				{
					((SalesOrderShipLineList) sender).ParentSalesOrder.UpdateTotalShippedContainers();
				}
				
			};
		}
		
		/// <summary>
		/// Returns the proper listchanged eventhandler depending on date
		/// </summary>
		/// <returns></returns>
		protected override ListChangedEventHandler DoSalesOrderInvoiceLineListChangedHandler()
		{
			// Invoice-line changes also affect whether the order can be marked paid or split by
			// picked lines.
			return delegate(Object sender, System.ComponentModel.ListChangedEventArgs e){
             
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor==null || e.PropertyDescriptor.Name == "ProdId")))
				{
					//binded property
					NonPersistentPropertyHasChanged("SalesOrderInvoiceLineList");
                    NonPersistentPropertyHasChanged("EnablePaid");
                    NonPersistentPropertyHasChanged("EnableSplitOrderByPicked");
				}
				if(e.ListChangedType == ListChangedType.ItemAdded ||
				   e.ListChangedType == ListChangedType.ItemDeleted)
				{
					((SalesOrderInvoiceLineList) sender).ParentSalesOrder.UpdateInvoiceTotalWithLineAggregate();
				}
				
			};
		}
		
		/// <summary>
		/// Returns the proper listchanged eventhandler depending on date
		/// </summary>
		/// <returns></returns>
		protected override ListChangedEventHandler DoSalesOrderReturnLineListChangedHandler()
		{
			// The return total is recomputed on add or delete only.
			return delegate(Object sender, System.ComponentModel.ListChangedEventArgs e){
             
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor==null || e.PropertyDescriptor.Name == "ProdId"))
				   )
				{
					//binded property
					NonPersistentPropertyHasChanged("SalesOrderReturnLineList");
				}

				if(e.ListChangedType == ListChangedType.ItemAdded ||
				   e.ListChangedType == ListChangedType.ItemDeleted )
				{
					((SalesOrderReturnLineList) sender).ParentSalesOrder.UpdateReturnTotalWithLineAggregate();
				}
				
			};
		}
		
		/// <summary>
		/// Returns the proper listchanged eventhandler depending on date
		/// </summary>
		/// <returns></returns>
		protected override ListChangedEventHandler DoSalesOrderRestockLineListChangedHandler()
		{
			// Toggling HasRestocked on a line changes whether EnableRestockAll applies.
			return delegate(Object sender, System.ComponentModel.ListChangedEventArgs e){
             
				if (e.ListChangedType == ListChangedType.ItemAdded ||
				    e.ListChangedType == ListChangedType.ItemDeleted ||
				    e.ListChangedType == ListChangedType.Reset ||
				    (e.ListChangedType == ListChangedType.ItemChanged && (e.PropertyDescriptor==null ||
				    		e.PropertyDescriptor.Name == "ProdId" || e.PropertyDescriptor.Name == "HasRestocked")
				    )
				   )
				{
					//binded property
					NonPersistentPropertyHasChanged("SalesOrderRestockLineList");
					NonPersistentPropertyHasChanged("EnableRestockAll");
				}

			};
		}
		#endregion

		/// <summary>
		/// Adds pick lines for every stockable, non-service quantity still unpicked, and returns
		/// false when a stockable product ran out of inventory. A completed order returns true at
		/// once and is left unchanged.
		/// </summary>
		public bool QuickPick()
		{
			if(IsCompleted())
				return true;

			// Events and totals are suspended so each AddNew below does not trigger a recompute
			// and a UI refresh.
			SalesOrderPickLineList.RaiseListChangedEvents = false;
			DontUpdateTotals = true;

			bool everything_found = true;

			// Outstanding quantity per product: order quantities minus picked quantities. For
			// example, order lines of 5 and 3 for product 7 and a pick line of 2 give 6.
			HashList<int, decimal> order_items = new HashList<int, decimal>();
			foreach(SalesOrderLine salesOL in SalesOrderLineList.Where(x=>!x.IsService()))
			{
				order_items[salesOL.ProdId] = order_items.GetWithDefault(salesOL.ProdId, 0) + salesOL.Quantity;
			}

			foreach(SalesOrderPickLine salesPL in SalesOrderPickLineList.Where(x=>!x.IsService()))
			{
				order_items[salesPL.ProdId] = order_items.GetWithDefault(salesPL.ProdId, 0) - salesPL.Quantity;
			}

			// Products at exactly zero are dropped. Over-picked products stay with a negative
			// value, and the while loop below then skips them. ToArray collects the keys first, so
			// the removals do not happen during the enumeration.
			foreach(int remove_me in order_items.Where(x=>x.Value == 0).Select(x=>x.Key).ToArray())
				order_items.Remove(remove_me);
			
			// Inventory for the outstanding products at the order's location is fetched in one
			// DataPortal call.
			CmdGetItemInventory cmd = new CmdGetItemInventory(order_items.Keys) {LocationId = LocationId};
			cmd = DataPortal.Execute(cmd);
			
			cmd.RemoveSpecialLocations();
			// Pick changes since InitialPickCheckPoint are passed in negated, so available stock
			// reflects picks that have not been saved yet.
			cmd.MakePendingAdjustments(GetUpdatePickInventoryTransactionsRequired(InitialPickCheckPoint).ToDictionary(x=>x.Key, x=>-x.Value));

			foreach(int prodId in order_items.Keys)
			{
				decimal quantity_to_pick = order_items[prodId];
					
				// The order lines for this product are queued, and the quantity already picked is
				// skipped. With lines of 5 and 3 and 2 already picked, the queue starts at the
				// first line with 3 left.
				var available_inventory = cmd.MakeInventoryQuantityQueue(prodId);
				QuantityQueue<SalesOrderLine> wanted_items = 
					new QuantityQueue<SalesOrderLine>(SalesOrderLineList.Where(x=>x.ProdId == prodId && x.Quantity > 0));

				wanted_items.SkipQuantity(SalesOrderPickLineList.Where(x=>x.ProdId == prodId).Sum(x=>x.Quantity));
				
				// Each pass creates one pick line. Its size comes from GetQuantityToUse, given the
				// amount still to pick and the fronts of both queues.
				while (quantity_to_pick > 0)
				{
					available_inventory.ClearEmptyItemsAtFront();
					wanted_items.ClearEmptyItemsAtFront();

					decimal quantity_to_use_in_pick = QuantityQueue.GetQuantityToUse(quantity_to_pick, available_inventory, wanted_items);
					quantity_to_pick -= quantity_to_use_in_pick;
					
					SalesOrderPickLine pl = SalesOrderPickLineList.AddNew();

					pl.ProdId = prodId;
					pl.QuantityStruct = QuantityUomStruct.CreateStandardUom(prodId, quantity_to_use_in_pick);
					
					// The queue is checked before quantity is taken from it. An empty queue for a
					// stockable product means stock was not found, while non-stockable products
					// never clear the flag.
					if(!available_inventory.Any() && ItemCacheListManager.Instance.IsStockableProduct(prodId))
						everything_found = false; //if our pointer is off the end this means the inventory wasn't found

					// With no inventory entry to draw from, the line goes to the product's default
					// location.
					var item_inventory_item = available_inventory.UseQuantity(quantity_to_use_in_pick);
					if(item_inventory_item == null)
						pl.LocationStruct = cmd.GetDefaultLocation(prodId);
					else
						pl.LocationStruct = item_inventory_item.LocationStruct;
					
					// The description comes from the order line being satisfied. Failing that, it
					// comes from the last pick line for the product, and then from the item cache.
					SalesOrderLine salesOrderLine = wanted_items.UseQuantity(quantity_to_use_in_pick);
					if(salesOrderLine == null)
						pl.Description = SalesOrderPickLineList.Where(x=>x.ProdId == prodId).Select(x=>x.Description).LastOrDefault()
							?? ItemCacheListManager.Instance.GetItemDescription(prodId);
					else
						pl.Description = salesOrderLine.Description;

					pl.IsShipped = false;
				}


			}
			
			// Totals are restored before events are turned back on, and ResetBindings then sends
			// the UI a single reset in place of one notice per added line.
			DontUpdateTotals = false;
			UpdateAllTotalsAfterDontUpdateTotals();
			SalesOrderPickLineList.RaiseListChangedEvents = true;
			SalesOrderPickLineList.ResetBindings();
			
			return everything_found;
		}
		
		/// <summary>
		/// Packs every picked quantity not yet packed into one container, picking first when
		/// nothing has been picked. Unlike QuickPick, it does not filter out service lines.
		/// </summary>
		public void QuickPack()
		{
			if(IsCompleted())
				return;
			
			if(IsPickEmpty())
				QuickPick();

			SalesOrderPackLineList.RaiseListChangedEvents = false;
			DontUpdateTotals = true;

			// The container is one past the highest shipped container (at least 1), or the highest
			// existing pack container if that is larger. Shipped max 2 and pack max 4 gives 4;
			// shipped max 2 and no pack lines gives 3.
			int container_number = Math.Max(1, this.SalesOrderShipLineList.GetMaxShippedContainerNumber() + 1);
			container_number = Math.Max(container_number, this.SalesOrderPackLineList.GetMaxContainerNumber());

			// Outstanding quantity per product is picked minus packed, worked out as in QuickPick.
			HashList<int, decimal> order_items = new HashList<int, decimal>();
			foreach(SalesOrderPickLine salesPL in SalesOrderPickLineList)
			{
				order_items[salesPL.ProdId] = order_items.GetWithDefault(salesPL.ProdId, 0) + salesPL.Quantity;
			}

			foreach(SalesOrderPackLine salesPL in SalesOrderPackLineList)
			{
				order_items[salesPL.ProdId] = order_items.GetWithDefault(salesPL.ProdId, 0) - salesPL.Quantity;
			}

			foreach(int remove_me in order_items.Where(x=>x.Value == 0).Select(x=>x.Key).ToArray())
				order_items.Remove(remove_me);

			foreach(int prodId in order_items.Keys)
			{
				decimal quantity_to_pick = order_items[prodId];

				var wanted_items_queue = 
					new QuantityQueue<SalesOrderPickLine>(SalesOrderPickLineList.Where(x=>x.ProdId == prodId && x.Quantity > 0), (x,y)=>x.Description == y.Description);
				wanted_items_queue.SkipQuantity(SalesOrderPackLineList.Where(x=>x.ProdId == prodId).Sum(x=>x.Quantity));


				while (quantity_to_pick > 0)
				{
					wanted_items_queue.ClearEmptyItemsAtFront();
					
					decimal quantity_to_use_in_pick = QuantityQueue.GetQuantityToUse(quantity_to_pick, wanted_items_queue);
					quantity_to_pick -= quantity_to_use_in_pick;

					SalesOrderPackLine pl = SalesOrderPackLineList.AddNew();

					pl.ProdId = prodId;
					pl.QuantityStruct = QuantityUomStruct.CreateStandardUom(prodId, quantity_to_use_in_pick);
					// The "D" format writes the integer as plain digits.
					pl.ContainerNumber = container_number.ToString("D");

					SalesOrderPickLine salesOrderPickLine = wanted_items_queue.UseQuantity(quantity_to_use_in_pick);

					// When the queue has no pick line left to use, the description falls back to
					// the last pack line for the product, then to the item cache.
					if(salesOrderPickLine == null)
						pl.Description = SalesOrderPackLineList.Where(x=>x.ProdId == prodId).Select(x=>x.Description).LastOrDefault()
							?? ItemCacheListManager.Instance.GetItemDescription(prodId);
					else
						pl.Description = salesOrderPickLine.Description;
				}
			}
			
			DontUpdateTotals = false;
			UpdateAllTotalsAfterDontUpdateTotals();
			SalesOrderPackLineList.RaiseListChangedEvents = true;
			SalesOrderPackLineList.ResetBindings();
		}
		
		/// <summary>
		/// Ships all packed containers that are not yet on any ship line, packing first when
		/// nothing has been packed.
		/// </summary>
		public void QuickShip()
		{
			if(IsCompleted())
				return;
			
			if(IsPackEmpty())
				QuickPack();

			SalesOrderShipLineList.RaiseListChangedEvents = false;
			DontUpdateTotals = true;

			IEnumerable<string> containers_in_order =
				SalesOrderPackLineList.Select(x=>x.ContainerNumber).Distinct();
			
			// The Aggregate seed is an empty sequence, so an empty ship list yields no shipped
			// containers. The result is the union of container numbers across every ship line.
			// With pack containers 1, 2 and 3 and only 1 shipped, 2 and 3 remain.
			IEnumerable<string> containers_not_shipped = containers_in_order.Except(
				SalesOrderShipLineList.Aggregate((IEnumerable<string>)(new string[] { }), (total, next)=>total.Union(next.SalesOrderShipContainerList.Select(x=>x.ContainerNumber))));
			
			// All unshipped containers go on one new ship line; when none remain, no line is
			// added.
			if(containers_not_shipped.Count() > 0)
			{
				SalesOrderShipLine newShip = SalesOrderShipLineList.AddNew();
				foreach(string notShippied in containers_not_shipped)
				{
					newShip.AddNewSalesOrderShipContainer(notShippied);
				}
			}
			
			DontUpdateTotals = false;
			UpdateAllTotalsAfterDontUpdateTotals();
			SalesOrderShipLineList.RaiseListChangedEvents = true;
			SalesOrderShipLineList.ResetBindings();
			// EnableComplete is announced again once events are back on, because it depends on the
			// ship lines just added.
			NonPersistentPropertyHasChanged("EnableComplete");
		}
		

        /// <summary>
        /// Returns true only when all eight shipping fields equal their billing counterparts; a
        /// single difference returns false.
        /// </summary>
        public bool ShippingEqualsBilling()
        {
            if(ShippingAddress1 == BillingAddress1 &&
                ShippingAddress2 == BillingAddress2 &&
                ShippingAddressRemarks == BillingAddressRemarks &&
                ShippingAddressType == BillingAddressType &&
                ShippingCity == BillingCity &&
                ShippingCountry == BillingCountry &&
                ShippingPostalCode == BillingPostalCode &&
                ShippingState == BillingState
                )
                return true;
            else
                return false;
        }
    }
}
