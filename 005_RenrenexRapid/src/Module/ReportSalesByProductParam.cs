using System;
using System.Collections.Generic;

using Csla;
using Csla.Validation;
using Csla.Data;

using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using System.Xml.Serialization;
using System.Security.Principal;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportSalesByProductParam : GenReportSalesByProductParam
	{

		/// <summary>
		/// Lazily created on first read without locking.
		/// </summary>
		protected static ReportSalesByProductParam securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportSalesByProductParam SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportSalesByProductParam();
				}
				return securityInstance;
			}
		}

		public static ReportSalesByProductParam GetReportSalesByProductParam(int id)
		{
			return DataPortal.Fetch<ReportSalesByProductParam>(new Criteria(id));
		}

		public static ReportSalesByProductParam GetReportSalesByProductParam(SavedReportSettings s)
		{
			return DataPortal.Fetch<ReportSalesByProductParam>(new Criteria(s));
		}

		// constructor for security version
		public ReportSalesByProductParam()
		{
		}

		protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return new PropertyChangedEventHandler((sender, e) =>
			{
				// Only the invoice date filter triggers a description rewrite.
				if (e.PropertyName == "FilterByInvoiceDate")
				{
					// A manual description survives unless it is empty.
					if (string.IsNullOrEmpty(ReportDescription) || !IsManualDescription)
					{
						SetAutoDescription(DefaultReportDescription());
					}
				}
			});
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
				"FilterByInvoiceDate", 
				"FilterByProdId", 
				"FilterByCategoryId"
				});
			
			return result;
		}


		/// <summary>
		/// Call this method if when the filter changes, the default description should be rewritten
		/// </summary>
		public string DefaultReportDescription()
		{
			return StringUtil.GetDateRangeDescription(FilterByInvoiceDate.CslaFromDate, FilterByInvoiceDate.CslaToDate);
		}


		/// <summary>
		/// Prepare this report's business IDs and settings to load most common use
		/// </summary>
		protected override void SetStaticDefaultValues()
		{
			base.SetStaticDefaultValues();

			// Defaults to completed sales order statuses only, so open orders are left out until
			// the user changes the filter.
			FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.CompletedList);
			// Landscape, unlike the purchasing tax and reorder reports, which default to portrait.
			IsLandscape = true;
		}
	}
}
