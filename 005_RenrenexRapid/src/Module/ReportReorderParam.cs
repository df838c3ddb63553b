using System;
using System.Collections.Generic;

using Csla;
using Csla.Validation;
using Csla.Data;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using System.Xml.Serialization;
using System.Security.Principal;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportReorderParam : GenReportReorderParam
	{

		/// <summary>
		/// Lazily created on first read without locking.
		/// </summary>
		protected static ReportReorderParam securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportReorderParam SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportReorderParam();
				}
				return securityInstance;
			}
		}

		public static ReportReorderParam GetReportReorderParam(int id)
		{
			return DataPortal.Fetch<ReportReorderParam>(new Criteria(id));
		}

		public static ReportReorderParam GetReportReorderParam(SavedReportSettings s)
		{
			return DataPortal.Fetch<ReportReorderParam>(new Criteria(s));
		}

		// constructor for security version
		public ReportReorderParam()
		{
		}

		/// <summary>
		/// Get the structured filter by selection available, default is all
		/// </summary>
		/// <returns>list of property names which are the filter options</returns>
		public override List<string> GetDefaultFilterByOptions()
		{
			// note: altering the property names here would not affect the underlying filtering type/functionality
			// instead, create new types in the columns which the user would want to filter instead
			List<string> result = new List<string>(new string[] { 
				"FilterByCategoryId", "FilterByProdId", "FilterByVendorId"
				});
			
			return result;
		}


		/// <summary>
		/// Prepare this report's business IDs and settings to load most common use
		/// </summary>
		protected override void SetStaticDefaultValues()
		{
			// Base defaults run first so the portrait setting below wins.
			base.SetStaticDefaultValues();

			IsLandscape = false;
		}
	}
}
