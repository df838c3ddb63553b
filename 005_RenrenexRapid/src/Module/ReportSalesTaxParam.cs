/*
 * Holds the parameters for the sales tax report. It provides a lazily built shared instance and
 * two CSLA data portal factory methods that fetch by id or from a SavedReportSettings. A
 * property-changed handler resets the automatic description from the invoice date range. Defaults
 * choose four filters to show, limit order status to the completed list and use landscape layout.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;
using System.ComponentModel;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportSalesTaxParam : GenReportSalesTaxParam
	{
		#region Security Properties

		protected static ReportSalesTaxParam securityInstance;
		/// <summary>
		/// Built on the first read and returned again on every later read.
		/// </summary>
		public static ReportSalesTaxParam SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportSalesTaxParam();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Data Access

		#region Factory Methods

		public static new ReportSalesTaxParam GetReportSalesTaxParam(int id)
		{
			return DataPortal.Fetch<ReportSalesTaxParam>(new Criteria(id));
		}

		public static new ReportSalesTaxParam GetReportSalesTaxParam(SavedReportSettings s)
		{
			return DataPortal.Fetch<ReportSalesTaxParam>(new Criteria(s));
		}

		#endregion

		#endregion

		#region Constructor
		public ReportSalesTaxParam()
		{
			/* Require use of factory methods */
		}
		#endregion

		#region Property Changed

		protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			// Reacts only to FilterByInvoiceDate. The description is overwritten only when it is
			// empty or was not entered by hand.
			return (object sender, PropertyChangedEventArgs e) =>
			{
				if (e.PropertyName == "FilterByInvoiceDate")
				{
					if (string.IsNullOrEmpty(ReportDescription) || !IsManualDescription)
					{
						// set auto description
						SetAutoDescription(DefaultReportDescription());
					}
				}
			};
		}
		#endregion

		#region Report Name and Description

		public string DefaultReportDescription()
		{
			// The text comes from the from and to dates of FilterByInvoiceDate alone.
			return StringUtil.GetDateRangeDescription(FilterByInvoiceDate.CslaFromDate, FilterByInvoiceDate.CslaToDate);
		}

		public override List<string> GetDefaultFilterByOptions()
		{
			// A fresh list on each call. Each string names a filter of the generated base.
			return new List<string> 
			{ 
				"FilterBySoCustomerId", 
				"FilterByOrderDate",
				"FilterByOrderStatus",
				"FilterBySoOrderTaxCodeId"
			};
		}
		#endregion


		protected override void SetStaticDefaultValues()
		{
			// The base defaults run first, so these two settings take precedence.
			base.SetStaticDefaultValues();
			this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.CompletedList);
			this.IsLandscape = true;
		}
	}
}
