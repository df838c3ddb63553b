/*
 * Wraps the PageFooterText.rpt Crystal report in a typed class that has five section accessors and
 * no parameter fields. It also has a component that the Crystal report cache can use to create
 * instances. The section properties read fixed positions in ReportDefinition.Sections, so they
 * rely on the .rpt keeping its section order. The cached component always allows caching, uses the
 * default timeout, does not share logon info, and returns no custom cache key.
 */
namespace Renrenex.Rapid.Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public class PageFooterText : ReportClass
    {
        public PageFooterText()
        {
        }

        /// <summary>
        /// Fixed to "PageFooterText.rpt", and values passed to the setter are discarded.
        /// </summary>
        public override string ResourceName
        {
            get => 
                "PageFooterText.rpt";
            set
            {
            }
        }

        /// <summary>
        /// Section1 through Section5 map to indices 0 through 4. If the report had fewer sections,
        /// a read past the end would fail.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1 =>
            ReportDefinition.Sections[0];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2 =>
            ReportDefinition.Sections[1];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3 =>
            ReportDefinition.Sections[2];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 =>
            ReportDefinition.Sections[3];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 =>
            ReportDefinition.Sections[4];
    }

    /// <summary>
    /// This is the cacheable factory for PageFooterText, and it shows the standard report icon in
    /// the designer toolbox.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPageFooterText : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedPageFooterText()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            // The timeout is always the library default, and the setter ignores what it is given.
            get => 
                CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get => 
                true;
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get => 
                false;
            set
            {
            }
        }

        /// <summary>
        /// Each call builds a separate PageFooterText that shares this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            PageFooterText text1 = new PageFooterText();
            text1.Site = base.Site;
            return text1;
        }

        /// <summary>
        /// Null means the request adds nothing to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string cacheKey = null;
            return cacheKey;
        }
    }
}
