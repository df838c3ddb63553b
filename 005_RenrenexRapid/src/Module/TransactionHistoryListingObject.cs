/*
 * Adds display values to a transaction history row: the batch date in the general short date and
 * time format, location and user names looked up by id from their caches, and the batch type's
 * display text. The reader constructor is the one the listing fetch uses to build each row.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class TransactionHistoryListingObject : GenTransactionHistoryListingObject
	{
		public string BatchDateFormatted
		{
			get
			{
				// The "g" format follows the current culture's short date and short time patterns.
				return this.BatchDate.Date.ToString("g");
			}
		}

		public string FromLocationName
		{
			get
			{
				return LocationCacheListManager.Instance.GetLocationName(this.FromLocationId);
			}
		}

		public string ToLocationName
		{
			get
			{
				return LocationCacheListManager.Instance.GetLocationName(this.ToLocationId);
			}
		}

		public string CreatedUserName
		{
			get
			{
				return UserCacheListManager.Instance.GetUserName(this.CreatedUserId);
			}
		}

		public string TransactionTypeName
		{
			get
			{
				return EnumInventoryBatchType.GetEnumDisplay(this.BatchType);
			}
		}

		public TransactionHistoryListingObject() { }

		internal TransactionHistoryListingObject(NullableDataReader dr) : base(dr) { }
	}
}
