/*
 * Holds the filter values for a transaction-history search and clears them on request. Each filter
 * has a matching Enable flag, and ResetSearchCriteria clears only the filters whose flag is true,
 * so a caller can keep chosen filters across resets. Most value setters call PropertyHasChanged
 * from the base class, and only when the new value differs from the stored one. BatchTypeList and
 * the Enable flags are set without notification. To keep a filter through a reset, clear its
 * Enable flag before calling ResetSearchCriteria.
 */
using System.Collections.Generic;
using System.Linq;
using Renrenex.Rapid.Base;
using System.Linq.Expressions;
using Csla.Security;
using System.Reflection;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The constructor is protected, so instances come only from a derived class.
	/// </summary>
	public class GenTransactionHistoryListingSearchCriteria : RenrenexBusinessBase<TransactionHistoryListingSearchCriteria>
	{		
		#region " Business Methods & Properties "

		#region " Private and protected"

		/// <summary>
		/// Starts null and goes back to null on reset, so code reading it must handle null rather
		/// than an empty list.
		/// </summary>
		protected List<int> _BatchTypeList;
		protected int? _BatchType;
		protected int? _RecordId;
		protected string _Remarks;
		protected int? _ProdId;
		protected int? _FromLocationId;
		protected string _FromSublocation;
		protected int? _ToLocationId;
		protected string _ToSublocation;
		protected decimal? _QuantityFrom;
		protected decimal? _QuantityTo;
		protected string _ItemName;
		protected string _ItemDescription;
		protected int? _CreatedUserId;		

		/// <summary>
		/// All flags start true, so a reset on an untouched instance clears every filter.
		/// </summary>
		protected bool _EnableBatchTypeList = true;
		protected bool _EnableBatchType = true;
		protected bool _EnableRecordId = true;
		protected bool _EnableRemarks = true;
		protected bool _EnableProdId = true;
		protected bool _EnableFromLocationId=true;
		protected bool _EnableFromSublocation = true;
		protected bool _EnableToLocationId = true;
		protected bool _EnableToSublocation = true;
		protected bool _EnableQuantityFrom=true;
		protected bool _EnableQuantityTo=true;
		protected bool _EnableItemName = true;
		protected bool _EnableItemDescription = true;
		protected bool _EnableCreatedUserId = true;
		protected bool _EnableBatchDateRange=true;
		protected bool _EnableTransactionDateRange=true;

		/// <summary>
		/// Both ranges start as real DateRange instances rather than null, and a reset gives each a
		/// new instance again.
		/// </summary>
		protected DateRange _BatchDateRange = new DateRange();
		protected DateRange _TransactionDateRange = new DateRange();

		/// <summary>
		/// Constructor is marked protected to prevent it from being used 
		/// in any other way than create via the Criteria functionality
		/// </summary>
		protected GenTransactionHistoryListingSearchCriteria()
		{
			/* allow derived class to initialize as needed, prevent new instances */
		}

		/// <summary>
		/// Returns the constant 0, so every instance reports the same id value.
		/// </summary>
		protected override object GetIdValue()
		{
			return 0;
		}
		#endregion
		#region " Public"

		public bool EnableBatchTypeList
		{
			get
			{
				return _EnableBatchTypeList;
			}
			set
			{
				_EnableBatchTypeList = value;
			}
		}
		/// <summary>
		/// Neither accessor calls PropertyHasChanged, and the getter hands out the stored list
		/// itself. Adding to that list changes this object's filter without any notification.
		/// </summary>
		public List<int> BatchTypeList
		{
			get
			{				
				return _BatchTypeList;
			}
			set
			{
				_BatchTypeList = value;
			}
		}

		public bool EnableBatchType
		{
			get
			{
				return _EnableBatchType;
			}
			set
			{
				_EnableBatchType = value;
			}
		}

		public int? BatchType
		{
			get
			{				
				return _BatchType;
			}
			set
			{
				// Nullable comparison: going from null to 5 counts as a change and notifies.
				// Setting null again when the value is already null does not.
				if (_BatchType != value)
				{
					_BatchType = value;
					PropertyHasChanged("BatchType");
				}
			}
		}		

		public bool EnableRecordId
		{
			get
			{
				return _EnableRecordId;
			}
			set
			{
				_EnableRecordId = value;
			}
		}

		public int? RecordId
		{
			get
			{				
				return _RecordId;
			}
			set
			{
				if (_RecordId != value)
				{
					_RecordId = value;
					PropertyHasChanged("RecordId");
				}
			}
		}
		
		public bool EnableRemarks
		{
			get
			{
				return _EnableRemarks;
			}
			set
			{
				_EnableRemarks = value;
			}
		}

		public string Remarks
		{
			get
			{				
				return _Remarks;
			}
			set
			{
				// Strings compare by value here, so null to "" counts as a change, while "abc" to
				// an equal "abc" does not.
				if (_Remarks != value)
				{
					_Remarks = value;
					PropertyHasChanged("Remarks");
				}
			}
		}

		public bool EnableProdId
		{
			get { return _EnableProdId; }
			set { _EnableProdId=value; }
		}

		public int? ProdId
		{
			get
			{				
				return _ProdId;
			}
			set
			{				
				if (_ProdId != value)
				{
					_ProdId = value;
					PropertyHasChanged("ProdId");
				}
			}
		}	

		public bool EnableFromLocationId
		{
			get
			{
				return _EnableFromLocationId;
			}
			set
			{
				_EnableFromLocationId = value;
			}
		}

		public int? FromLocationId
		{
			get
			{				
				return _FromLocationId;
			}
			set
			{
				if (_FromLocationId != value)
				{
					_FromLocationId = value;
					PropertyHasChanged("FromLocationId");
				}
			}
		}

		public bool EnableFromSublocation
		{
			get
			{
				return _EnableFromSublocation;
			}
			set
			{
				_EnableFromSublocation = value;
			}
		}

		public string FromSublocation
		{
			get
			{				
				return _FromSublocation;
			}
			set
			{
				if (_FromSublocation != value)
				{
					_FromSublocation = value;
					PropertyHasChanged("FromSublocation");
				}
			}
		}


		public bool EnableToLocationId
		{
			get
			{
				return _EnableToLocationId;
			}
			set
			{
				_EnableToLocationId = value;
			}
		}

		public int? ToLocationId
		{
			get
			{				
				return _ToLocationId;
			}
			set
			{				
				if (_ToLocationId != value)
				{
					_ToLocationId = value;
					PropertyHasChanged("ToLocationId");
				}
			}
		}

		public bool EnableToSublocation
		{
			get
			{
				return _EnableToSublocation;
			}
			set
			{
				_EnableToSublocation = value;
			}
		}

		public string ToSublocation
		{
			get
			{				
				return _ToSublocation;
			}
			set
			{
				if (_ToSublocation != value)
				{
					_ToSublocation = value;
					PropertyHasChanged("ToSublocation");
				}
			}
		}

		public bool EnableQuantityFrom
		{
			get
			{
				return _EnableQuantityFrom;
			}
			set
			{
				_EnableQuantityFrom = value;
			}
		}

		/// <summary>
		/// Stores any value. Nothing here compares it with QuantityTo.
		/// </summary>
		public decimal? QuantityFrom
		{
			get
			{				
				return _QuantityFrom;
			}
			set
			{
				if (_QuantityFrom != value)
				{
					_QuantityFrom = value;
					PropertyHasChanged("QuantityFrom");
				}
			}
		}

		public bool EnableQuantityTo
		{
			get
			{
				return _EnableQuantityTo;
			}
			set
			{
				_EnableQuantityTo = value;
			}
		}

		/// <summary>
		/// Stored separately from QuantityFrom, so either end of the range can be null on its own.
		/// </summary>
		public decimal? QuantityTo
		{
			get
			{				
				return _QuantityTo;
			}
			set
			{
				if (_QuantityTo != value)
				{
					_QuantityTo = value;
					PropertyHasChanged("QuantityTo");
				}
			}
		}

		public bool EnableItemName
		{
			get
			{
				return _EnableItemName;
			}
			set
			{
				_EnableItemName = value;
			}
		}

		public string ItemName
		{
			get
			{				
				return _ItemName;
			}
			set
			{
				if (_ItemName != value)
				{
					_ItemName = value;
					PropertyHasChanged("ItemName");
				}
			}
		}

		public bool EnableItemDescription
		{
			get
			{
				return _EnableItemDescription;
			}
			set
			{
				_EnableItemDescription = value;
			}
		}

		public string ItemDescription
		{
			get
			{				
				return _ItemDescription;
			}
			set
			{
				if (_ItemDescription != value)
				{
					_ItemDescription = value;
					PropertyHasChanged("ItemDescription");
				}
			}
		}

		public bool EnableCreatedUserId
		{
			get { return _EnableCreatedUserId; }
			set { _EnableCreatedUserId=value; }
		}

		public int? CreatedUserId
		{
			get
			{				
				return _CreatedUserId;
			}
			set
			{
				if (_CreatedUserId != value)
				{
					_CreatedUserId = value;
					PropertyHasChanged("CreatedUserId");
				}
			}
		}

		public bool EnableBatchDateRange
		{
			get { return _EnableBatchDateRange; }
			set { _EnableBatchDateRange = value; }
		}

		public bool EnableTransactionDateRange
		{
			get { return _EnableTransactionDateRange; }
			set { _EnableTransactionDateRange = value; }
		}

		public virtual DateRange BatchDateRange
		{
			get
			{
				return _BatchDateRange;
			}
			set
			{
				// Whether a new DateRange counts as unchanged depends on how DateRange defines !=.
				// With reference comparison, any new instance notifies.
				if (_BatchDateRange != value)
				{
					_BatchDateRange = value;
					PropertyHasChanged("BatchDateRange");
				}
			}
		}

		public virtual DateRange TransactionDateRange
		{
			get
			{
				return _TransactionDateRange;
			}
			set
			{
				if (_TransactionDateRange != value)
				{
					_TransactionDateRange = value;
					PropertyHasChanged("TransactionDateRange");
				}
			}
		}

		/// <summary>
		/// Writes the fields directly instead of going through the setters, so it raises no
		/// PropertyHasChanged calls for the cleared values. For example, with EnableProdId false
		/// and ProdId 7, a reset leaves ProdId at 7 and clears every other enabled filter. It is
		/// virtual, so a derived class can clear further state.
		/// </summary>
		public virtual void ResetSearchCriteria()
		{
			if (_EnableBatchTypeList)
			{
				_BatchTypeList = null;
			}

			if (_EnableBatchDateRange)
			{
				// Replaces the range rather than changing it in place. A caller still holding the
				// old DateRange keeps its dates, and later reads of BatchDateRange see the new
				// empty one.
				_BatchDateRange = new DateRange();
			}

			if (_EnableTransactionDateRange)
			{
				_TransactionDateRange = new DateRange();
			}

			if (_EnableBatchType)
			{
				// default(int?) is null, so a reset filter means "no value" rather than 0.
				_BatchType = default(int?);
			}

			if (_EnableRecordId)
			{
				_RecordId = default(int?);
			}
			if (_EnableRemarks)
			{
				_Remarks = null;
			}
			if (_EnableProdId)
			{
				_ProdId = default(int?);
			}
			if (_EnableFromLocationId)
			{
				_FromLocationId = default(int?);
			}
			if (_EnableFromSublocation)
			{
				_FromSublocation = null;
			}
			if (_EnableToLocationId)
			{
				_ToLocationId = default(int?);
			}
			if (_EnableToSublocation)
			{
				_ToSublocation = null;
			}
			// Each end of the quantity range has its own flag, so one end can survive a reset
			// while the other is cleared.
			if (_EnableQuantityFrom)
			{
				_QuantityFrom = default(decimal?);
			}
			if (_EnableQuantityTo)
			{
				_QuantityTo = default(decimal?);
			}
			if (_EnableItemName)
			{
				_ItemName = null;
			}
			if (_EnableItemDescription)
			{
				_ItemDescription = null;
			}
			if (_EnableCreatedUserId)
			{
				// This is the last cleared field. A filter added to the class also needs its own
				// flag check here, or reset will leave it untouched.
				_CreatedUserId = default(int?);
			}

		}

		#endregion
		
		#endregion
	}
}
