/*
 * Holds a read-only print snapshot of one work order together with its three line collections:
 * ordinary lines, pick lines and put-away lines. Construction first builds the three list objects,
 * each given this object as its owner. CopyFromWorkOrder then copies the header fields, asks each
 * list to copy from the same source, and ends with the DoAfterCopyFromWorkOrder hook. Dates become
 * text through StringUtil.GetFormattedDate and money through
 * StringUtil.GetCurrencyFigureShowForeign, using the overridable GetDefaultForeignCurrencyId. The
 * three custom fields and their labels check the CustomFields singleton on every read and come out
 * empty when their print flag is off.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Read-only copy of a work order, used to print its documents.
    /// </summary>
    [Serializable()]
    public class GenPrintWorkOrder : Csla.ReadOnlyBase<PrintWorkOrder>
    {
        #region Business Methods / Properties

        /// <summary>
        /// Zero for an object built with the empty constructor until CopyFromWorkOrder runs.
        /// </summary>
        protected int _WorkOrderId = 0;
        public virtual int WorkOrderId
        {
            get { return _WorkOrderId; }
            set { _WorkOrderId = value; }
        }

        /// <summary>
        /// Gives the CSLA base class the work order id as the value that identifies this object.
        /// </summary>
        protected override object GetIdValue()
        {
            return _WorkOrderId;
        }

        /// <summary>
        /// Starts as a fresh eight-byte array so it is never null before a copy; the copy replaces
        /// it with whatever array the source's getter returns.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }

        protected int _LastModUserId = 0;
        public virtual int LastModUserId
        {
            get { return _LastModUserId; }
            set { _LastModUserId = value; }
        }

        protected SmartDate _LastModDttm;
        public virtual SmartDate LastModDttm
        {
            get { return _LastModDttm; }
            set { _LastModDttm = value; }
        }

        public virtual string StrLastModDttm
        {
            // Formatted on every read from the stored SmartDate, so setting LastModDttm changes
            // the next string returned.
            get { return StringUtil.GetFormattedDate(_LastModDttm); }
        }

        protected int _Version = 0;
        public virtual int Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// Every Str money property passes this value as the currency to format in. It returns
        /// null here; a subclass overrides it to change the currency shown for all amounts.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            return null;
        }

        protected string _WorkOrderNumber = string.Empty;
        public virtual string WorkOrderNumber
        {
            get { return _WorkOrderNumber; }
            set { _WorkOrderNumber = value; }
        }

        protected string _Remarks = string.Empty;
        public virtual string Remarks
        {
            get { return _Remarks; }
            set { _Remarks = value; }
        }

        protected string _PickRemarks = string.Empty;
        public virtual string PickRemarks
        {
            get { return _PickRemarks; }
            set { _PickRemarks = value; }
        }

        protected string _PutAwayRemarks = string.Empty;
        public virtual string PutAwayRemarks
        {
            get { return _PutAwayRemarks; }
            set { _PutAwayRemarks = value; }
        }

        protected string _AssembledBy = string.Empty;
        public virtual string AssembledBy
        {
            get { return _AssembledBy; }
            set { _AssembledBy = value; }
        }

        protected SmartDate _OrderDate;
        public virtual SmartDate OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }

        public virtual string StrOrderDate
        {
            get { return StringUtil.GetFormattedDate(_OrderDate); }
        }

        /// <summary>
        /// Nullable, so a work order without a completed date copies across as null;
        /// StrCompletedDate hands that nullable value straight to the formatter, which decides what
        /// a missing date prints as.
        /// </summary>
        protected SmartDate? _CompletedDate = null;
        protected virtual SmartDate? CompletedDate
        {
            get { return _CompletedDate; }
            set { _CompletedDate = value; }
        }

        public virtual string StrCompletedDate
        {
            get { return StringUtil.GetFormattedDate(_CompletedDate); }
        }

        /// <summary>
        /// Nullable and protected: copied from the source for subclasses, with no public getter or
        /// string form in this class.
        /// </summary>
        protected int? _LocationId = null;
        protected virtual int? LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }

        protected int _Status;
        public virtual int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        protected string _Custom1 = string.Empty;
        public virtual string Custom1
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.WorkOrderCustom1Print)
                    return string.Empty;
                return _Custom1;
            }
            set { _Custom1 = value; }
        }

        public string StrCustom1Label
        {
            // Gated by the same flag as Custom1, so the label and its value are printed together
            // or both left blank.
            get
            {
                if (!CustomFields.Instance.WorkOrderCustom1Print)
                    return string.Empty;
                return CustomFields.Instance.WorkOrderCustomName1;
            }
        }

        protected string _Custom2 = string.Empty;
        public virtual string Custom2
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.WorkOrderCustom2Print)
                    return string.Empty;
                return _Custom2;
            }
            set { _Custom2 = value; }
        }

        public string StrCustom2Label
        {
            // Same rule as StrCustom1Label, using the second print flag and the second custom
            // field name.
            get
            {
                if (!CustomFields.Instance.WorkOrderCustom2Print)
                    return string.Empty;
                return CustomFields.Instance.WorkOrderCustomName2;
            }
        }

        protected string _Custom3 = string.Empty;
        public virtual string Custom3
        {
            get
            {
                // The print flag is checked on every read, so the stored text shows once the flag
                // is switched on.
                if (!CustomFields.Instance.WorkOrderCustom3Print)
                    return string.Empty;
                return _Custom3;
            }
            set { _Custom3 = value; }
        }

        public string StrCustom3Label
        {
            // Same rule as StrCustom1Label, using the third print flag and the third custom field
            // name.
            get
            {
                if (!CustomFields.Instance.WorkOrderCustom3Print)
                    return string.Empty;
                return CustomFields.Instance.WorkOrderCustomName3;
            }
        }

        /// <summary>
        /// Nullable, so StrExtraCosts passes null to the currency formatter when the source had no
        /// extra costs.
        /// </summary>
        protected decimal? _ExtraCosts = null;
        protected virtual decimal? ExtraCosts
        {
            get { return _ExtraCosts; }
            set { _ExtraCosts = value; }
        }

        public virtual string StrExtraCosts
        {
            get { return StringUtil.GetCurrencyFigureShowForeign(GetDefaultForeignCurrencyId(), _ExtraCosts); }
        }

        /// <summary>
        /// Copied from the source, but no money string in this class reads it; they take their
        /// currency only from GetDefaultForeignCurrencyId.
        /// </summary>
        protected int? _CurrencyId = null;
        protected virtual int? CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }

        /// <summary>
        /// Created once in CreateLists and exposed with a getter only, so the same list object
        /// lives as long as this work order and is never swapped out by a later copy.
        /// </summary>
        protected PrintWorkOrderLineList _PrintWorkOrderLineList;
        public PrintWorkOrderLineList PrintWorkOrderLineList
        {
            get { return _PrintWorkOrderLineList; }
        }

        protected PrintWorkOrderPickLineList _PrintWorkOrderPickLineList;
        public PrintWorkOrderPickLineList PrintWorkOrderPickLineList
        {
            get { return _PrintWorkOrderPickLineList; }
        }

        protected PrintWorkOrderPutLineList _PrintWorkOrderPutLineList;
        public PrintWorkOrderPutLineList PrintWorkOrderPutLineList
        {
            get { return _PrintWorkOrderPutLineList; }
        }

        #endregion

        /// <summary>
        /// Casts this to PrintWorkOrder to give each list its owner, so the instance must really be
        /// a PrintWorkOrder; constructing a plain GenPrintWorkOrder makes this cast throw
        /// InvalidCastException.
        /// </summary>
        private void CreateLists()
        {
            _PrintWorkOrderLineList = new PrintWorkOrderLineList((PrintWorkOrder)this);
            _PrintWorkOrderPickLineList = new PrintWorkOrderPickLineList((PrintWorkOrder)this);
            _PrintWorkOrderPutLineList = new PrintWorkOrderPutLineList((PrintWorkOrder)this);
        }

        public GenPrintWorkOrder(WorkOrder o)
        {
            // The lists must exist before the copy, because CopyFromWorkOrder calls CopyFrom on
            // each of them and would throw NullReferenceException on a null list.
            CreateLists();
            CopyFromWorkOrder(o);
        }

        /// <summary>
        /// Creates the empty lists but copies nothing; CopyFromWorkOrder fills the object later.
        /// </summary>
        public GenPrintWorkOrder()
        {
            CreateLists();
        }

        /// <summary>
        /// Copies all fields first, then the line lists, then runs the DoAfterCopyFromWorkOrder hook.
        /// </summary>
        public virtual void CopyFromWorkOrder(WorkOrder o)
        {
            _WorkOrderId = o.WorkOrderId;
            _Timestamp = o.Timestamp;
            _LastModUserId = o.LastModUserId;
            _LastModDttm = o.LastModDttm;
            _Version = o.Version;
            _WorkOrderNumber = o.WorkOrderNumber;
            _Remarks = o.Remarks;
            _PickRemarks = o.PickRemarks;
            _PutAwayRemarks = o.PutAwayRemarks;
            _AssembledBy = o.AssembledBy;
            _OrderDate = o.OrderDate;
            _CompletedDate = o.CompletedDate;
            _LocationId = o.LocationId;
            _Status = o.Status;
            _Custom1 = o.Custom1;
            _Custom2 = o.Custom2;
            _Custom3 = o.Custom3;
            _ExtraCosts = o.ExtraCosts;
            _CurrencyId = o.CurrencyId;
            // Each list is given the whole source work order rather than a ready-made collection
            // of its lines.
            _PrintWorkOrderLineList.CopyFrom(o);
            _PrintWorkOrderPickLineList.CopyFrom(o);
            _PrintWorkOrderPutLineList.CopyFrom(o);
            DoAfterCopyFromWorkOrder(o);
        }

        /// <summary>
        /// Empty extension point called at the end of every CopyFromWorkOrder.
        /// </summary>
        public virtual void DoAfterCopyFromWorkOrder(WorkOrder o)
        {
        }
    }
}
