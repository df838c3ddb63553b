/*
 * Exposes the embedded layout PrtSOCreditNote.rpt as a typed Crystal Reports ReportClass with
 * named accessors for six sections and eight parameter fields. CachedPrtSOCreditNote.CreateReport
 * builds it and passes its Site along. Its shape matches the purchase order report: the same
 * section order and the same two groups of currency parameters. Each accessor reads a fixed index,
 * so a change to the section or parameter order in the .rpt file silently changes what these
 * properties return.
 */
namespace Renrenex.Rapid.Reports
{
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;


public class PrtSOCreditNote : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	public PrtSOCreditNote() : 
			base()
	{
	}

	/// <summary>
	/// The setter discards any assigned value, so this instance always resolves
	/// PrtSOCreditNote.rpt.
	/// </summary>
	public override string ResourceName
	{
		set
		{
			// Do nothing
		}
		get
		{
			return ("PrtSOCreditNote.rpt");
		}
	}

	/// <summary>
	/// Attributes hide the accessor from the property grid and from designer code generation. The
	/// section is fetched from ReportDefinition.Sections by position on every read.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section1
	{
		get
		{
			return this.ReportDefinition.Sections[0];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section2
	{
		get
		{
			return this.ReportDefinition.Sections[1];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section3
	{
		get
		{
			return this.ReportDefinition.Sections[2];
		}
	}

	/// <summary>
	/// The footer sections are indexes 3 and 4, placed between Section3 and Section5, so property
	/// names and indexes do not line up numerically.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
	{
		get
		{
			return this.ReportDefinition.Sections[3];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
	{
		get
		{
			return this.ReportDefinition.Sections[4];
		}
	}

	/// <summary>
	/// The last mapped section is index 5, giving six sections, 0 through 5.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section5
	{
		get
		{
			return this.ReportDefinition.Sections[5];
		}
	}

	/// <summary>
	/// The first four parameter fields, indexes 0 to 3, are the currency thousands separator,
	/// symbol, decimal separator and decimal places, in that order.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_CurrencyThousandsSeparator
	{
		get
		{
			return this.DataDefinition.ParameterFields[0];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_CurrencySymbol
	{
		get
		{
			return this.DataDefinition.ParameterFields[1];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_CurrencyDecimalSeparator
	{
		get
		{
			return this.DataDefinition.ParameterFields[2];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_CurrencyDecimalPlaces
	{
		get
		{
			return this.DataDefinition.ParameterFields[3];
		}
	}

	/// <summary>
	/// Indexes 4 to 7 hold a second set of the same four currency values, named with the
	/// PrtSOCreditNoteLinerpt_ prefix. Each is its own field, and nothing here copies values
	/// between the two sets.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_PrtSOCreditNoteLinerpt_CurrencyThousandsSeparator
	{
		get
		{
			return this.DataDefinition.ParameterFields[4];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_PrtSOCreditNoteLinerpt_CurrencySymbol
	{
		get
		{
			return this.DataDefinition.ParameterFields[5];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_PrtSOCreditNoteLinerpt_CurrencyDecimalSeparator
	{
		get
		{
			return this.DataDefinition.ParameterFields[6];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.Shared.IParameterField Parameter_PrtSOCreditNoteLinerpt_CurrencyDecimalPlaces
	{
		get
		{
			return this.DataDefinition.ParameterFields[7];
		}
	}
}

}
