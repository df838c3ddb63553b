/*
 * Typed wrapper for the PrtSOBoxOuterLabel Crystal report. It fixes the resource name and exposes
 * six sections and four currency parameters by fixed position, so each accessor depends on the
 * .rpt keeping that order.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace Renrenex.Rapid.Reports
{
	/// <summary>
	/// Summary description for PrtSOBoxOuterLabel.
	/// </summary>
	public class PrtSOBoxOuterLabel : ReportClass
	{
		public PrtSOBoxOuterLabel()
		{}
		
		public override string ResourceName
		{
			// Constant resource name; any value assigned is discarded by the empty setter.
			get { return "PrtSOBoxOuterLabel.rpt"; }
			set	{	}
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1 
		{
			// Each call reads ReportDefinition.Sections afresh; indices here run 0 through 5.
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
		public CrystalDecisions.CrystalReports.Engine.Section Section3 
		{
			get { return ReportDefinition.Sections[2]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1 
		{
			// The two report footer sections sit at indices 3 and 4, ahead of Section5 at index 5.
			get { return ReportDefinition.Sections[3]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2 
		{
			get { return ReportDefinition.Sections[4]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5 
		{
			// Highest section index in this report; the .rpt needs at least six sections for this
			// accessor.
			get { return ReportDefinition.Sections[5]; }
		}
	
	
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_CurrencyThousandsSeparator
		{
			// The currency parameters begin at index 0 here, because this report has no leading
			// GroupBy parameter as PriceList does.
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
			// Last of the four parameter accessors, at index 3.
			get { return DataDefinition.ParameterFields[3]; }
		}
	}
}
