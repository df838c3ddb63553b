/*
 * Business object for one count sheet attachment row. The generated base class supplies its fields
 * and data access. This class adds a shared security instance and the internal factories that the
 * list uses.
 */
using System;
using Csla;
using Csla.Validation;
using System.Data.SqlClient;
using Csla.Data;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class CountSheetAttachment : GenCountSheetAttachment
	{
		#region Shared Methods

		protected static CountSheetAttachment securityInstance;

		/// <summary>
		/// Created lazily on first access. It is used to answer permission questions such as
		/// CanDeleteObject before any real object exists.
		/// </summary>
		public static CountSheetAttachment SecurityInstance
		{
			get
			{
				if (securityInstance == null)
					securityInstance = new CountSheetAttachment();

				return securityInstance;
			}
		}

		#endregion

		#region Internal Factory Methods

		internal static CountSheetAttachment NewCountSheetAttachment()
		{
			return new CountSheetAttachment();
		}

		internal static CountSheetAttachment GetCountSheetAttachment(NullableDataReader dr)
		{
			return new CountSheetAttachment(dr);
		}

		protected CountSheetAttachment()
		{
		}

		protected CountSheetAttachment(NullableDataReader dr) : base(dr)
		{
		}

		#endregion

		#region Validation Rules

		#endregion

		#region Authorization Rules

		#endregion

		#region Table Specific Methods

		#endregion
	}
}
