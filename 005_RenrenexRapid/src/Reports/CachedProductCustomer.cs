/*
 * Exposes the ProductCustomer report as a Crystal Reports cached-report component. CreateReport
 * builds a fresh ProductCustomer on each call and gives it this component's Site. Cacheability,
 * logon sharing and timeout are fixed values with setters that ignore assignments.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Reports
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedProductCustomer : Component, ICachedReport
	{
		public CachedProductCustomer()
		{
		}

		/// <summary>
		/// Reports true regardless of any value set; hidden from the designer by its attributes.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set{}
		}

		/// <summary>
		/// Returns false on every call; an assigned value is discarded.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set{}
		}

		/// <summary>
		/// Uses the shared default timeout constant; the setter does nothing.
		/// </summary>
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

        #region Overrides

		public virtual ReportDocument CreateReport()
		{
		    ReportDocument _Report = new ProductCustomer();
		    _Report.Site = this.Site;
		    return _Report;
		}

		/// <summary>
		/// Nothing from the request is used; the key is null for every request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			String key = null;
			return key;
		}

        #endregion
	}
}
