/*
 * Typed wrapper around the ProductCustomer.rpt Crystal report. ResourceName names the report
 * definition to load and ignores assignments. Each Section property returns the ReportDefinition
 * section at a fixed position, and each Parameter_ property returns the DataDefinition parameter
 * field at a fixed position. These positions must match the order of sections and parameters in
 * the .rpt file: if sections or parameters are added or reordered in the designer, the getters
 * below must be renumbered too.
 */
using System.ComponentModel;

using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace Renrenex.Rapid.Reports
{
	public class ProductCustomer : ReportClass 
	{
		public ProductCustomer()
		{
		}

		/// <summary>
		/// ReportClass uses this name to find the report definition; the empty setter keeps it from
		/// being pointed at another resource.
		/// </summary>
		public override string ResourceName
		{
            get { return "ProductCustomer.rpt"; }
            set { /* do nothing */ }
        }

        /// <summary>
        /// Each getter goes back to ReportDefinition on every call, so no section reference is
        /// held; Section1 is position 0.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
		{
            get { return this.ReportDefinition.Sections[0]; }
		}
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2
        {
            get { return this.ReportDefinition.Sections[1]; }
        }
        
        /// <summary>
        /// The group headers sit at 2 and 3 while the footers come back in reverse, group 2 at 5
        /// and group 1 at 6, as nested groups close inner first.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get { return this.ReportDefinition.Sections[2]; }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection2
        {
            get { return this.ReportDefinition.Sections[3]; }
        }
        
        /// <summary>
        /// Section3 at position 4 lies between the two group headers and the two group footers.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get { return this.ReportDefinition.Sections[4]; }
        }
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection2
        {
            get { return this.ReportDefinition.Sections[5]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get { return this.ReportDefinition.Sections[6]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get { return this.ReportDefinition.Sections[7]; }
        }

        /// <summary>
        /// ReportFooterTextSection is at 8 and Section5 closes the list at 9, so ten sections, 0 to
        /// 9, are expected.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterTextSection
        {
            get { return this.ReportDefinition.Sections[8]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5
        {
            get { return this.ReportDefinition.Sections[9]; }
        }



        /// <summary>
        /// Parameters are taken by position in the same way: GroupBy is 0, and the six currency
        /// formatting parameters follow at 1 to 6.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_GroupBy
        {
            get { return this.DataDefinition.ParameterFields[0]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyThousandsSeparator
        {
            get { return this.DataDefinition.ParameterFields[1]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencySymbol
        {
            get { return this.DataDefinition.ParameterFields[2]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyDecimalSeparator
        {
            get { return this.DataDefinition.ParameterFields[3]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyDecimalPlaces
        {
            get { return this.DataDefinition.ParameterFields[4]; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyPositionType
        {
            get { return this.DataDefinition.ParameterFields[5]; }
        }

        /// <summary>
        /// Last mapped parameter, at 6; a parameter inserted earlier in the report would shift this
        /// and every following index.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyNegativeType
        {
            get { return this.DataDefinition.ParameterFields[6]; }
        }

	}
}
