/*
 * Wraps the Reorder.rpt Crystal report in a typed class that exposes seven sections and seven
 * parameter fields by index, and pairs it with a component that the Crystal report cache can use
 * to create it. The layout matches POSummary, but the parameter order differs, so code written for
 * one report cannot reuse the other's indices without checking. The cached component reports a
 * fixed default timeout, is always cacheable, never shares logon info, and supplies no custom
 * cache key.
 */
namespace Renrenex.Rapid.Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public class Reorder : ReportClass
    {
        public Reorder()
        {
        }

        /// <summary>
        /// Always "Reorder.rpt", and the setter discards its value.
        /// </summary>
        public override string ResourceName
        {
            get => 
                "Reorder.rpt";
            set
            {
            }
        }

        /// <summary>
        /// Sections are read by position: Section1 is 0, GroupHeaderSection1 is 2,
        /// GroupFooterSection1 is 4, ReportFooterTextSection is 5 and Section5 is 6.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 =>
            ReportDefinition.Sections[0];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 =>
            ReportDefinition.Sections[1];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 =>
            ReportDefinition.Sections[2];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section3 =>
            ReportDefinition.Sections[3];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 =>
            ReportDefinition.Sections[4];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterTextSection =>
            ReportDefinition.Sections[5];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5 =>
            ReportDefinition.Sections[6];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_GroupBy =>
            DataDefinition.ParameterFields[0];

        /// <summary>
        /// Here the currency symbol is index 1 and the thousands separator is index 2, the reverse
        /// of POSummary. Setting ParameterFields[1] therefore changes the symbol in Reorder but the
        /// thousands separator in POSummary.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CurrencySymbol =>
            DataDefinition.ParameterFields[1];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyThousandsSeparator =>
            DataDefinition.ParameterFields[2];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CurrencyDecimalSeparator =>
            DataDefinition.ParameterFields[3];

        /// <summary>
        /// Decimal places, position type and negative type take indices 4, 5 and 6, the same as in
        /// POSummary.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyDecimalPlaces =>
            DataDefinition.ParameterFields[4];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CurrencyPositionType =>
            DataDefinition.ParameterFields[5];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyNegativeType =>
            DataDefinition.ParameterFields[6];
    }

    /// <summary>
    /// This is the cacheable factory for Reorder, shown in the toolbox with the standard report
    /// icon.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedReorder : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedReorder()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // The timeout is fixed at the library default, and the setter ignores what it is
            // given.
            get => 
                CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            // Caching is always allowed, and the setter cannot turn it off.
            get => 
                true;
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false, so each report keeps its own database logon.
            get => 
                false;
            set
            {
            }
        }

        /// <summary>
        /// Returns a new Reorder that shares this component's Site.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            Reorder reorder1 = new Reorder();
            reorder1.Site = base.Site;
            return reorder1;
        }

        /// <summary>
        /// The null result means no cache key is built from the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string cacheKey = null;
            return cacheKey;
        }
    }
}
