/*
 * Offers the SalesOrderPayment report to a report cache: always cacheable, no shared database
 * logon and the default timeout from CachedReportConstants, with every setter ignoring its value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Renrenex.Rapid.Reports
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedSalesOrderPayment : System.ComponentModel.Component, ICachedReport
	{
		public CachedSalesOrderPayment()
		{
		}

		#region ICachedReport Members

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}

		public virtual ReportDocument CreateReport()
		{
			// Each call builds a new report and gives it this component's Site.
			SalesOrderPayment rpt = new SalesOrderPayment();
			rpt.Site = this.Site;
			
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Always returns null, so no customized cache key is supplied for any request.
			string key = null;
	
			return key;
		}

		#endregion
	}
}
