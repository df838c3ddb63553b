/*
 * Wraps a purchase-order row that the base class loads from a data reader, adding the order status
 * as display text and the paid, total and balance-due amounts paired with the order's CurrencyId.
 */
using System;
using Renrenex.Rapid.Base;
using System.Drawing.Design;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// VendorPurchaseOrder (Read Only object).<br/>
	/// This is a generated base class of <see cref="VendorPurchaseOrder"/> business object.
	/// </summary>
	[Serializable()]
	public class VendorPurchaseOrder : GenVendorPurchaseOrder
	{
		/// <summary>
		/// Built with the parameterless constructor, so it holds no row data; SecurityInstance
		/// creates it once and then returns the same object.
		/// </summary>
		protected static VendorPurchaseOrder securityInstance = null;

		public static VendorPurchaseOrder SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new VendorPurchaseOrder();
				return securityInstance;
			}
		}

		#region Factory Methods

		internal static VendorPurchaseOrder NewVendorPurchaseOrder()
		{
			return new VendorPurchaseOrder();
		}

		internal static VendorPurchaseOrder GetVendorPurchaseOrder(NullableDataReader dr)
		{
			return new VendorPurchaseOrder(dr);
		}

		protected VendorPurchaseOrder()
		{
			/* Require use of factory method */
		}

		protected VendorPurchaseOrder(NullableDataReader dr)
			: base(dr)
		{ 
		}

		public string StrOrderStatus
		{
			get
			{
				return EnumPurchaseOrderStatus.GetEnumDisplay(this.OrderStatus);
			}
		}

		public CurrencyValue CurrencyAmountPaid
		{
			get
			{
				// Each Currency property builds a new CurrencyValue on every read, so it reflects
				// the current amount and currency fields.
				return new CurrencyValue(this.CurrencyId, this.AmountPaid);
			}
		}

		public CurrencyValue CurrencyTotal
		{
			get
			{
				return new CurrencyValue(this.CurrencyId, this.Total);
			}
		}

		public CurrencyValue CurrencyBalanceDue
		{
			get
			{
				return new CurrencyValue(this.CurrencyId, this.BalanceDue);
			}
		}
		#endregion
	}
}
