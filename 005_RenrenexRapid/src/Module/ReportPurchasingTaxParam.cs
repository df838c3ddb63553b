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
	public class ReportPurchasingTaxParam : GenReportPurchasingTaxParam
	{

		/// <summary>
		/// Lazily created on first read without locking; concurrent first reads may each construct
		/// one.
		/// </summary>
		protected static ReportPurchasingTaxParam securityInstance = null;
		/// <summary>This static class is a singleton instance created solely for safeguard the class against security threats on data/business rules using RWS programming insecurity</summary>
		public static ReportPurchasingTaxParam SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportPurchasingTaxParam();
				}
				return securityInstance;
			}
		}

		public static ReportPurchasingTaxParam GetReportPurchasingTaxParam(int id)
		{
			return DataPortal.Fetch<ReportPurchasingTaxParam>(new Criteria(id));
		}

		public static ReportPurchasingTaxParam GetReportPurchasingTaxParam(SavedReportSettings s)
		{
			return DataPortal.Fetch<ReportPurchasingTaxParam>(new Criteria(s));
		}

		// constructor for security version
		public ReportPurchasingTaxParam()
		{
		}

		protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			// Only a change to the PO date filter rewrites the description; other filter changes
			// leave it alone.
			return new PropertyChangedEventHandler((sender, e) =>
			{
				if (e.PropertyName == "FilterByPoDate")
				{
					// A manually written description is kept unless it is empty, in which case the
					// date range text replaces it.
					if (string.IsNullOrEmpty(ReportDescription) || !IsManualDescription)
					{
						SetAutoDescription(DefaultReportDescription());
					}
				}
			});
		}


		/// <summary>
		/// Call this method if when the filter changes, the default description should be rewritten
		/// </summary>
		public string DefaultReportDescription()
		{
			return StringUtil.GetDateRangeDescription(FilterByPoDate.CslaFromDate, FilterByPoDate.CslaToDate);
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
				"FilterByPoVendorId", 
				"FilterByPoDate", 
				"FilterByPoOrderTaxCodeId", 
				"FilterByPoStatus"
				});
			
			// These names must match filter property names, since the date filter is also matched
			// by name in the change handler.
			return result;
		}


		/// <summary>
		/// Prepare this report's business IDs and settings to load most common use
		/// </summary>
		protected override void SetStaticDefaultValues()
		{
			// Base defaults are applied first so the status filter and portrait layout set here
			// override them.
			base.SetStaticDefaultValues();

			// Defaults the status filter to the full purchase order status list, so every status
			// is included until the user narrows it.
			FilterByPoStatus = EnumDisplay.ConvertToList(EnumPurchaseOrderStatus.CompleteList);
			IsLandscape = false;
		}
	}
}
