using System;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Represents a row of the sales order listing.
    /// </summary>
    [Serializable()]
    public class GenSalesOrderListingObject : 
        ReadOnlyBase<SalesOrderListingObject>, IDisplayObject
    {
        #region State Fields
        /// <summary>
        /// Read-only row of the order listing, filled only from a data reader by ReadObject.
        /// </summary>
        protected int _SalesOrderId = 0;
        /// <summary>
        /// Gets the _ Sales _ Order_ Id value
        /// </summary>
        public virtual int SalesOrderId
        {
            get { return _SalesOrderId; }
            set { _SalesOrderId = value; }
        }
        
        /// <summary>
        /// CSLA uses this value for equality, so two rows with the same order id compare equal.
        /// </summary>
        protected override object GetIdValue()
        {
            return _SalesOrderId;
        }
        
        protected string _OrderNumber = string.Empty;
        /// <summary>
        /// Gets the _ Order_ Number value
        /// </summary>
        public virtual string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }
        
        /// <summary>
        /// SmartDate is a struct. The getter returns a copy, so changing it does not change the
        /// row.
        /// </summary>
        protected Csla.SmartDate _OrderDate;
        /// <summary>
        /// Gets the _ Order_ Date value
        /// </summary>
        public virtual Csla.SmartDate OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }
        
        protected int _OrderStatus = 0;
        /// <summary>
        /// Gets the _ Order_ Status value
        /// </summary>
        public virtual int OrderStatus
        {
            get { return _OrderStatus; }
            set { _OrderStatus = value; }
        }
        
        protected int _CustomerId = 0;
        /// <summary>
        /// Gets the _ Customer_ Id value
        /// </summary>
        public virtual int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }
        
        /// <summary>
        /// The field type allows null, but ReadObject always stores a SmartDate here.
        /// </summary>
        protected Csla.SmartDate? _RequestShipDate;
        /// <summary>
        /// Gets the _ Request_ Ship_ Date value
        /// </summary>
        public virtual Csla.SmartDate? RequestShipDate
        {
            get { return _RequestShipDate; }
            set { _RequestShipDate = value; }
        }
        
        protected Csla.SmartDate? _DueDate;
        /// <summary>
        /// Gets the _ Due_ Date value
        /// </summary>
        public virtual Csla.SmartDate? DueDate
        {
            get { return _DueDate; }
            set { _DueDate = value; }
        }
        
        protected Csla.SmartDate? _ShippedDate;
        /// <summary>
        /// Gets the _ Shipped_ Date value
        /// </summary>
        public virtual Csla.SmartDate? ShippedDate
        {
            get { return _ShippedDate; }
            set { _ShippedDate = value; }
        }
        
        protected decimal _TotalTotal = 0;
        /// <summary>
        /// Gets the _ Total_ Total value
        /// </summary>
        public virtual decimal TotalTotal
        {
            get { return _TotalTotal; }
            set { _TotalTotal = value; }
        }
        
        protected decimal _TotalPaid = 0;
        /// <summary>
        /// Gets the _ Total_ Paid value
        /// </summary>
        public virtual decimal TotalPaid
        {
            get { return _TotalPaid; }
            set { _TotalPaid = value; }
        }
        
        protected decimal _TotalBalance = 0;
        /// <summary>
        /// Gets the _ Total_ Balance value
        /// </summary>
        public virtual decimal TotalBalance
        {
            get { return _TotalBalance; }
            set { _TotalBalance = value; }
        }
        
        protected string _PONumber = string.Empty;
        /// <summary>
        /// Gets the _ P O Number value
        /// </summary>
        public virtual string PONumber
        {
            get { return _PONumber; }
            set { _PONumber = value; }
        }
        
        protected int? _LocationId;
        /// <summary>
        /// Gets the _ Location_ Id value
        /// </summary>
        public virtual int? LocationId
        {
            get { return _LocationId; }
            set { _LocationId = value; }
        }
        
        /// <summary>
        /// An 8-byte buffer that ReadObject fills in place, matching the size of a SQL Server
        /// rowversion.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];
        /// <summary>
        /// Gets the _ Timestamp value
        /// </summary>
        public virtual byte[] Timestamp
        {
            get { return _Timestamp; }
            set { _Timestamp = value; }
        }
        
        protected int _LastModUserId = 0;
        /// <summary>
        /// Gets the _ Last_ Mod_ User_ Id value
        /// </summary>
        public virtual int LastModUserId
        {
            get { return _LastModUserId; }
            set { _LastModUserId = value; }
        }
        
        protected Csla.SmartDate _LastModDttm;
        /// <summary>
        /// Gets the _ Last_ Mod_ Dttm value
        /// </summary>
        public virtual Csla.SmartDate LastModDttm
        {
            get { return _LastModDttm; }
            set { _LastModDttm = value; }
        }
        
        protected int _CurrencyId = 0;
        /// <summary>
        /// Gets the _ Currency_ Id value
        /// </summary>
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }
        
        protected string _ContactName = string.Empty;
        /// <summary>
        /// Gets the _ Contact_ Name value
        /// </summary>
        public virtual string ContactName
        {
            get { return _ContactName; }
            set { _ContactName = value; }
        }
        
        protected string _Custom1 = string.Empty;
        /// <summary>
        /// Gets the Custom1 value
        /// </summary>
        public virtual string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }
        
        protected string _Custom2 = string.Empty;
        /// <summary>
        /// Gets the Custom2 value
        /// </summary>
        public virtual string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }
        
        protected string _Custom3 = string.Empty;
        /// <summary>
        /// Gets the Custom3 value
        /// </summary>
        public virtual string Custom3
        {
            get { return _Custom3; }
            set { _Custom3 = value; }
        }
        
        #endregion // State fields
        #region Constructors
        
        public GenSalesOrderListingObject()
        {
            
        }
        
        /// <summary>
        /// Builds a row from the reader's current record. The caller positions the reader.
        /// </summary>
        internal GenSalesOrderListingObject(NullableDataReader dr)
        {
            ReadObject(dr);
        }
        #endregion // Constructors
        #region Data Access Methods
        /// <summary>
        /// Column names must match the listing query exactly. Each getter is looked up by name.
        /// </summary>
        internal virtual void ReadObject(NullableDataReader dr)
        {
            _SalesOrderId = dr.GetInt32("SalesOrderId");
            _OrderNumber = dr.GetString("OrderNumber");
            _OrderDate = new Csla.SmartDate(dr.GetDateTime("OrderDate"));
            _OrderStatus = dr.GetInt32("OrderStatus");
            _CustomerId = dr.GetInt32("CustomerId");
            // Always wrapped in a SmartDate, so RequestShipDate and DueDate are never null after a
            // read.
            _RequestShipDate = new Csla.SmartDate(dr.GetDateTime("RequestShipDate"));
            _DueDate = new Csla.SmartDate(dr.GetDateTime("DueDate"));
            _ShippedDate = new Csla.SmartDate(dr.GetDateTime("ShippedDate"));
            _TotalTotal = dr.GetDecimal("TotalTotal");
            _TotalPaid = dr.GetDecimal("TotalPaid");
            _TotalBalance = dr.GetDecimal("TotalBalance");
            _PONumber = dr.GetString("PONumber");
            // The only column read as nullable. LocationId stays null when the database value is
            // null.
            _LocationId = dr.GetNullableInt32("LocationId");
            // Copies at most 8 bytes into the existing array rather than allocating a new one. Any
            // caller holding the Timestamp array sees the new bytes.
            dr.GetBytes("Timestamp", 0, _Timestamp, 0, 8);
            _LastModUserId = dr.GetInt32("LastModUserId");
            _LastModDttm = new Csla.SmartDate(dr.GetDateTime("LastModDttm"));
            _CurrencyId = dr.GetInt32("CurrencyId");
            _ContactName = dr.GetString("ContactName");
            _Custom1 = dr.GetString("Custom1");
            _Custom2 = dr.GetString("Custom2");
            _Custom3 = dr.GetString("Custom3");
        }
        
        #endregion
        #region IDisplayObject Members
        
        string IDisplayObject.Name
        {
            // The listing has no display name, so consumers get null.
            get { return null; }
        }
        
        int IDisplayObject.IdObject
        {
            // The id is always a boxed int here. The ?? 0 only matters if a subclass's GetIdValue
            // returns null.
            get { return ((int?)this.GetIdValue()) ?? 0; }
        }
        #endregion // IDisplayObject Members
    }
}
