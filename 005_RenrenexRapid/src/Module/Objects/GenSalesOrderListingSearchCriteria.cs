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
        
        /// <summary>
        /// Search filters for the order listing. Each filter has an Enable flag that decides
        /// whether ResetSearchCriteria may clear it.
        /// </summary>
        protected List<int> _OrderStatusList;
        
        protected bool _EnableOrderStatusList = true;
        /// <summary>
        /// Controls whether OrderStatusList is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a order status list value.
        /// </summary>
        public bool EnableOrderStatusList
        {
            get {return _EnableOrderStatusList;}
            // Setting an Enable flag raises no change notification. It only affects input and
            // ResetSearchCriteria.
            set {_EnableOrderStatusList = value;}
        }
        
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
        
        protected bool _EnableSalesOrderId = true;
        /// <summary>
        /// Controls whether SalesOrderId is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a sales order id value.
        /// </summary>
        public bool EnableSalesOrderId
        {
            get {return _EnableSalesOrderId;}
            set {_EnableSalesOrderId = value;}
        }
        
        /// <summary>
        /// Gets and sets the _ Purchase _ Order_ Id value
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
        
        protected bool _EnableOrderNumber = true;
        /// <summary>
        /// Controls whether OrderNumber is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a order number value.
        /// </summary>
        public bool EnableOrderNumber
        {
            get {return _EnableOrderNumber;}
            set {_EnableOrderNumber = value;}
        }
        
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
        
        protected bool _EnableOrderDateRange = true;
        /// <summary>
        /// Controls whether OrderDateRange is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a order date value.
        /// </summary>
        public bool EnableOrderDateRange
        {
            get {return _EnableOrderDateRange;}
            set {_EnableOrderDateRange = value;}
        }
        
        protected int? _OrderStatus;
        
        protected bool _EnableOrderStatus = true;
        /// <summary>
        /// Controls whether OrderStatus is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a order status value.
        /// </summary>
        public bool EnableOrderStatus
        {
            get {return _EnableOrderStatus;}
            set {_EnableOrderStatus = value;}
        }
        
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
        
        protected bool _EnableCustomerId = true;
        /// <summary>
        /// Controls whether CustomerId is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a customer id value.
        /// </summary>
        public bool EnableCustomerId
        {
            get {return _EnableCustomerId;}
            set {_EnableCustomerId = value;}
        }
        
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
        
        protected bool _EnableRequestShipDateRange = true;
        /// <summary>
        /// Controls whether RequestShipDateRange is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a request ship date value.
        /// </summary>
        public bool EnableRequestShipDateRange
        {
            get {return _EnableRequestShipDateRange;}
            set {_EnableRequestShipDateRange = value;}
        }
        
        protected bool _EnableDueDateRange = true;
        /// <summary>
        /// Controls whether DueDateRange is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a due date value.
        /// </summary>
        public bool EnableDueDateRange
        {
            get {return _EnableDueDateRange;}
            set {_EnableDueDateRange = value;}
        }

        protected bool _EnableShippedDateRange = true;
        /// <summary>
        /// Controls whether ShippedDateRange is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a due date value.
        /// </summary>
        public bool EnableShippedDateRange
        {
            get {return _EnableShippedDateRange;}
            set {_EnableShippedDateRange = value;}
        }
        
        protected decimal? _TotalTotalFrom;
        
        protected bool _EnableTotalTotalFrom = true;
        /// <summary>
        /// Controls whether TotalTotalFrom is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a total total value.
        /// </summary>
        public bool EnableTotalTotalFrom
        {
            get {return _EnableTotalTotalFrom;}
            set {_EnableTotalTotalFrom = value;}
        }
        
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
        
        protected bool _EnableTotalTotalTo = true;
        /// <summary>
        /// Controls whether TotalTotalTo is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a total total value.
        /// </summary>
        public bool EnableTotalTotalTo
        {
            get {return _EnableTotalTotalTo;}
            set {_EnableTotalTotalTo = value;}
        }
        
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
        
        protected bool _EnableTotalPaidFrom = true;
        /// <summary>
        /// Controls whether TotalPaidFrom is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a total paid value.
        /// </summary>
        public bool EnableTotalPaidFrom
        {
            get {return _EnableTotalPaidFrom;}
            set {_EnableTotalPaidFrom = value;}
        }
        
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
        
        protected bool _EnableTotalPaidTo = true;
        /// <summary>
        /// Controls whether TotalPaidTo is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a total paid value.
        /// </summary>
        public bool EnableTotalPaidTo
        {
            get {return _EnableTotalPaidTo;}
            set {_EnableTotalPaidTo = value;}
        }
        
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
        
        protected bool _EnableTotalBalanceFrom = true;
        /// <summary>
        /// Controls whether TotalBalanceFrom is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a total balance value.
        /// </summary>
        public bool EnableTotalBalanceFrom
        {
            get {return _EnableTotalBalanceFrom;}
            set {_EnableTotalBalanceFrom = value;}
        }
        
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
        
        protected bool _EnableTotalBalanceTo = true;
        /// <summary>
        /// Controls whether TotalBalanceTo is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a total balance value.
        /// </summary>
        public bool EnableTotalBalanceTo
        {
            get {return _EnableTotalBalanceTo;}
            set {_EnableTotalBalanceTo = value;}
        }
        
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
        
        protected bool _EnablePONumber = true;
        /// <summary>
        /// Controls whether PONumber is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a PO number value.
        /// </summary>
        public bool EnablePONumber
        {
            get {return _EnablePONumber;}
            set {_EnablePONumber = value;}
        }
        
        protected string _SalesRep;
        
        protected bool _EnableSalesRep = true;
        /// <summary>
        /// Controls whether SalesRep is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a sales rep value.
        /// </summary>
        public bool EnableSalesRep
        {
            get {return _EnableSalesRep;}
            set {_EnableSalesRep = value;}
        }
        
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
        
        protected bool _EnableLocationId = true;
        /// <summary>
        /// Controls whether LocationId is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a location id value.
        /// </summary>
        public bool EnableLocationId
        {
            get {return _EnableLocationId;}
            set {_EnableLocationId = value;}
        }
        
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
        
        protected bool _EnableLastModUserId = true;
        /// <summary>
        /// Controls whether LastModUserId is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a last mod user id value.
        /// </summary>
        public bool EnableLastModUserId
        {
            get {return _EnableLastModUserId;}
            set {_EnableLastModUserId = value;}
        }
        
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
        
        protected bool _EnableLastModDttmFrom = true;
        /// <summary>
        /// Controls whether LastModDttmFrom is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a last mod dttm value.
        /// </summary>
        public bool EnableLastModDttmFrom
        {
            get {return _EnableLastModDttmFrom;}
            set {_EnableLastModDttmFrom = value;}
        }
        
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
        
        protected bool _EnableLastModDttmTo = true;
        /// <summary>
        /// Controls whether LastModDttmTo is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a last mod dttm value.
        /// </summary>
        public bool EnableLastModDttmTo
        {
            get {return _EnableLastModDttmTo;}
            set {_EnableLastModDttmTo = value;}
        }
        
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
        
        protected bool _EnableCurrencyId = true;
        /// <summary>
        /// Controls whether CurrencyId is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a currency id value.
        /// </summary>
        public bool EnableCurrencyId
        {
            get {return _EnableCurrencyId;}
            set {_EnableCurrencyId = value;}
        }
        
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
        
        protected bool _EnableContactName = true;
        /// <summary>
        /// Controls whether ContactName is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a contact name value.
        /// </summary>
        public bool EnableContactName
        {
            get {return _EnableContactName;}
            set {_EnableContactName = value;}
        }
        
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
        
        protected bool _EnableCustom1 = true;
        /// <summary>
        /// Controls whether Custom1 is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a custom 1 value.
        /// </summary>
        public bool EnableCustom1
        {
            get {return _EnableCustom1;}
            set {_EnableCustom1 = value;}
        }
        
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
        
        protected bool _EnableCustom2 = true;
        /// <summary>
        /// Controls whether Custom2 is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a custom 2 value.
        /// </summary>
        public bool EnableCustom2
        {
            get {return _EnableCustom2;}
            set {_EnableCustom2 = value;}
        }
        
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
        
        protected bool _EnableCustom3 = true;
        /// <summary>
        /// Controls whether Custom3 is enabled for searching. Note: must be set to true
        /// for a user to be able to enter a custom 3 value.
        /// </summary>
        public bool EnableCustom3
        {
            get {return _EnableCustom3;}
            set {_EnableCustom3 = value;}
        }
        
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
    
        /// <summary>
        /// Clears only the filters whose Enable flag is true. A disabled filter keeps its value, so
        /// a fixed filter survives a reset. Fields are written directly, so no change notifications
        /// are raised and the dirty state is not updated.
        /// </summary>
        public virtual void ResetSearchCriteria()
        {
            if (_EnableOrderStatusList)
            {
                // Null means the status list filter is not applied at all, not an empty match.
                _OrderStatusList = null;
            }
    
            if (_EnableSalesOrderId)
            {
                _SalesOrderId = null;
            }
    
            if (_EnableOrderNumber)
            {
                _OrderNumber = null;
            }
    
            if (_EnableOrderDateRange)
            {
                // A new DateRange replaces the old one. Code holding the previous instance keeps
                // its old dates.
                _OrderDateRange = new DateRange();
            }
    
            if (_EnableOrderStatus)
            {
                _OrderStatus = null;
            }
    
            if (_EnableCustomerId)
            {
                _CustomerId = null;
            }
    
            if (_EnableRequestShipDateRange)
            {
                _RequestShipDateRange = new DateRange();
            }
    
            if (_EnableDueDateRange)
            {
                _DueDateRange = new DateRange();
            }
    
            if (_EnableShippedDateRange)
            {
                _ShippedDateRange = new DateRange();
            }
    
            if (_EnableTotalTotalFrom)
            {
                _TotalTotalFrom = null;
            }
    
            if (_EnableTotalTotalTo)
            {
                _TotalTotalTo = null;
            }
    
            if (_EnableTotalPaidFrom)
            {
                _TotalPaidFrom = null;
            }
    
            if (_EnableTotalPaidTo)
            {
                _TotalPaidTo = null;
            }
    
            if (_EnableTotalBalanceFrom)
            {
                _TotalBalanceFrom = null;
            }
    
            if (_EnableTotalBalanceTo)
            {
                _TotalBalanceTo = null;
            }
    
            if (_EnablePONumber)
            {
                _PONumber = null;
            }
    
            if (_EnableSalesRep)
            {
                _SalesRep = null;
            }
    
            if (_EnableLocationId)
            {
                _LocationId = null;
            }
    
            if (_EnableLastModUserId)
            {
                _LastModUserId = null;
            }
    
            if (_EnableLastModDttmFrom)
            {
                _LastModDttmFrom = null;
            }
    
            if (_EnableLastModDttmTo)
            {
                _LastModDttmTo = null;
            }
    
            if (_EnableCurrencyId)
            {
                _CurrencyId = null;
            }
    
            if (_EnableContactName)
            {
                _ContactName = null;
            }
    
            if (_EnableCustom1)
            {
                _Custom1 = null;
            }
    
            if (_EnableCustom2)
            {
                _Custom2 = null;
            }
    
            if (_EnableCustom3)
            {
                _Custom3 = null;
            }
        }
    }
}
