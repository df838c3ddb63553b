using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using Renrenex.Rapid.Base;
using System.Collections;

namespace Renrenex.Rapid.Module
{

    [Serializable()]
    public class WorkOrderLine : GenWorkOrderLine, Renrenex.Rapid.Base.IBarcodeScanFirst, Renrenex.Rapid.Base.IBarcodeScanAnother
    {

        #region Security

        protected static WorkOrderLine securityInstance = null;

        public static WorkOrderLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                    securityInstance = new WorkOrderLine();

                return securityInstance;
            }
        }

        #endregion

        /// <summary>
        /// Null means no status has been assigned yet; it is never loaded from or saved to the
        /// database.
        /// </summary>
        private EnumStatusIcon? _InventoryStatus;

        private EnumStatusIcon _StatusIcon;

        protected WorkOrderLineList _WorkOrderLineList;

        #region Factory Methods

        internal static WorkOrderLine NewWorkOrderLine()
        {
            return new WorkOrderLine();
        }

        internal static WorkOrderLine GetWorkOrderLine(NullableDataReader dr)
        {
            return new WorkOrderLine(dr);
        }

        public WorkOrderLine()
        {
            // Use factory methods and do not use direct creation.

            _WorkOrderLineList = new WorkOrderLineList(this);

            // Only lines built with this constructor forward child list changes to their own
            // property change; lines read from the database do not subscribe.
            ListChangedEventHandler tempWorkOrderLineChanged = DoWorkOrderLineListChangedHandler();
            if (tempWorkOrderLineChanged != null)
            {
                WorkOrderLineList.ListChanged += tempWorkOrderLineChanged;
            }
        }

        /// <summary>
        /// Child lines are not read here; the owning list attaches them afterwards in FetchHelper.
        /// </summary>
        protected WorkOrderLine(NullableDataReader dr) : base(dr)
        {
            _WorkOrderLineList = new WorkOrderLineList(this);
        }

        #endregion

        /// <summary>
        /// Non-persistent. Value of Item.Status
        /// </summary>
        public EnumStatusIcon? InventoryStatus
        {
            get
            {
                return _InventoryStatus;
            }
            set
            {
                _InventoryStatus = value;
            }
        }

        public override int ProdId
        {
            get { return base.ProdId; }
            set
            {
                if (base.ProdId != value)
                {
                    base.ProdId = value;

                    // Defaults are loaded before availability is computed, because availability
                    // depends on the new quantity and unit.
                    UpdateItemDefaults();

                    UpdateQuantityAvailability();
                    NonPersistentPropertyHasChanged("QuantityStruct");
                }
            }
        }
        
        #region Inventory Availability
        
        /// <summary>
        /// Updates the non-persistent StatusIcon for this Line
        /// </summary>
        private void UpdateQuantityAvailability()
        {
            // A line not yet attached under an order has no stock to check, so its status is left
            // unchanged.
            WorkOrder wo = GetParentWorkOrder();
            if (wo == null)
                return;

            _StatusIcon = wo.GetInventoryStatus(this);
        }

        /// <summary>
        /// Returns the nearest Parent Work Order for this Line, or NULL if not found
        /// </summary>
        private WorkOrder GetParentWorkOrder()
        {
            WorkOrderLineList list = Parent as WorkOrderLineList;
            if (list == null)
                return null;

            // If the WorkOrderLineList is new, then we only have a reference to the ParentWorkOrder
            // not the Id, which won't have been set until .Save() time.  So we need to reference
            // that instead of going down the tree.
            if (list.ParentWorkOrder != null)
                return list.ParentWorkOrder;

            WorkOrderLine line = list.ParentLine;
            if (line == null)
                return null;

            // Recurses up one level per parent line until a list with an order reference is
            // reached.
            return line.GetParentWorkOrder();
        }
        
        /// <summary>
        /// Non-persistent. Set to reflect if inventory is sufficient to generate this work order 
        /// </summary>
        public EnumStatusIcon StatusIcon
        {
            get { return _StatusIcon; } 
            set {
                // Raises the change for QuantityStruct because the status is shown through that
                // property's getter.
                if (value != _StatusIcon)
                {
                    _StatusIcon = value;
                    NonPersistentPropertyHasChanged("QuantityStruct");
                }
            }
        }
        
        #endregion
        
        /// <summary>
        /// Setting the QuantityStruct updates the inventory availability status of this line
        /// </summary>
        public override QuantityUomStruct QuantityStruct
        {
            get
            {
                QuantityUomStruct quantity = base.QuantityStruct;
                // The status is copied onto the returned value, so setting it on the result has no
                // effect on the line.
                quantity.StatusIcon = _StatusIcon;
                return quantity;
            }
            set
            {
                base.QuantityStruct = value;
                UpdateQuantityAvailability();
            }
        }

        /// <summary>
        /// Walks the tree and assigns the ParentWorkOrderLineId on all our child lines to match our WorkOrderLineId
        /// </summary>
        public void UpdateParentWorkOrderLineId()
        {
            foreach (WorkOrderLine line in WorkOrderLineList)
            {
                // Parents must already have their id before their children are updated; new lines
                // only get an id when saved.
                line.ParentWorkOrderLineId = this.WorkOrderLineId;
                line.UpdateParentWorkOrderLineId();
            }
        }

        public void RecursivelyCalculatePartsCosts()
        {
            // Leaves are costed from the item cost times the quantity; for example, a cost of 2.50
            // and a quantity of 4 give 10.00.
            if (IsRawMaterial())
            {
                CmdItemCost cmd = new CmdItemCost(ProdId);
                cmd = DataPortal.Execute(cmd);

                PartsCost = cmd.Cost * this.Quantity;
                return;
            }

            decimal total = 0;
            foreach (WorkOrderLine line in WorkOrderLineList)
            {
                line.RecursivelyCalculatePartsCosts();
                // A child without a cost adds zero, so the total can be understated rather than
                // null.
                total += line.PartsCost ?? 0;
            }

            PartsCost = total;
        }

        #region Helpers

        protected System.ComponentModel.ListChangedEventHandler DoWorkOrderLineListChangedHandler()
        {
            return (sender, e) => {
                PropertyHasChanged("WorkOrderLineList");
            };
        }



        /// <summary>
        /// Iterates the leaf nodes and yields their children recursively.  Useful for functional-style iteration
        /// of the entire Work Order tree.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<WorkOrderLine> SubtreeLines()
        {
            // The line comes first, then its descendants in depth-first order.
            yield return this;
            foreach (WorkOrderLine line in this.WorkOrderLineList.AllWorkOrderLines())
            {
                yield return line;
            }
        }

        /// <summary>
        /// Tells you what kind of work order line this is.
        /// </summary>
        /// <returns></returns>
        public string GetLineType()
        {
            if (IsRawMaterial())
            {
                return "Raw Material";
            }

            if (IsFinishedProduct())
            {
                return "Finished Product";
            }

            return "Intermediate";
        }

        /// <summary>
        /// True if this is the Finished Product for its parent WorkOrder
        /// </summary>
        /// <returns></returns>
        public bool IsFinishedProduct()
        {
            WorkOrder parent = this.GetParentWorkOrder();
            if (parent == null)
                return false;

            // Only the top-level lines of the order count as finished products; a matching line
            // deeper in the tree does not.
            foreach (WorkOrderLine line in parent.WorkOrderLineList)
            {
                if (line == this)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True if this is a RawMaterial; that is, is not a Finished Product and has no children
        /// </summary>
        /// <returns></returns>
        public bool IsRawMaterial()
        {
            // A finished product with no children is still not a raw material.
            return !IsFinishedProduct() && WorkOrderLineList.Count == 0;
        }

        public bool IsInventoryRequired()
        {
            // A negative quantity reverses the direction, so a negative finished product draws on
            // stock and a negative raw material returns it.
            return (this.IsRawMaterial() && this.Quantity > 0) ||
                (this.IsFinishedProduct() && this.Quantity < 0);
        }

        public bool IsInventoryProduced()
        {
            return (this.IsRawMaterial() && this.Quantity < 0) ||
                (this.IsFinishedProduct() && this.Quantity > 0);
        }

        /// <summary>
        /// Returns the amount of inventory for this line's ProdId required to produce this line.
        /// </summary>
        /// <returns></returns>
        public decimal InventoryRequired()
        {
            // Raw materials consume their quantity, finished products supply it, and intermediate
            // lines are neutral.
            if (IsRawMaterial())
                return Quantity;

            if (IsFinishedProduct())
                return -Quantity;

            return 0;
        }

        public decimal InventoryProduced()
        {
            return -InventoryRequired();
        }

        public decimal GetTotalRawMaterialQuantity(int id)
        {
            decimal amt = 0;

            // Finds every raw material leaf with this item in the subtree, for example 2 plus 3 on
            // two branches gives 5.
            if (IsRawMaterial() && ProdId == id)
            {
                amt += Quantity;
            }

            foreach (var line in WorkOrderLineList)
            {
                amt += line.GetTotalRawMaterialQuantity(id);
            }

            return amt;
        }

        public bool IsSpecifiedProperly()
        {
            return ProdId > 0;
        }

        private void UpdateItemDefaults()
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(ProdId);
            if (item == null)
                return;

            // Setting the quantity to 1 of the standard unit also resets any earlier quantity the
            // user had entered.
            Description = string.Copy(item.Description);
            QuantityStruct = QuantityUomStruct.CreateStandardUom(ProdId, 1);
        }

        /// <summary>
        /// Calls the stored procedure to walk the BOM for this Item, then recursively iterates that list to create the
        /// WorkOrderLine tree.
        /// </summary>
        public void FillFromBom()
        {
            // Existing children are removed first, so calling this twice does not duplicate the
            // tree.
            WorkOrderLineList.Clear();
            CmdItemGetBomRecursive cmd = new CmdItemGetBomRecursive(ProdId);

            cmd = DataPortal.Execute(cmd);

            // The cmd.Execute() will execute the procedure for this ProdId, plus all other products in the
            // BOM data.  We then loop through the cache to just get the data we need for our tree.
            FillFromBomHelper(cmd);
        }

        // Recursive function to create the FillFromBom tree
        private void FillFromBomHelper(CmdItemGetBomRecursive cmd)
        {
            // If there's any way for this Item to be produced (this stored proc returns single-level deep BOM structures
            // for to Items that aren't RawMaterial; RawMaterials have no parent and result in an empty WorkOrder collection
            // (meaning we've reached the bottom)
            if (cmd.Cache.ContainsKey(ProdId))
            {
                foreach (CmdItemGetBomRecursive.BomCacheStruct child in cmd.Cache[ProdId])
                {
                    WorkOrderLine newLine = new WorkOrderLine();
                    // The new line is added before its item is set, so the parent lookup works
                    // when the item setter computes availability.
                    this.WorkOrderLineList.Add(newLine);
                    newLine.ProdId = child.ChildId;
                    newLine.QuantityStruct = QuantityUomStruct.CreateStandardUom(child.ChildId, 0);

                    // Bill quantities are per single parent unit; for example, 3 per unit and a
                    // parent quantity of 4 give 12.
                    decimal childValue = child.QuantityStruct.Quantity * this.Quantity;

                    // Adjust childValue down if we can take the sub-parts from inventory instead (we do this
                    // to save a lot of user input time)
                    WorkOrder parentWo = GetParentWorkOrder();
                    if (parentWo != null)
                    {
                        decimal? available = parentWo.GetInventoryAvailableForLine(newLine);

                        // Stock is only used for positive demand; with 12 needed and 5 in stock,
                        // one line takes the 5 and a second line is created for the remaining 7.
                        if (childValue > 0 && available.HasValue && available > 0)
                        {
                            decimal usable = Math.Min(available.Value, childValue);

                            // If it's in stock, just set it to produce what we can.
                            newLine.QuantityStruct = QuantityUomStruct.CreateStandardUom(child.ChildId, usable);

                            // Subtract however much childValue was already satisfied.
                            childValue = childValue - usable;

                            if (childValue > 0)
                            {
                                newLine = new WorkOrderLine();
                                WorkOrderLineList.Add(newLine);
                                newLine.ProdId = child.ChildId;
                            }
                        }

                        // Only the part not covered by stock is broken down further, so lines
                        // taken from stock stay as leaves.
                        if (childValue != 0)
                        {
                            newLine.QuantityStruct = QuantityUomStruct.CreateStandardUom(child.ChildId, childValue);
                            childValue = 0;

                            // The recursion has no depth limit, so a bill of materials that
                            // contains itself would never end.
                            newLine.FillFromBomHelper(cmd);
                        }
                    }
                }
            }

            // Runs even when there are no children, so leaves also get a status.
            UpdateQuantityAvailability();
        }

        /// <summary>
        /// Implementation of IBarcodeScanAnother
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            // Each further scan adds one unit of the item to the current quantity.
            this.QuantityStruct = this.QuantityStruct.IncrementUom(this.ProdId);
        }

        /// <summary>
        /// Implementation of IBarcodeScanFirst
        /// </summary>
        public void BarcodeScanFirst()
        {
            this.QuantityStruct = QuantityUomStruct.CreateStandardUom(this.ProdId, 1);
        }
        #endregion

        #region Child Lines

        public WorkOrderLineList WorkOrderLineList
        {
            get { return _WorkOrderLineList; }
        }

        public override bool IsValid
        {
            // A line is valid and dirty only together with its whole subtree.
            get { return base.IsValid && _WorkOrderLineList.IsValid; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || _WorkOrderLineList.IsDirty; }
        }

        #endregion

        #region Data Access
        private void OnWorkOrderLineListChanged(object sender, ListChangedEventArgs e)
        {
            this.PropertyHasChanged("WorkOrderLineList");
        }

        override protected void MarkOld()
        {
            base.MarkOld();
            
            // The flags are reset after every save, once the line is no longer new.
            this.MarkScanCartFlags();
        }

        /// <summary>
        /// A work order line keeps no scan cart flags of its own, so there is nothing to reset.
        /// </summary>
        private void MarkScanCartFlags()
        {
        }

        public override List<BrokenRule > GetFullBrokenRules()
        {
            List<BrokenRule> list = base.GetFullBrokenRules();
            // Collects the broken rules of every descendant, so the list shows problems anywhere
            // in the subtree.
            foreach (WorkOrderLine wol in _WorkOrderLineList)
                foreach (BrokenRule br in wol.GetFullBrokenRules())
                    list.Add(br);
            return list;
        }
        
        /// <summary>
        /// The parent must already be saved, so that its generated id can be copied into the child
        /// before the insert.
        /// </summary>
        internal void InsertHelper(WorkOrder parentWo, WorkOrderLine parentLine, SqlConnection cn)
        {
            if (parentLine != null)
            {
                this.ParentWorkOrderLineId = parentLine.WorkOrderLineId;
            } else {
                this.ParentWorkOrderLineId = null;
            }
            base.Insert (parentWo, cn);
            // Children are saved after this line so they can take its new id.
            this._WorkOrderLineList.UpdateHelper(parentWo, this, cn);
        }

        internal void UpdateHelper(WorkOrder parentWo, WorkOrderLine parentLine, SqlConnection cn)
        {
            if (parentLine != null)
            {
                this.ParentWorkOrderLineId = parentLine.WorkOrderLineId;
            } else {
                this.ParentWorkOrderLineId = null;
            }
            base.Update (parentWo, cn);
            this._WorkOrderLineList.UpdateHelper(parentWo, this, cn);
        }
        
        internal override void DeleteSelf(GenWorkOrder parent, SqlConnection cn)
        {
            // Don't do anything if the Line hasn't changed
            if (!this.IsDirty)
                return;

            if (this.IsNew)
                return;

            // Children are deleted before their parent line, because their rows refer to it.
            this._WorkOrderLineList.Clear();
            _WorkOrderLineList.Update(parent, cn);

            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "INV_WorkOrderLine_Delete";
                cmd.Parameters.AddWithValue("@WorkOrderLineId", _WorkOrderLineId);
                cmd.ExecuteNonQuery();
            }

            // Marking the line as new again means a later save would insert it rather than update
            // it.
            MarkNew();
        }

        protected override void CloneFrom(WorkOrderLine source, bool doCustomCloneFrom)
        {
            base.CloneFrom(source, doCustomCloneFrom);
            // Child lines are copied with the line, and the rules are checked again on the result.
            this.WorkOrderLineList.CloneFrom(source.WorkOrderLineList);
            ValidationRules.CheckRules();
        }

        #endregion

        #region Commands

        private class CmdItemGetBomRecursive : RenrenexCommandBase
        {
            private int _Id;

            public int Id
            {
                get { return _Id; }
                set { _Id = value; }
            }

            /// <summary>
            /// The key is the parent item; each entry lists the direct children and their quantity
            /// per unit.
            /// </summary>
            public Dictionary<int, List<BomCacheStruct>> Cache = new Dictionary<int, List<BomCacheStruct>>();

            public CmdItemGetBomRecursive(int id)
            {
                _Id = id;
            }

            protected override void DataPortal_ExecuteBody()
            {
                using (ConnectionManager mgr = ConnectionManager.GetManager())
                {
                    SqlConnection cn = mgr.Connection;
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_INV_Item_GetBomRecursive";
                        cmd.Parameters.AddWithValue("@ProdId", _Id);

                        NullableDataReader dr = new NullableDataReader(cmd.ExecuteReader());
                        while (dr.Read())
                        {
                            int prodId = dr.GetInt32("ProdId");
                            int parentProdId = dr.GetInt32("ParentProdId");
                            decimal quantity = dr.GetDecimal("Quantity");
                            string quantityUom = dr.GetString("QuantityUom");
                            decimal? quantityDisplay = dr.GetNullableDecimal("QuantityDisplay");

                            // A single call to the stored procedure loads every level of the bill,
                            // so the whole tree can be built without more database calls.
                            if (!Cache.ContainsKey(parentProdId))
                                Cache[parentProdId] = new List<BomCacheStruct>();

                            Cache[parentProdId].Add(new BomCacheStruct(prodId, new QuantityUomStruct(quantity, quantityDisplay, quantityUom)));
                        }
                    }
                }
            }

            public struct BomCacheStruct
            {
                public int ChildId;
                public QuantityUomStruct QuantityStruct;

                public BomCacheStruct(int childId, QuantityUomStruct quantityStruct)
                {
                    ChildId = childId;
                    QuantityStruct = quantityStruct;
                }
            }
        }

        #endregion
    }
}
