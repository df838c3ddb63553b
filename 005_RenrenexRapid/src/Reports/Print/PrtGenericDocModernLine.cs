/*
 * Wraps an embedded Crystal Reports definition as a strongly typed report class and pairs it with
 * a factory that implements ICachedReport. PrtGenericDocModernLine fixes its resource names,
 * reaches report sections and parameter fields by position, and ignores writes to its overridden
 * properties. CachedPrtGenericDocModernLine reports constant cache settings and builds a fresh
 * report instance for each CreateReport call.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Reports.Print
{
    public class PrtGenericDocModernLine : ReportClass
    {
        
        public PrtGenericDocModernLine()
        {
        }
        
        /// <summary>
        /// The setter does nothing, so assigning a resource name leaves the .rpt name unchanged.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "PrtGenericDocModernLine.rpt";
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Always true, and assignments are discarded just like those to the resource name
        /// properties.
        /// </summary>
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Names the embedded .rpt together with its namespace prefix, so this string must change
        /// with any rename of the namespace or the report file.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Renrenex.Rapid.Reports.Print.PrtGenericDocModernLine.rpt";
            }
            set
            {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Sections are fetched by position, not by name. Section1, Section2, GroupHeaderSection1,
        /// Section3, GroupFooterSection1, Section4 and Section5 map to indexes 0 to 6, so
        /// reordering sections in the .rpt changes what each property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupHeaderSection1
        {
            get
            {
                // Index 2 places the group header between Section2 and Section3.
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section GroupFooterSection1
        {
            get
            {
                // Index 4 places the group footer between Section3 and Section4.
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Parameter properties read ParameterFields by index, 0 to 3 in the order declared here.
        /// Adding, removing or reordering parameters in the .rpt shifts these mappings.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyThousandsSeparator
        {
            get
            {
                return this.DataDefinition.ParameterFields[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencySymbol
        {
            get
            {
                return this.DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyDecimalSeparator
        {
            get
            {
                return this.DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_CurrencyDecimalPlaces
        {
            get
            {
                return this.DataDefinition.ParameterFields[3];
            }
        }
    }
}

namespace Renrenex.Rapid.Reports.Print
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    /// <summary>
    /// Factory for PrtGenericDocModernLine used through ICachedReport. Every getter returns a
    /// constant and every setter discards its value.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedPrtGenericDocModernLine : System.ComponentModel.Component, ICachedReport
    {
        
        public CachedPrtGenericDocModernLine()
        {
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // The empty setter means IsCacheable can only change through an override, since the
            // property is virtual.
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
                // Always false, so this factory reports that database logon info is not shared.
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
                // Uses the shared default from CachedReportConstants, not a per-report value.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // Each call returns a new report object that carries this component's Site.
            return new PrtGenericDocModernLine() {Site = this.Site};
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null is returned for every request, so no customised cache key is ever supplied.
            string key = null;
            return key;
        }
    }
}
