/*
 * Holds the parameters for the vendor list report. It provides a shared instance, two CSLA factory
 * methods that fetch by id or from a SavedReportSettings, the four filters offered by default and
 * a landscape default. Unlike the sales parameter classes, it defines no property-changed handler,
 * so nothing here rebuilds its description.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportVendorListParam : GenReportVendorListParam
	{
		#region Security Properties

		protected static ReportVendorListParam securityInstance;
		/// <summary>
		/// Built on the first read, then reused.
		/// </summary>
		public static ReportVendorListParam SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportVendorListParam();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Data Access
		#region Factory Methods

		public static new ReportVendorListParam GetReportVendorListParam(int id)
		{
			// The data portal builds and fills the object from the criteria; the public
			// constructor does not load anything.
			return DataPortal.Fetch<ReportVendorListParam>(new Criteria(id));
		}

		public static new ReportVendorListParam GetReportVendorListParam(SavedReportSettings s)
		{
			return DataPortal.Fetch<ReportVendorListParam>(new Criteria(s));
		}

		#endregion

		#endregion

		#region Constructor
		public ReportVendorListParam()
		{
			/* Require use of factory methods */
		}
		#endregion

		#region Report Name and Description

		public override List<string> GetDefaultFilterByOptions()
		{
			// A new list on each call; each entry names a filter of the generated base.
			return new List<string> 
			{ 
				"FilterByVendorPaymentTermsId", 
				"FilterByVendorOrderTaxCodeId",
				"FilterByVendorCurrencyId",
				"FilterByCountry"
			};
		}
		#endregion


		#region Apply SavedReportSettings

		protected override void SetStaticDefaultValues()
		{
			// The base defaults are applied first, then the layout is forced to landscape.
			base.SetStaticDefaultValues();
			this.IsLandscape = true;
		}
		#endregion
	}
}
