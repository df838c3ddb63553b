/*
 * Defines the sales order's child objects (attachments and invoice lines, each with a list type)
 * and two commands that split one order into two. Invoice lines reach their order through the
 * list's ParentSalesOrder back-reference. Whenever a pricing input on a line changes, the line
 * recomputes its subtotal and taxes and pushes the new totals to that order. Both split commands
 * follow the same path. They tally a per-product quantity that can stay on the original order and
 * shrink each original line to that amount. The remainder moves onto a new order, zero-quantity
 * lines are removed, and the original is saved before the new order, which is then linked to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using Csla;
using Renrenex.Rapid.Base;
using Csla.Validation;
using Csla.Data;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class SalesOrderAttachment : GenSalesOrderAttachment
    {
        protected static SalesOrderAttachment securityInstance;

        /// <summary>
        /// Returns one shared instance, built with the parameterless constructor the first time it
        /// is read and reused after that.
        /// </summary>
        public static SalesOrderAttachment SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new SalesOrderAttachment();
                }

                return securityInstance;
            }
        }

        internal static SalesOrderAttachment NewSalesOrderAttachment()
        {
            return new SalesOrderAttachment();
        }

        /// <summary>
        /// Builds an attachment from the reader's current row through the generated base
        /// constructor.
        /// </summary>
        internal static SalesOrderAttachment GetSalesOrderAttachment(NullableDataReader dr)
        {
            return new SalesOrderAttachment(dr);
        }

        protected SalesOrderAttachment()
        {
        }

        protected SalesOrderAttachment(NullableDataReader dr)
            : base(dr)
        {
        }
    }

    [Serializable]
    public class SalesOrderAttachmentList : GenSalesOrderAttachmentList
    {
        /// <summary>
        /// Excluded from serialization and from CSLA undo snapshots, so after deserialization this
        /// is null until the internal setter assigns it again.
        /// </summary>
        [NonSerialized()]
        [Csla.NotUndoable]
        private SalesOrder _ParentSalesOrder;

        internal static SalesOrderAttachmentList NewSalesOrderAttachmentList()
        {
            return new SalesOrderAttachmentList();
        }

        /// <summary>
        /// Fetch loads the rows into the list but does not set ParentSalesOrder; the caller must
        /// assign it before child lines need their order.
        /// </summary>
        internal static SalesOrderAttachmentList GetSalesOrderAttachmentList(NullableDataReader dr)
        {
            SalesOrderAttachmentList obj = new SalesOrderAttachmentList();
            obj.Fetch(dr);
            return obj;
        }

        public SalesOrder ParentSalesOrder
        {
            get { return _ParentSalesOrder; }
            internal set { _ParentSalesOrder = value; }
        }
    }

    [Serializable]
    public class SalesOrderInvoiceLine : GenSalesOrderInvoiceLine, IBarcodeScanFirst, IBarcodeScanAnother
    {
        /// <summary>
        /// Backing field for SecurityInstance; it stays null until the getter is first read.
        /// </summary>
        protected static SalesOrderInvoiceLine securityInstance;

        public static SalesOrderInvoiceLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new SalesOrderInvoiceLine();
                }

                return securityInstance;
            }
        }

        internal static SalesOrderInvoiceLine NewSalesOrderInvoiceLine()
        {
            return new SalesOrderInvoiceLine();
        }

        internal static SalesOrderInvoiceLine GetSalesOrderInvoiceLine(NullableDataReader dr)
        {
            return new SalesOrderInvoiceLine(dr);
        }

        /// <summary>
        /// -1 marks Tax1 and Tax2 as not yet computed, so the first read of either getter runs
        /// UpdateSubTotal; a computed tax of exactly -1 would also be recomputed on each read.
        /// </summary>
        protected SalesOrderInvoiceLine()
        {
            this._Tax1 = -1M;
            this._Tax2 = -1M;
        }

        /// <summary>
        /// The sentinel is set after base(dr), so taxes are always computed on demand from the
        /// order's rates and are never taken from the row.
        /// </summary>
        protected SalesOrderInvoiceLine(NullableDataReader dr)
            : base(dr)
        {
            this._Tax1 = -1M;
            this._Tax2 = -1M;
        }

        public override int ProdId
        {
            get { return base.ProdId; }
            // Changing the product refreshes description, quantity, tax code, price and discount
            // from the order or from the item cache.
            set
            {
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }

        /// <summary>
        /// Copies the values from the first order line that has the same product. QuantityStruct,
        /// ItemTaxCodeId, UnitPrice and DiscountIsPercent are written through base, which skips the
        /// unit-of-measure price scaling and the subtotal recalculation. The final this.Discount
        /// assignment then runs UpdateSubTotal once, with every value already in place. If no order
        /// line matches, the cache is used instead.
        /// </summary>
        private void UpdateItemDefaults()
        {
            foreach (SalesOrderLine line in ParentSalesOrder().SalesOrderLineList)
            {
                if (line.ProdId == this.ProdId)
                {
                    // String.Copy gives the line its own string instance rather than sharing the
                    // order line's.
                    this.Description = String.Copy(line.Description);
                    base.QuantityStruct = line.QuantityStruct;
                    base.ItemTaxCodeId = line.ItemTaxCodeId;
                    base.UnitPrice = line.UnitPrice;
                    base.DiscountIsPercent = line.DiscountIsPercent;
                    this.Discount = line.Discount;
                    return;
                }
            }

            UpdateItemDefaultsFromCache();
        }

        /// <summary>
        /// Fills defaults from the item cache and changes nothing if the product is not cached.
        /// Unlike UpdateItemDefaults, it sets QuantityStruct and UnitPrice through the overrides.
        /// The quantity change may first rescale the old price, and the default price from
        /// CmdGetItemPrice then replaces it, with each step recomputing the subtotal.
        /// </summary>
        public void UpdateItemDefaultsFromCache()
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(this.ProdId);
            if (item == null)
            {
                return;
            }
            

            this.Description = String.Copy(item.Description);

            this.QuantityStruct = QuantityUomStruct.CreateSoUom(this.ProdId, 1M);
            
            // A tax code of zero or less falls back to the global default, and to the item's own
            // value if no default exists. Example: item code 0 with default 5 gives 5; item code 0
            // with no default keeps 0.
            base.ItemTaxCodeId = item.ItemTaxCodeId <= 0 ? (GlobalDefaults.Instance.DefaultItemTaxCodeId ?? item.ItemTaxCodeId) : item.ItemTaxCodeId;
            // Price comes from the order's pricing scheme and exchange rate for the new quantity.
            // The current UnitPrice is passed along as the last argument.
            this.UnitPrice = CmdGetItemPrice.GetDefaultUnitPrice(this.ProdId, ParentSalesOrder().PricingSchemeId, ParentSalesOrder().ExchangeRate, this.QuantityStruct, this.UnitPrice);
            SalesOrder so = ParentSalesOrder();
            // Without a customer the discount is left as it was.
            if (so.Customer != null)
            {
                this.Discount = so.Customer.Discount;
            }
        }

        /// <summary>
        /// Recomputes the price for a pricing-scheme change on the order, given the scheme the line
        /// was priced under before.
        /// </summary>
        public void UpdateUnitPriceFromPricingSchemes(int? oldPricingSchemeId)
        {
            this.UnitPrice = CmdGetItemPrice.UpdateUnitPriceAfterPricingSchemeChange(this.ProdId, oldPricingSchemeId, ParentSalesOrder().PricingSchemeId, ParentSalesOrder().ExchangeRate, this.QuantityStruct, this.UnitPrice);
        }
        /// <summary>
        /// Assumes the line sits in a SalesOrderInvoiceLineList. With no parent list, reading
        /// ParentSalesOrder throws, so only a list whose own ParentSalesOrder is unset yields null
        /// here.
        /// </summary>
        private SalesOrder ParentSalesOrder()
        {
            SalesOrderInvoiceLineList list = (SalesOrderInvoiceLineList) this.Parent;
            return list.ParentSalesOrder;
        }

        /// <summary>
        /// Null only when the containing list has no parent order.
        /// </summary>
        public int? OrderLocationId
        {
            get
            {
                if (this.ParentSalesOrder() != null)
                {
                    return this.ParentSalesOrder().LocationId;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Hold -1 until UpdateSubTotal has run; see the constructors.
        /// </summary>
        private decimal _Tax1;
        private decimal _Tax2;

        public decimal Tax1
        {
            get
            {
                if (this._Tax1 == -1M)
                {
                    UpdateSubTotal();
                }
                return this._Tax1;
            }
        }

        public decimal Tax2
        {
            get
            {
                if (this._Tax2 == -1M)
                {
                    UpdateSubTotal();
                }
                return this._Tax2;
            }
        }
        /// <summary>
        /// Tax rates are order percentages divided by 100, applied only if the item tax code exists
        /// and flags that tax as applicable; otherwise they are 0. The subtotal uses
        /// QuantityDisplay when set, else Quantity. Example: quantity 2, price 10 and a 10%
        /// discount give 2*10*0.9=18. A fixed discount of 1 gives 2*(10-1)=18.
        /// </summary>
        public void UpdateSubTotal()
        {
            SalesOrder so = ParentSalesOrder();
            ItemTaxCodeCacheObject itemTaxCode = ItemTaxCodeCacheListManager.Instance.GetObject(this.ItemTaxCodeId);
            decimal tax1Rate = 0;
            if (itemTaxCode != null && itemTaxCode.Tax1Applicable)
            {
                if (so.Tax1Rate.HasValue)
                {
                    tax1Rate = so.Tax1Rate.Value/100M;
                }
            }
            decimal tax2Rate = 0;
            if (itemTaxCode != null && itemTaxCode.Tax2Applicable)
            {
                if (so.Tax2Rate.HasValue)
                {
                    tax2Rate = so.Tax2Rate.Value/100M;
                }
            }
            decimal subTotal = 0;
            if (this.DiscountIsPercent)
            {
                subTotal = (QuantityDisplay ?? Quantity) * UnitPrice * (1.0M - Discount / 100M);
            }
            else
            {
                subTotal = (QuantityDisplay ?? Quantity) * (UnitPrice - Discount);
            }
            // Only the stored SubTotal is rounded by the order; both taxes are computed from the
            // unrounded value.
            this.SubTotal = so.Round(subTotal);
            this._Tax1 = subTotal*tax1Rate;
            // With compounding, Tax2 applies to the subtotal plus Tax1. Example: subtotal 18, Tax1
            // 5% gives 0.9, Tax2 8% gives (18+0.9)*0.08=1.512 instead of 1.44.
            if (so.CalculateTax2OnTax1 == true)
            {
                this._Tax2 = (subTotal + this.Tax1)*tax2Rate;
            }
            else
            {
                this._Tax2 = subTotal*tax2Rate;
            }
            // Runs on every pricing setter below, so the order's invoice totals follow each edit
            // to a line.
            so.UpdateInvoiceTotalWithLineAggregate();
        }

        /// <summary>
        /// Each pricing input setter here and below stores the base value first, then recomputes so
        /// the subtotal uses the new value.
        /// </summary>
        public override decimal Quantity
        {
            get
            {
                return base.Quantity;
            }
            set
            {
                base.Quantity = value;
                UpdateSubTotal();
            }
        }

        public override decimal? QuantityDisplay
        {
            get
            {
                return base.QuantityDisplay;
            }
            set
            {
                base.QuantityDisplay = value;
                UpdateSubTotal();
            }
        }

        public override decimal UnitPrice
        {
            get
            {
                return base.UnitPrice;
            }
            set
            {
                base.UnitPrice = value;
                UpdateSubTotal();
            }
        }

        public override decimal Discount
        {
            get
            {
                return base.Discount;
            }
            set
            {
                base.Discount = value;
                UpdateSubTotal();
            }
        }

        public override bool DiscountIsPercent
        {
            get
            {
                return base.DiscountIsPercent;
            }
            set
            {
                base.DiscountIsPercent = value;
                UpdateSubTotal();
            }
        }

        public override PercentOrFixedAmountStruct DiscountStruct
        {
            get
            {
                return base.DiscountStruct;
            }
            set
            {
                base.DiscountStruct = value;
                UpdateSubTotal();
            }
        }

        public override int ItemTaxCodeId
        {
            get
            {
                return base.ItemTaxCodeId;
            }
            set
            {
                base.ItemTaxCodeId = value;
                UpdateSubTotal();
            }

            
        }

        /// <summary>
        /// The conversion factor is computed from the new and old unit-of-measure before the old
        /// one is overwritten. Example: price 2.50 with a factor of 12 becomes 30.00, rounded to
        /// NUMBER_OF_DECIMALS_FOR_UNIT_PRICES places, and the UnitPrice setter recomputes the
        /// subtotal. When the factor is null, the price is kept and this setter itself does not
        /// call UpdateSubTotal.
        /// </summary>
        public override QuantityUomStruct QuantityStruct
        {
            get
            {
                return base.QuantityStruct;
            }
            set
            {
                double? uomChangeFactor = QuantityUomStruct.UpdateUnitPriceFactor(value, this.QuantityStruct, this.ProdId);
                base.QuantityStruct = value;
                if (uomChangeFactor != null)
                {
                    UnitPrice = decimal.Round(UnitPrice*(decimal)uomChangeFactor.Value, Constants.NUMBER_OF_DECIMALS_FOR_UNIT_PRICES);
                }
            }
        }

        /// <summary>
        /// A repeat scan of the same product steps the quantity up through IncrementUom; the setter
        /// applies any price scaling.
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            this.QuantityStruct = this.QuantityStruct.IncrementUom(this.ProdId);
        }

        /// <summary>
        /// A first scan resets the quantity to 1 in the sales-order unit of measure.
        /// </summary>
        public void BarcodeScanFirst()
        {
            this.QuantityStruct = QuantityUomStruct.CreateSoUom(this.ProdId, 1M);
        }
    }

    [Serializable]
    public class SalesOrderInvoiceLineList : GenSalesOrderInvoiceLineList
    {
        /// <summary>
        /// Back-reference used by every invoice line to find its order; like the attachment list's,
        /// it is not serialized or undone.
        /// </summary>
        [NonSerialized()]
        [Csla.NotUndoable]
        private SalesOrder _ParentSalesOrder;

        internal static SalesOrderInvoiceLineList NewSalesOrderInvoiceLineList()
        {
            return new SalesOrderInvoiceLineList();
        }

        internal static SalesOrderInvoiceLineList GetSalesOrderInvoiceLineList(NullableDataReader dr)
        {
            SalesOrderInvoiceLineList obj = new SalesOrderInvoiceLineList();
            obj.Fetch(dr);
            return obj;
        }

        public SalesOrder ParentSalesOrder
        {
            get { return _ParentSalesOrder; }
            internal set { _ParentSalesOrder = value; }
        }
    }

    public partial class SalesOrder : GenSalesOrder
    {
        /// <summary>
        /// Returns the shipped date of the first ship line whose container numbers contain an
        /// exact, case-sensitive match, or null if none does.
        /// </summary>
        private SmartDate? GetShippedDateForShipmentContainerNumber(string containerNumber)
        {
            foreach (SalesOrderShipLine soShipLine in SalesOrderShipLineList)
            {
                foreach (string number in soShipLine.ContainerNumbersStringArray)
                {
                    if (number == containerNumber)
                    {
                        return soShipLine.ShippedDate;
                    }
                }
            }
            return null;
        }

        public enum CustomerChangePromptResult
        {
            Overwrite,
            DontOverwrite,
            Cancel
        }

        /// <summary>
        /// Splits by what has been picked: picked quantities plus service invoice quantities stay
        /// on the original order and the rest moves to a new order. After execution o and o2 hold
        /// the instances returned by Save, not the ones passed in.
        /// </summary>
        [Serializable]
        public class CmdSplitOrderByPick : RenrenexCommandBase
        {
            public SalesOrder o;
            public SalesOrder o2;
            public string newCustomer;
            public bool forceUpdate;

            public CmdSplitOrderByPick(SalesOrder o, string newCustomer, bool forceUpdate)
            {
                this.o = o;
                this.newCustomer = newCustomer;
                this.forceUpdate = forceUpdate;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {

                    SqlConnection connection = cm.Connection;

                    // The new order is created on the same connection the manager keeps for this
                    // execution.
                    o2 = CreateSplitOrder(connection, o);

                    // Per product, the quantity still available to cover original order lines;
                    // quantities from several pick lines for one product are summed.
                    Dictionary<int,decimal> pickedRequired = new Dictionary<int, decimal>();

                    // check required amounts based on pick
                    foreach (SalesOrderPickLine sopl in o.SalesOrderPickLineList)
                    {
                        if (!pickedRequired.ContainsKey(sopl.ProdId))
                        {
                            pickedRequired[sopl.ProdId] = 0;
                        }
                        pickedRequired[sopl.ProdId] += sopl.Quantity;
                    }

                    // client can add any service line. since we're only looking at what's been picked,
                    // we need to add those.
                    foreach (SalesOrderInvoiceLine soil in o.SalesOrderInvoiceLineList)
                    {
                        if (ItemCacheListManager.Instance.IsService(soil.ProdId))
                        {
                            if (!pickedRequired.ContainsKey(soil.ProdId))
                            {
                                pickedRequired[soil.ProdId] = 0;
                            }
                            pickedRequired[soil.ProdId] += soil.Quantity;
                        }


                    }
                    // Lines consume the pool in list order, so earlier lines for a product are
                    // covered first. Example: picked 5 with lines of 3 and 4 means the first keeps
                    // 3 (pool 2), the second shrinks to 2, and 2 move to the new order.
                    foreach (SalesOrderLine sol in o.SalesOrderLineList)
                    {
                        // A product with nothing picked gets 0, so its whole line moves.
                        if (!pickedRequired.ContainsKey(sol.ProdId))
                        {
                            pickedRequired[sol.ProdId] = 0;
                        }

                        if (sol.Quantity <= pickedRequired[sol.ProdId])
                        {
                            pickedRequired[sol.ProdId] -= sol.Quantity;
                            continue;
                        }

                        // more than what has been picked
                        decimal qtyToSplit = sol.Quantity - pickedRequired[sol.ProdId];

                        // The pool is in standard units, so the line's quantity is rebuilt from
                        // the standard amount rather than by adjusting its display unit.
                        sol.QuantityStruct = QuantityUomStruct.CreateSoUomFromStandard(sol.ProdId, pickedRequired[sol.ProdId]);

                        pickedRequired[sol.ProdId] = 0;

                        // create it in the new order
                        SalesOrderLine newSol = o2.SalesOrderLineList.AddNew();

                        newSol.ProdId = sol.ProdId;
                        newSol.Description = sol.Description;
                        newSol.QuantityStruct = QuantityUomStruct.CreateSoUomFromStandard(sol.ProdId, qtyToSplit);
                        newSol.UnitPrice = sol.UnitPrice;
                        newSol.Discount = sol.Discount;
                        newSol.DiscountIsPercent = sol.DiscountIsPercent;
                        newSol.ItemTaxCodeId = sol.ItemTaxCodeId;
                        newSol.UpdateSubTotal();
                    }

                    // if there is leftover, delete the lines
                    var solsToDelete = o.SalesOrderLineList.Where(x => x.Quantity == 0).ToArray();
                    foreach (SalesOrderLine sol in solsToDelete)
                    {
                        o.SalesOrderLineList.Remove(sol);
                    }

                    o2.AutoInvoice = o.AutoInvoice;
                    // Both orders refresh their auto invoice only after their lines have been
                    // finalized.
                    if (o.AutoInvoice == true)
                    {
                        o.UpdateAutoInvoice();
                        o2.UpdateAutoInvoice();
                    }

                    

                    // These checks run before either Save, so a failed split persists nothing,
                    // although o has already been changed in memory.
                    if (o.SalesOrderLineList.Count == 0)
                    {
                        throw new OperationException("Order cannot be split", "Order cannot be split, because no products have been picked and no services have been invoiced.");
                    }
                    if (o2.SalesOrderLineList.Count == 0)
                    {
                        throw new OperationException("Order cannot be split", "Order cannot be split, because all products have been picked and all services have been invoiced.");
                    }

                    // The original is saved first so its SalesOrderId exists. The new order points
                    // at the original's own parent when it has one, so repeated splits all hang
                    // off the same order. MarkDirty and CheckRules ensure the new order is saved
                    // and validated after these fields are set.
                    o = o.Save(newCustomer, forceUpdate);
                    o2.ParentSalesOrderId = o.ParentSalesOrderId ?? o.SalesOrderId;
                    o2.CustomerId = o.CustomerId;
                    o2.MarkDirty();
                    o2.ValidationRules.CheckRules();
                    o2 = o2.Save();



                }
            }
        }

        /// <summary>
        /// Splits by stock: the quantity kept per product is the larger of what is picked plus
        /// invoiced services, or what is on hand at the order's location plus the order's initial
        /// pick checkpoint. Everything beyond that moves to a new order.
        /// </summary>
        [Serializable]
        public class CmdSplitOrderByInventoryAvailable : RenrenexCommandBase
        {
            public SalesOrder o;
            public SalesOrder o2;
            public string newCustomer;
            public bool forceUpdate;

            public CmdSplitOrderByInventoryAvailable(SalesOrder o, string newCustomer, bool forceUpdate)
            {
                this.o = o;
                this.newCustomer = newCustomer;
                this.forceUpdate = forceUpdate;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager cm = ConnectionManager.GetManager())
                {
                    SqlConnection connection = cm.Connection;

                    o2 = CreateSplitOrder(connection, o);

                    Dictionary<int, decimal> qtyAvailableInInventory = new Dictionary<int, decimal>();

                    // Seeds every ordered product so the on-hand lookup below covers all of them.
                    foreach (SalesOrderLine sol in o.SalesOrderLineList)
                    {
                        qtyAvailableInInventory[sol.ProdId] = 0;
                    }

                    // if it's been picked, did that simulate a minus inventory?
                    foreach (SalesOrderPickLine sopl in o.SalesOrderPickLineList)
                    {
                        if (!qtyAvailableInInventory.ContainsKey(sopl.ProdId))
                        {
                            qtyAvailableInInventory[sopl.ProdId] = 0;
                        }
                        qtyAvailableInInventory[sopl.ProdId] += sopl.Quantity;
                    }

                    // client can add any service line. since we're only looking at what's been picked,
                    // we need to add those.
                    foreach (SalesOrderInvoiceLine soil in o.SalesOrderInvoiceLineList)
                    {
                        if (ItemCacheListManager.Instance.IsService(soil.ProdId))
                        {
                            if (!qtyAvailableInInventory.ContainsKey(soil.ProdId))
                            {
                                qtyAvailableInInventory[soil.ProdId] = 0;
                            }
                            qtyAvailableInInventory[soil.ProdId] += soil.Quantity;
                        }
                    }


                    {
                        // how many are still in inventory that need to be considered?
                        List<int> lsQties = new List<int>(qtyAvailableInInventory.Keys);
                        foreach (int prodid in lsQties)
                        {
                            // On-hand at the order's location plus every checkpoint entry for the
                            // product, whatever the location in its key. Example: picked 2, on
                            // hand 3, checkpoint 2 gives 5, which replaces 2; if on hand plus
                            // checkpoint were 1, the picked 2 would stay.
                            decimal amt = o.cache.GetQuantityOnHand(prodid, o.LocationId);

                            // took pick state into account
                            foreach (ItemAndLocation loc in o.InitialPickCheckPoint.Keys)
                            {
                                if (loc.ProdId == prodid)
                                {
                                    amt += o.InitialPickCheckPoint[loc];
                                }
                            }

                            if (amt > qtyAvailableInInventory[prodid])
                            {
                                qtyAvailableInInventory[prodid] = amt;
                            }
                        }
                    }

                    // Same consumption as the pick split: lines are covered in list order and any
                    // excess is moved to the new order in standard units.
                    foreach (SalesOrderLine sol in o.SalesOrderLineList)
                    {
                        if (!qtyAvailableInInventory.ContainsKey(sol.ProdId))
                        {
                            qtyAvailableInInventory[sol.ProdId] = 0;
                        }

                        if (sol.Quantity <= qtyAvailableInInventory[sol.ProdId])
                        {
                            qtyAvailableInInventory[sol.ProdId] -= sol.Quantity;
                            continue;
                        }

                        // more than what is available
                        decimal qtyToSplit = sol.Quantity - qtyAvailableInInventory[sol.ProdId];

                        sol.QuantityStruct = QuantityUomStruct.CreateSoUomFromStandard(sol.ProdId, qtyAvailableInInventory[sol.ProdId]);

                        qtyAvailableInInventory[sol.ProdId] = 0;

                        // create it in the new order
                        SalesOrderLine newSol = o2.SalesOrderLineList.AddNew();

                        newSol.ProdId = sol.ProdId;
                        newSol.Description = sol.Description;
                        newSol.QuantityStruct = QuantityUomStruct.CreateSoUomFromStandard(sol.ProdId, qtyToSplit);
                        newSol.UnitPrice = sol.UnitPrice;
                        newSol.Discount = sol.Discount;
                        newSol.DiscountIsPercent = sol.DiscountIsPercent;
                        newSol.ItemTaxCodeId = sol.ItemTaxCodeId;
                        newSol.UpdateSubTotal();
                    }

                    // Removes lines moved entirely to the new order, using a snapshot as in the
                    // pick split.
                    var solsToDelete = o.SalesOrderLineList.Where(x => x.Quantity == 0).ToArray();
                    foreach (SalesOrderLine sol in solsToDelete)
                    {
                        o.SalesOrderLineList.Remove(sol);
                    }

                    o2.AutoInvoice = o.AutoInvoice;
                    if (o.AutoInvoice == true)
                    {
                        o.UpdateAutoInvoice();
                        o2.UpdateAutoInvoice();
                    }


                    // The first check means nothing could stay on the original order; the second
                    // means nothing needed to move.
                    if (o.SalesOrderLineList.Count == 0)
                    {
                        throw new OperationException("Cannot split order", "Order can't be split, because there's nothing available in inventory now.");
                    }
                    if (o2.SalesOrderLineList.Count == 0)
                    {
                        throw new OperationException("No need to split order", "Order doesn't need to be split, there's enough inventory on hand to fulfill this order.");
                    }

                    // Saves in the same order and with the same parent linking as the pick split.
                    o = o.Save(newCustomer, forceUpdate);
                    o2.ParentSalesOrderId = o.ParentSalesOrderId ?? o.SalesOrderId;
                    o2.CustomerId = o.CustomerId;
                    o2.MarkDirty();
                    o2.ValidationRules.CheckRules();
                    o2 = o2.Save();
                }
            }
        }
    }
}
