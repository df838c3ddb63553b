/*
 * Printable work-order line that carries the outline-numbering state PrintWorkOrder writes into
 * it: ItemPrefix and NumOfParents. ItemNameDescription puts the prefix before the item name, and
 * before the description too when one exists and the company shows descriptions.
 * CopyFromWorkOrderLine also keeps the source's line type text for the Type column. The currency
 * comes from the work order through Parent.Parent.GetCurrencyId.
 */
using System;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class PrintWorkOrderLine : GenPrintWorkOrderLine
    {
        protected override int? GetDefaultForeignCurrencyId()
        {
            return Parent.Parent.GetCurrencyId();
        }

        private int _ParentWorkOrderId;
        /// <summary>
        /// Starts empty so that a root line's numbering in SetItemsPrefixForWorkOrder begins from
        /// "".
        /// </summary>
        private string _ItemPrefix = "";
        /// <summary>
        /// Depth in the line tree, set by PrintWorkOrder and used to choose the indentation.
        /// </summary>
        private int _NumOfParents;
        private string _LineType;

        public PrintWorkOrderLine(WorkOrderLine o)
            : base(o)
        {}

        public PrintWorkOrderLine()
        {
            //default constructor
            //for printing
        }

        public int ParentWorkOrderId
        {
            get
            {
                return _ParentWorkOrderId;
            }
            set
            {
                _ParentWorkOrderId = value;
            }
        }

        #region RO

        public string ItemNameDescription
        {
            get
            {
                // Example: prefix "1.2)  ", name "Bolt" and description "M6" give "1.2)  Bolt --
                // M6". If the description is empty or descriptions are turned off, the result is
                // "1.2)  Bolt".
                if (string.IsNullOrEmpty(ItemDescription) || !CompanyPreferences.Instance.ShowDescription)
                {
                    return this.ItemPrefix + this.ItemName;
                }
                else
                {
                    return this.ItemPrefix + String.Format("{0} -- {1}", this.ItemName, this.ItemDescription);
                }
            }
        }

        public string ItemPrefix
        {
            get { return _ItemPrefix; }
            set { _ItemPrefix = value; }
        }

        public int NumOfParents
        {
            get { return _NumOfParents; }
            set { _NumOfParents = value; }
        }

        public string StrQuantityStruct
        {
            get
            {
                QuantityUomStruct stru = new QuantityUomStruct(Quantity, QuantityDisplay, QuantityUom);
                return stru.ToString();
            }
        }

        /// <summary>
        /// Hides the base property with a get-only version, so ParentWorkOrderLineId cannot be
        /// assigned through a PrintWorkOrderLine reference.
        /// </summary>
        new public int? ParentWorkOrderLineId
        {
            get { return base.ParentWorkOrderLineId; }
        }

        public override void CopyFromWorkOrderLine(WorkOrderLine o)
        {
	        base.CopyFromWorkOrderLine(o);
	        // The base copy runs first, then LineType is filled from the source line's
	        // GetLineType.
	        this.LineType = o.GetLineType();
        }

        public string LineType
        {
            get { return _LineType; }
            set { _LineType = value; }
        }

        #endregion

    }
}
