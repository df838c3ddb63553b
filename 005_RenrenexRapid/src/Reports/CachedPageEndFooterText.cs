/*
 * Wraps the PageEndFooterText report as a Crystal Reports cached-report component. CreateReport
 * builds a new report sited like this component. The caching properties return fixed values, and
 * their setters throw away whatever is assigned.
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
	public class CachedPageEndFooterText : Component, ICachedReport
	{
		public CachedPageEndFooterText()
		{
		}

		/// <summary>
		/// Fixed at true; the attributes keep it out of the property grid and out of
		/// designer-generated code.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{}
		}

		/// <summary>
		/// Always false, whatever is assigned.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{}
		}

		/// <summary>
		/// Comes from CachedReportConstants.DEFAULT_TIMEOUT; assignments have no effect.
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
			ReportDocument _Report = new Report.PageEndFooterText();
			// The new report takes this component's Site, null when the component is not sited.
			_Report.Site = this.Site;
			return _Report;
		}

		/// <summary>
		/// The request is not read, and every call returns null.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			String _Key = null;
			return _Key;
		}

		#endregion //Overrides
	}
}
