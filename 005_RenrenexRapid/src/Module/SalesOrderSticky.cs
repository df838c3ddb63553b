/*
 * Sales order sticky record with factories for a new instance and for one built from a data reader
 * row. It also has a shared instance that is created on first access.
 */
using System;
using Renrenex.Rapid.Base;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public partial class SalesOrderSticky : GenSalesOrderSticky
	{
		#region Static Factory Methods

		// necessary for security, but only for business objects returned by _Get*
		protected static SalesOrderSticky securityInstance;

		public static SalesOrderSticky SecurityInstance
		{
			get
			{
				// The instance is created on first access and reused for every later read.
				if (securityInstance == null) securityInstance = new SalesOrderSticky();

				return securityInstance;
			}
		}

		internal static SalesOrderSticky NewSalesOrderSticky()
		{
			return new SalesOrderSticky();
		}

		/// <summary>
		/// The generated base constructor reads the current reader row.
		/// </summary>
		internal static SalesOrderSticky GetSalesOrderSticky(NullableDataReader dr)
		{
			return new SalesOrderSticky(dr);
		}

		#endregion

		#region Constructors

		protected SalesOrderSticky() {}
		protected SalesOrderSticky(NullableDataReader dr) : base(dr) {}

		#endregion
	}
}
