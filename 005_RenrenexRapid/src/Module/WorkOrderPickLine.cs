/*
 * A work order pick line that fills itself in whenever its product is assigned: a description from
 * the item cache, a standard-unit quantity for what the work order still needs, and a default
 * location and sublocation. These defaults use the parent list and its work order when present;
 * without them the quantity becomes 1 and the location lookup gets a null order location.
 * Validation demands a positive LocationId and reruns when ItemType changes. Barcode scans reset
 * the quantity to 1 or step it.
 */
using System;
using Csla;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla.Data;
using Csla.Validation;
using System.Reflection;
using System.Transactions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Security;

namespace Renrenex.Rapid.Module
{
	#region WorkOrderPickLine class

	[Serializable]
	public class WorkOrderPickLine : GenWorkOrderPickLine, IBarcodeScanAnother, IBarcodeScanFirst
	{
        #region SecurityInstance

        protected static WorkOrderPickLine securityInstance = null;

        public static WorkOrderPickLine SecurityInstance
        {
		    get
			{
					if (securityInstance == null) 
					{
						securityInstance = new WorkOrderPickLine();
					}
					return securityInstance;
			}
        }

        #endregion

        #region Factory methods

		internal static WorkOrderPickLine NewWorkOrderPickLine()
		{
			return new WorkOrderPickLine();
		}


	    internal static WorkOrderPickLine GetWorkOrderPickLine(NullableDataReader dr)
        {
            return new WorkOrderPickLine(dr);
        }

		public WorkOrderPickLine()
        {
        }


	    protected WorkOrderPickLine(NullableDataReader dr)
            : base(dr)
        {
        }
        #endregion

        #region Business methods

        public override int ProdId
        {
            get
            {
                return base.ProdId;
            }
            set
            {
                // Every assignment, even of the same id, rewrites the description, quantity and
                // location, replacing any values set before.
                base.ProdId = value;
                UpdateItemDefaults();
            }
        }

        #endregion

        #region Custom business rules
        /// <summary> Custom business rules </summary>
        protected override void DoAddCustomBusinessRules()
        {
            base.DoAddCustomBusinessRules();
            // Links ItemType to LocationId so that a change of item type rechecks the location
            // rule.
            ValidationRules.AddDependantProperty("ItemType", "LocationId", false);
            ValidationRules.AddRule(LocationRequiredForStockable, new RuleArgs("LocationId"));
        }

        public static bool LocationRequiredForStockable(object target, RuleArgs e)
        {
            WorkOrderPickLine pickLine = (WorkOrderPickLine)target;

            // Only LocationId is tested, with no check of the item type, so 0 or below fails for
            // every line.
            if (pickLine.LocationId <= 0)
            {
                e.Description = "Location must be selected.";
                return false;
            }
            return true;
        }
        #endregion
        #region UpdateItem...

        public void UpdateItemDescription()
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(ProdId);
            // An id missing from the item cache leaves the current description untouched.
            if (item == null)
            {
                return;
            }
            this.Description = string.Copy(item.Description);
        }

        private void UpdateItemDefaults()
        {
            UpdateItemDescription();
            // Quantity reads ProdId and the sibling lines, and the location reads the work order's
            // location, so both run after the product is set.
            QuantityStruct = QuantityUomStruct.CreateStandardUom(ProdId, GetDefaultQuantity());
            SetDefaultLocation();
        }

        private void SetDefaultLocation()
        {
            LocationId = ItemCacheListManager.Instance.GetDefaultLocation(OrderLocationId(), ProdId);
            Sublocation = ItemCacheListManager.Instance.GetDefaultSublocation(ProdId);
        }
        #endregion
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

        private int? OrderLocationId()
        {
            if (!(Parent is WorkOrderPickLineList))
            {
                return null;
            }
            WorkOrderPickLineList parent = Parent as WorkOrderPickLineList;
            if (parent.ParentWorkOrder == null)
            {
                return null;
            }

            return parent.ParentWorkOrder.LocationId;
        }

        private decimal GetDefaultQuantity()
        {
            // A line not yet in a list with a parent work order defaults to a quantity of 1.
            WorkOrderPickLineList parent = Parent as WorkOrderPickLineList;
            if (parent == null || parent.ParentWorkOrder == null)
            {
                return 1;
            }
            WorkOrder workOrder = parent.ParentWorkOrder;
            // The remaining need is the total required for this item minus the quantities on other
            // lines for it. For example, a need of 10 with another line of 4 gives 6. A result of
            // exactly 0 becomes 1, and a negative remainder is returned as is.
            decimal defaultQuantity = workOrder.GetTotalInventoryRequired(ProdId);
            foreach (WorkOrderPickLine line in parent)
            {
                if ((line.ProdId == ProdId) && (line != this))
                {
                    defaultQuantity -= line.Quantity;
                }
            }
            return defaultQuantity == 0 ? 1 : defaultQuantity;
        }

        #region IBarcodeScanAnother impl
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            // Each further scan replaces the quantity with the value IncrementUom derives from the
            // current one for this item.
            QuantityStruct = QuantityStruct.IncrementUom(ProdId);
        }
        #endregion

        #region IBarcodeScanFirst Members

        public void BarcodeScanFirst()
        {
            // A first scan resets the quantity to 1 in the standard unit, overriding the
            // remaining-need default set when the product was assigned.
            QuantityStruct = QuantityUomStruct.CreateStandardUom(ProdId, 1);
        }

        #endregion
	}

	#endregion // WorkOrderPickLine class

}
