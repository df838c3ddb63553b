/*
 * Represents one receive line of a purchase order. Setting ProdId fills in the description, a
 * default quantity equal to what is still outstanding for that product, the vendor item code and
 * the default stock location, then refreshes the order's received totals; changing Quantity
 * refreshes those totals too. A new line takes its receive date from the line just before it, or
 * from the order's default. Parent must be a PurchaseOrderReceiveLineList with ParentPurchaseOrder
 * set.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Logic for PurchaseOrderReceiveLine.
    /// </summary>
    [Serializable()]
    public class PurchaseOrderReceiveLine : GenPurchaseOrderReceiveLine, IBarcodeScanAnother, IBarcodeScanFirst
    {
        protected static PurchaseOrderReceiveLine securityInstance;

        /// <summary>
        /// Created on first access and reused afterwards. It has no parent list.
        /// </summary>
        public static PurchaseOrderReceiveLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new PurchaseOrderReceiveLine();

                return securityInstance;

            }
        }

        internal static PurchaseOrderReceiveLine NewPurchaseOrderReceiveLine()
        {
            return new PurchaseOrderReceiveLine();
        }

        internal static PurchaseOrderReceiveLine GetPurchaseOrderReceiveLine(NullableDataReader dr)
        {
            return new PurchaseOrderReceiveLine(dr);
        }

        protected PurchaseOrderReceiveLine()
            : base()
        { }

        protected PurchaseOrderReceiveLine(NullableDataReader dr)
            : base(dr)
        { }
	

        public override decimal Quantity
        {
            get 
            { 
                return base.Quantity; 
            }
            set 
            {
                // The order's received totals are refreshed after each quantity change.
                base.Quantity = value;


                PurchaseOrderReceiveLineList parentList = (PurchaseOrderReceiveLineList)this.Parent;
                PurchaseOrder parent = parentList.ParentPurchaseOrder;
                parent.UpdateTotalReceivedQuantities();
            }
        }

        /// <summary>
        /// Walks the list up to this line, keeping the date of the line just before it. Example:
        /// for lines A (dated), B (no date) and this line, the previous value is B's null, so the
        /// order's default is used. The order's default is also used when this line comes first or
        /// is not found in the list.
        /// </summary>
        public override void DoSetDefaultValues()
        {
            base.DoSetDefaultValues();
            // A new line always starts as not received.
            _IsReceived = false;

            PurchaseOrderReceiveLineList parent = (PurchaseOrderReceiveLineList)Parent;

            // try to update to the previous value
            SmartDate? previousValue = null;
            foreach (PurchaseOrderReceiveLine child in parent)
            {
                if (child == this)
                {
                    this.ReceiveDate = previousValue;

                    if (this.ReceiveDate != null)
                    {
                        return;
                    }

                    break;
                }
                previousValue = child.ReceiveDate;
            }

            // if there is no previous value, then take the receive date from parent
            PurchaseOrder parentPurchaseOrder = parent.ParentPurchaseOrder;
            this.ReceiveDate = parentPurchaseOrder.GetDefaultReceiveDate();
        }







        #region Custom Methods

        public override int ProdId
        {
            get 
            { 
                return base.ProdId; 
            }
            set 
            { 
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }

        private void UpdateItemDefaults()
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(this.ProdId);

            if (item == null)
            {
                return;
            }

            this.Description = string.Copy(item.Description);

            // Quantity defaults to the outstanding amount from GetDefaultQuantity, converted from
            // standard units to a purchase unit.
            this.QuantityStruct = QuantityUomStruct.CreatePoUomFromStandard(this.ProdId, GetDefaultQuantity());

            PurchaseOrderReceiveLineList parentList = (PurchaseOrderReceiveLineList)this.Parent;
            PurchaseOrder parent = parentList.ParentPurchaseOrder;

            if (parent.Vendor != null)
            {
                VendorItemList vendorItemList = parent.Vendor.VendorItemList;
                this.VendorItemCode = string.Empty;
                foreach (VendorItem vendorItem in vendorItemList)
                {
                    if (vendorItem.ProdId == this.ProdId)
                    {
                        this.VendorItemCode = string.Copy(vendorItem.VendorItemCode);
                        break;
                    }
                }
            }

            // Location defaults use the order's location when one is reachable.
            SetDefaultLocation();

            // Refreshed after the quantity changes, because the default quantity is written
            // through QuantityStruct rather than through the Quantity setter.
            parent.UpdateTotalReceivedQuantities();
        }

        private void SetDefaultLocation()
        {
            this.LocationId = ItemCacheListManager.Instance.GetDefaultLocation(OrderLocationId(), this.ProdId);
            this.Sublocation = ItemCacheListManager.Instance.GetDefaultSublocation(this.ProdId);
        }

        /// <summary>
        /// Unlike the casting paths, this returns null when the parent list or its order is
        /// missing.
        /// </summary>
        private int? OrderLocationId()
        {
            PurchaseOrderReceiveLineList parentList = (this.Parent) as PurchaseOrderReceiveLineList;
            if (parentList == null)
            {
                return null;
            }

            if (parentList.ParentPurchaseOrder == null)
            {
                return null;
            }

            return parentList.ParentPurchaseOrder.LocationId;
        }

        /// <summary>
        /// Outstanding amount for this product. Example: order lines of 10 and 5, and another
        /// receive line of 4, give 11. Exactly 0 becomes 1. An over-receipt stays negative, so 5
        /// ordered and 7 received gives -2.
        /// </summary>
        private decimal GetDefaultQuantity()
        {
            PurchaseOrderReceiveLineList parentList = (PurchaseOrderReceiveLineList)this.Parent;
            PurchaseOrder parent = parentList.ParentPurchaseOrder;

            decimal defaultQuantity = 0;

            foreach (PurchaseOrderLine pOLine in parent.PurchaseOrderLineList)
            {
                if (pOLine.ProdId == this.ProdId)
                {
                    defaultQuantity = defaultQuantity + pOLine.Quantity;
                }
            }

            foreach (PurchaseOrderReceiveLine rLine in parentList)
            {
                if (rLine.ProdId == this.ProdId && rLine != this)
                {
                    defaultQuantity = defaultQuantity - rLine.Quantity;
                }
            }

            if (defaultQuantity == 0)
            {
                defaultQuantity = 1;
            }

            return defaultQuantity;
        }

        public void ReceiveNow()
        {
            this.IsReceived = true;
        }

        /// <summary>
        /// A cloned line always starts as not received, whatever the source line's state.
        /// </summary>
        internal override void DoCustomCloneFrom(PurchaseOrderReceiveLine source)
        {
            _IsReceived = false;
        }

        /// <summary>
        /// Each further scan steps the quantity up; the first scan resets it to one purchase unit.
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            this.QuantityStruct = this.QuantityStruct.IncrementUom(this.ProdId);
        }

        public void BarcodeScanFirst()
        {
            this.QuantityStruct = QuantityUomStruct.CreatePoUom(this.ProdId, 1);
        }

        #endregion
    }
}
