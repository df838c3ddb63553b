/*
 * Shipment lines record one shipment of a sales order: its ship date, carrier and containers.
 * Container numbers are edited as one comma-separated string, which is parsed into the child
 * container list and then rebuilt from it in a normal form. ShipOutNow marks as shipped each pack
 * line whose container is on this line and costs it. For each such pack line it uses up matching
 * unshipped pick lines in list order. It then updates the order status. A rule forbids the same
 * container number on two lines, and cloned lines start unshipped.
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
	public class SalesOrderShipLine : GenSalesOrderShipLine
	{
        protected static new SalesOrderShipLine securityInstance;
        public new static SalesOrderShipLine SecurityInstance
        {
            get {
                if (securityInstance == null)
                    securityInstance =  new SalesOrderShipLine();
                return securityInstance;
            }
        }
        
		internal static SalesOrderShipLine NewSalesOrderShipLine()
		{
			return new SalesOrderShipLine();
		}
		
		internal static SalesOrderShipLine GetSalesOrderShipLine(NullableDataReader dr)
		{
			return new SalesOrderShipLine(dr);
		}

        private string _ContainerNumbersString = string.Empty;

		protected SalesOrderShipLine()
		{
            // New lines default to today; DoSetDefaultValues may replace this with the order's
            // requested ship date.
            _ShippedDate = new SmartDate(DateTime.Today);
		}
		
		protected SalesOrderShipLine(NullableDataReader dr):base(dr)
		{}

        private SalesOrder ParentSalesOrder
        {
            get {
                return ((SalesOrderShipLineList)base.Parent).ParentSalesOrder;
            }
        }

        /// <summary>
        /// The order's requested ship date replaces today when it is set and not empty, and then a
        /// blank carrier is filled in. Assumes the line is already in a list that has an order
        /// attached.
        /// </summary>
        public override void DoSetDefaultValues()
        {
            base.DoSetDefaultValues();
            SalesOrderShipLineList list = (SalesOrderShipLineList)base.Parent;
            SalesOrder so = list.ParentSalesOrder;
            if (so.RequestShipDate != null && !so.RequestShipDate.Value.IsEmpty)
                this.ShippedDate = new SmartDate(so.RequestShipDate.Value.Date);
            UpdateDefaultCarrierIfNeeded();
        }
        
        /// <summary>
        /// Falls back to the order's requested ship date or order date when no ship date is set.
        /// </summary>
        public SmartDate? GetTopRightDate()
        {
            if (!Util.IsEmpty(this.ShippedDate))
                return this.ShippedDate;
            return this.ParentSalesOrder.GetRequestedShipDateOrOrderDate();
        }

        /// <summary>
        /// Fills only a null or empty carrier, so a carrier already entered is kept. Nothing
        /// changes if the order has no customer.
        /// </summary>
        private void UpdateDefaultCarrierIfNeeded()
        {
            if (this._Carrier == null || _Carrier == "")
            {
                SalesOrderShipLineList list = (SalesOrderShipLineList)base.Parent;
                SalesOrder so = list.ParentSalesOrder;
                
                if (so.Customer == null)
                    return;

                this._Carrier = System.String.Copy(so.Customer.DefaultCarrier);
            }
        }
        
        /// <summary>
        /// An empty cached string is rebuilt from the child list on read. Setting parses the text
        /// into containers and rewrites it from the list, so " A1 ,B2,, " is stored as "A1, B2".
        /// The carrier default and PropertyHasChanged come after that.
        /// </summary>
        public string ContainerNumbersString
        {
            get {
                if (_ContainerNumbersString == null || _ContainerNumbersString == System.String.Empty)
                    UpdateContainerStringFromList();
                return _ContainerNumbersString;
            }
            set {
                _ContainerNumbersString = value;
                UpdateContainerListFromString();
                UpdateContainerStringFromList();
                UpdateDefaultCarrierIfNeeded();
                PropertyHasChanged("ContainerNumbersString");
            }
        }
        /// <summary>
        /// Splits on ", " because that is the separator the stored string is normalized to. Setting
        /// joins the array with ", " and goes through ContainerNumbersString, so ["A1", "B2"]
        /// becomes "A1, B2".
        /// </summary>
        public string[] ContainerNumbersStringArray
        {
            get {
                if (ContainerNumbersString == null)
                    return new string[0];
                return ContainerNumbersString.Split(new string[] { ", " }, System.StringSplitOptions.RemoveEmptyEntries);
            }
            set {
                string newValue = "";
                for (int i = 0; i < value.Length; i++) {
                    newValue += value[i];
                    if (i != value.Length - 1)
                        newValue += ", ";
                }
                ContainerNumbersString = newValue;
            }
        }

        /// <summary>
        /// Clears the list first so it always mirrors the string. It splits on bare commas, trims
        /// each piece and skips empty ones; repeated numbers within one string are kept.
        /// </summary>
        private void UpdateContainerListFromString()
        {
            this.SalesOrderShipContainerList.Clear();
            if (_ContainerNumbersString == null)
                return;
            
            string[] numbers = _ContainerNumbersString.Split(',');
            foreach (string number in numbers)
            {
                if (number.Trim().Length > 0)
                {
                    this.AddNewSalesOrderShipContainer(number.Trim());
                }
            }
        }

        internal void AddNewSalesOrderShipContainer(string containerNumber)
        {
            SalesOrderShipContainer newContainer = this.SalesOrderShipContainerList.AddNew();
            newContainer.ContainerNumber = containerNumber;
        }

        private void UpdateContainerStringFromList()
        {
            string newValue = "";
            string comma = "";
            foreach (SalesOrderShipContainer childItem in this.SalesOrderShipContainerList)
            {
                newValue += comma;
                newValue += childItem.ContainerNumber;
                comma = ", ";
            }
            this._ContainerNumbersString = newValue;
        }

        public void ShipOutNow()
        {
            // A missing ship date becomes today before anything else is updated.
            if (_ShippedDate == null || _ShippedDate.Value.IsEmpty)
                _ShippedDate = new SmartDate(DateTime.Today);
            
            SalesOrderShipLineList list = (SalesOrderShipLineList)base.Parent;
            SalesOrder so = list.ParentSalesOrder;
        
            // Weight display refresh is switched off while pack and pick lines change. It is
            // switched back on with a single refresh at the end.
            so.AllowRefreshEstimatedWeightDisplay = false;

            so.UpdateTotalShippedContainers();

            so.UpdateCalculatedDueDate();

            string[] containerStrings = this.ContainerNumbersStringArray;

            // A pack line matches when its ContainerNumber exactly equals one of this line's
            // numbers. It is then marked shipped, costed from the stored item cost times its
            // quantity, and matched against pick lines. The break stops one pack line from being
            // handled twice.
            foreach (SalesOrderPackLine pack in so.SalesOrderPackLineList)
            {
                foreach (string container in containerStrings)
                {
                    if (container == pack.ContainerNumber)
                    {
                        pack.IsShipped = true;

                        CmdItemCost itemCost = CmdItemCost.GetFromStoredProcedure(pack.ProdId);
                        pack.Cost = pack.Quantity * itemCost.Cost;
                        pack.TotalAverageCost = pack.Quantity * (itemCost.AverageCost ?? 0);

                        MarkPickLinesAsShipped(pack);
                        break;
                    }
                }
            }

            this.IsShipped = true;

            so.UpdateOrderStatus();

            so.AllowRefreshEstimatedWeightDisplay = true;
            so.RefreshEstimatedMetricsDisplay();
        }

        /// <summary>
        /// Uses up unshipped pick lines of the same product in list order until the packed quantity
        /// is covered. Example: packing 5 with pick lines of 3 and 4 ships the 3. The 4 is then cut
        /// to 2 and shipped, and a new unshipped pick line of 2 is added with the same product,
        /// description, order, location and sublocation. Throws OperationException if the pick
        /// lines run out first.
        /// </summary>
        private void MarkPickLinesAsShipped(SalesOrderPackLine packLine)
        {
            decimal remaining = packLine.Quantity;

            System.Collections.Generic.Queue<SalesOrderPickLine> availablePickLines = new System.Collections.Generic.Queue<SalesOrderPickLine>();
            foreach (SalesOrderPickLine pickLine in this.ParentSalesOrder.SalesOrderPickLineList)
                if (!pickLine.IsShipped && pickLine.ProdId == packLine.ProdId)
                    availablePickLines.Enqueue(pickLine);

            while (remaining > 0)
            {
                if (availablePickLines.Count <= 0)
                    throw new OperationException("Error Shipping", "Please ensure that all items packed for this shipment have been picked.");

                SalesOrderPickLine pickLine = availablePickLines.Dequeue();

                if (pickLine.Quantity > remaining)
                {
                    decimal newQuantity = pickLine.Quantity - remaining;
                    pickLine.Quantity = remaining;
                    pickLine.IsShipped = true;
                    remaining = 0;

                    SalesOrderPickLine newPickLine = ParentSalesOrder.SalesOrderPickLineList.AddNew();
                    newPickLine.Quantity = newQuantity;
                    newPickLine.ProdId = pickLine.ProdId;
                    newPickLine.Description = pickLine.Description;
                    newPickLine.SalesOrderId = pickLine.SalesOrderId;
                    newPickLine.LocationId = pickLine.LocationId;
                    newPickLine.Sublocation = pickLine.Sublocation;
                    newPickLine.IsShipped = false;
                }
                else
                {
                    pickLine.IsShipped = true;
                    remaining -= pickLine.Quantity;
                }
            }
        }

        #region Business Rules

        protected override void DoAddCustomBusinessRules()
        {
            base.ValidationRules.AddRule(
                new Validation.RuleHandler(UniqueContainerNumbers),
                new Validation.RuleArgs("ContainerNumbersString"));
        }

        /// <summary>
        /// Compares this line's container numbers with those of every other line in the list by
        /// exact string match, and fails on the first shared number. A line with no containers
        /// never conflicts, and a detached line passes.
        /// </summary>
        public static bool UniqueContainerNumbers(object target, Validation.RuleArgs e)
        {
            SalesOrderShipLine line = (SalesOrderShipLine)target;
            
            if (line.Parent == null || ((SalesOrderShipLineList)line.Parent).ParentSalesOrder == null)
                return true;

            // Business Check
            SalesOrderShipLineList list = (SalesOrderShipLineList)line.Parent;
            string[] myNumbers = line.ContainerNumbersStringArray;
            foreach (SalesOrderShipLine checkLine in list)
            {
                if (checkLine == line)
                    continue;
                foreach (string checkNumber in checkLine.ContainerNumbersStringArray)
                {
                    foreach (string myNumber in myNumbers)
                    {
                        if (checkNumber == myNumber)
                        {
                            e.Description = "Two shipped lines cannot contain the same container number.";
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Rechecks the rules on demand. A ContainerNumbersString change is raised only when
        /// IsValid flipped, for example from valid to invalid after a sibling took the same
        /// container.
        /// </summary>
        public void Validate()
        {
            bool wasValid = IsValid; 
            ValidationRules.CheckRules();
            if (IsValid != wasValid)
                PropertyHasChanged("ContainerNumbersString");
        }

        #endregion

        /// <summary>
        /// A cloned line starts unshipped, so it can be shipped and deleted again.
        /// </summary>
        internal override void DoCustomCloneFrom(SalesOrderShipLine source)
        {
            _IsShipped = false;
        }
        
        public override bool CanDeleteObject()
        {
            // A shipped line can never be deleted, whatever the base check allows.
            return base.CanDeleteObject() && !this.IsShipped;
        }


        internal override void DoBeforeSave()
        {
            base.DoBeforeSave();
            // Rules run again before saving because UniqueContainerNumbers depends on sibling
            // lines.
            base.ValidationRules.CheckRules();
        }
    }
}
