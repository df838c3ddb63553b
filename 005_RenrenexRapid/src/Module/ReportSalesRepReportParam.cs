/*
 * Holds the parameters for the sales rep report. It extends GenReportSalesRepReportParam with a
 * lazily built shared instance and two factory methods that load the parameters through the CSLA
 * data portal, either by id or from a SavedReportSettings. It also adds a property-changed handler
 * that rebuilds the automatic description whenever FilterByInvoiceDate changes. Its defaults limit
 * order status to the completed list and use landscape layout.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;
using System.ComponentModel;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportSalesRepReportParam : GenReportSalesRepReportParam
	{
		#region Security Properties

		protected static ReportSalesRepReportParam securityInstance;
		/// <summary>
		/// Built through the public constructor on the first read, then the same object is returned
		/// on every later read.
		/// </summary>
		public static ReportSalesRepReportParam SecurityInstance
		{
			get
			{
				if (securityInstance == null)
				{
					securityInstance = new ReportSalesRepReportParam();
				}
				return securityInstance;
			}
		}

		#endregion

		#region Data Access
		#region Factory Methods

		public static new ReportSalesRepReportParam GetReportSalesRepReportParam(int id)
		{
			return DataPortal.Fetch<ReportSalesRepReportParam>(new Criteria(id));
		}

		public static new ReportSalesRepReportParam GetReportSalesRepReportParam(SavedReportSettings s)
		{
			return DataPortal.Fetch<ReportSalesRepReportParam>(new Criteria(s));
		}

		#endregion
		#endregion

		#region Constructor
		public ReportSalesRepReportParam()
		{
			/* Require use of factory methods */
		}
		#endregion

		#region Property Changed

		protected override PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			// Only a change to FilterByInvoiceDate is handled. A description the user typed is
			// kept unless it is empty, because IsManualDescription blocks the overwrite.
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
			// Built from the invoice date range alone, so the other filters never change this
			// text.
			return StringUtil.GetDateRangeDescription(FilterByInvoiceDate.CslaFromDate, FilterByInvoiceDate.CslaToDate);
		}

		public override List<string> GetDefaultFilterByOptions()
		{
			// A new list is returned on each call, so a caller may edit it without affecting later
			// calls.
			return new List<string> 
			{ 
				"FilterByInvoiceDate", 
				"FilterBySalesRep",
				"FilterByOrderStatus"
			};
		}
		#endregion


		protected override void SetStaticDefaultValues()
		{
			// The base defaults run first, so the two values set below replace whatever the base
			// assigned.
			base.SetStaticDefaultValues();
			this.FilterByOrderStatus = EnumDisplay.ConvertToList(EnumSalesOrderStatus.CompletedList);
			this.IsLandscape = true;
		}
	}
}
