/*
 * Adds display-ready values to the generated sales order: the status as display text, and the
 * total, amount paid and balance each paired with the order's currency id. Both constructors are
 * protected, so instances come only from the internal factories or the shared SecurityInstance.
 */
using System;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// CustomerSalesOrder
	/// </summary>
	[Serializable()]
	public class CustomerSalesOrder : GenCustomerSalesOrder
	{
		#region Factory Methods

        protected static CustomerSalesOrder securityInstance;
        /// <summary>
        /// Created on first access, then reused by every later call.
        /// </summary>
        public static CustomerSalesOrder SecurityInstance
        {
            get
            {
                if (securityInstance == null)
                {
                    securityInstance = new CustomerSalesOrder();
                }
                return securityInstance;
            }
        }

		internal static CustomerSalesOrder NewCustomerSalesOrder()
		{
			return new CustomerSalesOrder();
		}

		internal static CustomerSalesOrder GetCustomerSalesOrder(NullableDataReader dr)
		{
			return new CustomerSalesOrder(dr);
		}

		protected CustomerSalesOrder() 
		{
		}

		protected CustomerSalesOrder(NullableDataReader dr): base(dr)
		{
		}

		#endregion

        #region Properties

        public string StrOrderStatus
        {
            get { return EnumSalesOrderStatus.GetEnumDisplay(OrderStatus); }
        }
        #endregion

        #region Business Methods

        public CurrencyValue CurrencyTotal
        {
            // A null total becomes zero, so an order without a total shows 0 in its currency.
            get { return new CurrencyValue(CurrencyId, Total ?? 0); }
        }

        public CurrencyValue CurrencyAmountPaid
        {
            get { return new CurrencyValue(CurrencyId, AmountPaid ?? 0); }
        }

        public CurrencyValue CurrencyBalance
        {
            get { return new CurrencyValue(CurrencyId, Balance); }
        }
        #endregion
    }
}
