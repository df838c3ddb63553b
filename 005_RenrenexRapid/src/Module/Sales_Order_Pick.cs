/*
 * Handles the pick lines of a sales order and their list. Unlike pack lines, a pick line checks
 * for a missing parent list or order and skips order updates when either is absent. Setting ProdId
 * fills in the description, a default quantity of ordered minus already picked, and a default
 * location from the item cache based on the order's location. It then recounts the order's picked
 * totals, and quantity changes recount them too. Validation requires a location, and any list
 * change makes the order recompute its status.
 */
using System;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;
using Csla.Core;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class SalesOrderPickLine : GenSalesOrderPickLine, IBarcodeScanAnother, IBarcodeScanFirst
    {
        #region security

        /// <summary>
        /// Created on first access and then shared by all callers.
        /// </summary>
        protected static SalesOrderPickLine securityInstance;

        public static SalesOrderPickLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new SalesOrderPickLine();
                }

                return securityInstance;
            }
        }

        #endregion

        #region creation

        internal static SalesOrderPickLine NewSalesOrderPickLine()
        {
            return new SalesOrderPickLine();
        }

        internal static SalesOrderPickLine GetSalesOrderPickLine(NullableDataReader dr)
        {
            return new SalesOrderPickLine(dr);
        }

        protected SalesOrderPickLine()
        {
        }

        protected SalesOrderPickLine(NullableDataReader dr)
            : base(dr)
        {
        }

        #endregion

        #region location from struct

        /// <summary>
        /// Built fresh on each get from LocationId and Sublocation; setting it assigns both fields.
        /// </summary>
        public LocationStruct LocationStruct
        {
            get
            {
                return new LocationStruct(LocationId, Sublocation);
            }
            set
            {
                LocationId = value.LocationId;
                Sublocation = value.Sublocation;
            }
        }

        #endregion

        /// <summary>
        /// The parent is read with as, so a line outside a SalesOrderPickLineList only stores the
        /// quantity.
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

                SalesOrderPickLineList parent = this.Parent as SalesOrderPickLineList;
                SalesOrder Order = parent == null ? null : parent.ParentSalesOrder;
                // The order's picked totals, when there is an order, are recounted after every
                // quantity change.
                if (Order != null)
                {
                    Order.UpdateTotalPickedQuantities();
                }
            }
        }

        public override int ProdId
        {
            get
            {
                return base.ProdId;
            }
            set
            {
                // The base value is set before UpdateItemDefaults, so the defaults use the new
                // product.
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }

        #region business rules

        protected override void DoAddCustomBusinessRules()
        {
            base.DoAddCustomBusinessRules();

            // A change to ItemType also re-runs the rules on LocationId.
            ValidationRules.AddDependantProperty("ItemType", "LocationId", false);
            ValidationRules.AddRule(LocationRequiredForPick,
                new RuleArgs("LocationId"));
        }

        /// <summary>
        /// Fails for any LocationId of zero or less.
        /// </summary>
        public static bool LocationRequiredForPick(object target, RuleArgs e)
        {
            SalesOrderPickLine sopl = (SalesOrderPickLine)target;
            if (sopl.LocationId <= 0)
            {
                e.Description = "Location must be selected.";
                return false;
            }
            return true;
        }

        #endregion

        #region update description based on item code

        /// <summary>
        /// Reads the cache through GetCacheObject and a cast; a product that is not found leaves
        /// the description as it was.
        /// </summary>
        public void UpdateItemDescription()
        {
            ItemCacheObject item = (ItemCacheObject)ItemCacheListManager.Instance.Cache.GetCacheObject(ProdId);
            if (item != null)
            {
                Description = item.Description;
            }
        }

        #endregion

        #region default values

        /// <summary>
        /// UpdateItemDescription runs before the null check, through its own cache lookup. The
        /// quantity is set before the location, and the order's totals are recounted last, after
        /// both.
        /// </summary>
        private void UpdateItemDefaults()
        {
            UpdateItemDescription();

            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(ProdId);
            if (item == null)
            {
                return;
            }

            QuantityStruct = QuantityUomStruct.CreateStandardUom(ProdId, GetDefaultQuantity());
            SetDefaultLocation();

            SalesOrderPickLineList parent = this.Parent as SalesOrderPickLineList;
            SalesOrder Order = parent == null ? null : parent.ParentSalesOrder;
            if (Order != null)
            {
                Order.UpdateTotalPickedQuantities();
            }
        }

        private void SetDefaultLocation()
        {
            // The order's location, or null when the line has no parent order, is passed with the
            // product to the item cache, which returns the default location.
            LocationId = ItemCacheListManager.Instance.GetDefaultLocation(this.OrderLocationId(), ProdId);
            Sublocation = ItemCacheListManager.Instance.GetDefaultSublocation(ProdId);
        }

        /// <summary>
        /// Get the default location defined on the order
        /// </summary>
        private Nullable<int> OrderLocationId()
        {
            SalesOrderPickLineList p = this.Parent as SalesOrderPickLineList;
            if (p == null)
            {
                return null;
            }
            if (p.ParentSalesOrder == null)
            {
                return null;
            }
            return p.ParentSalesOrder.LocationId;
        }

        /// <summary>
        /// Adds up the ordered quantity of this product over the order's lines and subtracts what
        /// other pick lines of the same product hold. It returns 1 only when the result is exactly
        /// zero. For example, order lines of 8 and 2 and other picks of 3 give 7. A line with no
        /// parent list skips both sums and gets 1.
        /// </summary>
        private decimal GetDefaultQuantity()
        {
            SalesOrderPickLineList parent = this.Parent as SalesOrderPickLineList;
            SalesOrder Order = parent == null ? null : parent.ParentSalesOrder;
            decimal DefaultQuantity = decimal.Zero;

            if (Order != null)
            {
                foreach (SalesOrderLine ol in Order.SalesOrderLineList)
                {
                    if (ol.ProdId == this.ProdId)
                    {
                        DefaultQuantity += ol.Quantity;
                    }
                }
            }
            if (parent != null)
            {
                foreach (SalesOrderPickLine pl in parent)
                {
                    if (pl.ProdId == this.ProdId && (!Object.ReferenceEquals(pl, this)))
                    {
                        DefaultQuantity -= pl.Quantity;
                    }
                }
            }
            if (DefaultQuantity == decimal.Zero)
            {
                return decimal.One;
            }
            else
            {
                return DefaultQuantity;
            }
        }

        #endregion

        #region clone

        internal override void DoCustomCloneFrom(SalesOrderPickLine source)
        {
            // A copy always starts unshipped, so the source's shipped state does not carry over.
            _IsShipped = false;
        }

        #endregion

        #region deletion

        public override bool CanDeleteObject()
        {
            // A shipped line cannot be deleted, whatever the base allows.
            return base.CanDeleteObject() &&
                !IsShipped;
        }
        #endregion

        #region barcode scanning

        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            // Each later scan steps the current quantity through IncrementUom for the product.
            QuantityStruct = QuantityStruct.IncrementUom(ProdId);
        }

        public void BarcodeScanFirst()
        {
            QuantityStruct = QuantityUomStruct.CreateSoUom(ProdId, 1);
        }

        #endregion
    }

    [Serializable()]
    public class SalesOrderPickLineList : GenSalesOrderPickLineList
    {


        #region creation

        internal static SalesOrderPickLineList NewSalesOrderPickLineList()
        {
            return new SalesOrderPickLineList();
        }

        internal static SalesOrderPickLineList GetSalesOrderPickLineList(NullableDataReader dr)
        {
            SalesOrderPickLineList list = new SalesOrderPickLineList();
            list.Fetch(dr);
            return list;
        }

        #endregion

        #region reference to parent sales order

        /// <summary>
        /// Not serialized and not kept in undo snapshots, so it is null after deserialization until
        /// set again through the internal setter.
        /// </summary>
        [NonSerialized()]
        [NotUndoable()]
        private SalesOrder _ParentSalesOrder;

        public SalesOrder ParentSalesOrder
        {
            get { return _ParentSalesOrder; }
            internal set { _ParentSalesOrder = value; }
        }

        #endregion

        internal SalesOrderPickLineList()
        {
        }

        /// <summary>
        /// Every list change notification asks the attached order to recompute its status; a list
        /// with no order skips this step.
        /// </summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);

            if (this.ParentSalesOrder != null)
            {
                ParentSalesOrder.UpdateOrderStatus();
            }
        }
    }
}
