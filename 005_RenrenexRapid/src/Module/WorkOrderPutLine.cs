/*
 * A work order output line that fills in its own defaults and keeps its order's put totals
 * current. Setting ProdId to a new value loads the description, a default quantity in the standard
 * unit, and a default location and sublocation from the item cache. It then asks the parent
 * WorkOrder to recompute put totals, and changing Quantity triggers the same recompute. Both paths
 * reach the order through Parent, which must be a WorkOrderPutLineList with ParentWorkOrder set.
 * Barcode scans start the quantity at one standard unit and replace it through IncrementUom on
 * each further scan.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class WorkOrderPutLine : GenWorkOrderPutLine, IBarcodeScanFirst, IBarcodeScanAnother
    {
        /// <summary>
        /// A detached line, created on first read of SecurityInstance and shared after that.
        /// </summary>
        protected static WorkOrderPutLine securityInstance = null;

        public static WorkOrderPutLine SecurityInstance
        {
            get {
                if (securityInstance == null)
                {
                    securityInstance = new WorkOrderPutLine();
                }
                return WorkOrderPutLine.securityInstance;
            }
        }


        #region Factory Methods

        ///<summary>
        /// Creates a new instance of this type
        /// </summary>
        internal static WorkOrderPutLine
            NewWorkOrderPutLine()
        {
            return new WorkOrderPutLine();
        }

        ///<summary>
        /// Re-creates an instance from NullableDataReader data
        /// </summary>
        internal static WorkOrderPutLine
            GetWorkOrderPutLine(NullableDataReader dr)
        {
            // Builds through the protected constructor, which hands the reader to the base class
            // to load the fields.
            return new WorkOrderPutLine(dr);
        }


        #endregion

        public WorkOrderPutLine()
        {
        }

        protected WorkOrderPutLine(NullableDataReader dr)
            : base(dr)
        {
        }

        /// <summary>
        /// A line counts as specified only once a positive product id is set; zero or a negative id
        /// returns false.
        /// </summary>
        public bool IsSpecifiedProperly()
        {
            if (this.ProdId > 0)
            {
                return true;
            }
            return false;
        }

        public override decimal Quantity
        {
            get
            {
                return base.Quantity;
            }
            set
            {
                // Assigning the same quantity does nothing, so no total recompute runs.
                if (value != base.Quantity)
                {
                    base.Quantity = value;


                    // Cast through object because Parent is typed by the base class. A null Parent
                    // or a null ParentWorkOrder makes this path throw.
                    WorkOrderPutLineList parentLineList = (WorkOrderPutLineList)(object)this.Parent;
                    WorkOrder order = parentLineList.ParentWorkOrder;

                    order.UpdateTotalPutQuantities();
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
                if (base.ProdId != value)
                {
                    base.ProdId = value;

                    // Runs only on a real change, so re-assigning the same product keeps the
                    // current quantity and location.
                    UpdateItemDefaults();
                }
            }
        }

        private void UpdateItemDescription()
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(this.ProdId);
            if (item == null)
                return;
            // Copies the cached text rather than sharing the cached string reference.
            this.Description = String.Copy(item.Description);
        }

        private void UpdateItemDefaults()
        {
            UpdateItemDescription();

            // Set after the new ProdId is stored, because GetDefaultQuantity matches other lines
            // against it.
            this.QuantityStruct = QuantityUomStruct.CreateStandardUom(ProdId, GetDefaultQuantity());

            // OrderLocationId tolerates a missing parent, but the parent lookup below does not.
            SetDefaultLocation();

            WorkOrderPutLineList parentLineList = (WorkOrderPutLineList)(object)this.Parent;
            WorkOrder order = parentLineList.ParentWorkOrder;

            order.UpdateTotalPutQuantities();
        }

        private void SetDefaultLocation()
        {
            this.LocationId = ItemCacheListManager.Instance.GetDefaultLocation(OrderLocationId(), this.ProdId);
            this.Sublocation = ItemCacheListManager.Instance.GetDefaultSublocation(this.ProdId);
        }

        /// <summary>
        /// Returns null when the line is detached or its list has no order, and that null is then
        /// passed to GetDefaultLocation.
        /// </summary>
        private int? OrderLocationId()
        {
            WorkOrderPutLineList parentLineList = (this.Parent as WorkOrderPutLineList);
            if (parentLineList == null)
                return null;
            if( parentLineList.ParentWorkOrder == null)
                return null;
            return parentLineList.ParentWorkOrder.LocationId;
        }

        /// <summary>
        /// Needed to put the default value as Qty required minus this product put quantity. Or =1 if that's 0
        /// </summary>
        /// <returns></returns>
        private decimal GetDefaultQuantity()
        {
            WorkOrderPutLineList parentLineList = (WorkOrderPutLineList)(object)this.Parent;
            WorkOrder order = parentLineList.ParentWorkOrder;

            // Example: finished lines for this product total 10 and other put lines hold 4, giving
            // a default of 6. If other lines already hold 10, the result 0 becomes 1. If they hold
            // 12, the result is -2, which is returned as is.
            decimal defaultQty = 0.0M;

            //First get the total number of required finished products we are working on
            foreach (WorkOrderLine line in order.AllFinishedProductLines())
            {
                if (line.ProdId == this.ProdId)
                    defaultQty += line.Quantity;
            }

            //from this subtract the total put qty already put, excluding this line
            foreach (WorkOrderPutLine line in order.WorkOrderPutLineList)
            {
                // Skips this line, so its own current quantity does not reduce its default.
                if (line.ProdId == this.ProdId && line != this)
                    defaultQty -= line.Quantity;
            }

            if (defaultQty == 0.0M)
                return 1.0M;
            else
                return defaultQty;
        }

        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            // Each further scan replaces the quantity with the result of IncrementUom for this
            // product.
            this.QuantityStruct = QuantityStruct.IncrementUom(this.ProdId);
        }

        public void BarcodeScanFirst()
        {
            // The first scan sets the quantity to one in the standard unit, replacing any default
            // from UpdateItemDefaults.
            this.QuantityStruct = QuantityUomStruct.CreateStandardUom(this.ProdId, 1);
        }
    }
}
