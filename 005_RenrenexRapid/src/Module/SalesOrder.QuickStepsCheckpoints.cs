/*
 * Adds sales order rules for when shipping and workflow may be toggled, "quick" steps that fill
 * the invoice, return and restock lines from the stage before, and inventory checkpoints. Each
 * quick step first calls the previous step when its source list is empty (QuickRestock to
 * QuickReturn to QuickInvoice to QuickShip). It then sums per product what the source stage holds
 * minus what the target already holds, and adds target lines for the positive remainders while
 * list events and total updates are suspended. The checkpoint methods snapshot sold, picked,
 * shipped and restocked quantities. The matching GetUpdate…Required methods subtract an earlier
 * snapshot from the current one, and the protected Update methods write those differences through
 * a SqlConnection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class SalesOrder : GenSalesOrder
    {
        /// <summary>
        /// Hidden shipping can always be toggled. Otherwise every later check must pass: shipping
        /// equal to billing, no order, invoice or return extras, no requested ship date, and,
        /// unless the order is completed, empty pack and ship lists.
        /// </summary>
        public bool CanToggleShipping()
        {
            if (!ShowShipping)
            {
                return true;
            }
            if (!ShippingEqualsBilling())
            {
                return false;
            }
            if (!Util.IsEmpty(OrderExtra) || !Util.IsEmpty(InvoiceExtra) || !Util.IsEmpty(ReturnExtra))
            {
                return false;
            }
            if (!Util.IsEmpty(RequestShipDate))
            {
                return false;
            }
            // A completed order skips the pack and ship checks, so filled pack or ship lists do
            // not block the toggle for it.
            if (!IsCompleted())
            {
                if (!IsPackEmpty() || !IsShipEmpty())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Quotes and orders not on the full workflow can always be toggled. For the full workflow,
        /// pick, pack and ship must be empty unless the order is completed, while return and
        /// restock must be empty in every status.
        /// </summary>
        public bool CanToggleWorkflow()
        {
            if (OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote)
            {
                return true;
            }
            if (!IsFullWorkflow)
            {
                return true;
            }

            if (!IsCompleted())
            {
                if (!IsPickEmpty() || !IsPackEmpty() || !IsShipEmpty())
                {
                    return false;
                }
            }
            if (!IsReturnEmpty() || !IsRestockEmpty())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ships first only when nothing is shipped yet, then invoices without clearing. Existing
        /// invoice lines therefore stay, and only the uninvoiced remainder is added.
        /// </summary>
        public void QuickInvoice()
        {
            if (IsShipEmpty())
            {
                QuickShip();
            }
            QuickInvoiceBody(false);
        }

        /// <summary>
        /// With clearOldInvoice set, all invoice lines are rebuilt. Otherwise only the gap between
        /// what was ordered or picked and what is already invoiced gets new lines.
        /// </summary>
        private void QuickInvoiceBody(bool clearOldInvoice)
        {
            // Events and totals are suspended during the bulk AddNew calls and restored at the end
            // in the reverse order.
            SalesOrderInvoiceLineList.RaiseListChangedEvents = false;

            DontUpdateTotals = true;
            if (clearOldInvoice)
            {
                SalesOrderInvoiceLineList.Clear();
            }

            // Per product, service lines add their ordered quantity, pick lines add picked
            // quantity and existing invoice lines subtract. Example: product 7 with 10 ordered, 6
            // picked and 4 invoiced gives 6 − 4 = 2, and a service product 5 ordered 2 with
            // nothing invoiced gives 2.
            HashList<int, decimal> items = new HashList<int, decimal>();
            foreach (SalesOrderLine orderLine in SalesOrderLineList)
            {
                if (orderLine.IsService())
                {
                    items[orderLine.ProdId] = items.GetWithDefault(orderLine.ProdId, 0) + orderLine.Quantity;
                }
                else
                {
                    // Non-service order lines only make sure the key exists. Their quantity enters
                    // through pick lines instead.
                    items[orderLine.ProdId] = items.GetWithDefault(orderLine.ProdId, 0);
                }
            }
            foreach (SalesOrderPickLine pickLine in SalesOrderPickLineList)
            {
                items[pickLine.ProdId] = items.GetWithDefault(pickLine.ProdId, 0) + pickLine.Quantity;
            }
            foreach (SalesOrderInvoiceLine invoiceLine in SalesOrderInvoiceLineList)
            {
                items[invoiceLine.ProdId] = items.GetWithDefault(invoiceLine.ProdId, 0) - invoiceLine.Quantity;
            }
            // ToArray finishes the query over items before any Remove call, so nothing is removed
            // while items is being enumerated.
            foreach (int prodId in items.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
            {
                items.Remove(prodId);
            }

            // Negative remainders, where more is invoiced than ordered or picked, never enter the
            // while loop and so produce no lines.
            foreach (int prodId in items.Keys)
            {
                decimal remainingQuantity = items[prodId];

                // The queue holds this product's order lines with positive quantity in list order,
                // then skips the quantity already invoiced for the product.
                QuantityQueue<SalesOrderLine> quantityQueue = new QuantityQueue<SalesOrderLine>(
                    from x in SalesOrderLineList
                    where x.ProdId == prodId && x.Quantity > 0
                    select x);
                quantityQueue.SkipQuantity((from x in SalesOrderInvoiceLineList where x.ProdId == prodId select x.Quantity).Sum());
                    
                // Each pass adds one invoice line for quantityToUse. With only one order line left
                // in the queue, the whole remainder is used, so the loop ends on that pass.
                while (remainingQuantity > 0)
                {
                    quantityQueue.ClearEmptyItemsAtFront();
                    decimal quantityToUse = QuantityQueue.GetQuantityToUse(remainingQuantity, quantityQueue);
                    if (quantityQueue.Count() == 1)
                    {
                        quantityToUse = remainingQuantity;
                    }
                    remainingQuantity -= quantityToUse;

                    SalesOrderInvoiceLine invoiceLine = SalesOrderInvoiceLineList.AddNew();
                    SalesOrderLine orderLine = quantityQueue.UseQuantityAllowOverrun(quantityToUse, true);
                    // When no order line comes back, the invoice line falls back to the product's
                    // cached defaults and a quantity from CreateSoUomFromStandard.
                    if (orderLine != null)
                    {
                        invoiceLine.ProdId = orderLine.ProdId;
                        // quantityToUse is in the same units as the Quantity values summed above.
                        // CreateSameUomFromStandard builds the new QuantityStruct from it,
                        // starting from the order line's QuantityStruct.
                        invoiceLine.QuantityStruct = orderLine.QuantityStruct.CreateSameUomFromStandard(orderLine.ProdId, quantityToUse);
                        invoiceLine.ItemTaxCodeId = orderLine.ItemTaxCodeId;
                        invoiceLine.Description = orderLine.Description;
                        invoiceLine.UnitPrice = orderLine.UnitPrice;
                        invoiceLine.Discount = orderLine.Discount;
                        invoiceLine.DiscountIsPercent = orderLine.DiscountIsPercent;
                    }
                    else
                    {
                        invoiceLine.ProdId = prodId;
                        invoiceLine.UpdateItemDefaultsFromCache();
                        invoiceLine.QuantityStruct = QuantityUomStruct.CreateSoUomFromStandard(prodId, quantityToUse);
                    }
                }
            }
            // InvoiceExtra follows OrderExtra only when the invoice has lines; an empty invoice
            // clears it.
            if (SalesOrderInvoiceLineList.Count > 0)
            {
                InvoiceExtra = OrderExtra;
            }
            else
            {
                InvoiceExtra = null;
            }

            // Totals are recomputed once here, after the flag is lowered, rather than during the
            // loop.
            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();

            // ResetBindings after re-enabling events tells bound views to reload the whole list,
            // covering changes made while events were off.
            SalesOrderInvoiceLineList.RaiseListChangedEvents = true;
            SalesOrderInvoiceLineList.ResetBindings();
        }

        /// <summary>
        /// UpdateAutoInvoice runs first, so the emptiness check sees its result. An empty invoice
        /// is then filled by QuickInvoice, which may ship first. The rest mirrors QuickInvoiceBody,
        /// with invoice lines as the source and return lines as the target.
        /// </summary>
        public void QuickReturn()
        {
            UpdateAutoInvoice();
            if (IsInvoiceEmpty())
            {
                QuickInvoice();
            }

            SalesOrderReturnLineList.RaiseListChangedEvents = false;

            DontUpdateTotals = true;

            // Example: 5 invoiced and 2 already returned for product 7 leaves 3 to return, and a
            // product returned in full drops out below.
            HashList<int, decimal> items = new HashList<int, decimal>();
            foreach (SalesOrderInvoiceLine invoiceLine in SalesOrderInvoiceLineList)
            {
                items[invoiceLine.ProdId] = items.GetWithDefault(invoiceLine.ProdId, 0) + invoiceLine.Quantity;
            }
            foreach (SalesOrderReturnLine returnLine in SalesOrderReturnLineList)
            {
                items[returnLine.ProdId] = items.GetWithDefault(returnLine.ProdId, 0) - returnLine.Quantity;
            }
            foreach (int prodId in items.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
            {
                items.Remove(prodId);
            }

            foreach (int prodId in items.Keys)
            {
                decimal remainingQuantity = items[prodId];

                QuantityQueue<SalesOrderInvoiceLine> quantityQueue = new QuantityQueue<SalesOrderInvoiceLine>(
                    from x in SalesOrderInvoiceLineList
                    where x.ProdId == prodId && x.Quantity > 0
                    select x);
                // Matching against invoice lines starts past the quantity already returned for
                // this product.
                quantityQueue.SkipQuantity((from x in SalesOrderReturnLineList where x.ProdId == prodId select x.Quantity).Sum());

                while (remainingQuantity > 0)
                {
                    quantityQueue.ClearEmptyItemsAtFront();
                    decimal quantityToUse = QuantityQueue.GetQuantityToUse(remainingQuantity, quantityQueue);
                    // As in invoicing, a single remaining invoice line takes the whole remainder
                    // in one return line.
                    if (quantityQueue.Count() == 1)
                    {
                        quantityToUse = remainingQuantity;
                    }
                    remainingQuantity -= quantityToUse;

                    SalesOrderReturnLine returnLine = SalesOrderReturnLineList.AddNew();
                    SalesOrderInvoiceLine invoiceLine = quantityQueue.UseQuantityAllowOverrun(quantityToUse, true);
                    if (invoiceLine != null)
                    {
                        returnLine.ProdId = invoiceLine.ProdId;
                        returnLine.QuantityStruct = invoiceLine.QuantityStruct.CreateSameUomFromStandard(invoiceLine.ProdId, quantityToUse);
                        // string.Copy gives the return line its own Description string instance.
                        returnLine.Description = string.Copy(invoiceLine.Description);
                        returnLine.UnitPrice = invoiceLine.UnitPrice;
                        returnLine.Discount = invoiceLine.Discount;
                        returnLine.DiscountIsPercent = invoiceLine.DiscountIsPercent;
                        returnLine.ItemTaxCodeId = invoiceLine.ItemTaxCodeId;
                    }
                    else
                    {
                        returnLine.ProdId = prodId;
                        returnLine.UpdateItemDefaultsFromCache();
                        returnLine.QuantityStruct = QuantityUomStruct.CreateSoUomFromStandard(prodId, quantityToUse);
                    }
                }
            }

            // ReturnExtra is always copied from InvoiceExtra, even when no return lines were
            // added.
            ReturnExtra = InvoiceExtra;
            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();

            SalesOrderReturnLineList.RaiseListChangedEvents = true;
            SalesOrderReturnLineList.ResetBindings();

            // The current time is stamped only when no return date is set. The check covers both a
            // null value and an empty SmartDate.
            if (ReturnDate == null || ReturnDate.Value.IsEmpty)
            {
                ReturnDate = new SmartDate(DateTime.Now);
            }
        }

        /// <summary>
        /// Follows the same pattern, with return lines as the source and restock lines as the
        /// target. Restock lines carry no price or tax fields.
        /// </summary>
        public void QuickRestock()
        {
            UpdateAutoInvoice();
            if (IsReturnEmpty())
            {
                QuickReturn();
            }

            SalesOrderRestockLineList.RaiseListChangedEvents = false;

            DontUpdateTotals = true;

            HashList<int, decimal> items = new HashList<int, decimal>();
            // Only stockable products are counted on both sides, so return lines for other
            // products never get restock lines. Example: 4 returned and 1 restocked gives 3.
            foreach (SalesOrderReturnLine returnLine in SalesOrderReturnLineList.Where(x => x.IsStockableProduct()))
            {
                items[returnLine.ProdId] = items.GetWithDefault(returnLine.ProdId, 0) + returnLine.Quantity;
            }
            foreach (SalesOrderRestockLine restockLine in SalesOrderRestockLineList.Where(x => x.IsStockableProduct()))
            {
                items[restockLine.ProdId] = items.GetWithDefault(restockLine.ProdId, 0) - restockLine.Quantity;
            }
            foreach (int prodId in items.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
            {
                items.Remove(prodId);
            }

            foreach (int prodId in items.Keys)
            {
                decimal remainingQuantity = items[prodId];

                QuantityQueue<SalesOrderReturnLine> quantityQueue = new QuantityQueue<SalesOrderReturnLine>(
                    from x in SalesOrderReturnLineList
                    where x.ProdId == prodId && x.Quantity > 0
                    select x);
                quantityQueue.SkipQuantity((from x in SalesOrderRestockLineList where x.ProdId == prodId select x.Quantity).Sum());

                // This loop has no single-line override and calls UseQuantity rather than
                // UseQuantityAllowOverrun. Each pass subtracts exactly what GetQuantityToUse
                // returns.
                while (remainingQuantity > 0)
                {
                    quantityQueue.ClearEmptyItemsAtFront();
                    decimal quantityToUse = QuantityQueue.GetQuantityToUse(remainingQuantity, quantityQueue);
                    remainingQuantity -= quantityToUse;

                    SalesOrderReturnLine returnLine = quantityQueue.UseQuantity(quantityToUse);
                    // Each new restock line always gets prodId and a standard-unit quantity. Its
                    // description comes from the matched return line when one comes back,
                    // otherwise from the item default.
                    SalesOrderRestockLine restockLine = SalesOrderRestockLineList.AddNew();
                    restockLine.ProdId = prodId;
                    if (returnLine != null)
                    {
                        restockLine.Description = returnLine.Description;
                    }
                    else
                    {
                        restockLine.UpdateItemDescriptionDefault();
                    }
                    restockLine.QuantityStruct = QuantityUomStruct.CreateStandardUom(prodId, quantityToUse);
                    // The order's LocationId, when set, becomes the restock location; otherwise
                    // the line keeps its own.
                    if (LocationId != null)
                    {
                        restockLine.LocationId = LocationId.Value;
                    }
                }
            }

            DontUpdateTotals = false;
            UpdateAllTotalsAfterDontUpdateTotals();

            SalesOrderRestockLineList.RaiseListChangedEvents = true;
            SalesOrderRestockLineList.ResetBindings();
        }

        #region methods for updating inventory sales quantity
        /// <summary>
        /// Gets a representation of the quantity sold on the sales order transaction for updating inventory sales quantities
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, decimal> GetQuantitySoldCheckpoint()
        {
            Dictionary<int, decimal> quantitySold = new Dictionary<int, decimal>();
            // Only Open and InProgress orders produce entries. Every other status returns an empty
            // dictionary.
            if (OrderStatus != (int)EnumSalesOrderStatus.Enums.Open &&
                OrderStatus != (int)EnumSalesOrderStatus.Enums.InProgress)
            {
                // nothing sold in the current sales order
                return quantitySold;
            }

            // Per product, the ordered quantity minus the picked quantity. Example: 10 ordered and
            // 6 picked gives 4, while 3 ordered and 5 picked gives −2, which is set to 0 below.
            foreach (SalesOrderLine orderLine in SalesOrderLineList)
            {
                if (!quantitySold.ContainsKey(orderLine.ProdId))
                {
                    quantitySold[orderLine.ProdId] = 0;
                }
                quantitySold[orderLine.ProdId] += orderLine.Quantity;
            }
            foreach (SalesOrderPickLine pickLine in SalesOrderPickLineList)
            {
                if (!quantitySold.ContainsKey(pickLine.ProdId))
                {
                    quantitySold[pickLine.ProdId] = 0;
                }
                quantitySold[pickLine.ProdId] -= pickLine.Quantity;
            }

            List<int> removeItems = new List<int>();
            foreach (int prodId in quantitySold.Keys)
            {
                if (quantitySold[prodId] < 0)
                {
                    // Picked quantity can never exceed the ordered quantity
                    removeItems.Add(prodId);
                }
            }

            // Mark sold quantities as zero for these items so they are not updated
            foreach (int prodId in removeItems)
            {
                // Zeroed products stay as keys with value 0, and GetUpdateQuantitySoldRequired
                // later drops zero differences.
                quantitySold[prodId] = 0;
            }

            return quantitySold;
        }

        /// <summary>
        /// Gets a representation of the total quantity sold on all sales orders that need to be updated in the inventory
        /// sales quantity relative to the initial quantity sold on the sales order transaction represented by the
        /// parameter.
        /// </summary>
        /// <param name="initial"></param>
        /// <returns></returns>
        public Dictionary<int, decimal> GetUpdateQuantitySoldRequired(Dictionary<int, decimal> initial)
        {
            // Starts from the current checkpoint and subtracts the earlier one per product, and
            // products found only in initial get the negated value. Example: initial {7: 4, 8: 2}
            // and current {7: 10, 9: 3} give {7: 6, 8: −2, 9: 3}.
            Dictionary<int, decimal> delta = GetQuantitySoldCheckpoint();
            foreach (int prodId in initial.Keys)
            {
                if (delta.ContainsKey(prodId))
                {
                    delta[prodId] -= initial[prodId];
                }
                else
                {
                    delta[prodId] = -initial[prodId];
                }
            }

            // remove items with zero quantity sold
            List<int> removeItems = new List<int>();
            foreach (int prodId in delta.Keys)
            {
                if (delta[prodId] == 0)
                {
                    removeItems.Add(prodId);
                }
            }
            foreach (int prodId in removeItems)
            {
                delta.Remove(prodId);
            }

            return delta;
        }

        /// <summary>
        /// Updates the inventory sales quantity for items sold on this sales order.
        /// </summary>
        /// <param name="cn">
        /// The cn.
        /// </param>
        /// <param name="delta">
        /// The delta.
        /// </param>
        protected void UpdateQuantitySold(SqlConnection cn, Dictionary<int, decimal> delta)
        {
            // Makes one stored procedure call per product, with the signed difference as
            // AdjustQuantity. An empty delta makes no calls, and cn must already be open for
            // ExecuteNonQuery.
            foreach (int prodId in delta.Keys)
            {
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_BASE_Inventory_UpdateQuantitySold";
                    cmd.Parameters.AddWithValue("ProdId", prodId);
                    cmd.Parameters.AddWithValue("AdjustQuantity", delta[prodId]);

                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        public bool OverrideAllowNegativeInventory
        {
            get { return overrideAllowNegativeInventory; }
            set { overrideAllowNegativeInventory = value; }
        }

        /// <summary>
        /// Gets a representation of the item picked on the sales order transaction for updating inventory transactions
        /// </summary>
        /// <returns>
        /// The get pick inventory transaction check point.
        /// </returns>
        public Dictionary<ItemAndLocation, decimal> GetPickInventoryTransactionCheckPoint()
        {
            Dictionary<ItemAndLocation, decimal> quantityPicked = new Dictionary<ItemAndLocation, decimal>();
            // Completed orders return an empty snapshot. Otherwise picked quantities are summed
            // per product, location and sublocation, so pick lines with equal ItemAndLocation keys
            // add up.
            if (!EnumSalesOrderStatus.IsCompleted(OrderStatus))
            {
                foreach (SalesOrderPickLine pickLine in SalesOrderPickLineList)
                {
                    ItemAndLocation itemAndLocation = new ItemAndLocation(pickLine.ProdId, pickLine.LocationId, pickLine.Sublocation);
                    decimal existing = 0;
                    if (quantityPicked.ContainsKey(itemAndLocation))
                    {
                        existing += quantityPicked[itemAndLocation];
                    }
                    quantityPicked[itemAndLocation] = pickLine.Quantity + existing;
                }
            }

            return quantityPicked;
        }

        /// <summary>
        /// Gets a representation delta of items that need to be picked representing the difference between the pick on this
        /// sales order and the initial parameter.
        /// </summary>
        /// <param name="initial">
        /// The initial.
        /// </param>
        /// <returns>
        /// The get update pick inventory transactions required.
        /// </returns>
        public Dictionary<ItemAndLocation, decimal> GetUpdatePickInventoryTransactionsRequired(Dictionary<ItemAndLocation, decimal> initial)
        {
            // Same subtraction as the sold-quantity version. Example: 6 picked at one location
            // before and 8 now gives +2, and a key found only in initial becomes its negated
            // quantity.
            Dictionary<ItemAndLocation, decimal> delta = GetPickInventoryTransactionCheckPoint();
            foreach (ItemAndLocation itemAndLocation in initial.Keys)
            {
                if (delta.ContainsKey(itemAndLocation))
                {
                    delta[itemAndLocation] -= initial[itemAndLocation];
                }
                else
                {
                    delta[itemAndLocation] = -initial[itemAndLocation];
                }
            }

            // remove items with zero quantity sold
            List<ItemAndLocation> removeItems = new List<ItemAndLocation>();
            foreach (ItemAndLocation itemAndLocation in delta.Keys)
            {
                if (delta[itemAndLocation] == 0)
                {
                    removeItems.Add(itemAndLocation);
                }
            }
            foreach (ItemAndLocation itemAndLocation in removeItems)
            {
                delta.Remove(itemAndLocation);
            }

            return delta;
        }

        /// <summary>
        /// The update methods below set this to true when their InventoryLogUpdate reports a
        /// change. Nothing in this code resets it to false.
        /// </summary>
        public bool InventoryUpdated
        {
            get
            {
                return _InventoryUpdated;
            }
            set
            {
                _InventoryUpdated = value;
            }
        }

        /// <summary>
        /// Updates the inventory transaction for items picked on this sales order.
        /// </summary>
        /// <param name="cn">
        /// The cn.
        /// </param>
        /// <param name="delta">
        /// The delta.
        /// </param>
        /// <param name="allowNegativeInventory">
        /// The allow negative inventory.
        /// </param>
        protected void UpdatePickInventoryTransactions(SqlConnection cn, Dictionary<ItemAndLocation, decimal> delta, bool allowNegativeInventory)
        {
            // An empty delta returns before any batch is created, so no empty Picking batch is
            // written.
            if (delta.Count == 0)
            {
                return;
            }

            InventoryLogUpdate update = new InventoryLogUpdate(cn);
            update.CreateBatch(null, EnumInventoryBatchType.Enums.Picking, SalesOrderId, OrderNumber);
            foreach (ItemAndLocation itemAndLocation in delta.Keys)
            {
                // A positive delta passes the line's location and sublocation before
                // Constants.PickedLocationId. A negative delta swaps the two and negates the
                // quantity, so CreateDetail always gets a positive amount; for example, −3 becomes
                // 3 with PickedLocationId first.
                if (delta[itemAndLocation] > 0)
                {
                    update.CreateDetail(
                        itemAndLocation.ProdId, 
                        delta[itemAndLocation], 
                        itemAndLocation.LocationId, 
                        itemAndLocation.Sublocation, 
                        Constants.PickedLocationId, 
                        string.Empty, 
                        allowNegativeInventory);
                }
                else
                {
                    update.CreateDetail(
                        itemAndLocation.ProdId, 
                        -delta[itemAndLocation], 
                        Constants.PickedLocationId, 
                        string.Empty, 
                        itemAndLocation.LocationId, 
                        itemAndLocation.Sublocation, 
                        allowNegativeInventory);
                }
            }

            // maintain a flag to see if any updates were done
            InventoryUpdated |= update.InventoryUpdated;
        }

        /// <summary>
        /// Gets a representation of the item shipped on the sales order transaction for updating inventory transactions
        /// </summary>
        /// <returns>
        /// The get shipped check point.
        /// </returns>
        public Dictionary<int, QuantityCostStruct> GetShippedCheckPoint()
        {
            // Only pack lines flagged IsShipped count, with quantity and TotalAverageCost (null as
            // 0) summed per product. The += on the indexer compiles only because
            // QuantityCostStruct is a reference type, so the stored entry itself is changed.
            Dictionary<int, QuantityCostStruct> quantityShipped = new Dictionary<int, QuantityCostStruct>();
            foreach (SalesOrderPackLine packLine in SalesOrderPackLineList)
            {
                if (packLine.IsShipped)
                {
                    if (!quantityShipped.ContainsKey(packLine.ProdId))
                    {
                        quantityShipped[packLine.ProdId] = new QuantityCostStruct();
                    }
                    quantityShipped[packLine.ProdId].Quantity += packLine.Quantity;
                    quantityShipped[packLine.ProdId].Cost += packLine.TotalAverageCost.GetValueOrDefault();
                }
            }

            return quantityShipped;
        }

        /// <summary>
        /// Gets a representation delta of items that need to be shipped representing the difference between the shipped on this
        /// sales order and the initial parameter.
        /// </summary>
        /// <param name="initial">
        /// The initial.
        /// </param>
        /// <returns>
        /// The get update shipped inventory transactions required.
        /// </returns>
        public Dictionary<int, QuantityCostStruct> GetUpdateShippedInventoryTransactionsRequired(Dictionary<int, QuantityCostStruct> initial)
        {
            // Quantity and cost are both subtracted, but an entry is dropped whenever its quantity
            // difference is zero, cost included. Example: initial 5 units at 50 and current 7 at
            // 72 give 2 units at 22.
            Dictionary<int, QuantityCostStruct> delta = GetShippedCheckPoint();
            foreach (int prodId in initial.Keys)
            {
                if (!delta.ContainsKey(prodId))
                {
                    // A product shipped before but not now gets a new zero entry, so its
                    // difference becomes the negated initial values.
                    delta[prodId] = new QuantityCostStruct();
                }
                delta[prodId].Quantity -= initial[prodId].Quantity;
                delta[prodId].Cost -= initial[prodId].Cost;
            }

            // remove items with zero quantity sold
            List<int> removeItems = new List<int>();
            foreach (int prodId in delta.Keys)
            {
                if (delta[prodId].Quantity == 0)
                {
                    removeItems.Add(prodId);
                }
            }
            foreach (int prodId in removeItems)
            {
                delta.Remove(prodId);
            }

            return delta;
        }

        /// <summary>
        /// Updates the inventory transaction for items shipped on this sales order.
        /// </summary>
        /// <param name="cn">
        /// The cn.
        /// </param>
        /// <param name="delta">
        /// The delta.
        /// </param>
        /// <param name="allowNegativeInventory">
        /// The allow negative inventory.
        /// </param>
        protected void UpdateShippedInventoryTransactions(SqlConnection cn, Dictionary<int, QuantityCostStruct> delta, bool allowNegativeInventory)
        {
            if (delta.Count == 0)
            {
                return;
            }

            InventoryLogUpdate update = new InventoryLogUpdate(cn);
            update.CreateBatch(null, EnumInventoryBatchType.Enums.Shipping, SalesOrderId, OrderNumber);
            foreach (int prodId in delta.Keys)
            {
                // A positive quantity puts PickedLocationId in the first location slot and nulls
                // in the second; a negative quantity swaps them and negates the quantity. The cost
                // argument is the negated cost difference in both branches.
                if (delta[prodId].Quantity > 0)
                {
                    update.CreateDetailWithCost(
                        prodId,
                        delta[prodId].Quantity,
                        Constants.PickedLocationId,
                        string.Empty,
                        null,
                        null,
                        null,
                        allowNegativeInventory,
                        true,
                        -delta[prodId].Cost);
                }
                else
                {
                    update.CreateDetailWithCost(
                        prodId,
                        -delta[prodId].Quantity,
                        null,
                        null,
                        Constants.PickedLocationId,
                        string.Empty,
                        null,
                        allowNegativeInventory,
                        true,
                        -delta[prodId].Cost);
                }
            }

            // maintain a flag to see if any updates were done
            InventoryUpdated |= update.InventoryUpdated;
        }

        /// <summary>
        /// Gets the restock check point.
        /// </summary>
        /// <returns></returns>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetRestockCheckPoint()
        {
            // Only restock lines with LocationId above 0 and HasRestocked set are counted. Their
            // quantity and TotalAverageCost (null as 0) are summed per product, location and
            // sublocation.
            Dictionary<ItemAndLocation, QuantityCostStruct> quantityRestocked = new Dictionary<ItemAndLocation, QuantityCostStruct>();
            foreach (SalesOrderRestockLine restockLine in SalesOrderRestockLineList)
            {
                if (restockLine.LocationId > 0)
                {
                    ItemAndLocation itemAndLocation = new ItemAndLocation(restockLine.ProdId, restockLine.LocationId, restockLine.Sublocation);
                    if (restockLine.HasRestocked)
                    {
                        if (!quantityRestocked.ContainsKey(itemAndLocation))
                        {
                            quantityRestocked[itemAndLocation] = new QuantityCostStruct();
                        }
                        quantityRestocked[itemAndLocation].Quantity += restockLine.Quantity;
                        quantityRestocked[itemAndLocation].Cost += restockLine.TotalAverageCost.GetValueOrDefault();
                    }
                }
            }

            return quantityRestocked;
        }
    }
}
