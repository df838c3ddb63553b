/*
 * A designer component that lets the Crystal Reports caching layer build PrtGenericDocCleanLine
 * reports. It always reports itself as cacheable, never shares database logon information, and
 * uses the shared default timeout. Every setter discards the value it is given.
 */
namespace Renrenex.Rapid.Reports.Print
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPrtGenericDocCleanLine : System.ComponentModel.Component, ICachedReport
    {
        
        public CachedPrtGenericDocCleanLine()
        {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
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
            // Each call returns a new report, given this component's Site so that it sits in the
            // same container.
            return new PrtGenericDocCleanLine() {Site = this.Site};
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, so no request-specific cache key is ever supplied.
            string key = null;
            return key;
        }
    }
}
