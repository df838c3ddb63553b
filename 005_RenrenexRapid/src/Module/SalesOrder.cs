/*
 * Adds the hand-written behaviour of the sales order business object on top of GenSalesOrder.
 * Static factories check permissions on a shared instance, then create or fetch orders through the
 * CSLA data portal and fill in defaults for orders and quotes. After InitInventoryCache builds an
 * inventory cache, GetInventoryStatus flags each line against stock on hand and reserved, and
 * BackOrderToPO and BackOrderToWO turn shortfalls into purchase or work orders. All three rely on
 * that cache and on the checkpoint dictionaries, and give None or null while the cache is unset.
 * The DontUpdateTotals flag silences non-persistent change notifications during bulk updates.
 */
using Csla;
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Renrenex.Rapid.Base;
using System.Linq;
using System.Security;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public partial class SalesOrder : GenSalesOrder
    {
        #region Business Methods

        protected static SalesOrder securityInstance = null;

        /// <summary>
        /// Created on first access and reused afterwards. The static factories use it only to ask
        /// CanAddObject and CanGetObject before any data portal call.
        /// </summary>
        public static SalesOrder SecurityInstance
        {
            get
            {

                if (securityInstance == null)
                    securityInstance = new SalesOrder();

                return securityInstance;
            }
        }

        public static SalesOrder NewSalesOrder()
        {
            if (!SecurityInstance.CanAddObject())
                throw new SecurityException("User not authorized to add SalesOrder");

            // MarkClean after the data portal create means the default values set during creation
            // don't make a brand-new order count as edited.
            var ret = DataPortal.Create<SalesOrder>();
            ret.MarkClean();
            return ret;
        }

        public static SalesOrder GetSalesOrder(int id)
        {
            if (!SecurityInstance.CanGetObject())
                throw new SecurityException("User not authorized to view a resource");

            return DataPortal.Fetch<SalesOrder>(new GenSalesOrder.Criteria(id));

        }

        /// <summary>
        /// Fetches one stored version of the order, then records maxVersion on the result so
        /// callers can compare this version with the latest.
        /// </summary>
        public static SalesOrder GetSalesOrder(int id, int version, int maxVersion)
        {
            if (!SecurityInstance.CanGetObject())
                throw new SecurityException("User not authorized to view a resource");

            var ret = DataPortal.Fetch<SalesOrder>(new GenSalesOrder.Criteria(id, version));
            ret.MaxVersion = maxVersion;
            return ret;

        }
        #endregion

        /// <summary>
        /// NotUndoable and NonSerialized keep the cache out of undo snapshots and serialization.
        /// After a data portal round trip it is null, so GetInventoryStatus returns None and the
        /// back-order methods return null until InitInventoryCache runs again.
        /// </summary>
        [NotUndoable]
        [NonSerialized()]
        InventoryOnDemandCache cache = null;

        public void InitInventoryCache()
        {
            cache = new InventoryOnDemandCache(false);
            // Setting StatusIcon on every line could otherwise raise change notifications and
            // total recalculation per line. The finally block turns the flag back off even if a
            // status check throws.
            try
            {
                DontUpdateTotals = true;
                UpdateInventoryStatus();
            }
            finally
            {
                DontUpdateTotals = false;
            }
        }

        private void UpdateInventoryStatus()
        {
            // Lines are checked in list order, and each line's status counts the quantities of
            // earlier lines for the same product.
            foreach (SalesOrderLine line in SalesOrderLineList)
            {
                line.StatusIcon = GetInventoryStatus(line);
            }
        }

        public EnumStatusIcon GetInventoryStatus(SalesOrderLine line) 
        {
            // Without both the cache and the pick checkpoint there is nothing to compare against,
            // so every line reports no problem.
            if (cache == null || InitialPickCheckPoint == null)
                return EnumStatusIcon.None;

            //no need to check inventory if sales order is closed
            if (EnumSalesOrderStatus.CompletedList.Select(x => x.Value).Contains(OrderStatus) || OrderStatus == (int)EnumSalesOrderStatus.Enums.Cancelled)
                return EnumStatusIcon.None;

            int prodId = line.ProdId;
            
            // Non-stockable products are never flagged.
            if (!ItemCacheListManager.Instance.IsStockableProduct(prodId))
                return EnumStatusIcon.None;

            // The reserved figure from the cache is reduced by this product's entry in the sold
            // checkpoint before it is compared with stock.
            decimal quantityReserved = cache.GetQuantityReserved(prodId);
            foreach (var key in InitialQuantitySoldCheckpoint.Keys)
            {
                 if (key == prodId)
                     quantityReserved -= InitialQuantitySoldCheckpoint[key];
            }


            // Earlier lines of the same product add to the demand. With lines of 3 and 4 units of
            // one product, the second line is checked as 7 units.
            decimal previousLinesCount = new decimal(0);
            foreach (var prevLine in this.SalesOrderLineList)
            {
                if (prevLine == line)
                    break;
                if (prevLine.ProdId == prodId)
                    previousLinesCount += prevLine.Quantity;

            }
            

            decimal othersPickingCount = new decimal(0);
            decimal othersLocalPickingCount = new decimal(0);
            // Sums this product's pick checkpoint entries over all locations, and separately over
            // the order's own location when it has one. Both sums are subtracted from demand
            // below.
            foreach (var key in InitialPickCheckPoint.Keys)
            {
                if (key.ProdId == prodId)
                {
                    othersPickingCount += InitialPickCheckPoint[key];
                    if (LocationId != null && key.LocationId == LocationId.Value)
                        othersLocalPickingCount += InitialPickCheckPoint[key];
                }
            }

            var globalNotAvailableCount = line.Quantity + previousLinesCount - othersPickingCount;
            var localNotAvailableCount = line.Quantity + previousLinesCount - othersLocalPickingCount;

            // The checks run in a fixed order and the first failing one decides the icon: total on
            // hand, then on hand at the order's location, then on hand minus reserved.
            if (globalNotAvailableCount > cache.GetQuantityOnHand(prodId))
            {
                return EnumStatusIcon.NotEnoughOnHandGlobally;
            }
            // The location check is skipped when the order has no location.
            if (LocationId != null && localNotAvailableCount > cache.GetQuantityOnHand(prodId, LocationId.Value))
            {
                return EnumStatusIcon.NotEnoughOnHandLocally;
            }
            if (globalNotAvailableCount > cache.GetQuantityOnHand(prodId) - quantityReserved)
            {
                return EnumStatusIcon.NotEnoughAvailableGlobally;
            }

            return EnumStatusIcon.None;
        }

        private string newCustomerName = string.Empty;
        private int oldOrderStatus = (int)EnumSalesOrderStatus.Enums.Open;
        /// <summary>
        /// True only while DoCustomCloneFrom runs.
        /// </summary>
        bool doingCloning = false;
        private bool _AllowRefreshEstimatedWeightDisplay = true;

        protected SalesOrder()
        {
        }

        /// <summary>
        /// Null flags become false. MarkClean is called again after setting the Quote status, so
        /// these starting values don't mark the new quote as edited.
        /// </summary>
        public static SalesOrder NewSalesQuote(bool? IsFullWorkflow, bool? ShowShipping)
        {
            var SalesOrder = NewSalesOrder();
            SalesOrder.IsFullWorkflow = IsFullWorkflow ?? false;
            SalesOrder.ShowShipping = ShowShipping ?? false;
            SalesOrder.OrderStatus = (int)EnumSalesOrderStatus.Enums.Quote;
            SalesOrder.MarkClean();
            return SalesOrder;
        }

        public static SalesOrder NewSalesOrder(bool? IsFullWorkflow, bool? ShowShipping)
        {
            var SalesOrder = NewSalesOrder();
            SalesOrder.IsFullWorkflow = IsFullWorkflow ?? false;
            SalesOrder.ShowShipping = ShowShipping ?? false;
            // Unlike a quote, a new order takes its automatic invoicing setting from the company
            // option.
            SalesOrder.AutoInvoice = GetCompanyAutoInvoiceOption();

            SalesOrder.MarkClean();
            return SalesOrder;
        }

        public static SalesOrder NewSalesOrderDefaults()
        {
            // If the logged-in user has no stored preferences, a fresh preferences object supplies
            // the workflow and shipping flags.
            var pref = UserPreferences.LoadUserPreferences(CurrentSession.LoggedInUserId);
            if (pref == null)
                pref = UserPreferences.NewUserPreferences();

            return NewSalesOrder(pref.SalesFullWorkflow, pref.SalesShowShipping);
        }

        public override void DoSetDefaultValues()
        {
            base.DoSetDefaultValues();

            // When nothing else sets it, a new order starts as open. NewSalesQuote
            // overrides this with the Quote status.
            OrderStatus = (int)EnumSalesOrderStatus.Enums.Open;
            OrderDate = new SmartDate(DateTime.Now);
            PricingSchemeId = GlobalDefaults.Instance.DefaultPricingSchemeId;
            // The order tax code is left unchanged when no global default exists.
            if (GlobalDefaults.Instance.DefaultOrderTaxCodeId != null)
                OrderTaxCodeId = GlobalDefaults.Instance.DefaultOrderTaxCodeId.Value;
            
            CalculatedDueDate = true;

            // Location and sales rep come from the logged-in user's settings.
            LocationId = UserCacheListManager.Instance.GetLocationId(CurrentSession.LoggedInUserId);
            SalesRep = UserCacheListManager.Instance.GetDefaultSalesRep(CurrentSession.LoggedInUserId);

            RefreshEstimatedMetricsDisplay();

        }

        public bool IsQuote()
        {
            return OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote;
        }

        /// <summary>
        /// NonSerialized, so the flag returns to false after deserialization.
        /// </summary>
        [NonSerialized()]
        private bool overrideAllowNegativeInventory = false;

        private bool _DontUpdateTotals = false;

        public CustomerChangePromptResult CancelCustomerChange
        {
            get { return _CancelCustomerChange; }
            set { _CancelCustomerChange = value; }
        }

        private CustomerChangePromptResult _CancelCustomerChange;

        /// <summary>
        /// The CustomerBeforeChange notification is raised first and _CancelCustomerChange is read
        /// afterwards. A listener that sets CancelCustomerChange while handling the notification
        /// decides the result.
        /// </summary>
        private CustomerChangePromptResult RaiseCustomerBeforeChange()
        {
            NonPersistentPropertyHasChanged("CustomerBeforeChange");
            return _CancelCustomerChange;
        }

        public void FireNonPersistentPropertyChanged(string prop)
        {
            // While DontUpdateTotals is set, as during InitInventoryCache, requested notifications
            // are dropped rather than queued.
            if (DontUpdateTotals)
                return;
            NonPersistentPropertyHasChanged(prop);
        }

        private Customer _Customer = null;
        private bool _ExchangeRateManuallyChanged = false;
        private decimal _TotalOrderedQuantities = new decimal(0);
        private decimal _TotalPickedQuantities = new decimal(0);
        private EstimatedMetrics _EstimatedMetrics;
        private int _TotalPackedContainers = 0;
        private int _TotalShippedContainers = 0;

        internal override void DoCustomCloneFrom(SalesOrder source)
        {
            // The flag stays set for the whole reset and is cleared only at the end.
            doingCloning = true;

            // The customer is loaded from this object's CustomerId when it is positive.
            if (CustomerId > 0)
            {
                var cust = Customer.GetCustomer(CustomerId);
                _Customer = cust;
            }

            _OrderDate = new SmartDate(DateTime.Today);
            
            _OrderNumber = "";
            PickingRemarks = "";
            PackingRemarks = "";
            ShippingRemarks = "";
            ReturnRemarks = "";
            RestockRemarks = "";
            ReturnExtra = null;
            ReturnFee = 0;
            ReturnRefunded = 0;
            ReturnDate = null;

            // Each child list is cleared with change events switched off, so clearing raises no
            // per-item notifications. Events are switched back on afterwards, so later edits
            // notify as usual.
            SalesOrderPickLineList.RaiseListChangedEvents = false;
            SalesOrderPickLineList.Clear();
            SalesOrderPickLineList.RaiseListChangedEvents = true;

            SalesOrderPackLineList.RaiseListChangedEvents = false;
            SalesOrderPackLineList.Clear();
            SalesOrderPackLineList.RaiseListChangedEvents = true;

            SalesOrderShipLineList.RaiseListChangedEvents = false;
            SalesOrderShipLineList.Clear();
            SalesOrderShipLineList.RaiseListChangedEvents = true;

            SalesOrderReturnLineList.RaiseListChangedEvents = false;
            SalesOrderReturnLineList.Clear();
            SalesOrderReturnLineList.RaiseListChangedEvents = true;

            SalesOrderRestockLineList.RaiseListChangedEvents = false;
            SalesOrderRestockLineList.Clear();
            SalesOrderRestockLineList.RaiseListChangedEvents = true;

            SalesOrderAttachmentList.RaiseListChangedEvents = false;
            SalesOrderAttachmentList.Clear();
            SalesOrderAttachmentList.RaiseListChangedEvents = true;

            // A copied quote stays a quote. Any other status starts again as open.
            if (_OrderStatus != (int)EnumSalesOrderStatus.Enums.Quote)
                _OrderStatus = (int)EnumSalesOrderStatus.Enums.Open;

            DatePaid = null;

            // A stand-alone invoice keeps its invoice lines and details and is marked as fully
            // shipped, with automatic invoicing turned off.
            if (!_IsStandAloneInvoice)
            {
                SalesOrderInvoiceLineList.RaiseListChangedEvents = false;
                SalesOrderInvoiceLineList.Clear();
                SalesOrderInvoiceLineList.RaiseListChangedEvents = true;

                InvoiceRemarks = "";
                InvoicedDate = null;
                DueDate = null;
                PaymentMethod = "";
                InvoiceExtra = null;
            }
            else
            {
                _OrderStatus = (int)EnumSalesOrderStatus.Enums.FullyShipped;
                AutoInvoice = false;
            }

            _TotalShippedContainers = 0;
            AmountPaid = 0;
            // Status is recomputed after the pick, ship, return and payment data have been reset,
            // so it reflects the emptied lists.
            UpdateOrderStatus();

            doingCloning = false;
        }

        public List<PurchaseOrder> BackOrderToPO()
        {
            // Without an inventory cache no shortfall can be computed, and null is returned
            // instead of an empty list.
            if (cache == null)
                return null;

            // Lines whose last vendor is unknown fall into group 0. That group yields a purchase
            // order with no vendor set.
            var linesGroupedByVendors = from x in SalesOrderLineList
                                        group x by x.GetLastVendorId() ?? 0;

            var poList = new List<PurchaseOrder>();

            // Shared across all vendor groups, so the stock-based adjustment from GetQtyToOrder is
            // added only once per product, in the first group where that product appears.
            HashedSet<int> checkedProdIds = new HashedSet<int>();

            foreach (var linesGroupedByVendor in linesGroupedByVendors)
            {

                PurchaseOrder po = PurchaseOrder.NewPurchaseOrderDefaults();


                if (linesGroupedByVendor.Key > 0)
                {
                    po.VendorId = linesGroupedByVendor.Key;
                }

                var BOQuantities = new Dictionary<int,decimal>();
                foreach (var soLine in linesGroupedByVendor)
                {
                    // The running amount starts with the line quantity and carries over between
                    // lines of the same product. Example: a stock adjustment of -5 (5 spare) and a
                    // line of 3 give -2, so no PO line is made. A later line of 4 then gives 2,
                    // and a PO line for 2 is made.
                    BOQuantities[soLine.ProdId] = BOQuantities.GetWithDefault(soLine.ProdId) + soLine.Quantity;

                    if (!checkedProdIds.Contains(soLine.ProdId))
                    {
                        BOQuantities[soLine.ProdId] += GetQtyToOrder(soLine.ProdId, false);
                        checkedProdIds.Add(soLine.ProdId);
                    }

                    if (BOQuantities[soLine.ProdId] > 0)
                    {
                        var poLine = po.PurchaseOrderLineList.AddNew();
                        poLine.ProdId = soLine.ProdId;
                        poLine.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(soLine.ProdId, BOQuantities[soLine.ProdId]);
                        poLine.Description = soLine.Description;

                        // After a PO line is written the running amount restarts at zero, so later
                        // lines for the product order only their own quantity.
                        BOQuantities[soLine.ProdId] = 0;
                    }
                }

                // Vendor groups with nothing to order produce no purchase order.
                if (po.PurchaseOrderLineList.Any())
                    poList.Add(po);
            }

            return poList;
        }

        /// <summary>
        /// Only products with BOM children become work order lines. When justThisOrder is true,
        /// stock levels are ignored and only the line quantities count.
        /// </summary>
        public WorkOrder BackOrderToWO(bool justThisOrder)
        {
            if (cache == null)
                return null;

            var wo = WorkOrder.NewWorkOrder();
            wo.LocationId = this.LocationId;

            var BOQuantities = new Dictionary<int, decimal>();
            foreach (SalesOrderLine soLine in SalesOrderLineList)
            {
                var item = ItemCacheListManager.Instance.GetObject(soLine.ProdId);

                if (item != null && item.BomChildren != 0)
                {
                    // The stock adjustment is seeded once per product. A key that has been reset
                    // to zero after creating a line is not seeded again.
                    if (!justThisOrder && !BOQuantities.ContainsKey(soLine.ProdId))
                    {
                        BOQuantities[soLine.ProdId] = GetQtyToOrder(soLine.ProdId, false);
                    }
                    BOQuantities[soLine.ProdId] = BOQuantities.GetWithDefault(soLine.ProdId) + soLine.Quantity;

                    if (BOQuantities[soLine.ProdId] > 0)
                    {
                        var woLine = wo.WorkOrderLineList.AddNew();
                        woLine.ProdId = soLine.ProdId;
                        woLine.QuantityStruct = QuantityUomStruct.CreateStandardUom(soLine.ProdId, BOQuantities[soLine.ProdId]);
                        woLine.Description = soLine.Description;
                        // The work order line's components are filled from the product's bill of
                        // materials.
                        woLine.FillFromBom();
                        BOQuantities[soLine.ProdId] = 0;
                    }
                }
            }

            return wo;
        }

        /// <summary>
        /// Returns demand minus supply. Without a location: on hand 10, reserved 12, sold
        /// checkpoint 4 (reserved becomes 8), picked 1 gives 8 - 10 - 1 = -3. With
        /// includeQuantityOrdered and order lines totalling 5 it gives 2.
        /// </summary>
        private decimal GetQtyToOrder(int id, bool includeQuantityOrdered)
        {
            decimal onHand;
            decimal totalReserved;
            if (LocationId == null)
            {
                onHand = cache.GetQuantityOnHand(id);
                totalReserved = cache.GetQuantityReserved(id);
                foreach (var key in InitialQuantitySoldCheckpoint.Keys)
                {
                    if (key == id)
                        totalReserved -= InitialQuantitySoldCheckpoint[key];
                }
            }
            else
            {
                // With a location, only on hand at that location is used. Reserved counts as zero,
                // and only pick checkpoint entries for that location are subtracted.
                onHand = cache.GetQuantityOnHand(id, LocationId.Value);
                totalReserved = new decimal(0);
            }
            

            decimal totalOtherPicking = new decimal(0);
            foreach (var k in InitialPickCheckPoint.Keys)
            {
                if (k.ProdId == id)
                {
                    if (LocationId != null && k.LocationId != LocationId)
                        continue;
                    totalOtherPicking += InitialPickCheckPoint[k];
                }
            }

            if (includeQuantityOrdered)
            {
                decimal totalOrdered = new decimal(0);
                foreach (var line in SalesOrderLineList)
                {
                    if (line.ProdId == id)
                        totalOrdered += line.Quantity;
                }

                return totalReserved + totalOrdered - onHand - totalOtherPicking;
            }
            else
                return totalReserved - onHand - totalOtherPicking;
        }

        public PurchaseOrder DuplicateToPO()
        {

            var po = PurchaseOrder.NewPurchaseOrderDefaults();
            po.OrderRemarks = OrderRemarks;

            // The origin note is added only when the sales order already has a number.
            if (!Util.IsEmpty(_OrderNumber))
            {
                var sticky = po.PurchaseOrderStickyList.AddNew();
                sticky.Text = String.Format("Created from SO {0}", _OrderNumber);
            }

            // Every sticky note is copied with its colour, size, position and text.
            foreach (var oldSticky in SalesOrderStickyList)
            {
                var copySticky = po.PurchaseOrderStickyList.AddNew();
                copySticky.Colour = oldSticky.Colour;
                copySticky.Height = oldSticky.Height;
                copySticky.LocationX = oldSticky.LocationX;
                copySticky.LocationY = oldSticky.LocationY;
                copySticky.Text = oldSticky.Text;
                copySticky.Width = oldSticky.Width;
            }

            foreach (SalesOrderLine line in SalesOrderLineList)
            {
                // Lines with no product are skipped. Each quantity is copied as it stands, without
                // conversion to a purchase unit.
                if (line.ProdId > 0)
                {
                    var newLine = po.PurchaseOrderLineList.AddNew();
                    newLine.ProdId = line.ProdId;
                    newLine.QuantityStruct = line.QuantityStruct;
                    newLine.Description = line.Description;
                }
            }

            return po;

        }

        public PurchaseOrder DuplicateToDropshipPO()
        {
            var po = PurchaseOrder.NewPurchaseOrderDefaults();
            po.OrderRemarks = OrderRemarks;

            if (!Util.IsEmpty(_OrderNumber))
            {
                var sticky = po.PurchaseOrderStickyList.AddNew();
                sticky.Text = String.Format("Dropship order from SO {0}", _OrderNumber);
            }

            foreach (var oldSticky in SalesOrderStickyList)
            {
                var copySticky = po.PurchaseOrderStickyList.AddNew();
                copySticky.Colour = oldSticky.Colour;
                copySticky.Height = oldSticky.Height;
                copySticky.LocationX = oldSticky.LocationX;
                copySticky.LocationY = oldSticky.LocationY;
                copySticky.Text = oldSticky.Text;
                copySticky.Width = oldSticky.Width;
            }

            foreach (SalesOrderLine line in SalesOrderLineList)
            {
                if (line.ProdId > 0)
                {
                    var newLine = po.PurchaseOrderLineList.AddNew();
                    newLine.ProdId = line.ProdId;
                    newLine.QuantityStruct = line.QuantityStruct;
                    newLine.Description = line.Description;
                }
            }

            // An empty ship-to company name falls back to the customer's name, so the vendor ships
            // straight to the customer's shipping address.
            po.ShipToCompanyName = Util.IsEmpty(ShipToCompanyName) ? CustomerListCacheListManager.Instance.GetCustomerName(CustomerId) : ShipToCompanyName;
            po.ShipToAddress = ShippingAddress;

            return po;
        }

        #region Initial value check points

        /// <summary>
        /// Keyed by product id. Its entry for a product is subtracted from the cache's reserved
        /// quantity wherever reserved stock is used.
        /// </summary>
        Dictionary<int, decimal> InitialQuantitySoldCheckpoint;
        /// <summary>
        /// Keyed by product and location. Its quantities are subtracted from demand in the status
        /// and order-quantity calculations.
        /// </summary>
        Dictionary<ItemAndLocation, decimal> InitialPickCheckPoint;
        bool _InventoryUpdated = false;
        Dictionary<int, QuantityCostStruct> InitialShippedCheckPoint;
        Dictionary<ItemAndLocation, QuantityCostStruct> InitialRestockCheckPoint;
        

        Dictionary<int, decimal> InitialCustomerOrderBalanceTotalCheckPoint;
        Dictionary<int, Dictionary<int, decimal>> InitialCustomerOrderBalanceCheckPoint;

        #endregion
    }
}
