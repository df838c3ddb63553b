/*
 * Typed wrapper over the Crystal Reports resource SalesOrderPayment.rpt that exposes the report's
 * eight sections and seven parameter fields by position. Each property therefore depends on the
 * order in the report definition and fails if that index is missing. The designer attributes keep
 * these properties out of the property grid and out of designer-generated code.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;


namespace Renrenex.Rapid.Reports
{
    public class SalesOrderPayment : ReportClass
    {
        /// <summary>
        /// Nothing to set up; the ReportClass base loads the definition named by ResourceName.
        /// </summary>
        public SalesOrderPayment()
        {
        }

        /// <summary>
        /// The resource name is fixed, and the setter discards any value, so the report always
        /// loads SalesOrderPayment.rpt.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "SalesOrderPayment.rpt";
            }
            set
            {
                // do nothing
            }
        }
  
        
        /// <summary>
        /// Sections follow definition order: indexes 0 to 7 map to Section1, Section2,
        /// GroupHeaderSection1, Section3, GroupFooterSection1, Section4, ReportFooterTextSection
        /// and Section5.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1
        {
            get
            {
                return ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section3
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1
        {
            get
            {
                return ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// The footer text section is index 6, one before the last section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterTextSection
        {
            get
            {
                return ReportDefinition.Sections[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }
        
        /// <summary>
        /// Parameter fields are positional too: GroupBy is 0, and the six currency formatting
        /// fields follow at 1 to 6, so reordering parameters in the report would shift what each
        /// property returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_GroupBy
        {
            get
            {
               return  DataDefinition.ParameterFields[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_CurrencyThousandsSeparator
        {
            get
            {
               return  DataDefinition.ParameterFields[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencySymbol
        {
            get
            {
               return  DataDefinition.ParameterFields[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_CurrencyDecimalSeparator
        {
            get
            {
               return  DataDefinition.ParameterFields[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyDecimalPlaces
        {
            get
            {
               return  DataDefinition.ParameterFields[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_CurrencyPositionType
        {
            // Index 5 is the currency position type, just before the negative type at index 6.
            get
            {
               return  DataDefinition.ParameterFields[5];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParameterField Parameter_CurrencyNegativeType
        {
            get
            {
               return  DataDefinition.ParameterFields[6];
            }
        }
    }
}
