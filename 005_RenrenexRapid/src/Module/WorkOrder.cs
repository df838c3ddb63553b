/*
 * Manages a work order that consumes raw materials, produces finished products and records the
 * stock movements in between, on top of the generated base class's data and lists.
 * Finished-product lines, nested raw-material lines, pick lines and put-away lines are compared
 * through a per-product balance that drives the PickIsEmpty, PickIsFull, PutIsEmpty and PutIsFull
 * flags and the QuickPick and QuickPut fillers. After every create, fetch and save a snapshot of
 * picked, used and put-away quantities is stored, and the next server-side save writes only the
 * difference from that snapshot as inventory log batches on the same connection. CompleteOrder
 * fills any untouched pick or put side, sets the status and dates, then costs the lines in a fixed
 * order. An optional on-demand inventory cache, loaded through InitInventoryCache, feeds per-line
 * stock icons and the back-order-to-purchase-order conversion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security;

using Renrenex.Rapid.Base;

using Csla;
using Csla.Core;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class WorkOrder : GenWorkOrder
    {
        #region Security
        /// <summary>
        /// Instance created only so the static factory methods can ask it for permission checks; it
        /// is built on first access to SecurityInstance and reused afterwards.
        /// </summary>
        protected static WorkOrder securityInstance;
        public static WorkOrder SecurityInstance
        {
            get
            {
                // Lazy creation: the protected constructor is used once and the same object is
                // returned on every later call.
                if (securityInstance == null)
                {
                    securityInstance = new WorkOrder();
                }

                return securityInstance;
            }
        }
        #endregion

        #region Factory Methods

        /// <summary>
        /// Refuses with a SecurityException when adding is not allowed, otherwise creates through
        /// the data portal, which runs DataPortal_Create (defaults plus the first state snapshot).
        /// </summary>
        public static WorkOrder NewWorkOrder()
        {
            if (!SecurityInstance.CanAddObject())
            {
                throw new SecurityException("User not authorized to add WorkOrder");
            }

            WorkOrder workOrder = DataPortal.Create<WorkOrder>();

            // Clears the dirty state left by setting default values, so a brand-new order counts
            // as unchanged until the user edits it.
            workOrder.MarkClean();

            return workOrder;
        }

        /// <summary>
        /// Loads by id after a view-permission check; DataPortal_FetchBody takes the state snapshot
        /// that later saves diff against.
        /// </summary>
        public static WorkOrder GetWorkOrder(int id)
        {
            if (!SecurityInstance.CanGetObject())
            {
                throw new SecurityException("User not authorized to view a resource");
            }
            WorkOrder returnValue =
                DataPortal.Fetch<WorkOrder>(
                new GenWorkOrder.Criteria(id));
            return returnValue;
        }

        /// <summary>
        /// Same as the single-id fetch but asks for a particular version; MaxVersion is assigned
        /// after loading, so it is not part of what the fetch itself reads.
        /// </summary>
        public static WorkOrder GetWorkOrder(int id, int version, int maxVersion)
        {
            if (!SecurityInstance.CanGetObject())
            {
                throw new SecurityException("User not authorized to view a resource");
            }
            WorkOrder returnValue =
                DataPortal.Fetch<WorkOrder>(
                new GenWorkOrder.Criteria(id, version));
            returnValue.MaxVersion = maxVersion;
            return returnValue;
        }
        #endregion

        /// <summary>
        /// Stays null until InitInventoryCache runs; the inventory status and availability methods
        /// treat null as nothing loaded. It is excluded from undo state and from serialization, so
        /// a copy that crosses the data portal starts without it.
        /// </summary>
        [NotUndoable]
        [NonSerialized]
        private InventoryOnDemandCache cache = null;

        /// <summary>
        /// Builds the cache first and only then refreshes the icons, because GetInventoryStatus
        /// returns None while the cache is null.
        /// </summary>
        public void InitInventoryCache()
        {
            cache = new InventoryOnDemandCache(false);
            UpdateInventoryStatus();
        }

        /// <summary>
        /// Writes a fresh StatusIcon onto each line that requires inventory, in the order
        /// InventoryRequiringLines yields them.
        /// </summary>
        private void UpdateInventoryStatus()
        {
            foreach (WorkOrderLine line in InventoryRequiringLines())
            {
                line.StatusIcon = GetInventoryStatus(line);
            }
        }

        /// <summary>
        /// Stock left for this line after earlier lines take their share. Example without a
        /// location: on hand 10, earlier same-product lines need 3, already picked at the snapshot
        /// 2, giving 10 - 3 + 2 = 9. With LocationId set, the location's on-hand figure and the
        /// locally picked amount are used instead. Returns null while the cache or pick snapshot is
        /// missing.
        /// </summary>
        public decimal? GetInventoryAvailableForLine(WorkOrderLine line)
        {
            decimal totalUsedAbove, qtyAlreadyPicked, qtyAlreadyPickedLocally;
            if(!GetInventoryAvailable(line, out totalUsedAbove, out qtyAlreadyPicked, out qtyAlreadyPickedLocally))
            {
                return null;
            }

            if(LocationId == null)
            {
                return cache.GetQuantityOnHand(line.ProdId) - totalUsedAbove + qtyAlreadyPicked;
            }
            else
            {
                return cache.GetQuantityOnHand(line.ProdId, LocationId) - totalUsedAbove + qtyAlreadyPickedLocally;
            }
        }

        /// <summary>
        /// Fills the three totals and reports whether they are usable; all three are zero and the
        /// result is false when the cache or the pick snapshot is absent.
        /// </summary>
        private bool GetInventoryAvailable(WorkOrderLine line, out decimal totalUsedAbove, out decimal qtyAlreadyPicked, out decimal qtyAlreadyPickedLocally)
        {
            totalUsedAbove = 0;
            qtyAlreadyPicked = 0;
            qtyAlreadyPickedLocally = 0;

            if (cache == null || InitialPickCheckPoint == null)
            {
                return false;
            }


            // Gather up all the inventory required for lines above the given line
            foreach (WorkOrderLine otherLine in InventoryRequiringLines())
            {
                // Stops at the given line so only lines ahead of it are counted; if the line is
                // not found, every same-product line is summed.
                if (otherLine == line)
                {
                    break;
                }
                else
                {
                    if(otherLine.ProdId == line.ProdId)
                    {
                        totalUsedAbove += otherLine.InventoryRequired();
                    }
                }
            }

            // Gather up all the inventory we have picked up separately
            foreach (ItemAndLocation iwl in InitialPickCheckPoint.Keys)
            {
                // Picked quantities come from the snapshot taken at the last load or save, not
                // from the current pick list, so unsaved pick edits do not change the result.
                if (iwl.ProdId == line.ProdId)
                {
                    qtyAlreadyPicked += InitialPickCheckPoint[iwl];
                    // The local total only grows when the order has a location; with LocationId
                    // null it stays zero.
                    if (LocationId != null && iwl.LocationId == LocationId.GetValueOrDefault() && LocationId != null)
                    {
                        qtyAlreadyPickedLocally += InitialPickCheckPoint[iwl];
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Chooses the icon for one line. Example: the line needs 4, earlier lines need 3, 2 were
        /// already picked, so 4 + 3 - 2 = 5 is expected; with 4 on hand globally the result is
        /// NotEnoughOnHandGlobally. The global check runs first, so a line short both globally and
        /// locally shows the global icon.
        /// </summary>
        public EnumStatusIcon GetInventoryStatus(WorkOrderLine line)
        {
            // Not having a cache means the inventory has never been loaded
            //
            // Not yet having the pick checkpoint means the inventory has never been loaded
            if (cache == null || InitialPickCheckPoint == null)
            {
                return EnumStatusIcon.None;
            }

            //  If inventory isn't involved for this line, set the icon to blank.
            if (!line.IsInventoryRequired())
            {
                return EnumStatusIcon.None;
            }

            int prodId = line.ProdId;

            // Products the item cache does not mark as stockable never show a shortage.
            if (!ItemCacheListManager.Instance.IsStockableProduct(prodId))
            {
                return EnumStatusIcon.None;
            }

            decimal totalUsedAbove = 0;
            decimal qtyAlreadyPicked = 0;
            decimal qtyAlreadyPickedLocally = 0;

            // Besides its guard role, this call fills the three totals used in the arithmetic
            // below.
            if (!line.IsInventoryRequired() || !line.IsStockableProduct() || !GetInventoryAvailable(line, out totalUsedAbove, out qtyAlreadyPicked, out qtyAlreadyPickedLocally))
            {
                return EnumStatusIcon.None;
            }

            // Everything is relative to the "already picked" value because the
            // cache contains the inventory BEFORE that checkpoint.
            decimal expectedQuantityGlobally = line.InventoryRequired() + totalUsedAbove - qtyAlreadyPicked;
            // The local figure subtracts only what was picked at the order's own location, so it
            // can exceed the global figure.
            decimal expectedQuantityLocally = line.InventoryRequired() + totalUsedAbove - qtyAlreadyPickedLocally;

            // If we need more quantity than is in stock, mark it as not having enough on hand globally
            if (expectedQuantityGlobally > cache.GetQuantityOnHand(prodId))
            {
                return EnumStatusIcon.NotEnoughOnHandGlobally;
            }

            // If we are expecting to use items from the same location then mark it as not having enough.
            if (LocationId != null && expectedQuantityLocally > cache.GetQuantityOnHand(prodId, LocationId))
            {
                // Only checked when the order has a location; without one a global shortage is the
                // only warning possible.
                return EnumStatusIcon.NotEnoughOnHandLocally;
            }

            // everything fine, icon is blank.
            return EnumStatusIcon.None;
        }

        /// <summary>
        /// Turns inventory-requiring lines into purchase orders, one per vendor from
        /// GetLastVendorId; lines without a vendor fall into group 0, whose order keeps the default
        /// vendor. Returns null when the cache was never loaded, and purchase orders that end up
        /// with no lines are left out of the result.
        /// </summary>
        public List<PurchaseOrder> BackOrderToPO()
        {
            if (cache == null)
            {
                return null;
            }

            // Grouping keeps the order in which lines first appear, so the vendor group met first
            // receives the stock offset for a shared product.
            var grouping = InventoryRequiringLines().GroupBy(x => x.GetLastVendorId() ?? 0);

            var returnValue = new List<PurchaseOrder>();

            // Shared across all vendor groups, so a product's stock offset is applied exactly once
            // even when its lines are split between vendors.
            var seenSoFar = new HashedSet<int>();

            foreach (var vendorGrouping in grouping)
            {
                PurchaseOrder po = PurchaseOrder.NewPurchaseOrderDefaults();
                if (vendorGrouping.Key > 0)
                {
                    po.VendorId = vendorGrouping.Key;
                }

                var quantities = new Dictionary<int, decimal>();

                foreach (WorkOrderLine line in vendorGrouping)
                {
                    // For each id, we are only going add the reorder quantity once, and the first time
                    // that we see it. Otherwise it would be added for every line in which it appears.
                    quantities[line.ProdId] = quantities.GetWithDefault(line.ProdId, 0) + line.Quantity;
                    if (!seenSoFar.Contains(line.ProdId))
                    {
                        // The offset is negative on-hand minus previously picked stock. Example:
                        // on hand 10, nothing picked, gives -10; a first line of 4 leaves -6 and
                        // adds no purchase line, and a second line of 8 brings it to 2, so 2 are
                        // ordered.
                        quantities[line.ProdId] += GetQtyToOrder(line.ProdId, false);
                        seenSoFar.Add(line.ProdId);
                    }
                    // A shortfall carried forward stays negative and suppresses purchase lines
                    // until later lines of the same product push it above zero.
                    if (quantities[line.ProdId] > 0)
                    {
                        var tmp = po.PurchaseOrderLineList.AddNew();
                        tmp.ProdId = line.ProdId;
                        // The standard-unit quantity is converted to the product's purchasing unit
                        // before it is stored on the purchase line.
                        tmp.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(line.ProdId, quantities[line.ProdId]);
                        tmp.Description = line.Description;
                        // Reset after ordering so the same quantity is not ordered again by a
                        // later line of that product in this group.
                        quantities[line.ProdId] = 0;
                    }
                }

                if (po.PurchaseOrderLineList.Any())
                {
                    returnValue.Add(po);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// With includeQuantityOrdered the result is total required minus on hand minus picked at
        /// the snapshot; example required 12, on hand 5, picked 2 gives 5. Without it the result is
        /// the negative of on hand plus picked, which BackOrderToPO uses as an offset. Both on-hand
        /// and picked figures are limited to LocationId when the order has one.
        /// </summary>
        private decimal GetQtyToOrder(int id, bool includeQuantityOrdered)
        {
            decimal totalOnHand, totalUsedInWorkOrders, totalOrdered;

            if (LocationId == null)
            {
                totalOnHand = cache.GetQuantityOnHand(id);
            }
            else
            {
                totalOnHand = cache.GetQuantityOnHand(id, LocationId);
            }
            // Snapshot pick quantities for this product, counting only entries at the order's
            // location when one is set.
            totalUsedInWorkOrders =
                InitialPickCheckPoint.Where(x => x.Key.ProdId == id && (LocationId == null || (x.Key.LocationId == LocationId.GetValueOrDefault() && LocationId != null))).Sum(x => InitialPickCheckPoint[x.Key]);
            if (includeQuantityOrdered)
            {
                totalOrdered = InventoryRequiringLines().Where(x => x.ProdId == id).Sum(x => x.InventoryRequired());
                return (totalOrdered - totalOnHand - totalUsedInWorkOrders);
            }
            else
            {
                return (-totalOnHand - totalUsedInWorkOrders);
            }
        }

        /// <summary>
        /// Adds a finished-product line for every reorder candidate that has bill-of-materials
        /// children, using the stored procedure's list for the
        /// available-plus-on-order-below-reorder-point method. Each new line gets the reorder
        /// quantity in standard units and is then expanded from its bill of materials.
        /// </summary>
        public void CreateLowStockFinishedProducts()
        {
            // Events are restored in the finally block only if they were on beforehand, so a
            // caller that had suppressed them keeps them suppressed.
            var savedEvent = WorkOrderLineList.RaiseListChangedEvents;
            try
            {
                WorkOrderLineList.RaiseListChangedEvents = false;
                var list = ProductsToReorderList.GetFromStoredProcedure(EnumReorderStockMethod.Enums.QtyAvailableOnOrderBelowReorderPoint);

                foreach (var ptr in list.Where(x => ItemCacheListManager.Instance.GetBomChildren(x.ProdId) > 0))
                {
                    var tmp = WorkOrderLineList.AddNew();
                    tmp.ProdId = ptr.ProdId;
                    tmp.Description = ptr.GetItemDescription();
                    tmp.QuantityStruct = QuantityUomStruct.CreateStandardUom(ptr.ProdId, ptr.ReorderQuantityThisTime(false));
                    tmp.FillFromBom();
                }
            }
            finally
            {
                if (savedEvent)
                {
                    WorkOrderLineList.RaiseListChangedEvents = true;
                    // One ResetBindings after the bulk additions replaces the per-line
                    // notifications that were suppressed.
                    WorkOrderLineList.ResetBindings();
                }
            }
        }

        /// <summary>
        /// Overwritten with the current status by every state snapshot.
        /// </summary>
        int oldOrderStatus = Constants.OrderStatusOpenPicked;

        /// <summary>
        /// Instances come from the factory methods and the data portal; SecurityInstance also uses
        /// this constructor.
        /// </summary>
        protected WorkOrder()
        {

        }


        /// <summary>
        /// Clears each top-level line's parent link before letting the line recompute its own
        /// links, so stale values are not carried into the recomputation.
        /// </summary>
        public void UpdateParentWorkOrderLineId()
        {
            foreach (WorkOrderLine item in this.WorkOrderLineList)
            {
                item.ParentWorkOrderLineId = null;
                item.UpdateParentWorkOrderLineId();
            }
        }

        /// <summary>
        /// Finished and raw-material lines change both pick and put balances and the required
        /// totals, so all four are refreshed; nothing is recomputed while the list has events
        /// turned off.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoWorkOrderLineListChangedHandler()
        {


            return (object sender, ListChangedEventArgs e) =>
             {
                 if (WorkOrderLineList.RaiseListChangedEvents)
                 {
                     UpdatePickIsFull();
                     UpdatePutIsFull();
                     UpdateTotalPickRequired();
                     UpdateTotalPutRequired();
                 }
             };

        }

        /// <summary>
        /// Pick lines change both full flags, because both are read from the same combined balance,
        /// as well as the empty flag and the picked total.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoWorkOrderPickLineListChangedHandler()
        {
            return (object sender, ListChangedEventArgs e) =>
                   {
                       UpdatePickIsEmpty();
                       UpdatePickIsFull();
                       UpdatePutIsFull();
                       UpdateTotalPickedQuantities();
                   };
        }

        /// <summary>
        /// Mirror of the pick handler for put-away lines; the pick-full flag is refreshed too
        /// because it reads the same balance.
        /// </summary>
        protected override System.ComponentModel.ListChangedEventHandler DoWorkOrderPutLineListChangedHandler()
        {
            return (object sender, ListChangedEventArgs e) =>
                    {
                        UpdatePutIsEmpty();
                        UpdatePutIsFull();
                        UpdatePickIsFull();
                        UpdateTotalPutQuantities();
                    };
        }

        /// <summary>
        /// Resets a copied order to a new, open, unpicked state: blank number (EnsureHasDocNo
        /// assigns one on save), today's order date, no completion date and empty remarks. Pick,
        /// put and attachment lists are emptied with events off so no handler runs per removal,
        /// then every derived total and flag is recomputed once; the line list itself is not
        /// cleared here.
        /// </summary>
        internal override void DoCustomCloneFrom(WorkOrder source)
        {
            _CompletedDate = null;
            _OrderDate = new SmartDate(DateTime.Now);
            _WorkOrderNumber = "";
            _Status = Constants.OrderStatusOpenNotPicked;
            _PickRemarks = "";
            _PutAwayRemarks = "";


            WorkOrderPickLineList.RaiseListChangedEvents = false;
            WorkOrderPickLineList.Clear();
            WorkOrderPickLineList.RaiseListChangedEvents = true;

            WorkOrderPutLineList.RaiseListChangedEvents = false;
            WorkOrderPutLineList.Clear();
            WorkOrderPutLineList.RaiseListChangedEvents = true;

            WorkOrderAttachmentList.RaiseListChangedEvents = false;
            WorkOrderAttachmentList.Clear();
            WorkOrderAttachmentList.RaiseListChangedEvents = true;

            UpdateTotalPickedQuantities();
            UpdateTotalPutQuantities();
            UpdateTotalPutRequired();
            UpdateTotalPickRequired();
            UpdatePickIsEmpty();
            UpdatePickIsFull();
            UpdatePutIsEmpty();
            UpdatePutIsFull();
        }

        /// <summary>
        /// Raises notifications for the three computed command-state properties whenever validity,
        /// newness or status changes, since bound controls otherwise would not re-read them.
        /// </summary>
        protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            return (object sender, PropertyChangedEventArgs e) =>
            {

                if (e.PropertyName == "IsValid" || e.PropertyName == "IsNew" || e.PropertyName == "Status")
                {
                    // ShowCancelOrder depends on IsNew, and the Enable properties depend on Status
                    // and GetCanCompleteOrder.
                    PropertyHasChanged("ShowCancelOrder");
                    PropertyHasChanged("EnableCancelOrder");
                    PropertyHasChanged("EnableCompleteOrder");
                }

            };
        }



        /// <summary>
        /// Cancel the order. This will not change the status if the order is already cancelled, in wich case false is returned.
        /// </summary>
        /// <returns>true if the order status has changed.</returns>
        public bool CancelWorkOrder()
        {
            if (Status == Constants.OrderStatusCancelled)
            {
                return false;
            }

            // clear out the inventory lines, auto cancel on save
            WorkOrderPickLineList.RaiseListChangedEvents = false;
            // Suspending events during Clear avoids one handler run per removed line;
            // ResetBindings afterwards triggers a single refresh.
            WorkOrderPickLineList.Clear();
            WorkOrderPickLineList.RaiseListChangedEvents = true;
            WorkOrderPickLineList.ResetBindings();

            // clear out the inventory lines, auto cancel on save
            WorkOrderPutLineList.RaiseListChangedEvents = false;
            WorkOrderPutLineList.Clear();
            WorkOrderPutLineList.RaiseListChangedEvents = true;
            WorkOrderPutLineList.ResetBindings();

            CompletedDate = null;
            CurrencyId = null;
            // A cancelled status makes GetPickCheckPoint return nothing, so the next save's
            // difference reverses every pick in the snapshot; the put and used snapshots are empty
            // for any non-complete status, so their earlier entries are reversed as well.
            Status = Constants.OrderStatusCancelled;
            return true;
        }



        /// <summary>
        /// Reopen the order.
        /// </summary>
        /// <returns>Always true.</returns>
        public bool ReopenOrder()
        {
            // Always sets the picked-open status; UpdateOrderStatus, run before each save, turns
            // it into the not-picked status when neither list has a line with a product.
            this.Status = Constants.OrderStatusOpenPicked;
            return true;
        }

        /// <summary>
        /// Complete the order.
        /// </summary>
        /// <returns>true when the order has been completed</returns>
        public bool CompleteOrder()
        {
            // Completion is only allowed when each side is either untouched or fully balanced.
            if (!GetCanCompleteOrder())
            {
                ApplicationFlowException.ThrowNewApplicationFlowException("The user should be able to complete the order.");
            }

            bool returnValue;

            // All three lists have events off while lines are generated and costed, so the change
            // handlers do not run per added line; the finally block re-enables them and refreshes
            // bindings even when a step throws.
            try
            {
                WorkOrderLineList.RaiseListChangedEvents = false;
                WorkOrderPickLineList.RaiseListChangedEvents = false;
                WorkOrderPutLineList.RaiseListChangedEvents = false;

                // An untouched pick side is filled automatically from available stock; an
                // untouched put side likewise from the finished products.
                if (PickIsEmpty)
                {
                    QuickPick();
                }

                if (PutIsEmpty)
                {
                    QuickPut();
                }

                Status = Constants.OrderStatusComplete;
                // The company currency is stamped on completion, matching the cancel path that
                // clears it.
                CurrencyId = CompanyPreferences.Instance.CurrencyId;

                // An existing completion date is kept; only a missing or empty one is set to now.
                if (CompletedDate == null || CompletedDate.Value.IsEmpty)
                {
                    CompletedDate = new SmartDate(DateTime.Now);
                }

                // Parts costs must be computed first because CalculatePartsPlusExtraCostsPerLine,
                // reached through UpdatePutItemCosts, reads each finished line's PartsCost.
                foreach (WorkOrderLine line in AllFinishedProductLines())
                {
                    line.RecursivelyCalculatePartsCosts();
                }

                LoadInventoryRequiringAverageCost();

                UpdatePutItemCosts();

                returnValue = true;
            }
            finally
            {
                WorkOrderLineList.RaiseListChangedEvents = true;
                WorkOrderLineList.ResetBindings();

                WorkOrderPickLineList.RaiseListChangedEvents = true;
                WorkOrderPickLineList.ResetBindings();

                WorkOrderPutLineList.RaiseListChangedEvents = true;
                WorkOrderPutLineList.ResetBindings();
            }


            return returnValue;
        }


        /// <summary>
        /// Issues one cost query per inventory-requiring line, not per product. Example: required 3
        /// at an average cost of 2.50 gives 7.50; a missing average cost counts as zero.
        /// </summary>
        private void LoadInventoryRequiringAverageCost()
        {
            foreach (WorkOrderLine line in InventoryRequiringLines())
            {
                var cmd = CmdItemCost.GetFromStoredProcedure(line.ProdId);
                line.TotalAverageCost = line.InventoryRequired() * (cmd.AverageCost ?? 0);
            }
        }

        /// <summary>
        /// Set equality by Except in both directions: duplicates and order are ignored and elements
        /// are matched with their own equality.
        /// </summary>
        private static bool SetEquals<T>(IEnumerable<T> a1, IEnumerable<T> a2)
        {
            return !a1.Except(a2).Any() && !a2.Except(a1).Any();
        }

        /// <summary>
        /// True when the lines that produce inventory are exactly the finished lines with a
        /// positive quantity, which lets costs be taken straight from each finished line's parts
        /// cost.
        /// </summary>
        private bool IsStandardAssemblyStructure()
        {
            return SetEquals(InventoryProducingLines(), AllFinishedProductLines().Where(x => x.Quantity > 0));
        }


        /// <summary>
        /// Sets each put line's TotalAverageCost by one of two paths. For a standard assembly, each
        /// product gets its lines' parts cost plus share of extra costs. Otherwise the total input
        /// cost plus extra costs is spread over outputs by their unit-cost value, or by quantity
        /// when that value is zero. Example: inputs 100, output A 2 at 10 and B 3 at 20, values 20
        /// and 60, so A gets 25 and B gets 75.
        /// </summary>
        private void UpdatePutItemCosts()
        {
            var savedRaiseListChanged = WorkOrderPutLineList.RaiseListChangedEvents;

            try
            {
                WorkOrderPutLineList.RaiseListChangedEvents = false;
                Dictionary<int, decimal> costPerLine;
                Dictionary<int, decimal> quantityPerLine;

                if (IsStandardAssemblyStructure())
                {
                    var lineCosts = CalculatePartsPlusExtraCostsPerLine();

                    // Indexing lineCosts by producing line works because in this branch the
                    // producing lines are the same finished lines that
                    // CalculatePartsPlusExtraCostsPerLine keyed.
                    costPerLine = InventoryProducingLines().GroupBy(x => x.ProdId).ToDictionary(g => g.Key, g => g.Sum(x => lineCosts[x]));
                    quantityPerLine = InventoryProducingLines().GroupBy(x => x.ProdId).ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));
                }
                else
                {
                    var unitCosts = LoadItemUnitCosts();

                    // unitCosts holds every product found in AllWorkOrderLines, so these lookups
                    // succeed for lines taken from that set.
                    decimal totalCost = InventoryRequiringLines().Sum(x => unitCosts[x.ProdId] * x.InventoryRequired()) + (ExtraCosts ?? 0);

                    decimal totalCostOfOutputs = InventoryProducingLines().Sum(x => unitCosts[x.ProdId] * x.InventoryProduced());
                    decimal totalQuantityOfOutputs = InventoryProducingLines().Sum(x => x.InventoryProduced());

                    quantityPerLine = InventoryProducingLines().GroupBy(x => x.ProdId).ToDictionary(g => g.Key, g => g.Sum(x => x.InventoryProduced()));

                    if (totalCostOfOutputs != 0)
                    {
                        costPerLine = InventoryProducingLines().GroupBy(x => x.ProdId).ToDictionary(g => g.Key, g => g.Sum(x => totalCost * unitCosts[x.ProdId] * x.InventoryProduced() / totalCostOfOutputs));
                    }
                    else if (totalQuantityOfOutputs != 0)
                    {
                        costPerLine = InventoryProducingLines().GroupBy(x => x.ProdId).ToDictionary(g => g.Key, g => g.Sum(x => totalCost * x.InventoryProduced() / totalQuantityOfOutputs));
                    }
                    else
                    {
                        // With no output quantity at all nothing can be divided, so no put line
                        // gets a cost in this branch.
                        costPerLine = new Dictionary<int, decimal>();
                    }

                }

                // Lines with zero quantity are skipped, as are groups with no quantity to divide by.
                foreach (WorkOrderPutLine putLine in this.WorkOrderPutLineList.Where(x => x.Quantity != 0))
                {
                    if (costPerLine.ContainsKey(putLine.ProdId) && quantityPerLine.ContainsKey(putLine.ProdId) && quantityPerLine[putLine.ProdId] != 0)
                    {
                        // Group total cost times this line's quantity, divided by the group quantity.
                        // With one put line per product this gives back the group cost.
                        putLine.TotalAverageCost = (costPerLine[putLine.ProdId] * putLine.Quantity) / quantityPerLine[putLine.ProdId];
                    }
                }
            }
            finally
            {
                if (savedRaiseListChanged)
                {
                    WorkOrderPutLineList.RaiseListChangedEvents = true;
                    WorkOrderPutLineList.ResetBindings();
                }
            }
        }

        /// <summary>
        /// Runs one cost command per distinct product across all lines and treats a missing cost as
        /// zero.
        /// </summary>
        public Dictionary<int, decimal> LoadItemUnitCosts()
        {
            var unitCosts = AllWorkOrderLines().Select(x => x.ProdId).Distinct().ToDictionary(x => x, x =>
                {
                    var tmp = new CmdItemCost(x);

                    tmp = DataPortal.Execute(tmp);

                    return tmp.Cost ?? 0;
                }
            );

            return unitCosts;
        }

        /// <summary>
        /// Starts each finished line at its parts cost and adds a share of ExtraCosts proportional
        /// to that cost. Example: parts 30 and 10 with extra 8 give 36 and 12; if all parts costs
        /// are zero, extra 8 over two lines gives 4 each. With no finished lines both loops are
        /// empty, so the equal split never divides by zero.
        /// </summary>
        private Dictionary<WorkOrderLine, decimal> CalculatePartsPlusExtraCostsPerLine()
        {
            var returnValue = new Dictionary<WorkOrderLine, decimal>();

            foreach (WorkOrderLine line in AllFinishedProductLines())
            {
                returnValue.Add(line, line.PartsCost ?? 0);
            }

            decimal totalValueOfLines = AllFinishedProductLines().Sum(x => x.PartsCost ?? 0);
            decimal extraCosts = ExtraCosts ?? 0;

            if (totalValueOfLines == 0)
            {
                // distribute equally
                foreach (WorkOrderLine key in AllFinishedProductLines())
                {
                    returnValue[key] += extraCosts / returnValue.Count;
                }
            }
            else
            {
                foreach (WorkOrderLine key in AllFinishedProductLines())
                {
                    // Each key is updated once, so returnValue[key] still holds the plain parts
                    // cost when its share is computed.
                    returnValue[key] += extraCosts * returnValue[key] / totalValueOfLines;
                }
            }


            // distribute by proportion of set of parts value. If all are zero... then distribute equally.
            return returnValue;
        }
        /// <summary>
        /// False when either side is partly done, meaning some lines exist but they do not cover
        /// the balance.
        /// </summary>
        public bool GetCanCompleteOrder()
        {
            if ((PickIsEmpty || PickIsFull) && (PutIsEmpty || PutIsFull))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True if there is any point in using the cancel command.
        /// </summary>
        public bool ShowCancelOrder
        {
            // A new, never-saved order has nothing to cancel.
            get
            {
                return !this.IsNew;
            }
        }

        public bool EnableCancelOrder
        {
            get
            {
                // Also requires edit permission, unlike ShowCancelOrder.
                return CanEditObject() && !this.IsNew;
            }
        }

        public bool EnableCompleteOrder
        {
            get
            {
                // Only open orders, picked or not, can be completed, and only by users with edit
                // permission.
                return CanEditObject() && GetCanCompleteOrder() && (Status == Constants.OrderStatusOpenPicked || Status == Constants.OrderStatusOpenNotPicked);
            }
        }

        /// <summary>
        /// Sums the requirement for one product across every inventory-requiring line at all
        /// levels.
        /// </summary>
        internal decimal GetTotalInventoryRequired(int prodId)
        {
            return InventoryRequiringLines().Where(x => x.ProdId == prodId).Sum(x => x.InventoryRequired());
        }
        /// <summary>
        /// Runs before each save; cancelled and complete statuses are final here, otherwise the
        /// status follows whether any pick or put line names a product.
        /// </summary>
        public void UpdateOrderStatus()
        {
            if (Status == Constants.OrderStatusCancelled)
            {
                return;
            }

            if (Status == Constants.OrderStatusComplete)
            {
                return;
            }

            if (this.IsPickEmpty() && this.IsPutEmpty())
            {
                Status = Constants.OrderStatusOpenNotPicked;
            }
            else
            {
                Status = Constants.OrderStatusOpenPicked;
            }
        }

        /// <summary>
        /// Counts only lines with a positive product id, which differs from the PickIsEmpty flag's
        /// count-and-validity rule.
        /// </summary>
        public bool IsPickEmpty()
        {
            return !this.WorkOrderPickLineList.Any(x => x.ProdId > 0);
        }

        public bool IsPutEmpty()
        {
            return !this.WorkOrderPutLineList.Any(x => x.ProdId > 0);
        }


        /// <summary>
        /// Records the saved state that the next save diffs against: status, picked quantities per
        /// location, used quantities and costs, and put-away quantities and costs. The derived
        /// totals and flags are then refreshed to match the loaded lists.
        /// </summary>
        private void TakeStateSnapshot()
        {
            oldOrderStatus = Status;
            InitialPickCheckPoint = GetPickCheckPoint();
            InitialUsedCheckPoint = GetUsedCheckPoint();
            InitialPutCheckPoint = GetPutCheckPoint();
            UpdateTotalPickedQuantities();
            UpdateTotalPutQuantities();
            UpdateTotalPutRequired();
            UpdateTotalPickRequired();
            UpdatePickIsEmpty();
            UpdatePickIsFull();
            UpdatePutIsEmpty();
            UpdatePutIsFull();
        }


        /// <summary>
        /// Cached value, changed only through UpdatePickIsEmpty so the notifications in the setter
        /// fire.
        /// </summary>
        bool _PickIsEmpty;

        /// <summary>
        /// True if there are no inventory picking transactions recorded. 
        /// </summary>
        public bool PickIsEmpty
        {
            get
            {
                return _PickIsEmpty;
            }
            protected set
            {
                // Raises change notifications only on a real change, and also for
                // EnableCompleteOrder, which depends on this flag.
                if (_PickIsEmpty != value)
                {
                    _PickIsEmpty = value;
                    PropertyHasChanged("PickIsEmpty");
                    PropertyHasChanged("EnableCompleteOrder");
                }
            }
        }

        public void UpdatePickIsEmpty()
        {
            PickIsEmpty = UpdatePickIsEmptyHelper();
        }

        private bool UpdatePickIsEmptyHelper()
        {
            // A list holding a single line that fails IsValidItem still counts as empty.
            if (this.WorkOrderPickLineList.Count == 0 || (this.WorkOrderPickLineList.Count == 1 && !this.WorkOrderPickLineList[0].IsValidItem()))
            {
                return true;
            }
            return false;
        }

        bool _PickIsFull;

        public bool PickIsFull
        {
            get
            {
                return _PickIsFull;
            }
            protected set
            {
                if (_PickIsFull != value)
                {
                    _PickIsFull = value;
                    PropertyHasChanged("PickIsFull");
                    PropertyHasChanged("EnableCompleteOrder");
                }
            }
        }

        public void UpdatePickIsFull()
        {
            PickIsFull = UpdatePickIsFullHelper();
        }

        /// <summary>
        /// Full when no product has a negative balance, that is when picks cover every raw-material
        /// need. Example: raw B needs 10 and 6 are picked, so B is at -4 and the flag is false.
        /// </summary>
        private bool UpdatePickIsFullHelper()
        {
            return !GetPickAndPutDelta().Where(x => x.Value < 0).Any();
        }



        decimal _TotalPickedQuantities;

        public decimal TotalPickedQuantities
        {
            get
            {
                return _TotalPickedQuantities;
            }
        }

        public void UpdateTotalPickedQuantities()
        {
            // Adds the quantities of all pick lines regardless of product.
            decimal totalPickedQuantities = WorkOrderPickLineList.Sum(x => x.Quantity);

            if (_TotalPickedQuantities != totalPickedQuantities)
            {
                _TotalPickedQuantities = totalPickedQuantities;
                PropertyHasChanged("TotalPickedQuantities");
            }
        }


        decimal _TotalPickRequired;

        public decimal TotalPickRequired
        {
            get
            {
                return _TotalPickRequired;
            }
        }

        public void UpdateTotalPickRequired()
        {
            // Total raw inventory needed across every inventory-requiring line at all levels.
            decimal totalPickRequired = InventoryRequiringLines().Sum(x => x.InventoryRequired());

            if (_TotalPickRequired != totalPickRequired)
            {
                _TotalPickRequired = totalPickRequired;
                PropertyHasChanged("TotalPickRequired");
            }
        }


        /// <summary>
        /// Null until the first snapshot; the inventory status methods treat null as not yet
        /// loaded.
        /// </summary>
        Dictionary<ItemAndLocation, decimal> InitialPickCheckPoint;

        /// <summary>
        /// Totals pick quantities per product, location and sublocation, skipping lines without a
        /// positive location. Example: two lines of product 5 at location 2 with 3 and 4 give one
        /// entry of 7. A cancelled order yields an empty result.
        /// </summary>
        public Dictionary<ItemAndLocation, decimal> GetPickCheckPoint()
        {
            Dictionary<ItemAndLocation, decimal> returnValue = new Dictionary<ItemAndLocation, decimal>();

            if (Status != Constants.OrderStatusCancelled)
            {
                foreach (WorkOrderPickLine line in WorkOrderPickLineList)
                {
                    if (line.LocationId > 0)
                    {
                        ItemAndLocation tmp = new ItemAndLocation(line.ProdId, line.LocationId, line.Sublocation);

                        decimal previous = 0;

                        if (returnValue.ContainsKey(tmp))
                        {
                            previous += returnValue[tmp];
                        }

                        returnValue[tmp] = line.Quantity + previous;
                    }

                }
            }

            return returnValue;
        }

        /// <summary>
        /// Current pick totals minus the given snapshot per key, with keys only in the snapshot
        /// becoming negative and zero differences removed. Example: snapshot A at 1 of 5, current A
        /// at 1 of 8 and B at 1 of 2, giving A +3 and B +2; emptying the picks gives A -5.
        /// </summary>
        public Dictionary<ItemAndLocation, decimal> GetUpdatePickInventoryTransactionsRequired(Dictionary<ItemAndLocation, decimal> initial)
        {
            Dictionary<ItemAndLocation, decimal> returnValue = GetPickCheckPoint();

            foreach (ItemAndLocation iAndL in initial.Keys)
            {
                if (returnValue.ContainsKey(iAndL))
                {
                    returnValue[iAndL] = returnValue[iAndL] - initial[iAndL];
                }
                else
                {
                    returnValue[iAndL] = -initial[iAndL];
                }
            }

            // Zero keys are collected first because a Dictionary cannot be modified while its keys
            // are being enumerated.
            List<ItemAndLocation> zeroes = new List<ItemAndLocation>();
            foreach (ItemAndLocation iAndL in returnValue.Keys)
            {
                if (returnValue[iAndL] == 0)
                {
                    zeroes.Add(iAndL);
                }
            }

            foreach (ItemAndLocation iAndL in zeroes)
            {
                returnValue.Remove(iAndL);
            }

            return returnValue;
        }



        /// <summary>
        /// Accumulated with OR by each transaction writer and never reset by this class, so it
        /// stays true once any batch reported a change.
        /// </summary>
        bool _InventoryUpdated = false;

        public bool InventoryUpdated
        {
            get { return _InventoryUpdated; }
            set { _InventoryUpdated = value; }
        }

        /// <summary>
        /// Writes one picking batch for the order when the difference is non-empty; an empty
        /// difference creates no batch. Positive and negative entries pass the pick location and
        /// WorkOrderPickedLocationId in swapped positions, so the two signs move stock in opposite
        /// directions.
        /// </summary>
        protected void UpdatePickInventoryTransactions(SqlConnection cn, Dictionary<ItemAndLocation, decimal> delta, bool allowNegativeInventory)
        {
            if (delta.Count == 0)
            {
                return;
            }


            InventoryLogUpdate inventory = new InventoryLogUpdate(cn);
            inventory.CreateBatch(null, EnumInventoryBatchType.Enums.WoPicking, WorkOrderId, WorkOrderNumber);
            foreach (ItemAndLocation key in delta.Keys)
            {
                if (delta[key] > 0)
                {
                    inventory.CreateDetail(key.ProdId, delta[key], key.LocationId, key.Sublocation, Constants.WorkOrderPickedLocationId, null, allowNegativeInventory);
                }
                else
                {
                    inventory.CreateDetail(key.ProdId, -delta[key], Constants.WorkOrderPickedLocationId, null, key.LocationId, key.Sublocation, allowNegativeInventory);
                }
            }

            InventoryUpdated |= inventory.InventoryUpdated;
        }


        Dictionary<ItemAndLocation, QuantityCostStruct> InitialUsedCheckPoint;

        /// <summary>
        /// Empty unless the order is complete. Every line, at all levels, maps to its product at
        /// WorkOrderPickedLocationId with an empty sublocation; the quantity is overwritten with
        /// the product's net consumption, while costs from each line's TotalAverageCost are summed.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetUsedCheckPoint()
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> returnValue = new Dictionary<ItemAndLocation, QuantityCostStruct>();

            if (Status != Constants.OrderStatusComplete)
            {
                return returnValue;
            }

            var quantityHl = GetNetTotalPicking();

            foreach (WorkOrderLine line in AllWorkOrderLines())
            {
                ItemAndLocation tmp = new ItemAndLocation(line.ProdId, Constants.WorkOrderPickedLocationId, "");

                if (!returnValue.ContainsKey(tmp))
                {
                    returnValue[tmp] = new QuantityCostStruct();
                }

                // Assignment rather than addition, because the net figure already covers every
                // line of that product.
                returnValue[tmp].Quantity = quantityHl.GetWithDefault(line.ProdId, 0);
                returnValue[tmp].Cost += line.TotalAverageCost ?? 0;
            }


            return returnValue;
        }

        /// <summary>
        /// Same differencing as the pick version, but an entry whose quantity difference is zero is
        /// removed even when only its cost changed.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetUpdateUsedInventoryTransactionsRequired(Dictionary<ItemAndLocation, QuantityCostStruct> initial)
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> returnValue = GetUsedCheckPoint();

            foreach (ItemAndLocation iAndL in initial.Keys)
            {
                if (!returnValue.ContainsKey(iAndL))
                {
                    returnValue[iAndL] = new QuantityCostStruct();
                }

                returnValue[iAndL].Quantity -= initial[iAndL].Quantity;
                returnValue[iAndL].Cost -= initial[iAndL].Cost;
            }

            List<ItemAndLocation> zeroes = new List<ItemAndLocation>();
            foreach (ItemAndLocation iAndL in returnValue.Keys)
            {
                if (returnValue[iAndL].Quantity == 0)
                {
                    zeroes.Add(iAndL);
                }
            }

            foreach (ItemAndLocation iAndL in zeroes)
            {
                returnValue.Remove(iAndL);
            }

            return returnValue;
        }

        /// <summary>
        /// Writes one usage batch when there is a difference; WorkOrderPickedLocationId takes a
        /// different argument position depending on the sign, and the cost difference is passed
        /// negated in both cases.
        /// </summary>
        protected void UpdateUsedInventoryTransactions(SqlConnection cn, Dictionary<ItemAndLocation, QuantityCostStruct> delta, bool allowNegativeInventory)
        {
            if (delta.Count == 0)
            {
                return;
            }


            InventoryLogUpdate inventory = new InventoryLogUpdate(cn);
            inventory.CreateBatch(null, EnumInventoryBatchType.Enums.WoUse, WorkOrderId, WorkOrderNumber);
            foreach (ItemAndLocation key in delta.Keys)
            {
                if (delta[key].Quantity > 0)
                {
                    inventory.CreateDetailWithCost(key.ProdId, delta[key].Quantity, Constants.WorkOrderPickedLocationId, null, null, null, null, allowNegativeInventory, true, -delta[key].Cost);
                }
                else
                {
                    inventory.CreateDetailWithCost(key.ProdId, -delta[key].Quantity, null, null, Constants.WorkOrderPickedLocationId, null, null, allowNegativeInventory, true, -delta[key].Cost);
                }
            }

            InventoryUpdated |= inventory.InventoryUpdated;
        }

        #region Helper Methods

        public IEnumerable<WorkOrderLine> AllWorkOrderLines()
        {
            // AllFinishedProductLines returns just the top-level list, while this goes through the
            // list's own AllWorkOrderLines; all these helpers return lazy queries that are
            // re-evaluated on each enumeration.
            return WorkOrderLineList.AllWorkOrderLines();
        }

        public IEnumerable<WorkOrderLine> AllRawMaterialLines()
        {
            return AllWorkOrderLines().Where(x => x.IsRawMaterial());
        }

        public IEnumerable<WorkOrderLine> AllFinishedProductLines()
        {
            return WorkOrderLineList;
        }

        public IEnumerable<WorkOrderLine> InventoryRequiringLines()
        {
            return AllWorkOrderLines().Where(x => x.IsInventoryRequired());
        }

        public IEnumerable<WorkOrderLine> InventoryProducingLines()
        {
            return AllWorkOrderLines().Where(x => x.IsInventoryProduced());
        }

        #endregion

        #region Helper Data Structures

        /// <summary>
        /// Per non-service product, raw-material quantity minus finished quantity, keeping only
        /// positive results. Example: raw B 10 and finished B 2 give B 8; a product that is only
        /// finished is dropped.
        /// </summary>
        Dictionary<int, decimal> GetNetTotalPicking()
        {
            Dictionary<int, decimal> hl = new Dictionary<int, decimal>();

            foreach (WorkOrderLine line in AllFinishedProductLines().Where(x => !x.IsService()))
            {
                hl[line.ProdId] = hl.GetWithDefault(line.ProdId, 0) - line.Quantity;
            }

            foreach (WorkOrderLine line in AllRawMaterialLines().Where(x => !x.IsService()))
            {
                hl[line.ProdId] = hl.GetWithDefault(line.ProdId, 0) + line.Quantity;
            }

            return hl.Where(x => x.Value > 0).ToDictionary(x => x.Key, x => x.Value);
        }


        /// <summary>
        /// Per non-service product: finished quantity plus picked, minus put away and raw-material
        /// need. Negative means picks are short, positive means finished output is not yet put
        /// away. Example: finished A 5 with put 5 gives 0, which is removed; raw B 10 with picks 6
        /// gives -4.
        /// </summary>
        private HashList<int, decimal> GetPickAndPutDelta()
        {
            HashList<int, decimal> hl = new HashList<int, decimal>();

            foreach (WorkOrderLine line in AllFinishedProductLines().Where(x => !x.IsService()))
            {
                hl[line.ProdId] = hl.GetWithDefault(line.ProdId, 0) + line.Quantity;
            }

            foreach (WorkOrderPutLine line in WorkOrderPutLineList.Where(x => !x.IsService()))
            {
                hl[line.ProdId] = hl.GetWithDefault(line.ProdId, 0) - line.Quantity;
            }

            foreach (WorkOrderLine line in AllRawMaterialLines().Where(x => !x.IsService()))
            {
                hl[line.ProdId] = hl.GetWithDefault(line.ProdId, 0) - line.Quantity;
            }

            foreach (WorkOrderPickLine line in WorkOrderPickLineList.Where(x => !x.IsService()))
            {
                hl[line.ProdId] = hl.GetWithDefault(line.ProdId, 0) + line.Quantity;
            }

            // ToArray takes the keys first so removing from the dictionary does not disturb the
            // enumeration.
            foreach (int prodId in hl.Where(x => x.Value == 0).Select(x => x.Key).ToArray())
            {
                hl.Remove(prodId);
            }

            return hl;

        }
        #endregion

        #region PickAllocation



        /// <summary>
        /// Attempt to make pick lines based on inventory required. This will take
        /// into consideration what has already been picked and what has already been
        /// put away. The deficit will be made up with more pick lines.
        /// </summary>
        /// <returns>True if there is enough inventory in stock to completely fill this order</returns>
        public bool QuickPick()
        {
            // Events are restored in the finally block only if they were on when this started, so
            // a caller such as CompleteOrder that already suppressed them stays in control.
            var savedRaiseListChanged = WorkOrderPickLineList.RaiseListChangedEvents;

            try
            {
                // to improve performance we must set this to false
                // and clear it at the end regardless of how things
                // work out.
                WorkOrderPickLineList.RaiseListChangedEvents = false;

                // Make a copy of the GetPickAndPutDelta hash and remove 0 valued
                // products.
                HashList<int, decimal> deficit = GetPickAndPutDelta();

                HashList<int, decimal> needMaterial = new HashList<int, decimal>();
                foreach (var item in deficit.Where(x => x.Value < 0))
                {
                    // Shortfalls are stored as positive amounts still to pick.
                    needMaterial[item.Key] = -item.Value;
                }

                // load all inventory locations into a cache    
                // lines is a variable generated for every product.
                bool lastPickWasRightOnTheMoney = true;

                // Stock is fetched only for short products and only at the order's location;
                // special locations are removed before any allocation.
                var inventory = new CmdGetItemInventory(needMaterial.Keys) { LocationId = LocationId };
                inventory = DataPortal.Execute(inventory);
                inventory.RemoveSpecialLocations();

                // Unsaved pick changes are applied as pending adjustments with the sign flipped,
                // so stock already taken by unsaved pick lines is not offered again.
                inventory.MakePendingAdjustments(GetUpdatePickInventoryTransactionsRequired(InitialPickCheckPoint).ToDictionary(x => x.Key, x => -x.Value));

                foreach (int prodId in needMaterial.Keys)
                {
                    decimal target = needMaterial[prodId];

                    var inventoryQueue = inventory.MakeInventoryQuantityQueue(prodId);
                    var lines = new QuantityQueue<WorkOrderLine>(AllRawMaterialLines().Where(x => x.ProdId == prodId && x.Quantity > 0));

                        // Skips raw-material lines already covered by existing picks, so new pick
                        // lines take descriptions from lines not yet picked. Example: raw lines of
                        // 4 and 6 with 4 already picked start the queue at the 6 line.
                        lines.SkipQuantity(this.WorkOrderPickLineList.Where(x => x.ProdId == prodId).Sum(x => x.Quantity));

                    while (target > 0)
                    {
                        // clear out all the 0 items at the front
                        inventoryQueue.ClearEmptyItemsAtFront();
                        lines.ClearEmptyItemsAtFront();

                        // find what we can satisfy
                        decimal stepTarget = QuantityQueue.GetQuantityToUse(target, inventoryQueue, lines);

                        // adjust the target
                        target -= stepTarget;

                        // Each loop step adds one pick line, so one shortfall may be split over
                        // several lines and locations.
                        WorkOrderPickLine tmp = this.WorkOrderPickLineList.AddNew();

                        tmp.ProdId = prodId;
                        tmp.QuantityStruct = QuantityUomStruct.CreateStandardUom(prodId, stepTarget);

                        // we must have enough in stock. if we didnt we need to switch this to false
                        if (!inventoryQueue.Any() && ItemCacheListManager.Instance.IsStockableProduct(prodId))
                        {
                            lastPickWasRightOnTheMoney = false;
                        }
                        ItemInventory fromInventory = inventoryQueue.UseQuantity(stepTarget);
                        if (fromInventory == null)
                        {
                            // With no stock entry to draw from, the product's default location is
                            // used.
                            tmp.LocationStruct = inventory.GetDefaultLocation(prodId);
                        }
                        else
                        {
                            tmp.LocationStruct = fromInventory.LocationStruct;
                        }

                        WorkOrderLine fromLine = lines.UseQuantity(stepTarget);
                        if (fromLine == null)
                        {
                            // Without a source line, the description falls back to the latest pick
                            // line for the product, then to the item cache.
                            tmp.Description = (WorkOrderPickLineList.Where(x => x.ProdId == prodId).Select(x => x.Description).LastOrDefault()) ?? ItemCacheListManager.Instance.GetItemDescription(prodId);
                        }
                        else
                        {
                            tmp.Description = fromLine.Description;
                        }
                    }
                }
                return lastPickWasRightOnTheMoney;
            }
            finally
            {
                if (savedRaiseListChanged)
                {
                    WorkOrderPickLineList.RaiseListChangedEvents = true;
                    WorkOrderPickLineList.ResetBindings();
                }

            }
        }

        private static decimal GetQuantityToPick(decimal targetQuantity, QuantityQueue<ItemInventory> inventoryQueue, QuantityQueue<WorkOrderLine> itemLines)
        {
            decimal returnValue = targetQuantity;

            if (inventoryQueue.Any() && inventoryQueue.Peek().Quantity < returnValue)
            {
                returnValue = inventoryQueue.Peek().Quantity;
            }

            if (itemLines.Any() && itemLines.Peek().Quantity < returnValue)
            {
                returnValue = itemLines.Peek().Quantity;
            }

            return returnValue;
        }

        /// <summary>
        /// Sorts larger quantities first: 5 against 3 returns -1, equal quantities return 0.
        /// </summary>
        public int ItemInventoryComparison(ItemInventory c1, ItemInventory c2)
        {
            decimal comparison = c1.Quantity - c2.Quantity;

            if (comparison == 0)
            {
                return 0;
            }
            else if (comparison > 0)
            {
                return -1;
            }
            else
            {
                return 1;
            }
        }


        /// <summary>
        /// Cached value, changed only through UpdatePutIsEmpty so the notifications fire.
        /// </summary>
        bool _PutIsEmpty;

        /// <summary>
        /// True if there are no inventory put away transactions recorded yet.
        /// </summary>
        public bool PutIsEmpty
        {
            get
            {
                return _PutIsEmpty;
            }
            protected set
            {
                // Notifies only on a real change, and also for EnableCompleteOrder, which depends
                // on it.
                if (_PutIsEmpty != value)
                {
                    _PutIsEmpty = value;
                    PropertyHasChanged("PutIsEmpty");
                    PropertyHasChanged("EnableCompleteOrder");
                }
            }
        }

        public void UpdatePutIsEmpty()
        {
            PutIsEmpty = UpdatePutIsEmptyHelper();
        }

        private bool UpdatePutIsEmptyHelper()
        {
            // A single put line that fails IsSpecifiedProperly still counts as empty.
            if (this.WorkOrderPutLineList.Count == 0 || (this.WorkOrderPutLineList.Count == 1 && !this.WorkOrderPutLineList[0].IsSpecifiedProperly()))
            {
                return true;
            }
            return false;
        }

        bool _PutIsFull;

        public bool PutIsFull
        {
            get
            {
                return _PutIsFull;
            }
            protected set
            {
                if (_PutIsFull != value)
                {
                    _PutIsFull = value;
                    PropertyHasChanged("PutIsFull");
                    PropertyHasChanged("EnableCompleteOrder");
                }
            }
        }


        public void UpdatePutIsFull()
        {
            PutIsFull = UpdatePutIsFullHelper();
        }


        /// <summary>
        /// Full when no product has a positive balance, that is when every finished quantity has
        /// been put away.
        /// </summary>
        private bool UpdatePutIsFullHelper()
        {
            return !GetPickAndPutDelta().Where(x => x.Value > 0).Any();
        }


        decimal _TotalPutQuantities;

        public decimal TotalPutQuantities
        {
            get
            {
                return _TotalPutQuantities;
            }
        }


        public void UpdateTotalPutQuantities()
        {
            // Adds the quantities of all put lines regardless of product.
            decimal totalPutQuantities = WorkOrderPutLineList.Sum(x => x.Quantity);

            if (_TotalPutQuantities != totalPutQuantities)
            {
                _TotalPutQuantities = totalPutQuantities;
                PropertyHasChanged("TotalPutQuantities");
            }
        }


        decimal _TotalPutRequired;

        public decimal TotalPutRequired
        {
            get
            {
                return _TotalPutRequired;
            }
        }

        public void UpdateTotalPutRequired()
        {
            // Total output expected from every inventory-producing line at all levels.
            decimal totalPutRequired = InventoryProducingLines().Sum(x => x.InventoryProduced());

            if (_TotalPutRequired != totalPutRequired)
            {
                _TotalPutRequired = totalPutRequired;
                PropertyHasChanged("TotalPutRequired");
            }
        }

        /// <summary>
        /// Baseline for put-away differences; empty for orders that were not complete when
        /// snapshotted.
        /// </summary>
        Dictionary<ItemAndLocation, QuantityCostStruct> InitialPutCheckPoint;


        /// <summary>
        /// Empty unless complete; otherwise sums quantity and TotalAverageCost per product,
        /// location and sublocation, skipping lines without a positive location.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetPutCheckPoint()
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> returnValue = new Dictionary<ItemAndLocation, QuantityCostStruct>();

            if (Status != Constants.OrderStatusComplete)
            {
                return returnValue;
            }

            foreach (WorkOrderPutLine line in WorkOrderPutLineList)
            {
                if (line.LocationId > 0)
                {
                    ItemAndLocation tmp = new ItemAndLocation(line.ProdId, line.LocationId, line.Sublocation);


                    if (!returnValue.ContainsKey(tmp))
                    {
                        returnValue[tmp] = new QuantityCostStruct();
                    }

                    returnValue[tmp].Quantity += line.Quantity;
                    returnValue[tmp].Cost += line.TotalAverageCost ?? 0;
                }

            }

            return returnValue;
        }

        /// <summary>
        /// Current put totals minus the snapshot; keys missing from the current state reverse in
        /// full, and entries with zero quantity difference are removed even if their cost changed.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetUpdatePutInventoryTransactionsRequired(Dictionary<ItemAndLocation, QuantityCostStruct> initial)
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> returnValue = GetPutCheckPoint();


            foreach (ItemAndLocation iAndL in initial.Keys)
            {
                if (!returnValue.ContainsKey(iAndL))
                {
                    returnValue[iAndL] = new QuantityCostStruct();
                }

                returnValue[iAndL].Quantity -= initial[iAndL].Quantity;
                returnValue[iAndL].Cost -= initial[iAndL].Cost;
            }

            List<ItemAndLocation> zeroes = new List<ItemAndLocation>();
            foreach (ItemAndLocation iAndL in returnValue.Keys)
            {
                if (returnValue[iAndL].Quantity == 0)
                {
                    zeroes.Add(iAndL);
                }
            }

            foreach (ItemAndLocation iAndL in zeroes)
            {
                returnValue.Remove(iAndL);
            }

            return returnValue;
        }



        /// <summary>
        /// Writes one put-away batch when there is a difference. Positive quantities pass the
        /// location as the destination pair and negative ones as the source pair, and the cost
        /// difference is passed unchanged, unlike the negated cost in usage.
        /// </summary>
        protected void UpdatePutInventoryTransactions(SqlConnection cn, Dictionary<ItemAndLocation, QuantityCostStruct> delta, bool allowNegativeInventory)
        {
            if (delta.Count == 0)
            {
                return;
            }


            InventoryLogUpdate inventory = new InventoryLogUpdate(cn);
            inventory.CreateBatch(null, EnumInventoryBatchType.Enums.WoPutAway, WorkOrderId, WorkOrderNumber);
            foreach (ItemAndLocation key in delta.Keys)
            {
                if (delta[key].Quantity > 0)
                {
                    inventory.CreateDetailWithCost(key.ProdId, delta[key].Quantity, null, null, key.LocationId, key.Sublocation, null, allowNegativeInventory, true, delta[key].Cost);
                }
                else
                {
                    inventory.CreateDetailWithCost(key.ProdId, -delta[key].Quantity, key.LocationId, key.Sublocation, null, null, null, allowNegativeInventory, true, delta[key].Cost);
                }
            }

            InventoryUpdated |= inventory.InventoryUpdated;
        }

        /// <summary>
        /// Adds put lines for every product whose finished quantity exceeds what has been put away.
        /// Each step is capped by the front finished line, so output spreads over lines in order.
        /// Example: finished lines of 3 and 5, already put 3, balance 5: the first line is skipped
        /// and one put line of 5 is added. Unlike QuickPick it always turns events back on at the
        /// end.
        /// </summary>
        public void QuickPut()
        {
            // to improve performance we must set this to false
            // and clear it at the end regardless of how things
            // work out.
            WorkOrderPutLineList.RaiseListChangedEvents = false;

            try
            {
                // Make a copy of the GetPickAndPutDelta hash and remove 0 valued
                // products.
                HashList<int, decimal> needMaterial = GetPickAndPutDelta();

                HashList<int, decimal> capacity = new HashList<int, decimal>();
                foreach (var item in needMaterial.Where(x => x.Value > 0))
                {
                    capacity[item.Key] = item.Value;
                }

                foreach (int prodId in capacity.Keys)
                {
                    decimal target = capacity[prodId];

                    var completedItems = AllFinishedProductLines();
                    var lines = new QuantityQueue<WorkOrderLine>(completedItems.Where(x => x.ProdId == prodId && x.Quantity > 0));

                    // Finished lines already covered by existing put lines are skipped so
                    // descriptions come from the lines still outstanding.
                    lines.SkipQuantity(this.WorkOrderPutLineList.Where(x => x.ProdId == prodId).Sum(x => x.Quantity));

                    while (target > 0)
                    {
                        // clear out all the 0 items at the front
                        lines.ClearEmptyItemsAtFront();

                        // find what we can satisfy
                        decimal stepTarget = target;
                        // With no lines left the whole remaining target is put in one step.
                        if (lines.Any() && lines.PeekQuantity() < stepTarget)
                        {
                            stepTarget = lines.PeekQuantity();
                        }

                        // adjust the target
                        target -= stepTarget;

                        WorkOrderPutLine tmp = this.WorkOrderPutLineList.AddNew();

                        tmp.ProdId = prodId;
                        tmp.QuantityStruct = QuantityUomStruct.CreateStandardUom(prodId, stepTarget);

                        if (LocationId != null)
                        {
                            // We dont care about having enough in stock right here. This method is
                            // only called when we absoluted MUST have a finished product put line.
                            tmp.LocationId = LocationId.Value;
                        }

                        WorkOrderLine fromLine = lines.UseQuantity(stepTarget);

                        if (fromLine == null)
                        {
                            // Without a source line, the description falls back to the latest put
                            // line for the product, then to the item cache.
                            tmp.Description = (WorkOrderPutLineList.Where(x => x.ProdId == prodId).Select(x => x.Description).LastOrDefault()) ?? ItemCacheListManager.Instance.GetItemDescription(prodId);
                        }
                        else
                        {
                            tmp.Description = fromLine.Description;
                        }
                    }
                }
            }
            finally
            {
                WorkOrderPutLineList.RaiseListChangedEvents = true;
                WorkOrderPutLineList.ResetBindings();
            }
        }
        #endregion

        /// <summary>
        /// Marked NonSerialized, so a copy made by serialization starts with false.
        /// </summary>
        [NonSerialized] private bool overrideAllowNegativeInventory = false;

        /// <summary>
        /// OR-ed with the company preference when pick transactions are written after a save.
        /// </summary>
        public bool OverrideAllowNegativeInventory { get { return overrideAllowNegativeInventory; } set { overrideAllowNegativeInventory = value; } }

        #region Data Access

        internal override void DoAfterSave()
        {
            base.DoAfterSave();
            // Snapshots after the base save so the next save diffs against what was just written.
            TakeStateSnapshot();
        }

        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();
            // Currencies and status are settled before the base save so they are persisted with
            // it.
            UpdateLineCurrencies();
            UpdateOrderStatus();
        }

        /// <summary>
        /// Stamps the company currency on every order line and put line, suspending each list's
        /// events during the loop and restoring them only if they were on.
        /// </summary>
        private void UpdateLineCurrencies()
        {
            var savedRaiseListChanged = WorkOrderLineList.RaiseListChangedEvents;

            try
            {
                WorkOrderLineList.RaiseListChangedEvents = false;
                foreach (WorkOrderLine line in AllWorkOrderLines())
                {
                    line.CostCurrencyId = CompanyPreferences.Instance.CurrencyId;
                }
            }
            finally
            {
                if (savedRaiseListChanged)
                {
                    WorkOrderLineList.RaiseListChangedEvents = true;
                    WorkOrderLineList.ResetBindings();
                }
            }

            savedRaiseListChanged = WorkOrderPutLineList.RaiseListChangedEvents;

            try
            {
                WorkOrderPutLineList.RaiseListChangedEvents = false;
                foreach (WorkOrderPutLine line in this.WorkOrderPutLineList)
                {
                    line.CostCurrencyId = CompanyPreferences.Instance.CurrencyId;
                }
            }
            finally
            {
                if (savedRaiseListChanged)
                {
                    WorkOrderPutLineList.RaiseListChangedEvents = true;
                    WorkOrderPutLineList.ResetBindings();
                }
            }
        }


        protected override void DoBeforeSaveServer(SqlConnection cn)
        {
            // Adds nothing beyond the base behaviour.
            base.DoBeforeSaveServer(cn);
        }

        /// <summary>
        /// Writes the three transaction batches after the base save on the same connection, pick
        /// first, then usage, then put-away. Only picking may be blocked by negative stock, unless
        /// overridden here or allowed by company preference; usage and put-away always allow it.
        /// </summary>
        protected override void DoAfterSaveServer(SqlConnection cn)
        {
            base.DoAfterSaveServer(cn);
            UpdatePickInventoryTransactions(cn, GetUpdatePickInventoryTransactionsRequired(InitialPickCheckPoint), overrideAllowNegativeInventory || CompanyPreferences.Instance.AllowNegativeInventory);
            UpdateUsedInventoryTransactions(cn, GetUpdateUsedInventoryTransactionsRequired(InitialUsedCheckPoint), true);
            UpdatePutInventoryTransactions(cn, GetUpdatePutInventoryTransactionsRequired(InitialPutCheckPoint), true); // we should be able to make adjustments
        }

        public override void DoSetDefaultValues()
        {
            // Defaults for new orders: open and not picked, dated now, located at the logged-in
            // user's location.
            Status = Constants.OrderStatusOpenNotPicked;
            OrderDate = new SmartDate(DateTime.Now);
            LocationId = UserCacheListManager.Instance.GetLocationId(CurrentSession.LoggedInUserId);
        }

        /// <summary>
        /// Runs on the client; the snapshot taken after creation gives baselines from the new
        /// object's defaults.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create()
        {
            base.DataPortal_Create();
            TakeStateSnapshot();
        }

        protected override void DataPortal_FetchBody(GenWorkOrder.Criteria criteria)
        {
            base.DataPortal_FetchBody(criteria);
            // Snapshot after loading so later differences are measured from the stored state.
            TakeStateSnapshot();
        }

        protected override void DataPortal_InsertBody(SqlConnection cn)
        {
            // The number is assigned before the base insert so it is written in the same
            // operation.
            EnsureHasDocNo(cn);
            base.DataPortal_InsertBody(cn);
        }

        protected override void DataPortal_UpdateBody(SqlConnection cn)
        {
            // Updates also get a number when the stored one is blank.
            EnsureHasDocNo(cn);
            base.DataPortal_UpdateBody(cn);
        }

        /// <summary>
        /// Asks the _INV_WorkOrder_GetDocNo procedure for a number through a 20-character output
        /// parameter, on the caller's connection, and only when the number is null or empty. The
        /// result is written to the backing field, not through the WorkOrderNumber property.
        /// </summary>
        private void EnsureHasDocNo(SqlConnection cn)
        {
            if (WorkOrderNumber == null || WorkOrderNumber == string.Empty)
            {
                using (SqlCommand cm = cn.CreateCommand())
                {
                    cm.CommandType = CommandType.StoredProcedure;
                    cm.CommandText = "_INV_WorkOrder_GetDocNo";

                    SqlParameter paramDocNo = new SqlParameter("@DocNo", System.Data.SqlDbType.NVarChar);
                    paramDocNo.Direction = System.Data.ParameterDirection.Output;
                    paramDocNo.Size = 20;

                    cm.Parameters.Add(paramDocNo);

                    cm.ExecuteNonQuery();

                    _WorkOrderNumber = (string)cm.Parameters["@DocNo"].Value;
                }
            }
        }

        #endregion
    }
}
