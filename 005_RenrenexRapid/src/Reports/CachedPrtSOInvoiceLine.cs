namespace Renrenex.Rapid.Reports
{
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

/// <summary>
/// Web viewer factory that hands out PrtSOInvoiceLine instances for caching.
/// </summary>
[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
public class CachedPrtSOInvoiceLine : System.ComponentModel.Component, ICachedReport
{
	public CachedPrtSOInvoiceLine() : 
			base()
	{
	}

	[System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsCacheable
	{
		// All setters here ignore assignments, so caching settings are fixed by the getters.
		set
		{
			// Do nothing
		}
		get
		{
			return (true);
		}
	}

	[System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ShareDBLogonInfo
	{
		set
		{
			// Do nothing
		}
		// False keeps database logon details from being shared across cached instances.
		get
		{
			return (false);
		}
	}

	[System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual TimeSpan CacheTimeOut
	{
		set
		{
			// Do nothing
		}
		get
		{
			return (CachedReportConstants.DEFAULT_TIMEOUT);
		}
	}

	/// <summary>
	/// Each call builds a new report, and the component's Site is passed on to it.
	/// </summary>
	public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
	{
		CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new Renrenex.Rapid.Reports.PrtSOInvoiceLine();
		rpt.Site = Site;
		return rpt;
	}

	/// <summary>
	/// Returning null keeps the viewer's default cache key.
	/// </summary>
	public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
	{
		string key = null;
		// The default cache key is created by ReportClientDocument using the
		// combination URI + LogonInfo + Localized ResourcesName.
		// If this behavior does not cover all the required cases, you can use
		// 'request' (RequestContext object) to provide a customized cache key.
		return key;
	}
}

}
