/*
 * A version of a sales order. It has factories for a new instance and for one built from a reader
 * row, and a shared instance that is created on first access. Id simply returns SalesOrderId.
 */
using System;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public partial class SalesOrderVersion : GenSalesOrderVersion, IVersionListObject
	{
		#region Static Factory Methods

		// necessary for security, but only for business objects returned by _Get*
		protected static SalesOrderVersion securityInstance;

		public static SalesOrderVersion SecurityInstance
		{
			get
			{
				// The instance is created on the first read and reused after that.
				if (securityInstance == null) securityInstance = new SalesOrderVersion();

				return securityInstance;
			}
		}

		internal static SalesOrderVersion NewSalesOrderVersion()
		{
			return new SalesOrderVersion();
		}

		internal static SalesOrderVersion GetSalesOrderVersion(NullableDataReader dr)
		{
			return new SalesOrderVersion(dr);
		}

		#endregion

		#region Constructors

		protected SalesOrderVersion() {}
		protected SalesOrderVersion(NullableDataReader dr) : base(dr) {}

		#endregion
	}


	partial class SalesOrderVersion
	{
		/// <summary>
		/// Id reports SalesOrderId; no separate version key is used.
		/// </summary>
		public int Id
		{
			get { return SalesOrderId; }
		}
	}
}
