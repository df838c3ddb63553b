/*
 * Adds display and currency helpers to a generated order history row. OrderStatusString picks the
 * status display table that matches OrderType, so the same OrderStatus number reads differently
 * for sales, purchase and work orders, and an unknown type gives an empty string. Currency amounts
 * use the row's CurrencyId, or the company preference when that is null.
 */
using System;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
	{
	[Serializable]
	public class ItemOrderHistory : GenItemOrderHistory
		{
		#region Constructors
		protected static ItemOrderHistory securityInstance = null;

		public static	ItemOrderHistory	SecurityInstance
			{
			get
				{
				if( securityInstance == null )
					securityInstance = new ItemOrderHistory();
				return securityInstance;
				}
			}

		internal static ItemOrderHistory NewItemOrderHistory()
			{
			return new ItemOrderHistory();
			}

		internal static ItemOrderHistory GetItemOrderHistory(NullableDataReader dr)
			{
			return new ItemOrderHistory(dr);
			}

		/// <summary>
		/// Protected, so new rows come from NewItemOrderHistory or from the reader-based factory.
		/// </summary>
		protected ItemOrderHistory():base()
			{
			}

		protected ItemOrderHistory(NullableDataReader dr):base(dr)
			{
			}

		#endregion
		#region Derived Properties
		public string OrderStatusString
			{
			get
				{
				switch(OrderType)
					{
					case (int)EnumOrderType.Enums.SalesOrder:
						return EnumSalesOrderStatus.GetEnumDisplay(OrderStatus);
					case (int)EnumOrderType.Enums.PurchaseOrder:
						return EnumPurchaseOrderStatus.GetEnumDisplay(OrderStatus);
					case (int)EnumOrderType.Enums.WorkOrder:
						return EnumWorkOrderStatus.GetEnumDisplay(OrderStatus);
					default:
						return "";
					}
				}
			}

		public string StrOrderType
			{
			get { return EnumDisplay.GetEnumDisplayString( EnumOrderType.List, OrderType); }	
			}

		public int CurrencyIdOrDefault
			{
			// Every Currency property goes through this, so a row without its own currency shows
			// the company currency.
			get { return CurrencyId ?? CompanyPreferences.Instance.CurrencyId; }
			}

		public CurrencyValue CurrencyUnitPrice
			{
			get { return new CurrencyValue(CurrencyIdOrDefault, UnitPrice); }
			}

		public CurrencyValue CurrencySubTotal
			{
			get { return new CurrencyValue(CurrencyIdOrDefault, SubTotal); }
			}

		public CurrencyValue CurrencyOrderTotal
			{
			get { return new CurrencyValue(CurrencyIdOrDefault, OrderTotal); }
			}
		#endregion
		}
	}
