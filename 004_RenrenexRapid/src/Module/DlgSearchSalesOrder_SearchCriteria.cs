/*
 * Holds the filter values for a sales-order search. Each value has its own enable flag. The flags
 * start true, and each value starts null, or 0 for the customer id. The properties read and write
 * the same backing fields that ResetSearchCriteria clears, so clearing a value's flag lets that
 * value survive a reset. From/To pairs are stored independently, and nothing here checks that a
 * From value is below its To value.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Csla;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class DlgSearchSalesOrder_SearchCriteria : ISearchDialogCriteria
    {
        /// <summary>
        /// A null order number is the unset state. ResetSearchCriteria restores null here when
        /// EnableOrderNumber is true.
        /// </summary>
        string _OrderNumber = null;

        /// <summary>
        /// The enable flag affects only ResetSearchCriteria. The OrderNumber setter ignores it, so
        /// a field whose flag is false can still be assigned and read.
        /// </summary>
        private bool _EnableOrderNumber = true;
        public bool EnableOrderNumber
        {
            get { return _EnableOrderNumber; }
            set { _EnableOrderNumber = value; }
        }

        public string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }


        private bool _EnableOrderDateFrom = true;
        /// <summary>
        /// The type is a nullable SmartDate so that null can mark an unused bound. A reset puts
        /// this field back to null rather than to an empty SmartDate.
        /// </summary>
        SmartDate? _OrderDateFrom = null;

        public bool EnableOrderDateFrom
        {
            get { return _EnableOrderDateFrom; }
            set { _EnableOrderDateFrom = value; }
        }

        public SmartDate? OrderDateFrom
        {
            get { return _OrderDateFrom; }
            set { _OrderDateFrom = value; }
        }


        private bool _EnableOrderDateTo = true;
        SmartDate? _OrderDateTo = null;

        public bool EnableOrderDateTo
        {
            get { return _EnableOrderDateTo; }
            set { _EnableOrderDateTo = value; }
        }

        public SmartDate? OrderDateTo
        {
            get { return _OrderDateTo; }
            set { _OrderDateTo = value; }
        }


        private bool _EnableOrderStatus = true;
        /// <summary>
        /// This starts as null, but a reset replaces it with a new empty list. Before the first
        /// reset a consumer sees null, and after a reset it sees an empty list, so code reading
        /// OrderStatus has to handle both as "no statuses".
        /// </summary>
        List<int> _OrderStatus = null;

        public bool EnableOrderStatus
        {
            get { return _EnableOrderStatus; }
            set { _EnableOrderStatus = value; }
        }

        /// <summary>
        /// The getter hands out the stored list itself. A caller adding to the returned list
        /// changes these criteria directly, with no setter call.
        /// </summary>
        public List<int> OrderStatus
        {
            get { return _OrderStatus; }
            set { _OrderStatus = value; }
        }


        private bool _EnableCustomerId = true;
        /// <summary>
        /// An int cannot be null, so 0 is both the initial value and the value a reset restores. It
        /// is the only "no customer" marker this class uses.
        /// </summary>
        int _CustomerId = 0;

        public bool EnableCustomerId
        {
            get { return _EnableCustomerId; }
            set { _EnableCustomerId = value; }
        }

        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }


        private bool _EnablePONumber = true;
        string _PONumber = null;

        public bool EnablePONumber
        {
            get { return _EnablePONumber; }
            set { _EnablePONumber = value; }
        }

        public string PONumber
        {
            get { return _PONumber; }
            set { _PONumber = value; }
        }


        private bool _EnableSalesRep = true;
        string _SalesRep = null;

        public bool EnableSalesRep
        {
            get { return _EnableSalesRep; }
            set { _EnableSalesRep = value; }
        }

        public string SalesRep
        {
            get { return _SalesRep; }
            set { _SalesRep = value; }
        }


        private bool _EnableRequestShipDateFrom = true;
        SmartDate? _RequestShipDateFrom = null;

        public bool EnableRequestShipDateFrom
        {
            get { return _EnableRequestShipDateFrom; }
            set { _EnableRequestShipDateFrom = value; }
        }

        public SmartDate? RequestShipDateFrom
        {
            get { return _RequestShipDateFrom; }
            set { _RequestShipDateFrom = value; }
        }


        private bool _EnableRequestShipDateTo = true;
        SmartDate? _RequestShipDateTo = null;

        public bool EnableRequestShipDateTo
        {
            get { return _EnableRequestShipDateTo; }
            set { _EnableRequestShipDateTo = value; }
        }

        public SmartDate? RequestShipDateTo
        {
            get { return _RequestShipDateTo; }
            set { _RequestShipDateTo = value; }
        }


        private bool _EnableDueDateFrom = true;
        SmartDate? _DueDateFrom = null;

        public bool EnableDueDateFrom
        {
            get { return _EnableDueDateFrom; }
            set { _EnableDueDateFrom = value; }
        }

        public SmartDate? DueDateFrom
        {
            get { return _DueDateFrom; }
            set { _DueDateFrom = value; }
        }


        private bool _EnableDueDateTo = true;
        SmartDate? _DueDateTo = null;

        public bool EnableDueDateTo
        {
            get { return _EnableDueDateTo; }
            set { _EnableDueDateTo = value; }
        }

        public SmartDate? DueDateTo
        {
            get { return _DueDateTo; }
            set { _DueDateTo = value; }
        }


        /// <summary>
        /// Amount bounds are nullable decimals and are never compared with each other. For example,
        /// OrderTotalFrom 500 with OrderTotalTo 100 is kept exactly as given.
        /// </summary>
        private bool _EnableOrderTotalFrom = true;
        decimal? _OrderTotalFrom = null;

        public bool EnableOrderTotalFrom
        {
            get { return _EnableOrderTotalFrom; }
            set { _EnableOrderTotalFrom = value; }
        }

        public decimal? OrderTotalFrom
        {
            get { return _OrderTotalFrom; }
            set { _OrderTotalFrom = value; }
        }


        private bool _EnableOrderTotalTo = true;
        decimal? _OrderTotalTo = null;

        public bool EnableOrderTotalTo
        {
            get { return _EnableOrderTotalTo; }
            set { _EnableOrderTotalTo = value; }
        }

        public decimal? OrderTotalTo
        {
            get { return _OrderTotalTo; }
            set { _OrderTotalTo = value; }
        }


        private bool _EnableAmountPaidFrom = true;
        decimal? _AmountPaidFrom = null;

        public bool EnableAmountPaidFrom
        {
            get { return _EnableAmountPaidFrom; }
            set { _EnableAmountPaidFrom = value; }
        }

        public decimal? AmountPaidFrom
        {
            get { return _AmountPaidFrom; }
            set { _AmountPaidFrom = value; }
        }


        private bool _EnableAmountPaidTo = true;
        decimal? _AmountPaidTo = null;

        public bool EnableAmountPaidTo
        {
            get { return _EnableAmountPaidTo; }
            set { _EnableAmountPaidTo = value; }
        }

        public decimal? AmountPaidTo
        {
            get { return _AmountPaidTo; }
            set { _AmountPaidTo = value; }
        }


        private bool _EnableInvoiceBalanceFrom = true;
        decimal? _InvoiceBalanceFrom = null;

        public bool EnableInvoiceBalanceFrom
        {
            get { return _EnableInvoiceBalanceFrom; }
            set { _EnableInvoiceBalanceFrom = value; }
        }

        public decimal? InvoiceBalanceFrom
        {
            get { return _InvoiceBalanceFrom; }
            set { _InvoiceBalanceFrom = value; }
        }


        private bool _EnableInvoiceBalanceTo = true;
        decimal? _InvoiceBalanceTo = null;

        public bool EnableInvoiceBalanceTo
        {
            get { return _EnableInvoiceBalanceTo; }
            set { _EnableInvoiceBalanceTo = value; }
        }

        public decimal? InvoiceBalanceTo
        {
            get { return _InvoiceBalanceTo; }
            set { _InvoiceBalanceTo = value; }
        }


        private bool _EnableCustom1 = true;
        /// <summary>
        /// The custom text fields start as null, but a reset sets them to an empty string. After a
        /// reset, an unset custom field can be either null or empty, depending on whether a reset
        /// has run.
        /// </summary>
        string _Custom1 = null;

        public bool EnableCustom1
        {
            get { return _EnableCustom1; }
            set { _EnableCustom1 = value; }
        }

        public string Custom1
        {
            get { return _Custom1; }
            set { _Custom1 = value; }
        }


        private bool _EnableCustom2 = true;
        string _Custom2 = null;

        public bool EnableCustom2
        {
            get { return _EnableCustom2; }
            set { _EnableCustom2 = value; }
        }

        public string Custom2
        {
            get { return _Custom2; }
            set { _Custom2 = value; }
        }


        private bool _EnableCustom3 = true;
        string _Custom3 = null;

        public bool EnableCustom3
        {
            get { return _EnableCustom3; }
            set { _EnableCustom3 = value; }
        }

        public string Custom3
        {
            get { return _Custom3; }
            set { _Custom3 = value; }
        }


        /// <summary>
        /// The constructor adds nothing. Every default comes from the field initializers above, so
        /// a new instance has all flags true and all values unset.
        /// </summary>
        public DlgSearchSalesOrder_SearchCriteria()
        {

        }


        /// <summary>
        /// Each value is returned to its unset state only when its enable flag is true. A disabled
        /// field keeps whatever it held: with EnableSalesRep false and SalesRep set to a name, the
        /// name remains after the call. The checks touch separate fields, so their order has no
        /// effect on the result.
        /// </summary>
        public void ResetSearchCriteria()
        {
            // The amount-paid bounds go back to null, the same value they start with.
            if (_EnableAmountPaidFrom)
            {
                _AmountPaidFrom = null;
            }
            if (_EnableAmountPaidTo)
            {
                _AmountPaidTo = null;
            }
            // The customer id returns to 0 rather than null because the field is a plain int.
            if (_EnableCustomerId)
            {
                _CustomerId = 0;
            }
            if (_EnablePONumber)
            {
                _PONumber = null;
            }
            if (_EnableSalesRep)
            {
                _SalesRep = null;
            }
            if (_EnableDueDateFrom)
            {
                _DueDateFrom = null;
            }
            if (_EnableDueDateTo)
            {
                _DueDateTo = null;
            }
            if (_EnableInvoiceBalanceFrom)
            {
                _InvoiceBalanceFrom = null;
            }
            if (_EnableInvoiceBalanceTo)
            {
                _InvoiceBalanceTo = null;
            }
            // The order date bounds become null again, matching their initial state.
            if (_EnableOrderDateFrom)
            {
                _OrderDateFrom = null;
            }
            if (_EnableOrderDateTo)
            {
                _OrderDateTo = null;
            }
            if (_EnableOrderNumber)
            {
                _OrderNumber = null;
            }
            if (_EnableOrderStatus)
            {
                // A fresh list is created rather than clearing the old one. A list a caller
                // obtained earlier from OrderStatus keeps its contents and is simply no longer
                // referenced by these criteria.
                _OrderStatus = new List<int>();
            }
            if (_EnableOrderTotalFrom)
            {
                _OrderTotalFrom = null;
            }
            if (_EnableOrderTotalTo)
            {
                _OrderTotalTo = null;
            }
            if (_EnableRequestShipDateFrom)
            {
                _RequestShipDateFrom = null;
            }
            if (_EnableRequestShipDateTo)
            {
                _RequestShipDateTo = null;
            }
            // Unlike the other text fields, which are reset to null, the custom fields are reset
            // to string.Empty.
            if (_EnableCustom1)
            {
                _Custom1 = string.Empty;
            }
            if (_EnableCustom2)
            {
                _Custom2 = string.Empty;
            }
            if (_EnableCustom3)
            {
                _Custom3 = string.Empty;
            }
        }
    }
}
