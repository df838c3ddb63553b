/*
 * Wraps the POSummary.rpt Crystal report in a typed class that exposes its sections and parameter
 * fields by position. A companion component lets a report cache build fresh instances. Each
 * accessor reads a fixed zero-based index from ReportDefinition.Sections or
 * DataDefinition.ParameterFields, so the property names only stay correct while the .rpt file
 * keeps the same order. CachedPOSummary reports a fixed default timeout, is always cacheable,
 * never shares database logon info, and offers no request-specific cache key.
 */
namespace Renrenex.Rapid.Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public class POSummary : ReportClass
    {
        public POSummary()
        {
        }

        /// <summary>
        /// Always returns "POSummary.rpt", and the setter throws away any assigned value, so the
        /// resource the report loads cannot be changed at runtime.
        /// </summary>
        public override string ResourceName
        {
            get => 
                "POSummary.rpt";
            set
            {
            }
        }

        /// <summary>
        /// The attributes hide this property from the designer's property grid and keep it out of
        /// generated designer code. Section1 is index 0, and the same pattern runs up to Section5
        /// at index 6.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1 =>
            ReportDefinition.Sections[0];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section2 =>
            ReportDefinition.Sections[1];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 =>
            ReportDefinition.Sections[2];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 =>
            ReportDefinition.Sections[3];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section GroupFooterSection1 =>
            ReportDefinition.Sections[4];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterTextSection =>
            ReportDefinition.Sections[5];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5 =>
            ReportDefinition.Sections[6];

        /// <summary>
        /// Parameter fields are also read by position: GroupBy is index 0 and the six currency
        /// formatting parameters follow at indices 1 to 6, matching their order in the report.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_GroupBy =>
            DataDefinition.ParameterFields[0];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyThousandsSeparator =>
            DataDefinition.ParameterFields[1];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencySymbol =>
            DataDefinition.ParameterFields[2];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyDecimalSeparator =>
            DataDefinition.ParameterFields[3];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
    /// Shows the report icon in the designer toolbox, taking the "report.bmp" resource from the
    /// assembly that holds ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPOSummary : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedPOSummary()
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            // Always returns the library's default timeout, and the setter does nothing, so
            // assigning a different timeout has no effect.
            get => 
                CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            // Hard-coded to true, and the empty setter means it cannot be switched off.
            get => 
                true;
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false, so database logon information is not shared.
            get => 
                false;
            set
            {
            }
        }

        /// <summary>
        /// Returns a new POSummary on each call and gives it this component's Site, so the report
        /// sits in the same container as the component that made it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            POSummary summary1 = new POSummary();
            summary1.Site = base.Site;
            return summary1;
        }

        /// <summary>
        /// Returns null, so no key specific to the request is supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string cacheKey = null;
            return cacheKey;
        }
    }
}
