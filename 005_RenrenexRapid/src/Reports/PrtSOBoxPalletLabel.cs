/*
 * Wraps the PrtSOBoxPalletLabel.rpt Crystal report in a typed class with six section accessors and
 * eight parameter accessors, plus a component that creates it for the report cache. All accessors
 * read fixed positions, so a change to the order in the .rpt file quietly points the names at
 * different sections or fields. The parameters form two groups of four currency settings. The
 * cached component uses the default timeout, is always cacheable, shares no logon info, and gives
 * no custom key.
 */
namespace Renrenex.Rapid.Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public class PrtSOBoxPalletLabel : ReportClass
    {
        public PrtSOBoxPalletLabel()
        {
        }

        /// <summary>
        /// Returns "PrtSOBoxPalletLabel.rpt" every time, and assignments to it are ignored.
        /// </summary>
        public override string ResourceName
        {
            get => 
                "PrtSOBoxPalletLabel.rpt";
            set
            {
            }
        }

        /// <summary>
        /// Section1 to Section3 take indices 0 to 2, ReportFooterSection1 and ReportFooterSection2
        /// take 3 and 4, and Section5 takes 5.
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
        public Section ReportFooterSection1 =>
            ReportDefinition.Sections[3];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section ReportFooterSection2 =>
            ReportDefinition.Sections[4];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section5 =>
            ReportDefinition.Sections[5];

        /// <summary>
        /// Unlike POSummary, this report has no GroupBy parameter, so the thousands separator is
        /// index 0, followed by symbol, decimal separator and decimal places at 1 to 3.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyThousandsSeparator =>
            DataDefinition.ParameterFields[0];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CurrencySymbol =>
            DataDefinition.ParameterFields[1];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_CurrencyDecimalSeparator =>
            DataDefinition.ParameterFields[2];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyDecimalPlaces =>
            DataDefinition.ParameterFields[3];

        /// <summary>
        /// A second group of four currency parameters with a prefixed name sits at indices 4 to 7.
        /// These are separate entries from indices 0 to 3, so each group has to be set on its own.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PrtSOBoxPalletLabelLinerpt_CurrencyThousandsSeparator =>
            DataDefinition.ParameterFields[4];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PrtSOBoxPalletLabelLinerpt_CurrencySymbol =>
            DataDefinition.ParameterFields[5];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public IParameterField Parameter_PrtSOBoxPalletLabelLinerpt_CurrencyDecimalSeparator =>
            DataDefinition.ParameterFields[6];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_PrtSOBoxPalletLabelLinerpt_CurrencyDecimalPlaces =>
            DataDefinition.ParameterFields[7];
    }

    /// <summary>
    /// This is the cacheable factory for the label report, with the standard report toolbox icon.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPrtSOBoxPalletLabel : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedPrtSOBoxPalletLabel()
        {
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // The timeout is fixed at the library default, and the setter has no effect.
            get => 
                CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            set
            {
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool IsCacheable
        {
            // Always true, and setting it does nothing.
            get => 
                true;
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Logon info is never shared, because the getter returns false and the setter is
            // empty.
            get => 
                false;
            set
            {
            }
        }

        /// <summary>
        /// Builds a new label report for each call and copies this component's Site onto it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            PrtSOBoxPalletLabel label1 = new PrtSOBoxPalletLabel();
            label1.Site = base.Site;
            return label1;
        }

        /// <summary>
        /// Returns null, so no cache key is derived from the request.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string cacheKey = null;
            return cacheKey;
        }
    }
}
