/*
 * Typed wrapper for the PriceList Crystal report. The report layout is identified by a fixed
 * resource name. Each accessor fetches a section or parameter field by fixed position, so the
 * accessors stay correct only while the .rpt keeps the same order of sections and parameters; if a
 * section or parameter is reordered, an accessor returns the wrong item without any error.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Renrenex.Rapid.Reports
{
	/// <summary>
	/// Summary description for PriceList.
	/// </summary>
	public class PriceList : ReportClass
	{
		public PriceList()
		{}
		
		public override string ResourceName
		{
			// Fixed name of the report resource; the setter ignores assignments, so the name
			// cannot be changed at run time.
			get { return "PriceList.rpt"; }
			set	{	}
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1 
		{
			// Sections are read on each access from ReportDefinition by index 0 through 4; nothing
			// is cached in this class.
			get { return ReportDefinition.Sections[0]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2 
		{
			get { return ReportDefinition.Sections[1]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3 
		{
			get { return ReportDefinition.Sections[2]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterTextSection 
		{
			// Occupies index 3, between Section3 and Section5; this class defines no Section4
			// accessor.
			get { return ReportDefinition.Sections[3]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5 
		{
			get { return ReportDefinition.Sections[4]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_GroupBy
		{
			// GroupBy is parameter 0, which puts the six currency parameters at 1 through 6. In
			// PrtSOBoxOuterLabel and PrtSOPickListLine, the currency parameters start at 0.
			get { return DataDefinition.ParameterFields[0]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyThousandsSeparator
		{
			get { return DataDefinition.ParameterFields[1]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencySymbol
		{
			get { return DataDefinition.ParameterFields[2]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyDecimalSeparator
		{
			// The currency parameters are only looked up here; their values are set wherever the
			// report is filled.
			get { return DataDefinition.ParameterFields[3]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyDecimalPlaces
		{
			get { return DataDefinition.ParameterFields[4]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyNegativeType
		{
			get { return DataDefinition.ParameterFields[5]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyPositionType
		{
			// Last parameter, at index 6, so the report must define at least seven parameter
			// fields for every accessor here to work.
			get { return DataDefinition.ParameterFields[6]; }
		}
	}
}
