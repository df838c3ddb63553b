/*
 * A strongly typed Crystal report class over the embedded resource "POStatus.rpt". Its properties
 * name the report's sections and parameter fields by their position, so each name is only as right
 * as the order in the report file. Reordering or removing a section or parameter in the designer
 * shifts what each property returns, or makes the index fall outside the collection.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace Renrenex.Rapid.Reports {
    public class POStatus : ReportClass {

        #region public properties
        public POStatus() {
        }

        /// <summary>
        /// The setter ignores its value, so the report always loads the same embedded resource.
        /// </summary>
        public override string ResourceName {
            get { return "POStatus.rpt"; }
            set { } // Do nothing
        }

        #region Report Sections
            /// <summary>
            /// Sections 0 to 7 follow the file's order: two leading sections, a group header, a
            /// detail-position section, a group footer, another section, the report footer text,
            /// and a last section.
            /// </summary>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section Section1 {
                get {
                    return ReportDefinition.Sections[0];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section Section2 {
                get {
                    return ReportDefinition.Sections[1];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section GroupHeaderSection1 {
                // Index 2 is assumed to be the group header. If a group is added or removed in the
                // designer, this index and every later one move.
                get {
                    return ReportDefinition.Sections[2];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section Section3 {
                get {
                    return ReportDefinition.Sections[3];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section GroupFooterSection1 {
                get {
                    return ReportDefinition.Sections[4];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section Section4 {
                get {
                    return ReportDefinition.Sections[5];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section ReportFooterTextSection {
                get {
                    // The footer text section sits at index 6 and the last section at index 7, so
                    // the report must keep at least eight sections.
                    return ReportDefinition.Sections[6];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public Section Section5 {
                get {
                    return ReportDefinition.Sections[7];
                }
            }
        #endregion

        #region Sub Reports

        #endregion

        #region Parameters Fields
            /// <summary>
            /// Parameters are taken by index from DataDefinition.ParameterFields. A caller setting
            /// values must treat index 0 as the grouping choice and indexes 1 to 6 as the currency
            /// formatting settings.
            /// </summary>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public IParameterField Parameter_GroupBy {
                get {
                    return DataDefinition.ParameterFields[0];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public IParameterField Parameter_CurrencyNegativeType {
                get {
                    // Indexes 1 to 3 cover how negative amounts are shown, where the symbol goes,
                    // and the number of decimal places.
                    return DataDefinition.ParameterFields[1];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public IParameterField Parameter_CurrencyPositionType {
                get {
                    return DataDefinition.ParameterFields[2];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public IParameterField Parameter_CurrencyDecimalPlaces {
                get {
                    return DataDefinition.ParameterFields[3];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public IParameterField Parameter_CurrencyDecimalSeparator {
                get {
                    // Indexes 4 and 5 are the decimal and thousands separators. They only take
                    // effect if the report's formulas read them.
                    return DataDefinition.ParameterFields[4];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public IParameterField Parameter_CurrencyThousandsSeparator {
                get {
                    return DataDefinition.ParameterFields[5];
                }
            }

            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public IParameterField Parameter_CurrencySymbol {
                get {
                    // The currency symbol is the last parameter, so the report must define at
                    // least seven parameter fields.
                    return DataDefinition.ParameterFields[6];
                }
            }
        #endregion
        #endregion
    }
}
