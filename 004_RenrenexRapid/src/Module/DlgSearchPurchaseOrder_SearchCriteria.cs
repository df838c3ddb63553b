/*
 * Holds the filter values for a purchase-order search dialog, pairing each criterion with a
 * boolean switch that starts true. Date bounds are nullable SmartDate values, money bounds are
 * nullable decimals, order status is a list of integers, vendor is an int, and the rest are
 * strings. ResetSearchCriteria is the only code here that reads the switches: it clears each
 * criterion whose switch is true. Turning a switch off before a reset therefore keeps that
 * criterion's value through the reset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Csla;

namespace Renrenex.Rapid.Module
{
	public class DlgSearchPurchaseOrder_SearchCriteria : ISearchDialogCriteria
	{

		/// <summary>
		/// Every switch starts true, so on a fresh instance ResetSearchCriteria clears every
		/// criterion; setting one false exempts only its own criterion.
		/// </summary>
		private bool _EnableOrderNumber = true;
		private bool _EnableOrderDateFrom = true;
		/// <summary>
		/// The date bounds start null, which is also the value ResetSearchCriteria writes back, so
		/// a reset date looks the same as one never set.
		/// </summary>
		private SmartDate? _OrderDateFrom = null;
		private bool _EnableOrderDateTo = true;
		private SmartDate? _OrderDateTo = null;
		private bool _EnableOrderStatus = true;
		private bool _EnableVendorId = true;
		private bool _EnableVendorOrderNumber = true;
		private bool _EnableRequestShipDateFrom = true;
		private SmartDate? _RequestShipDateFrom = null;
		private bool _EnableRequestShipDateTo = true;
		private SmartDate? _RequestShipDateTo = null;
		private bool _EnableDueDateFrom = true;
		private SmartDate? _DueDateFrom = null;
		private bool _EnableDueDateTo = true;
		private SmartDate? _DueDateTo = null;
		private bool _EnableOrderTotalFrom = true;
		private bool _EnableOrderTotalTo = true;
		private bool _EnableAmountPaidFrom = true;
		private bool _EnableAmountPaidTo = true;
		private bool _EnablePaymentBalanceFrom = true;
		private bool _EnablePaymentBalanceTo = true;
		private bool _EnableCustom1 = true;
		private bool _EnableCustom2 = true;
		private bool _EnableCustom3 = true;


		public bool EnableOrderNumber
		{
			get { return _EnableOrderNumber; }
			set { _EnableOrderNumber = value; }
		}

		private string _OrderNumber;
		public string OrderNumber
		{
			get { return _OrderNumber; }
			set { _OrderNumber = value; }
		}
		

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


		public bool EnableOrderStatus
		{
			get { return _EnableOrderStatus; }
			set { _EnableOrderStatus = value; }
		}

		/// <summary>
		/// Has no initializer and the constructor is empty, so this is null until a caller sets it
		/// or ResetSearchCriteria runs with EnableOrderStatus true; after that reset it is an empty
		/// list, so readers may meet either null or empty.
		/// </summary>
		private List<int> _OrderStatus;
		public List<int> OrderStatus
		{
			get { return _OrderStatus; }
			set { _OrderStatus = value; }
		}


		public bool EnableVendorId
		{
			get { return _EnableVendorId; }
			set { _EnableVendorId = value; }
		}

		/// <summary>
		/// A plain int cannot hold null, so both the default and the reset value are 0.
		/// </summary>
		private int _VendorId;
		public int VendorId
		{
			get { return _VendorId; }
			set { _VendorId = value; }
		}


		public bool EnableVendorOrderNumber
		{
			get { return _EnableVendorOrderNumber; }
			set { _EnableVendorOrderNumber = value; }
		}

		private string _VendorOrderNumber;
		public string VendorOrderNumber
		{
			get { return _VendorOrderNumber; }
			set { _VendorOrderNumber = value; }
		}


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
		
		
		public bool EnableOrderTotalFrom
		{
			get { return _EnableOrderTotalFrom; }
			set { _EnableOrderTotalFrom = value; }
		}

		/// <summary>
		/// The amount bounds default to null and ResetSearchCriteria returns them to null.
		/// </summary>
		private decimal? _OrderTotalFrom;
		public decimal? OrderTotalFrom
		{
			get { return _OrderTotalFrom; }
			set { _OrderTotalFrom = value; }
		}


		public bool EnableOrderTotalTo
		{
			get { return _EnableOrderTotalTo; }
			set { _EnableOrderTotalTo = value; }
		}

		private decimal? _OrderTotalTo;
		public decimal? OrderTotalTo
		{
			get { return _OrderTotalTo; }
			set { _OrderTotalTo = value; }
		}


		public bool EnableAmountPaidFrom
		{
			get { return _EnableAmountPaidFrom; }
			set { _EnableAmountPaidFrom = value; }
		}

		private decimal? _AmountPaidFrom;
		public decimal? AmountPaidFrom
		{
			get { return _AmountPaidFrom; }
			set { _AmountPaidFrom = value; }
		}


		public bool EnableAmountPaidTo
		{
			get { return _EnableAmountPaidTo; }
			set { _EnableAmountPaidTo = value; }
		}

		private decimal? _AmountPaidTo;
		public decimal? AmountPaidTo
		{
			get { return _AmountPaidTo; }
			set { _AmountPaidTo = value; }
		}


		public bool EnablePaymentBalanceFrom
		{
			get { return _EnablePaymentBalanceFrom; }
			set { _EnablePaymentBalanceFrom = value; }
		}

		private decimal? _PaymentBalanceFrom;
		public decimal? PaymentBalanceFrom
		{
			get { return _PaymentBalanceFrom; }
			set { _PaymentBalanceFrom = value; }
		}


		public bool EnablePaymentBalanceTo
		{
			get { return _EnablePaymentBalanceTo; }
			set { _EnablePaymentBalanceTo = value; }
		}

		private decimal? _PaymentBalanceTo;
		public decimal? PaymentBalanceTo
		{
			get { return _PaymentBalanceTo; }
			set { _PaymentBalanceTo = value; }
		}


		public bool EnableCustom1
		{
			get { return _EnableCustom1; }
			set { _EnableCustom1 = value; }
		}

		/// <summary>
		/// The custom strings default to null, but ResetSearchCriteria sets them to String.Empty,
		/// so their value before the first reset differs from their value after it.
		/// </summary>
		private string _Custom1;
		public string Custom1
		{
			get { return _Custom1; }
			set { _Custom1 = value; }
		}


		public bool EnableCustom2
		{
			get { return _EnableCustom2; }
			set { _EnableCustom2 = value; }
		}

		private string _Custom2;
		public string Custom2
		{
			get { return _Custom2; }
			set { _Custom2 = value; }
		}


		public bool EnableCustom3
		{
			get { return _EnableCustom3; }
			set { _EnableCustom3 = value; }
		}

		private string _Custom3;
		public string Custom3
		{
			get { return _Custom3; }
			set { _Custom3 = value; }
		}


		#region Constructor
		/// <summary>
		/// All starting state comes from the field initializers, so a new instance has null for
		/// OrderStatus and for every string criterion until ResetSearchCriteria or a setter changes
		/// it.
		/// </summary>
		public DlgSearchPurchaseOrder_SearchCriteria()
		{
			
		}
		#endregion


		#region Methods
		/// <summary>
		/// Each check stands alone and no field depends on another, so the order of the blocks does
		/// not change the result. For example, with EnableVendorId false and VendorId 42, a reset
		/// leaves VendorId at 42 and clears every other criterion whose switch is still true.
		/// </summary>
		public void ResetSearchCriteria()
		{
			if (_EnableAmountPaidFrom)
			{
				this._AmountPaidFrom = null;
			}

			if (_EnableAmountPaidTo)
			{
				this._AmountPaidTo = null;
			}

			if (_EnableDueDateFrom)
			{
				this._DueDateFrom = null;
			};

			if (_EnableDueDateTo)
			{
				this._DueDateTo = null;
			}

			if (_EnableOrderDateFrom)
			{
				this._OrderDateFrom = null;
			}

			if (_EnableOrderDateTo)
			{
				this._OrderDateTo = null;
			}

			if (_EnableOrderNumber)
			{
				this._OrderNumber = null;
			}

			if (_EnableOrderStatus)
			{
				// Assigns a new list instead of clearing the old one, so a list a caller got
				// earlier through OrderStatus keeps its items and no longer belongs to this
				// object.
				this._OrderStatus = new List<int>();
			}

			if (_EnableOrderTotalFrom)
			{
				this._OrderTotalFrom = null;
			}

			if (_EnableOrderTotalTo)
			{
				this._OrderTotalTo = null;
			}

			if (_EnablePaymentBalanceFrom)
			{
				this._PaymentBalanceFrom = null;
			}

			if (_EnablePaymentBalanceTo)
			{
				this._PaymentBalanceTo = null;
			}

			if (_EnableRequestShipDateFrom)
			{
				this._RequestShipDateFrom = null;
			}

			if (_EnableRequestShipDateTo)
			{
				this._RequestShipDateTo = null;
			}

			if (_EnableVendorId)
			{
				// Zero is the cleared value here because the field is a non-nullable int.
				this._VendorId = 0;
			}

			if (_EnableVendorOrderNumber)
			{
				// VendorOrderNumber goes back to null, like OrderNumber, while the three custom
				// strings below become String.Empty.
				this._VendorOrderNumber = null;
			}

			if (_EnableCustom1)
			{
				// Writing String.Empty instead of null means code that reads these fields after a
				// reset gets an empty string, not a null reference.
				this._Custom1 = String.Empty;
			}

			if (_EnableCustom2)
			{
				this._Custom2 = String.Empty;
			}

			if (_EnableCustom3)
			{
				this._Custom3 = String.Empty;
			}
		}
		#endregion
	}
}
