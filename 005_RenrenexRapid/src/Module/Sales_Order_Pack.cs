/*
 * Handles the pack lines of a sales order and the list that holds them. Each line reaches its
 * order through its parent SalesOrderPackLineList, whose ParentSalesOrder must be set. Setting
 * ProdId fills in the description, a default quantity of picked minus already packed, and a
 * default container number one above the highest shipped or used number. Changing Quantity or
 * ContainerNumber tells the order to refresh. Validation keeps container numbers free of commas
 * and spaces and distinct from shipped containers, and it is re-run before save; any change to the
 * list makes the order recompute its status.
 */
using System;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Validation;
using Csla.Core;

namespace Renrenex.Rapid.Module
{
    public partial class SalesOrderPackLine : GenSalesOrderPackLine, IBarcodeScanAnother, IBarcodeScanFirst
    {
        /// <summary>
        /// Created on first access and then shared by all callers.
        /// </summary>
        protected static SalesOrderPackLine securityInstance;

        public static SalesOrderPackLine SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new SalesOrderPackLine();
                }

                return securityInstance;
            }
        }

        #region creation

        internal static SalesOrderPackLine NewSalesOrderPackLine()
        {
            return new SalesOrderPackLine();
        }

        internal static SalesOrderPackLine GetSalesOrderPackLine(NullableDataReader dr)
        {
            return new SalesOrderPackLine(dr);
        }

        protected SalesOrderPackLine()
        {
        }

        protected SalesOrderPackLine(NullableDataReader dr)
            : base(dr)
        {
        }

        #endregion

        /// <summary>
        /// The base value is set first, so UpdateItemDefaults looks up the new product.
        /// </summary>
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

        private SalesOrder ParentSalesOrder()
        {
            SalesOrderPackLineList parent = (SalesOrderPackLineList)this.Parent;
            return parent.ParentSalesOrder;
        }

        /// <summary>
        /// The line must be in a SalesOrderPackLineList with ParentSalesOrder set, because the
        /// parent is cast and used without a null check; the order is then told to refresh
        /// EnableComplete.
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

                SalesOrderPackLineList parent = (SalesOrderPackLineList)this.Parent;
                SalesOrder Order = parent.ParentSalesOrder;
                Order.FireNonPersistentPropertyChanged("EnableComplete");
            }
        }

        public override string ContainerNumber
        {
            get
            {
                return base.ContainerNumber;
            }
            set
            {
                // Leading and trailing spaces are trimmed before storing, so " 12 " becomes "12".
                // Inner spaces, as in "1 2", are kept and then fail ContainerNumberFormat. The
                // order then recounts its packed containers.
                base.ContainerNumber = value.Trim();

                SalesOrderPackLineList parent = (SalesOrderPackLineList)this.Parent;
                SalesOrder Order = parent.ParentSalesOrder;
                Order.UpdateTotalPackedContainers();
            }
        }


        #region business rules

        protected override void DoAddCustomBusinessRules()
        {
            base.DoAddCustomBusinessRules();

            ValidationRules.AddRule(CommonValidationRules.DecimalGreaterThan,
                new CommonValidationRules.DecimalRuleArgs("Quantity", decimal.Zero, "Packed quantity cannot be negative"));

            // Two rules guard ContainerNumber; the shipped check depends on sibling lines, so its
            // result can change when other lines change.
            ValidationRules.AddRule(ContainerNumberNotShipped,
                new RuleArgs("ContainerNumber"));

            ValidationRules.AddRule(ContainerNumberFormat,
                new RuleArgs("ContainerNumber"));
        }

        /// <summary>
        /// Rejects any number containing a comma or a space, so "A,1" and "1 2" fail while "12"
        /// passes.
        /// </summary>
        public static bool ContainerNumberFormat(object target, RuleArgs e)
        {
            SalesOrderPackLine sopl = (SalesOrderPackLine)target;
            if (sopl.ContainerNumber.Contains(",") || sopl.ContainerNumber.Contains(" "))
            {
                e.Description = "Box/Pallet number cannot contain commas or white spaces.";
                return false;
            }
            return true;
            
        }

        /// <summary>
        /// Passes for a line with no parent list or one that is itself shipped. Otherwise it fails
        /// when any shipped line in the same list has exactly the same text. The string comparison
        /// is exact, so "7" and "07" count as different.
        /// </summary>
        public static bool ContainerNumberNotShipped(object target, RuleArgs e)
        {
            SalesOrderPackLine sopl = (SalesOrderPackLine)target;
            SalesOrderPackLineList parent = (SalesOrderPackLineList)sopl.Parent;
            if (parent == null || sopl.IsShipped)
            {
                return true;
            }

            foreach (SalesOrderPackLine _sopl in parent)
            {
                if (_sopl.IsShipped && _sopl.ContainerNumber == sopl.ContainerNumber)
                {
                    e.Description = "Box/Pallet number cannot be the same as another box/pallet number that has already been shipped out.";
                    return false;
                }
            }

            return true;
        }


        #endregion

        #region defaults

        /// <summary>
        /// A product missing from the item cache leaves the line unchanged. Otherwise the
        /// description, quantity and container number are set in that order, and the container
        /// number setter triggers the order's packed container recount.
        /// </summary>
        private void UpdateItemDefaults()
        {
            ItemCacheObject item = ItemCacheListManager.Instance.GetObject(ProdId);
            if (item == null)
            {
                return;
            }
            this.Description = String.Copy(item.Description);
            QuantityStruct = QuantityUomStruct.CreateStandardUom(ProdId, GetDefaultQuantity());
            // The "D" format writes plain digits, so 6 becomes "6".
            ContainerNumber = GetDefaultContainerNumber().ToString("D");
        }

        /// <summary>
        /// Starts from 0, raises it to the order's highest shipped container number, then to the
        /// highest numeric container number on other lines of the same product, and adds 1. For
        /// example, a shipped maximum of 3 and other lines "2", "5" and "A" (read as 0) give 6. The
        /// result is never below 1.
        /// </summary>
        private int GetDefaultContainerNumber()
        {
            SalesOrderPackLineList parent = (SalesOrderPackLineList)this.Parent;
            SalesOrder Order = parent.ParentSalesOrder;
            int MaxContainerNumber = 0;

            // get the max container number that has already been shipped
            int MaxShippedContainerNumber = Order.SalesOrderShipLineList.GetMaxShippedContainerNumber();
            MaxContainerNumber = Math.Max(MaxContainerNumber, MaxShippedContainerNumber);

            // get the max container number from the collection of box/palette numbers that have not been shipped
            foreach (SalesOrderPackLine pl in parent)
            {
                if (pl.ProdId == this.ProdId && (!Object.ReferenceEquals(pl, this)))
                {
                    int Serial = 0;

                    try
                    {
                        // Any text that does not parse as an integer counts as 0.
                        Serial = int.Parse(pl.ContainerNumber);
                    }
                    catch (Exception)
                    {
                        Serial = 0;
                    }

                    if (Serial > MaxContainerNumber)
                    {
                        MaxContainerNumber = Serial;
                    }
                }
            }

            return MaxContainerNumber + 1;
        }

        /// <summary>
        /// Adds up the picked quantity for this product and subtracts what other pack lines of the
        /// same product hold. It falls back to 1 only when the remainder is exactly zero. For
        /// example, picked 10 and packed elsewhere 4 give 6, while picked 4 and packed 4 give 1; a
        /// negative remainder is returned as is.
        /// </summary>
        private decimal GetDefaultQuantity()
        {
            SalesOrderPackLineList parent = (SalesOrderPackLineList)this.Parent;
            SalesOrder Order = parent.ParentSalesOrder;
            decimal DefaultQuantity = decimal.Zero;

            foreach (SalesOrderPickLine pl in Order.SalesOrderPickLineList)
            {
                if (pl.ProdId == this.ProdId)
                {
                    DefaultQuantity += pl.Quantity;
                }
            }
            foreach (SalesOrderPackLine pl in parent)
            {
                if (pl.ProdId == this.ProdId && (!Object.ReferenceEquals(pl, this)))
                {
                    DefaultQuantity -= pl.Quantity;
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

        /// <summary>
        /// A copy always starts unshipped, so CanDeleteObject does not block it for being shipped.
        /// </summary>
        internal override void DoCustomCloneFrom(SalesOrderPackLine source)
        {
            _IsShipped = false;
        }

        #endregion

        #region deletion

        /// <summary>
        /// A shipped line cannot be deleted, whatever the base allows.
        /// </summary>
        public override bool CanDeleteObject()
        {
            return base.CanDeleteObject() &&
                !IsShipped;
        }

        #endregion

        #region barcode scanning

        /// <summary>
        /// Each later scan steps the current quantity through IncrementUom for the product.
        /// </summary>
        public void BarcodeScanAnother(object sender, EventArgs e)
        {
            QuantityStruct = QuantityStruct.IncrementUom(ProdId);
        }

        /// <summary>
        /// The first scan sets the quantity to 1 in the unit given by CreateSoUom.
        /// </summary>
        public void BarcodeScanFirst()
        {
            QuantityStruct = QuantityUomStruct.CreateSoUom(ProdId, 1);
        }

        #endregion

        /// <summary>
        /// Rules are re-checked before save because ContainerNumberNotShipped depends on sibling
        /// lines, which may have changed since this line was last validated.
        /// </summary>
        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();
            ValidationRules.CheckRules();
        }
    }

    public partial class SalesOrderPackLineList : GenSalesOrderPackLineList
    {

        #region creation

        internal static SalesOrderPackLineList NewSalesOrderPackLineList()
        {
            return new SalesOrderPackLineList();
        }

        internal static SalesOrderPackLineList GetSalesOrderPackLineList(NullableDataReader dr)
        {
            SalesOrderPackLineList list = new SalesOrderPackLineList();
            list.Fetch(dr);
            return list;
        }

        #endregion

        #region reference to parent sales order

        /// <summary>
        /// Not serialized and not kept in undo snapshots, so it is null after deserialization until
        /// assigned again through the internal setter.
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

        internal SalesOrderPackLineList()
        {
        }




        /// <summary>
        /// Every list change notification asks the order, when one is attached, to recompute its
        /// status.
        /// </summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);

            if (this.ParentSalesOrder != null)
            {
                ParentSalesOrder.UpdateOrderStatus();
            }
        }


        /// <summary>
        /// Returns the largest container number that parses as an integer, or Int32.MinValue when
        /// there are no lines or no numeric numbers. For example, "3", "x" and "10" give 10.
        /// </summary>
        public int GetMaxContainerNumber()
        {
            int MaxContainerNumber = Int32.MinValue;

            foreach (SalesOrderPackLine subpack in this)
            {
                int NumberFromString = Int32.MinValue;
                if (Int32.TryParse(subpack.ContainerNumber, out NumberFromString))
                {
                    MaxContainerNumber = Math.Max(MaxContainerNumber, NumberFromString);
                }
            }

            return MaxContainerNumber;
        }
    }
}
