using System.Collections.Generic;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Represents the search criteria for the sales order listing. 
    /// </summary>
    public class GenSalesOrderListingSearchCriteria : 
        RenrenexBusinessBase<SalesOrderListingSearchCriteria>
    {
        #region Business Methods
        #region State Fields
        
        protected List<int> _OrderStatusList;
        
        /// <summary>
        /// Gets and sets the _ Order_ Status_ List value
        /// </summary>
        public List<int> OrderStatusList
        {
            // Unlike the scalar filters, this setter raises no change notification and does not
            // mark the object dirty.
            get {return _OrderStatusList;}
            set {_OrderStatusList = value;}
        }
        
        protected int? _SalesOrderId;
        
        /// <summary>
        /// Gets and sets the _ Sales _ Order_ Id value
        /// </summary>
        public int? SalesOrderId
        {
            get {return _SalesOrderId;}
            set
            {
                // Only a real change marks the object dirty and notifies bindings. Assigning the
                // same value, including null to null, does nothing.
                if (_SalesOrderId != value)
                {
                    _SalesOrderId = value;
                    PropertyHasChanged("SalesOrderId");
                }
            }
        }
        
        protected string _OrderNumber;
        
        /// <summary>
        /// Gets and sets the _ Order_ Number value
        /// </summary>
        public string OrderNumber
        {
            get {return _OrderNumber;}
            set
            {
                // The string != compares by value, so assigning an equal string does not mark the
                // object dirty.
                if (_OrderNumber != value)
                {
                    _OrderNumber = value;
                    PropertyHasChanged("OrderNumber");
                }
            }
        }
        
        protected int? _OrderStatus;
        
        /// <summary>
        /// Gets and sets the _ Order_ Status value
        /// </summary>
        public int? OrderStatus
        {
            get {return _OrderStatus;}
            set
            {
                if (_OrderStatus != value)
                {
                    _OrderStatus = value;
                    PropertyHasChanged("OrderStatus");
                }
            }
        }
        
        protected int? _CustomerId;
        
        /// <summary>
        /// Gets and sets the _ Customer_ Id value
        /// </summary>
        public int? CustomerId
        {
            get {return _CustomerId;}
            set
            {
                if (_CustomerId != value)
                {
                    _CustomerId = value;
                    PropertyHasChanged("CustomerId");
                }
            }
        }
        
        protected decimal? _TotalTotalFrom;
        
        /// <summary>
        /// Gets and sets the _ Total_ Total_ From value
        /// </summary>
        public decimal? TotalTotalFrom
        {
            get {return _TotalTotalFrom;}
            set
            {
                // From and To are independent. Null leaves that side of the range open.
                if (_TotalTotalFrom != value)
                {
                    _TotalTotalFrom = value;
                    PropertyHasChanged("TotalTotalFrom");
                }
            }
        }
        
        protected decimal? _TotalTotalTo;
        
        /// <summary>
        /// Gets and sets the _ Total_ Total_ To value
        /// </summary>
        public decimal? TotalTotalTo
        {
            get {return _TotalTotalTo;}
            set
            {
                if (_TotalTotalTo != value)
                {
                    _TotalTotalTo = value;
                    PropertyHasChanged("TotalTotalTo");
                }
            }
        }
        
        protected decimal? _TotalPaidFrom;
        
        /// <summary>
        /// Gets and sets the _ Total_ Paid_ From value
        /// </summary>
        public decimal? TotalPaidFrom
        {
            get {return _TotalPaidFrom;}
            set
            {
                if (_TotalPaidFrom != value)
                {
                    _TotalPaidFrom = value;
                    PropertyHasChanged("TotalPaidFrom");
                }
            }
        }
        
        protected decimal? _TotalPaidTo;
        
        /// <summary>
        /// Gets and sets the _ Total_ Paid_ To value
        /// </summary>
        public decimal? TotalPaidTo
        {
            get {return _TotalPaidTo;}
            set
            {
                if (_TotalPaidTo != value)
                {
                    _TotalPaidTo = value;
                    PropertyHasChanged("TotalPaidTo");
                }
            }
        }
        
        protected decimal? _TotalBalanceFrom;
        
        /// <summary>
        /// Gets and sets the _ Total_ Balance_ From value
        /// </summary>
        public decimal? TotalBalanceFrom
        {
            get {return _TotalBalanceFrom;}
            set
            {
                if (_TotalBalanceFrom != value)
                {
                    _TotalBalanceFrom = value;
                    PropertyHasChanged("TotalBalanceFrom");
                }
            }
        }
        
        protected decimal? _TotalBalanceTo;
        
        /// <summary>
        /// Gets and sets the _ Total_ Balance_ To value
        /// </summary>
        public decimal? TotalBalanceTo
        {
            get {return _TotalBalanceTo;}
            set
            {
                if (_TotalBalanceTo != value)
                {
                    _TotalBalanceTo = value;
                    PropertyHasChanged("TotalBalanceTo");
                }
            }
        }
        
        protected string _PONumber;
        
        protected string _SalesRep;
        
        /// <summary>
        /// Gets and sets the _ Sales Rep value
        /// </summary>
        public string SalesRep
        {
            get {return _SalesRep;}
            set
            {
                if (_SalesRep != value)
                {
                    _SalesRep = value;
                    PropertyHasChanged("SalesRep");
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the _ P O Number value
        /// </summary>
        public string PONumber
        {
            get {return _PONumber;}
            set
            {
                if (_PONumber != value)
                {
                    _PONumber = value;
                    PropertyHasChanged("PONumber");
                }
            }
        }
        
        protected int? _LocationId;
        
        /// <summary>
        /// Gets and sets the _ Location_ Id value
        /// </summary>
        public int? LocationId
        {
            get {return _LocationId;}
            set
            {
                if (_LocationId != value)
                {
                    _LocationId = value;
                    PropertyHasChanged("LocationId");
                }
            }
        }
        
        protected int? _LastModUserId;
        
        /// <summary>
        /// Gets and sets the _ Last_ Mod_ User_ Id value
        /// </summary>
        public int? LastModUserId
        {
            get {return _LastModUserId;}
            set
            {
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    PropertyHasChanged("LastModUserId");
                }
            }
        }
        
        protected Csla.SmartDate? _LastModDttmFrom;
        
        /// <summary>
        /// Gets and sets the _ Last_ Mod_ Dttm_ From value
        /// </summary>
        public Csla.SmartDate? LastModDttmFrom
        {
            get {return _LastModDttmFrom;}
            set
            {
                // The nullable SmartDate comparison lifts the struct's equality, so an equal date
                // does not raise a change.
                if (_LastModDttmFrom != value)
                {
                    _LastModDttmFrom = value;
                    PropertyHasChanged("LastModDttmFrom");
                }
            }
        }
        
        protected Csla.SmartDate? _LastModDttmTo;
        
        /// <summary>
        /// Gets and sets the _ Last_ Mod_ Dttm_ To value
        /// </summary>
        public Csla.SmartDate? LastModDttmTo
        {
            get {return _LastModDttmTo;}
            set
            {
                if (_LastModDttmTo != value)
                {
                    _LastModDttmTo = value;
                    PropertyHasChanged("LastModDttmTo");
                }
            }
        }
        
        protected int? _CurrencyId;
        
        /// <summary>
        /// Gets and sets the _ Currency_ Id value
        /// </summary>
        public int? CurrencyId
        {
            get {return _CurrencyId;}
            set
            {
                if (_CurrencyId != value)
                {
                    _CurrencyId = value;
                    PropertyHasChanged("CurrencyId");
                }
            }
        }
        
        protected string _ContactName;
        
        /// <summary>
        /// Gets and sets the _ Contact_ Name value
        /// </summary>
        public string ContactName
        {
            get {return _ContactName;}
            set
            {
                if (_ContactName != value)
                {
                    _ContactName = value;
                    PropertyHasChanged("ContactName");
                }
            }
        }
        
        protected string _Custom1;
        
        /// <summary>
        /// Gets and sets the Custom1 value
        /// </summary>
        public string Custom1
        {
            get {return _Custom1;}
            set
            {
                if (_Custom1 != value)
                {
                    _Custom1 = value;
                    PropertyHasChanged("Custom1");
                }
            }
        }
        
        protected string _Custom2;
        
        /// <summary>
        /// Gets and sets the Custom2 value
        /// </summary>
        public string Custom2
        {
            get {return _Custom2;}
            set
            {
                if (_Custom2 != value)
                {
                    _Custom2 = value;
                    PropertyHasChanged("Custom2");
                }
            }
        }
        
        protected string _Custom3;
        
        /// <summary>
        /// Gets and sets the Custom3 value
        /// </summary>
        public string Custom3
        {
            get {return _Custom3;}
            set
            {
                if (_Custom3 != value)
                {
                    _Custom3 = value;
                    PropertyHasChanged("Custom3");
                }
            }
        }
        
        #endregion // State fields
        #region Child Objects

        /// <summary>
        /// Each date range starts as a new, empty DateRange instance, not null.
        /// </summary>
        protected DateRange _OrderDateRange = new DateRange();

        public virtual DateRange OrderDateRange
        {
            get { return _OrderDateRange; }
            set
            {
                // Compared with !=. If DateRange does not overload it, this is a reference check,
                // so assigning a different but equal range still counts as a change.
                if (_OrderDateRange != value)
                {
                    _OrderDateRange = value;
                    this.PropertyHasChanged("OrderDateRange");
                }
            }
        }

        protected DateRange _RequestShipDateRange = new DateRange();

        public virtual DateRange RequestShipDateRange
        {
            get { return _RequestShipDateRange; }
            set
            {
                if (_RequestShipDateRange != value)
                {
                    _RequestShipDateRange = value;
                    this.PropertyHasChanged("RequestShipDateRange");
                }
            }
        }

        protected DateRange _DueDateRange = new DateRange();

        public virtual DateRange DueDateRange
        {
            get { return _DueDateRange; }
            set
            {
                if (_DueDateRange != value)
                {
                    _DueDateRange = value;
                    this.PropertyHasChanged("DueDateRange");
                }
            }
        }

        protected DateRange _ShippedDateRange = new DateRange();

        public virtual DateRange ShippedDateRange
        {
            get { return _ShippedDateRange; }
            set
            {
                if (_ShippedDateRange != value)
                {
                    _ShippedDateRange = value;
                    this.PropertyHasChanged("ShippedDateRange");
                }
            }
        }
        #endregion // Child Objects
        #endregion // Business Methods
        #region Constructors
    
        /// <summary>
        /// Protected, so instances come from the derived SalesOrderListingSearchCriteria.
        /// </summary>
        protected GenSalesOrderListingSearchCriteria()
        { }
        #endregion // Constructors
        /// <summary>
        /// All criteria objects report the same id, 0, so CSLA equality cannot tell two of them
        /// apart by id.
        /// </summary>
        protected override object GetIdValue()
        {
        return 0;        
        }
    }
}
