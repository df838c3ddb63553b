/*
 * Crystal Reports cached-report source for PrtSOInvoice. Its cache settings are constants with
 * setters that do nothing, and CreateReport builds a fresh PrtSOInvoice on each call.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using System.Drawing;

namespace Renrenex.Rapid.Reports
{
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedPrtSOInvoice : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedPrtSOInvoice()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
            // Reports the report as cacheable in every case; assignments are ignored.
            get { return true; }
			set { ; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
		{
			// Always false; the setter discards its value.
			get { return false; }
			set { ; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			// Fixed at the library's default timeout constant; setting it has no effect.
			get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
			set  { ; }
		}

		public virtual ReportDocument CreateReport()
		{
			PrtSOInvoice rpt = new PrtSOInvoice();
			// The report inherits this component's Site, placing it in the same container.
			rpt.Site = Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
	        // Yields null whatever the request holds; the argument is never read.
	        String key = null;
			return key;
		}
	}
}
