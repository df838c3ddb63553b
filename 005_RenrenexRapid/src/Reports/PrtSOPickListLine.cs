/*
 * Typed wrapper for the PrtSOPickListLine Crystal report. Besides the resource name, it also
 * overrides NewGenerator and FullResourceName with constants. It exposes seven sections, including
 * one group header and one group footer, plus four currency parameters. Every section and
 * parameter is fetched by fixed index, so the accessors depend on the .rpt layout order.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;	
using CrystalDecisions.ReportSource;

namespace Renrenex.Rapid.Reports
{
	/// <summary>
	/// Summary description for PrtSOPickListLine.
	/// </summary>
	public class PrtSOPickListLine : ReportClass
	{
		public PrtSOPickListLine()
		{}
		
		public override string ResourceName
		{
			// Short resource name; the setter discards assignments.
			get { return "PrtSOPickListLine.rpt"; }
			set	{	}
		}
	
	
		public override bool NewGenerator
		{
			// Always true; assignments have no effect.
			get { return true; }
			set	{	}
		}
	
	
		public override string FullResourceName
		{
			// Namespace-qualified form of ResourceName; it must change together with the namespace
			// or the file name.
			get { return "Renrenex.Rapid.Reports.PrtSOPickListLine.rpt"; }
			set	{	}
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1 
		{
			// Section indices run 0 through 6 and are read from ReportDefinition on each access.
			get { return ReportDefinition.Sections[0]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2 
		{
			get { return ReportDefinition.Sections[1]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 
		{
			// The group header at index 2 comes before Section3, and the matching group footer at
			// index 4 comes after it.
			get { return ReportDefinition.Sections[2]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3 
		{
			get { return ReportDefinition.Sections[3]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 
		{
			get { return ReportDefinition.Sections[4]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4 
		{
			// Section4 is at index 5, not 3, because the group sections shift the numbering.
			get { return ReportDefinition.Sections[5]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5 
		{
			get { return ReportDefinition.Sections[6]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyThousandsSeparator
		{
			// The currency parameters are numbered from 0 here, as in PrtSOBoxOuterLabel.
			get { return DataDefinition.ParameterFields[0]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencySymbol
		{
			get { return DataDefinition.ParameterFields[1]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyDecimalSeparator
		{
			get { return DataDefinition.ParameterFields[2]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyDecimalPlaces
		{
			// Fourth and last parameter, so the report must define at least four parameter fields.
			get { return DataDefinition.ParameterFields[3]; }
		}
	}
}
