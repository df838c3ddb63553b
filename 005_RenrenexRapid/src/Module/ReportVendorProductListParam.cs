/*
 * Holds the parameters for the vendor product list report. It provides a shared instance and two
 * CSLA factory methods that fetch by id or from a SavedReportSettings. It also names the three
 * filters offered by default and keeps the layout in portrait.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportVendorProductListParam : GenReportVendorProductListParam
	{
		#region Security Properties

		protected static ReportVendorProductListParam securityInstance;
		/// <summary>
		/// Built on the first read and returned again afterwards.
		/// </summary>
		public static ReportVendorProductListParam SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportVendorProductListParam();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Data Access
		#region Factory Methods

		public static new ReportVendorProductListParam GetReportVendorProductListParam(int id)
		{
			// The data portal builds and fills the object from the criteria.
			return DataPortal.Fetch<ReportVendorProductListParam>(new Criteria(id));
		}

		public static new ReportVendorProductListParam GetReportVendorProductListParam(SavedReportSettings s)
		{
			return DataPortal.Fetch<ReportVendorProductListParam>(new Criteria(s));
		}

		#endregion

		#endregion

		#region Constructor
		public ReportVendorProductListParam()
		{
			/* Require use of factory methods */
		}
		#endregion

		#region Report Name and Description

		public override List<string> GetDefaultFilterByOptions()
		{
			// A new list on each call, naming the vendor, category and product filters.
			return new List<string> 
			{ 
				"FilterByVendorId", 
				"FilterByCategoryId",
				"FilterByProdId"
			};
		}
		#endregion


		protected override void SetStaticDefaultValues()
		{
			base.SetStaticDefaultValues();

			// Set to false explicitly after the base defaults, so portrait holds whatever the base
			// assigned.
			this.IsLandscape = false;
		}
	}
}
