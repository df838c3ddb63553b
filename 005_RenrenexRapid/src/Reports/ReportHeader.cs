/*
 * Wraps the ReportHeader.rpt Crystal report in a typed class that exposes five sections by fixed
 * index. Besides the short resource name, it overrides NewGenerator and FullResourceName with
 * constant values. It has no cached companion component and no parameter accessors.
 */
namespace Renrenex.Rapid.Reports
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.ComponentModel;

    public class ReportHeader : ReportClass
    {
        public ReportHeader()
        {
        }

        public override string ResourceName
        {
            get => 
                "ReportHeader.rpt";
            set
            {
            }
        }

        /// <summary>
        /// Always returns true, and the setter discards any assigned value.
        /// </summary>
        public override bool NewGenerator
        {
            get => 
                true;
            set
            {
            }
        }

        /// <summary>
        /// The namespace is prefixed to ReportHeader.rpt, giving the fully qualified name of the
        /// embedded report resource. If the resource name changes, this constant must change with
        /// it.
        /// </summary>
        public override string FullResourceName
        {
            get => 
                "Renrenex.Rapid.Reports.ReportHeader.rpt";
            set
            {
            }
        }

        /// <summary>
        /// Section1 through Section5 read indices 0 through 4 of ReportDefinition.Sections, so they
        /// depend on the .rpt keeping its section order.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section1 =>
            ReportDefinition.Sections[0];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 =>
            ReportDefinition.Sections[1];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 =>
            ReportDefinition.Sections[2];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Section Section4 =>
            ReportDefinition.Sections[3];

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 =>
            ReportDefinition.Sections[4];
    }
}
