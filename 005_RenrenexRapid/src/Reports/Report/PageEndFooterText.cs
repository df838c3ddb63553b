/*
 * A typed Crystal Reports document whose layout is loaded from the embedded resource
 * Renrenex.Rapid.Reports.Report.PageEndFooterText.rpt. ResourceName, NewGenerator and
 * FullResourceName return fixed values, and their setters discard whatever is assigned. Section1
 * through Section5 expose ReportDefinition.Sections by position and are hidden from the designer
 * and the property grid.
 */
namespace Renrenex.Rapid.Reports.Report
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;

    public class PageEndFooterText : ReportClass
    {
        public PageEndFooterText()
        {
        }

        /// <summary>
        /// The short file name; FullResourceName adds the namespace in front of this same name.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "PageEndFooterText.rpt";
            }
            set
            {
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// The namespace-qualified name of the embedded layout file; assigning to this property has
        /// no effect.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Renrenex.Rapid.Reports.Report.PageEndFooterText.rpt";
            }
            set
            {
            }
        }

        /// <summary>
        /// Each SectionN reads the definition anew on every access, and its number is one higher
        /// than its index: Section1 is index 0 and Section5 is index 4.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
