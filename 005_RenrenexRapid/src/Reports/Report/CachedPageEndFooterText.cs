/*
 * Exposes the PageEndFooterText report as a designer component implementing ICachedReport. It
 * always reports itself as cacheable, never shares database logon info, and uses
 * CachedReportConstants.DEFAULT_TIMEOUT as its cache timeout. The setters of these three
 * properties discard any assigned value. CreateReport builds a new report instance that carries
 * this component's Site.
 */
namespace Renrenex.Rapid.Reports.Report
{
    using System;
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.Drawing;

    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPageEndFooterText : Component, ICachedReport
    {
        public CachedPageEndFooterText()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // A new report is returned on every call; this component keeps no reference to it.
            return new PageEndFooterText { Site = this.Site };
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always returns null and reads nothing from the request.
            string str = null;
            return str;
        }
    }
}
