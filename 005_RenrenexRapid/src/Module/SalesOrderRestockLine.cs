/*
 * Restock lines record returned goods that are put back into stock for a sales order, and they
 * reach the order through the owning SalesOrderRestockLineList. Setting the product fills in the
 * description, a default quantity and a default location. RestockNow flags the line and refreshes
 * the order status. It then prices the line from pooled pack-line costs, or from the stored item
 * cost when no pack line has the product. A validation rule keeps the restocked total per product
 * within the returned total, and DoBeforeSave runs it again.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Csla;
using Csla.Data;
using Validation = Csla.Validation;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    [Serializable()]
	public class SalesOrderRestockLine : GenSalesOrderRestockLine , IBarcodeScanAnother, IBarcodeScanFirst
	{
        protected static new SalesOrderRestockLine securityInstance;
        /// <summary>
        /// Created on first read and reused after that. It hides the base member, so callers get an
        /// instance of this subclass.
        /// </summary>
        public new static SalesOrderRestockLine SecurityInstance
        {
            get {
                if (securityInstance == null)
                    securityInstance =  new SalesOrderRestockLine();
                return securityInstance;
            }
        }
        
		internal static SalesOrderRestockLine NewSalesOrderRestockLine()
		{
			return new SalesOrderRestockLine();
		}
		
		internal static SalesOrderRestockLine GetSalesOrderRestockLine(NullableDataReader dr)
		{
			return new SalesOrderRestockLine(dr);
		}

		protected SalesOrderRestockLine()
		{}
		
		protected SalesOrderRestockLine(NullableDataReader dr):base(dr)
		{}
        
		/// <summary>
		/// Assumes the line is in a SalesOrderRestockLineList that has an order attached.
		/// </summary>
		private SalesOrder ParentSalesOrder
		{
			get {
				return ((SalesOrderRestockLineList)base.Parent).ParentSalesOrder;
			}
		}

        /// <summary>
        /// A cloned line starts as not restocked and with no inventory batch log, so it can be
        /// restocked and deleted again.
        /// </summary>
        internal override void DoCustomCloneFrom(SalesOrderRestockLine source)
        {
            _HasRestocked = false;
            _InventoryBatchLogId = 0;
        }
        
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

        /// <summary>
        /// Refreshes only the description. Unlike the ProdId setter, it leaves quantity and
        /// location alone, and it does nothing if the product is not in the item cache.
        /// </summary>
        public void UpdateItemDescriptionDefault()
        {
            ItemCacheObject itemCache = ItemCacheListManager.Instance.GetObject(ProdId);
            if (itemCache == null)
                return;
            this.Description = System.String.Copy(itemCache.Description);
        }

        private void UpdateItemDefaults()
        {
            ItemCacheObject itemCache = (ItemCacheObject)ItemCacheListManager.Instance.Cache.GetCacheObject(ProdId);
            if (itemCache == null)
                return;
            this.Description = System.String.Copy(itemCache.Description);
            SetDefaultQuantity();
            SetDefaultLocation();
        }

        /// <summary>
        /// Default is the total returned for this product minus the other restock lines for it.
        /// Example: returns of 10 and another restock line of 4 give 6. This line is skipped so its
        /// own old quantity is not subtracted. The result is in the product's standard unit.
        /// </summary>
        private void SetDefaultQuantity()
        {
            SalesOrderRestockLineList parentList = (SalesOrderRestockLineList)this.Parent;
            SalesOrder parentOrder = parentList.ParentSalesOrder;
            
            // get default quantity from returns minus restocked.
            decimal returnQuantity = 0;
            foreach (SalesOrderReturnLine returnLine in parentOrder.SalesOrderReturnLineList)
                if (returnLine.ProdId == this.ProdId)
                    returnQuantity += returnLine.Quantity;
            foreach (SalesOrderRestockLine restockedLine in parentOrder.SalesOrderRestockLineList)
                if (restockedLine.ProdId == this.ProdId && restockedLine != this)
                    returnQuantity -= restockedLine.Quantity;

            this.QuantityStruct = QuantityUomStruct.CreateStandardUom(ProdId, returnQuantity);
        }

        private void SetDefaultLocation()
        {
            this.LocationId = ItemCacheListManager.Instance.GetDefaultLocation(this.OrderLocationId(), this.ProdId);
            this.Sublocation = ItemCacheListManager.Instance.GetDefaultSublocation(this.ProdId);
        }
        
        /// <summary>
        /// Returns null instead of throwing when the line is detached or the list has no order, so
        /// GetDefaultLocation then gets no order location.
        /// </summary>
        private int? OrderLocationId()
        {
            SalesOrderRestockLineList parentList = this.Parent as SalesOrderRestockLineList;
            if (parentList == null)
                return null;

            if (parentList.ParentSalesOrder == null)
                return null;
            
            return parentList.ParentSalesOrder.LocationId;
        }
        
        /// <summary>
        /// HasRestocked is set before the order status is recalculated, and costs are filled in
        /// afterward. Pack-line costs win whenever any pack line has this product.
        /// </summary>
        public void RestockNow()
        {
            this.HasRestocked = true;
            this.ParentSalesOrder.UpdateOrderStatus();
            if (!GetCostsFromPackLines())
                GetCostsFromInventory();
        }

        /// <summary>
        /// Pools quantity and cost over the pack lines of this product and prorates them to this
        /// line's quantity. Example: pack lines of 4 costing 20 and 6 costing 40 pool to 10 units
        /// costing 60, so restocking 5 gives 5 * 60 / 10 = 30. A missing cost counts as 0. Both
        /// structs add up the same quantities, so returning false at zero also keeps both divisions
        /// off zero.
        /// </summary>
        private bool GetCostsFromPackLines()
        {
            QuantityCostStruct TotalAverageCostStruct = new QuantityCostStruct();
            QuantityCostStruct CostStruct = new QuantityCostStruct();

            foreach (SalesOrderPackLine packLine in this.ParentSalesOrder.SalesOrderPackLineList)
            {
                if (this.ProdId == packLine.ProdId)
                {
                    TotalAverageCostStruct.Quantity += packLine.Quantity;
                    TotalAverageCostStruct.Cost += packLine.TotalAverageCost ?? 0;
                    CostStruct.Quantity += packLine.Quantity;
                    CostStruct.Cost += packLine.Cost ?? 0;
                }
            }

            if (TotalAverageCostStruct.Quantity == 0)
                return false;

            this.Cost = this.Quantity * CostStruct.Cost / CostStruct.Quantity;
            this.TotalAverageCost = this.Quantity * TotalAverageCostStruct.Cost / TotalAverageCostStruct.Quantity;
            return true;
        }

        /// <summary>
        /// Fallback used when no pack line matches. The stored unit cost and average cost are
        /// multiplied by the restock quantity, and a missing average cost gives 0.
        /// </summary>
        private void GetCostsFromInventory()
        {
            CmdItemCost costStruct = CmdItemCost.GetFromStoredProcedure(this.ProdId);            
            this.Cost = this.Quantity * costStruct.Cost;
            this.TotalAverageCost = this.Quantity * (costStruct.AverageCost ?? 0);
        }

        protected override void DoAddCustomBusinessRules()
        {
            base.ValidationRules.AddRule(
                new Validation.RuleHandler(CheckQuantity),
                new Validation.RuleArgs("Quantity"));
        }

        /// <summary>
        /// Adds up every restock line of the product in the list, this one included, and compares
        /// the sum with the returned quantity. Example: returns of 5 with restock lines of 3 and 3
        /// fail, because 6 &gt; 5. A detached line, or a list with no order, passes.
        /// </summary>
        public static bool CheckQuantity(object target, Validation.RuleArgs e)
        {
            SalesOrderRestockLine line = (SalesOrderRestockLine)target;
            int prodId = line.ProdId;

            if (line.Parent == null || ((SalesOrderRestockLineList)line.Parent).ParentSalesOrder == null)
                return true;

            // Business Check
            decimal thisQty = 0;
            SalesOrderRestockLineList list = (SalesOrderRestockLineList) line.Parent;
            foreach (SalesOrderRestockLine itemLine in list)
            {
                if (itemLine.ProdId == prodId)
                    thisQty += itemLine.Quantity;
            }
            SalesOrder so = list.ParentSalesOrder;
            decimal returnQty = 0;
            foreach (SalesOrderReturnLine itemLine in so.SalesOrderReturnLineList)
            {
                if (itemLine.ProdId == prodId)
                    returnQty += itemLine.Quantity;
            }

            if (thisQty > returnQty)
            {
                e.Description = "Restocking quantity is more than returned quantity";
                return false;
            }

            return true;
        }
        
        public override bool CanDeleteObject()
        {
            // A restocked line can never be deleted, whatever the base check allows.
            return base.CanDeleteObject() && !this.HasRestocked;
        }

        // IBarcodeScanLine

        public void BarcodeScanAnother(object sender, System.EventArgs e)
        {
            // Each further scan replaces the quantity with the result of IncrementUom for this
            // product.
            this.QuantityStruct = QuantityStruct.IncrementUom(ProdId);
        }

        public void BarcodeScanFirst()
        {
            // The first scan sets the quantity to 1 in the unit from CreateSoUom, not the standard
            // unit used for the default quantity.
            this.QuantityStruct = QuantityUomStruct.CreateSoUom(ProdId, 1);
        }

        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();
            // Rules run again before saving because CheckQuantity depends on sibling and return
            // lines, which may have changed since this line was edited.
            base.ValidationRules.CheckRules();
        }
    }
}
