/*
 * Adds server-side save logic, display helpers, validation rules and order splitting to the
 * editable sales order. Several ledger areas (restock inventory, customer balance per currency and
 * customer balance total) follow one pattern: a Get…CheckPoint method reads the order's current
 * state, a Get…Required method subtracts an initial snapshot from it and drops entries that net to
 * zero, and a matching Update… method writes the remaining deltas. DoAfterSaveServer runs each
 * Required/Update pair on the save connection. Before that, DoBeforeSaveServer assigns a document
 * number and recalculates invoice costs. Split-order creation builds a new part that copies the
 * parent's header and uses a hyphenated part number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections;
using System.Data;
using System.Data.Common;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// SalesOrder (editable root object).
    /// </summary>
    public partial class SalesOrder : GenSalesOrder
    {
        #region Restock Checkpoint
        /// <summary>
        /// Computes current minus initial for each item and location. Keys that exist only in the
        /// initial snapshot are added, so a line that was removed yields the negated initial
        /// values. Example: initial quantity 5, cost 10 and current quantity 8, cost 16 give
        /// quantity 3, cost 6. The indexed compound assignment only compiles because
        /// QuantityCostStruct is a reference type, so the checkpoint entries are changed in place.
        /// </summary>
        public Dictionary<ItemAndLocation, QuantityCostStruct> GetUpdateRestockInventoryTransactionsRequired(Dictionary<ItemAndLocation, QuantityCostStruct> initial)
        {
            Dictionary<ItemAndLocation, QuantityCostStruct> currentCheckPoint = GetRestockCheckPoint();
            foreach (ItemAndLocation itemLocation in initial.Keys)
            {
                if (!currentCheckPoint.ContainsKey(itemLocation))
                {
                    // A new entry starts at zero, so the subtraction below gives the negated
                    // initial quantity and cost. Example: initial quantity 4 becomes -4.
                    currentCheckPoint[itemLocation] = new QuantityCostStruct();
                }
                currentCheckPoint[itemLocation].Quantity -= initial[itemLocation].Quantity;
                currentCheckPoint[itemLocation].Cost -= initial[itemLocation].Cost;
            }
            {
                // Keys are collected first because removing from a Dictionary while enumerating
                // its Keys throws InvalidOperationException.
                List<ItemAndLocation> keysToRemove = new List<ItemAndLocation>();
                foreach (ItemAndLocation itemLocationKey in currentCheckPoint.Keys)
                {
                    // Only the quantity is tested. An entry whose quantity nets to zero is dropped
                    // even if its cost changed.
                    if (currentCheckPoint[itemLocationKey].Quantity == 0)
                    {
                        keysToRemove.Add(itemLocationKey);
                    }
                }
                foreach (ItemAndLocation itemLocationKey in keysToRemove)
                {
                    currentCheckPoint.Remove(itemLocationKey);
                }
                return currentCheckPoint;
            }
        }
        /// <summary>
        /// Writes every delta entry as a detail line in a single Restock batch tagged with this
        /// order's id and number. An empty delta returns before any batch is created.
        /// </summary>
        protected void UpdateRestockInventoryTransactions(SqlConnection cn, Dictionary<ItemAndLocation, QuantityCostStruct> delta, bool allowNegativeInventory)
        {
            if (delta.Count == 0)
            {
                return;
            }
            InventoryLogUpdate invlog_u = new InventoryLogUpdate(cn);
            invlog_u.CreateBatch(null, EnumInventoryBatchType.Enums.Restock, SalesOrderId, OrderNumber);
            foreach (ItemAndLocation itemLocation in delta.Keys)
            {

                // For a positive quantity, the location goes in the second location pair and the
                // first pair is null. A negative quantity swaps the pairs and is negated, so the
                // quantity sent is positive. The cost is passed with its sign unchanged. Example:
                // quantity -4 and cost -20 send 4 with the location first and cost -20.
                if (delta[itemLocation].Quantity > 0)
                {
                    invlog_u.CreateDetailWithCost(itemLocation.ProdId,
                        delta[itemLocation].Quantity,
                        null,
                        null,
                        itemLocation.LocationId,
                        itemLocation.Sublocation,
                        null,
                        allowNegativeInventory,
                        true,
                        delta[itemLocation].Cost);
                }
                else
                {
                    invlog_u.CreateDetailWithCost(itemLocation.ProdId,
                        -delta[itemLocation].Quantity,
                        itemLocation.LocationId,
                        itemLocation.Sublocation,
                        null,
                        null,
                        null,
                        allowNegativeInventory,
                        true,
                        delta[itemLocation].Cost);
                }
            }

            // The OR keeps the flag set if an earlier update step in the same save already set it.
            this.InventoryUpdated |= invlog_u.InventoryUpdated;
        }

        #endregion

        #region Customer Order Balance Total Checkpoint
        /// <summary>
        /// Returns one entry keyed by customer, holding the net payable balance converted by the
        /// exchange rate. Example: an invoice balance of 110, a return credit of 10 and a rate of 2
        /// give 50. With no customer or a zero rate the result is empty, which avoids dividing by
        /// zero.
        /// </summary>
        public Dictionary<int, decimal> GetCustomerOrderBalanceTotalCheckPoint()
        {
            Dictionary<int, decimal> balanceByCustomer = new Dictionary<int, decimal>();
            if (CustomerId > 0 && ExchangeRate != 0)
            {
                balanceByCustomer[CustomerId] = (InvoicePayableBalance - ReturnPayableCredit) / ExchangeRate;
            }

            return balanceByCustomer;
        }

        /// <summary>
        /// Uses the same subtract-and-prune pattern as the restock checkpoint. Changing the
        /// customer from 7 to 9 with an initial {7:50} and a current {9:80} gives {9:80, 7:-50},
        /// which moves the balance from one customer to the other.
        /// </summary>
        public Dictionary<int, decimal> GetCustomerOrderBalanceTotalTransactionsRequired(Dictionary<int, decimal> initial)
        {
            Dictionary<int, decimal> currentCheckPoint = GetCustomerOrderBalanceTotalCheckPoint();
            foreach (int customerId in initial.Keys)
            {
                if (!currentCheckPoint.ContainsKey(customerId))
                {
                    currentCheckPoint[customerId] = 0;
                }
                currentCheckPoint[customerId] -= initial[customerId];
            }
            {
                // ToArray materializes the lazy Where query before any key is removed, since
                // removing while it enumerates Keys would throw.
                IEnumerable<int> keysToRemove = currentCheckPoint.Keys.Where(x => currentCheckPoint[x] == 0).ToArray();
                foreach (int customerId in keysToRemove)
                {
                    currentCheckPoint.Remove(customerId);
                }
                return currentCheckPoint;
            }
        }

        /// <summary>
        /// Calls the stored procedure once per customer with the signed change on the caller's
        /// connection. An empty delta makes no calls.
        /// </summary>
        protected void UpdateCustomerOrderBalanceTotalTransactions(SqlConnection cn, Dictionary<int, decimal> delta)
        {
            foreach (int customerId in delta.Keys)
            {
                decimal diff = delta[customerId];
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.CommandText = "_SO_SalesOrder_UpdateCustomerBalanceTotal";
                    cmd.Parameters.AddWithValue("CustomerId", customerId);
                    cmd.Parameters.AddWithValue("BalanceChange", diff);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region Customer Order Balance By Currency Checkpoint
        /// <summary>
        /// Keyed by customer and then currency, and left in the order's own currency. Unlike the
        /// total checkpoint, the exchange rate is not checked or applied.
        /// </summary>
        public Dictionary<int, Dictionary<int, decimal>> GetCustomerOrderBalanceCheckPoint()
        {
            Dictionary<int, Dictionary<int, decimal>> balanceByCustomer = new Dictionary<int, Dictionary<int, decimal>>();
            if (CustomerId > 0)
            {
                Dictionary<int, decimal> byCurrency = new Dictionary<int, decimal>();
                byCurrency[CurrencyId] = InvoicePayableBalance - ReturnPayableCredit;
                balanceByCustomer[CustomerId] = byCurrency;
            }
            return balanceByCustomer;
        }

        /// <summary>
        /// Subtracts the initial balances per customer and currency. Changing the currency from 1
        /// to 2 with an initial {7:{1:100}} and a current {7:{2:100}} gives {7:{2:100, 1:-100}}.
        /// </summary>
        public Dictionary<int, Dictionary<int, decimal>> GetCustomerOrderBalanceTransactionsRequired(Dictionary<int, Dictionary<int, decimal>> initial)
        {
            Dictionary<int, Dictionary<int, decimal>> currentCheckPoint = GetCustomerOrderBalanceCheckPoint();
            foreach (int customerId in initial.Keys)
            {
                if (!currentCheckPoint.ContainsKey(customerId))
                {
                    currentCheckPoint[customerId] = new Dictionary<int, decimal>();
                }

                Dictionary<int, decimal> customerBalances = currentCheckPoint[customerId];

                foreach (int currencyId in initial[customerId].Keys.ToArray())
                {
                    if (!customerBalances.ContainsKey(currencyId))
                    {
                        customerBalances[currencyId] = 0;
                    }
                    customerBalances[currencyId] -= initial[customerId][currencyId];
                }
            }

            {
                // Only the inner dictionaries change in this loop, so enumerating the outer Keys
                // does not throw. Customers are removed in a second pass.
                foreach (int customerId in currentCheckPoint.Keys)
                {
                    // Remove all currencies with 0 balance
                    IEnumerable<int> keysToRemove = currentCheckPoint[customerId].Keys.Where(x => currentCheckPoint[customerId][x] == 0).ToArray();
                    foreach (int currencyId in keysToRemove)
                    {
                        currentCheckPoint[customerId].Remove(currencyId);
                    }
                }

                // Remove all customers without any currency left
                IEnumerable<int> customerKeysToRemove = currentCheckPoint.Keys.Where(x => currentCheckPoint[x].Count == 0).ToArray();
                foreach (int customerId in customerKeysToRemove)
                {
                    currentCheckPoint.Remove(customerId);
                }

                return currentCheckPoint;
            }
        }

        /// <summary>
        /// Issues one stored procedure call for each customer and currency pair, passing the signed
        /// change.
        /// </summary>
        protected void UpdateCustomerOrderBalanceTransactions(SqlConnection cn, Dictionary<int, Dictionary<int, decimal>> delta)
        {
            foreach (int customerId in delta.Keys)
            {
                foreach (int currencyId in delta[customerId].Keys)
                {
                    decimal diff = delta[customerId][currencyId];
                    using (SqlCommand cmd = cn.CreateCommand())
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.CommandText = "_SO_SalesOrder_UpdateCustomerBalance";
                        cmd.Parameters.AddWithValue("CustomerId", customerId);
                        cmd.Parameters.AddWithValue("CurrencyId", currencyId);
                        cmd.Parameters.AddWithValue("BalanceChange", diff);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #region Data Access Portal
        /// <summary>
        /// The RunLocal attribute makes CSLA run this create on the client. The snapshot is taken
        /// right after the base defaults are set, before any user edits.
        /// </summary>
        [Csla.RunLocal]
        protected override void DataPortal_Create()
        {
            base.DataPortal_Create();
            TakeStateSnapshot();
        }

        /// <summary>
        /// Takes the snapshot directly after the base fetch, before the totals and display metrics
        /// are recalculated. The customer is then loaded to back the Fax, email, website and
        /// tax-exempt properties. When there is no customer, _Customer is not set here.
        /// </summary>
        protected override void DataPortal_FetchBody(Criteria criteria)
        {
            base.DataPortal_FetchBody(criteria);
            TakeStateSnapshot();

            UpdateTotalOrderedQuantities();
            UpdateTotalPickedQuantities();
            UpdateTotalPackedContainers();
            UpdateTotalShippedContainers();

            RefreshEstimatedMetricsDisplay();

            if (_CustomerId > 0)
            {
                Customer c = Customer.GetCustomer(CustomerId);
                _Customer = c;
            }
        }

        /// <summary>
        /// Saves a pending new customer, then assigns a number if the order has none. Invoice
        /// service costs are recalculated only when the status moves from not completed to
        /// completed, so re-saving an order that is already completed does not repeat it.
        /// </summary>
        protected override void DoBeforeSaveServer(SqlConnection cn)
        {
            base.DoBeforeSaveServer(cn);

            SaveNewCustomerIfNeeded(newCustomerName);

            EnsureHasDocNumber(cn);


            if (!EnumSalesOrderStatus.IsCompleted(oldOrderStatus) && EnumSalesOrderStatus.IsCompleted(OrderStatus))
            {
                UpdateInvoiceServiceCosts();
            }
        }

        /// <summary>
        /// Each step derives a delta from its initial checkpoint and writes it on the same
        /// connection. Negative inventory is allowed when either the per-order override or the
        /// company preference is set. The exchange rate goes to the conversion cache only when it
        /// was changed manually.
        /// </summary>
        protected override void DoAfterSaveServer(SqlConnection cn)
        {
            base.DoAfterSaveServer(cn);
            UpdateQuantitySold(cn, GetUpdateQuantitySoldRequired(InitialQuantitySoldCheckpoint));
            UpdatePickInventoryTransactions(cn, GetUpdatePickInventoryTransactionsRequired(InitialPickCheckPoint), overrideAllowNegativeInventory || CompanyPreferences.Instance.AllowNegativeInventory);
            UpdateShippedInventoryTransactions(cn, GetUpdateShippedInventoryTransactionsRequired(InitialShippedCheckPoint), overrideAllowNegativeInventory || CompanyPreferences.Instance.AllowNegativeInventory);
            UpdateRestockInventoryTransactions(cn, GetUpdateRestockInventoryTransactionsRequired(InitialRestockCheckPoint), overrideAllowNegativeInventory || CompanyPreferences.Instance.AllowNegativeInventory);
            UpdateCustomerOrderBalanceTransactions(cn, GetCustomerOrderBalanceTransactionsRequired(InitialCustomerOrderBalanceCheckPoint));
            UpdateCustomerOrderBalanceTotalTransactions(cn, GetCustomerOrderBalanceTotalTransactionsRequired(InitialCustomerOrderBalanceTotalCheckPoint));
            if(_ExchangeRateManuallyChanged)
            {
                CurrencyConversionCacheListManager.Instance.SaveCurrencyConversion(cn, this.CurrencyId, this.ExchangeRate);
            }
        }

        /// <summary>
        /// Update invoice lines
        /// </summary>
        private void UpdateInvoiceServiceCosts()
        {
            // Order is completed.
            // Try to update Cost of invoice lines that are not in shipping lines

            // Get list of ProdIds of SalesOrderPackLine
            HashedSet<int> prodids = new HashedSet<int>();

            // Collects the distinct product ids that appear on pack lines.
            foreach (SalesOrderPackLine l in SalesOrderPackLineList)
            {
                if (!prodids.Contains(l.ProdId))
                {
                    prodids.Add(l.ProdId);
                }
            }

            // Invoice lines whose product is on no pack line get their cost set to the item's unit
            // cost from the stored procedure times the line quantity, with one lookup per such
            // line. Example: a unit cost of 3.50 and a quantity of 4 set the cost to 14.00.
            foreach (SalesOrderInvoiceLine l in this.SalesOrderInvoiceLineList)
            {
                if (!prodids.Contains(l.ProdId))
                {
                    // Not in PackLines
                    // Update Cost
                    CmdItemCost c = CmdItemCost.GetFromStoredProcedure(l.ProdId);
                    l.Cost = c.Cost * l.Quantity;
                }
            }
        }

        /// <summary>
        /// Runs only when the order number is null or empty. A quote draws from the quote sequence,
        /// a stand-alone invoice from the invoice sequence, and anything else from the order
        /// sequence. The result is read from a 20-character output parameter and written to the
        /// backing field.
        /// </summary>
        private void EnsureHasDocNumber(SqlConnection cn)
        {
            if (OrderNumber == null || OrderNumber.Length == 0)
            {
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    if (_OrderStatus == (int)EnumSalesOrderStatus.Enums.Quote)
                    {
                        cmd.CommandText = "_SO_SalesOrder_GetQuoteNo";
                    }
                    else if (_IsStandAloneInvoice)
                    {
                        cmd.CommandText = "_SO_SalesOrder_GetInvoiceNo";
                    }
                    else
                    {
                        cmd.CommandText = "_SO_SalesOrder_GetOrderNo";
                    }
                    SqlParameter param = new SqlParameter("@DocNo", SqlDbType.NVarChar);
                    param.Direction = ParameterDirection.Output;
                    param.Size = 20;
                    cmd.Parameters.Add(param);
                    cmd.ExecuteNonQuery();
                    _OrderNumber = (string)cmd.Parameters["@DocNo"].Value;
                }
            }
        }
        #endregion

        #region Custom Rule
        /// <summary>
        /// Builds the invoice and recalculates the due date only when auto-invoicing is on, the
        /// object has unsaved changes and the order is not a quote.
        /// </summary>
        public void UpdateAutoInvoice()
        {
            if (AutoInvoice && this.IsDirty && OrderStatus != (int)EnumSalesOrderStatus.Enums.Quote)
            {
                QuickInvoiceBody(true);
                UpdateCalculatedDueDate();
            }
        }

        /// <summary>
        /// Reads the company-wide auto-invoice setting, which defaults to true when it has never
        /// been stored.
        /// </summary>
        public static bool GetCompanyAutoInvoiceOption()
        {
            return CompanyAttributeStore.Instance.GetBoolWithDefault("company.auto.invoice", true);
        }

        public static void UpdateAutoInvoiceOption(bool autoInvoice)
        {
            CompanyAttributeStore.Instance.SetBool("company.auto.invoice", autoInvoice);
        }

        #endregion

        #region Display Properties
        /// <summary>
        /// Tax 2 is shown when either its name or its rate is non-empty. The Str…Tax2 properties
        /// below return an empty string when it is not shown.
        /// </summary>
        public bool ShowTax2
        {
            get
            {
                return !Util.IsEmpty(_Tax2Name) || !Util.IsEmpty(_Tax2Rate);
            }
        }

        /// <summary>
        /// Each Str… property below resolves its stored id or code to display text through a shared
        /// cache manager, not through the database.
        /// </summary>
        public string StrOrderStatus
        {
            get
            {
                return EnumSalesOrderStatus.GetEnumDisplay(_OrderStatus);
            }
        }

        public string StrCustomerName
        {
            get
            {
                return CustomerListCacheListManager.Instance.GetCustomerName(_CustomerId);
            }
        }

        public string StrCurrencyCode
        {
            get
            {
                return CurrencyCacheListManager.Instance.GetCurrencyCode(CurrencyId);
            }
        }

        public string StrPaymentTermsName
        {
            get
            {
                return PaymentTermsCacheListManager.Instance.GetPaymentTermsName(_PaymentTermsId);
            }
        }

        public string StrPricingSchemeName
        {
            get
            {
                return PricingSchemeCacheListManager.Instance.GetPricingSchemeName(_PricingSchemeId);
            }
        }

        public string StrOrderTaxCodeName
        {
            get
            {
                return OrderTaxCodeCacheListManager.Instance.GetOrderTaxCodeName(_OrderTaxCodeId);
            }
        }

        /// <summary>
        /// Formats the order-level second tax as a currency string, or returns an empty string when
        /// tax 2 is hidden.
        /// </summary>
        public string StrOrderTax2
        {
            get
            {
                if (!ShowTax2)
                    return "";
                return StringUtil.GetCurrencyFigure(_OrderTax2);
            }
        }

        public string StrInvoiceTax2
        {
            get
            {
                if (!ShowTax2)
                    return "";
                return StringUtil.GetCurrencyFigure(_InvoiceTax2);
            }
        }

        public string StrReturnTax2
        {
            get
            {
                if (!ShowTax2)
                    return "";
                return StringUtil.GetCurrencyFigure(_ReturnTax2);
            }
        }
        #endregion

        #region Formatting
        /// <summary>
        /// Each numbered property formats the whole billing address again and returns one element
        /// of the array, so reading all five formats it five times.
        /// </summary>
        public string FormattedBillingAddress1
        {
            get
            {
                return GetFormattedBillingAddress()[0];
            }
        }

        public string FormattedBillingAddress2
        {
            get
            {
                return GetFormattedBillingAddress()[1];
            }
        }

        public string FormattedBillingAddress3
        {
            get
            {
                return GetFormattedBillingAddress()[2];
            }
        }

        public string FormattedBillingAddress4
        {
            get
            {
                return GetFormattedBillingAddress()[3];
            }
        }

        public string FormattedBillingAddress5
        {
            get
            {
                return GetFormattedBillingAddress()[4];
            }
        }

        /// <summary>
        /// Shared by the five billing properties. Index 0 backs FormattedBillingAddress1 and index
        /// 4 backs FormattedBillingAddress5.
        /// </summary>
        private string[] GetFormattedBillingAddress()
        {
            return StringUtil.GetFormattedAddress(BillingAddress);
        }

        /// <summary>
        /// Works the same way as the billing properties, using ShippingAddress.
        /// </summary>
        public string FormattedShippingAddress1
        {
            get
            {
                return GetFormattedShippingAddress()[0];
            }
        }

        public string FormattedShippingAddress2
        {
            get
            {
                return GetFormattedShippingAddress()[1];
            }
        }

        public string FormattedShippingAddress3
        {
            get
            {
                return GetFormattedShippingAddress()[2];
            }
        }

        public string FormattedShippingAddress4
        {
            get
            {
                return GetFormattedShippingAddress()[3];
            }
        }

        public string FormattedShippingAddress5
        {
            get
            {
                return GetFormattedShippingAddress()[4];
            }
        }

        private string[] GetFormattedShippingAddress()
        {
            return StringUtil.GetFormattedAddress(ShippingAddress);
        }
        #endregion

        #region From Customer
        /// <summary>
        /// The customer-derived properties return an empty string when no customer was loaded
        /// during fetch.
        /// </summary>
        public string Fax
        {
            get
            {
                if (_Customer != null)
                {
                    return _Customer.Fax;
                }
                else
                {
                    return "";
                }
            }
        }

        public string CustomerEmail
        {
            get
            {
                if (_Customer != null)
                {
                    return _Customer.Email;
                }
                else
                {
                    return "";
                }
            }
        }

        public string Website
        {
            get
            {
                if (_Customer != null)
                {
                    return _Customer.Website;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// The tax-exempt number is read from the customer's VendorPermitNumber.
        /// </summary>
        public string TaxExemptNumber
        {
            get
            {
                if (_Customer != null)
                {
                    return _Customer.VendorPermitNumber;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Sums (UnitPrice - DiscountedUnitPrice) times quantity, preferring QuantityDisplay when
        /// it is not null, and rounds once at the end. Example: unit price 10, discounted 8,
        /// QuantityDisplay null and Quantity 3 give 6.
        /// </summary>
        public decimal TotalDiscount
        {
            get
            {
                decimal ret = 0;
                foreach (SalesOrderLine l in SalesOrderLineList)
                {
                    ret += (l.UnitPrice - l.DiscountedUnitPrice) * (l.QuantityDisplay ?? l.Quantity);
                }
                ret = this.Round(ret);
                return ret;
            }
        }
        #endregion

        #region Validation Support Method
        /// <summary>
        /// Customer and order tax code use the not-null id rule, while pricing scheme and payment
        /// terms use the plain id rule. The nonzero exchange rate rule matches the division in the
        /// total-balance checkpoint.
        /// </summary>
        protected override void DoAddCustomBusinessRules()
        {
            ValidationRules.AddRule(CommonValidationRules.FieldIdNotNullRequired, new RuleArgs("CustomerId"));
            ValidationRules.AddRule(CommonValidationRules.FieldIdNotNullRequired, new RuleArgs("OrderTaxCodeId"));
            ValidationRules.AddRule(CommonValidationRules.FieldIdRequired, new RuleArgs("PricingSchemeId"));
            ValidationRules.AddRule(CommonValidationRules.FieldIdRequired, new RuleArgs("PaymentTermsId"));
            ValidationRules.AddRule(CommonValidationRules.FieldDateRequired, new RuleArgs("OrderDate"));
            ValidationRules.AddRule(CommonValidationRules.NotZero, new RuleArgs("ExchangeRate"));
        }
        #endregion

        #region Split Order
        /// <summary>
        /// Returns null for an unsaved order. Otherwise it queries by the root order id, so every
        /// split part shares one part counter. A DBNull output, which happens when no parts are
        /// recorded, becomes null.
        /// </summary>
        private static int? GetMaxSplitPartNumber(SqlConnection cn, SalesOrder o)
        {
            if (o.SalesOrderId <= 0)
            {
                // This is a new record
                return null;
            }
            int salesOrderId = o.ParentSalesOrderId ?? o.SalesOrderId;
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "_SO_SalesOrder_GetSplitNumber";
                cmd.Parameters.AddWithValue("@ParentSalesOrderId", salesOrderId);
                SqlParameter param1 = new SqlParameter("@MaxSplitPartNumber", SqlDbType.Int);
                param1.Scale = 0;
                param1.Precision = 10;
                param1.Direction = ParameterDirection.Output;
                cmd.Parameters.Add(param1);
                cmd.ExecuteNonQuery();

                int? ret = cmd.Parameters["@MaxSplitPartNumber"].Value != DBNull.Value ? (int?)cmd.Parameters["@MaxSplitPartNumber"].Value : null;
                return ret;
            }
        }


        /// <summary>
        /// First split example: number 1005 with no prior parts sets the original to 1005-1 and the
        /// new part to 1005-2. An unsaved original first gets a fresh number. Later splits keep the
        /// text before the last hyphen and add the stored maximum plus one, so a maximum of 3 gives
        /// 1005-4. In the first-split case the passed order is also modified.
        /// </summary>
        private static SalesOrder CreateSplitOrder(SqlConnection cn, SalesOrder o)
        {
            SalesOrder ret = NewSalesOrderDefaults();
            int? maxSplitPart = GetMaxSplitPartNumber(cn, o);
            if (maxSplitPart == null || !o.OrderNumber.Contains('-'))
            {
                // First split
                o.SplitPartNumber = 1;
                ret.SplitPartNumber = 2;
                String soNo;
                if (o.IsNew)
                {
                    soNo = CmdGetSalesOrderNumber.GetSalesOrderNumber();
                }
                else
                {
                    soNo = o.OrderNumber;
                }
                o.OrderNumber = String.Format("{0}-{1}", soNo, o.SplitPartNumber);
                ret.OrderNumber = String.Format("{0}-{1}", soNo, ret.SplitPartNumber);
            }
            else
            {
                // Not first split
                ret.SplitPartNumber = maxSplitPart.Value + 1;
                string parentSoNo = o.OrderNumber.Substring(0, o.OrderNumber.LastIndexOf('-'));
                ret.OrderNumber = String.Format("{0}-{1}", parentSoNo, ret.SplitPartNumber);
            }
            // The new part is always created in the Open status and never as a stand-alone
            // invoice. Header, address and custom fields are copied. Lines, totals and the
            // exchange rate are not copied.
            ret.OrderStatus = (int)EnumSalesOrderStatus.Enums.Open;
            // Points to the root order, not the part being split, so all parts hang off the same
            // parent.
            ret.ParentSalesOrderId = o.ParentSalesOrderId ?? o.SalesOrderId;
            ret._OrderDate = o._OrderDate;
            ret._CustomerId = o._CustomerId;
            ret._SalesRep = o._SalesRep;
            ret._PONumber = o._PONumber;
            ret._RequestShipDate = o._RequestShipDate;
            ret._PaymentTermsId = o._PaymentTermsId;
            ret._PricingSchemeId = o._PricingSchemeId;
            ret._OrderRemarks = o._OrderRemarks;
            ret._OrderTaxCodeId = o._OrderTaxCodeId;
            ret._Tax1Rate = o._Tax1Rate;
            ret._Tax2Rate = o._Tax2Rate;
            ret._CalculateTax2OnTax1 = o._CalculateTax2OnTax1;
            ret._Tax1Name = o._Tax1Name;
            ret._Tax2Name = o._Tax2Name;
            ret._Email = o._Email;
            ret._PaymentMethod = o._PaymentMethod;
            ret._IsStandAloneInvoice = false;

            ret._ContactName = o._ContactName;
            ret._Phone = o._Phone;
            ret._BillingAddress1 = o._BillingAddress1;
            ret._BillingAddress2 = o._BillingAddress2;
            ret._BillingCity = o._BillingCity;
            ret._BillingState = o._BillingState;
            ret._BillingCountry = o._BillingCountry;
            ret._BillingPostalCode = o._BillingPostalCode;
            ret._BillingAddressRemarks = o._BillingAddressRemarks;
            ret._BillingAddressType = o._BillingAddressType;
            ret._ShippingAddress1 = o._ShippingAddress1;
            ret._ShippingAddress2 = o._ShippingAddress2;
            ret._ShippingCity = o._ShippingCity;
            ret._ShippingState = o._ShippingState;
            ret._ShippingCountry = o._ShippingCountry;
            ret._ShippingPostalCode = o._ShippingPostalCode;
            ret._ShippingAddressRemarks = o._ShippingAddressRemarks;
            ret._ShippingAddressType = o._ShippingAddressType;

            ret._Custom1 = o._Custom1;
            ret._Custom2 = o._Custom2;
            ret._Custom3 = o._Custom3;
            ret._Custom4 = o._Custom4;
            ret._Custom5 = o._Custom5;

            ret._AutoInvoice = o._AutoInvoice;
            ret._LocationId = o._LocationId;

            return ret;
        }
        #endregion

        #region Data Updated Information

        /// <summary>
        /// Checks against the customer loaded during fetch, which may be null.
        /// </summary>
        public List<IInformationUpdated> GetUpdatedCustomerInformation()
        {
            return GetUpdatedCustomerInformation(_Customer);
        }

        /// <summary>
        /// Keeps only the registered entries that implement ICustomerInformationUpdated and report
        /// a change between this order and the given customer.
        /// </summary>
        public List<IInformationUpdated> GetUpdatedCustomerInformation(Customer c)
        {
            IEnumerable<IInformationUpdated> updatedInfoList = CustomerInformationUpdated.GetCustomerUpdatedInfo();
            return updatedInfoList.Where(x => x is ICustomerInformationUpdated && ((ICustomerInformationUpdated)x).IsUpdated(this, c)).ToList();
        }

        /// <summary>
        /// Products that appear with more than one distinct unit price are skipped as ambiguous.
        /// Example: product 5 on two lines at 10 and 12 is excluded, while two lines both at 10 are
        /// both kept. The result is a lazy query, so it is evaluated when the caller enumerates it.
        /// </summary>
        public IEnumerable<SalesOrderLine> LinesToUpdatePrices()
        {
            // Returns list of lines that need to update based on pricing scheme

            if (!Util.IsValidId(PricingSchemeId))
            {
                return new List<SalesOrderLine>();
            }

            Dictionary<int, HashedSet<decimal>> counter = new Dictionary<int, HashedSet<decimal>>();

            foreach (SalesOrderLine l in SalesOrderLineList)
            {
                if (!counter.ContainsKey(l.ProdId))
                {
                    counter[l.ProdId] = new HashedSet<decimal>();
                }
                counter[l.ProdId].Add(l.UnitPrice);
            }

            // Only one appearance of item..
            IEnumerable<SalesOrderLine> uniqueItemInLine = SalesOrderLineList.Where(x => counter.ContainsKey(x.ProdId) && counter[x.ProdId].Count == 1);

            // Check Price ...
            IEnumerable<int> itemIds = uniqueItemInLine.Where(x => Util.IsValidId(x.ProdId)).Select(x => x.ProdId).Distinct();

            // An empty id set returns before any price cache is built or loaded.
            if (!itemIds.Any())
            {
                return new List<SalesOrderLine>();
                // Too few item id. Sometimes this is triggered by loading flags.
            }

            // PricingSchemeId has a value here because IsValidId was checked above.
            ItemPriceCache cache = new ItemPriceCache(PricingSchemeId.Value);
            cache.LoadItemPrice(itemIds);

            ItemPriceCache fallbackCache = null;

            // A fallback cache from the default scheme is built only when this order uses a
            // different scheme and a default exists. Otherwise null is passed to PriceIsUpdated.
            if (PricingSchemeId != GlobalDefaults.Instance.DefaultPricingSchemeId)
            {
                if (GlobalDefaults.Instance.DefaultPricingSchemeId.HasValue)
                {
                    fallbackCache = new ItemPriceCache(GlobalDefaults.Instance.DefaultPricingSchemeId.Value);
                    fallbackCache.LoadItemPrice(itemIds);
                }
            }

            return uniqueItemInLine.Where(x => x.PriceIsUpdated(cache, fallbackCache));
        }

        /// <summary>
        /// Also lazy, and includes every line whose DescriptionIsUpdated returns true.
        /// </summary>
        public IEnumerable<SalesOrderLine> LinesToUpdateDescriptions()
        {
            // Returns list of lines that need to update description

            return SalesOrderLineList.Where(x => x.DescriptionIsUpdated());
        }
        #endregion

        #region Split Delivery
        /// <summary>
        /// Prefers the return date and falls back to the order date when it is empty.
        /// </summary>
        public SmartDate GetReturnOrOrderDate()
        {
            if (!Util.IsEmpty(ReturnDate))
            {
                return ReturnDate.Value;
            }
            else
            {
                return OrderDate;
            }
        }

        public SmartDate GetRequestedShipDateOrOrderDate()
        {
            if (!Util.IsEmpty(RequestShipDate))
            {
                return RequestShipDate.Value;
            }
            else
            {
                return OrderDate;
            }
        }

        /// <summary>
        /// Uses the container's shipped date if there is one, then the requested ship date, then
        /// the order date.
        /// </summary>
        public SmartDate GetDateForShipmentContainerNumber(string containerNumber)
        {
            SmartDate? shippedDate = GetShippedDateForShipmentContainerNumber(containerNumber);
            if (!Util.IsEmpty(shippedDate))
            {
                return shippedDate.Value;
            }
            else
            {
                return GetRequestedShipDateOrOrderDate();
            }
        }
        #endregion
    }
}
