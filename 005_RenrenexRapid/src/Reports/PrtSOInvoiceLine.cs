/*
 * Exposes the embedded layout PrtSOInvoiceLine.rpt as a typed Crystal Reports ReportClass, so
 * callers reach its seven sections and four parameter fields through named properties.
 * CachedPrtSOInvoiceLine.CreateReport builds it and copies its Site onto it. Unlike the purchase
 * order and credit note classes, it also pins NewGenerator and FullResourceName, and its layout
 * includes a group header and footer. Every accessor reads a fixed position, so those positions
 * must match the order stored in the .rpt file.
 */
namespace Renrenex.Rapid.Reports
{
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;


public class PrtSOInvoiceLine : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	public PrtSOInvoiceLine() : 
			base()
	{
	}

	/// <summary>
	/// This name and FullResourceName below both ignore their setters, so neither can be changed on
	/// an instance.
	/// </summary>
	public override string ResourceName
	{
		set
		{
			// Do nothing
		}
		get
		{
			return ("PrtSOInvoiceLine.rpt");
		}
	}

	/// <summary>
	/// NewGenerator is fixed at true; an assigned value is dropped, so the base class always reads
	/// true.
	/// </summary>
	public override bool NewGenerator
	{
		set
		{
			// Do nothing
		}
		get
		{
			return (true);
		}
	}

	/// <summary>
	/// Unlike ResourceName, this name puts the Renrenex.Rapid.Reports namespace in front of the
	/// file name.
	/// </summary>
	public override string FullResourceName
	{
		set
		{
			// Do nothing
		}
		get
		{
			return ("Renrenex.Rapid.Reports.PrtSOInvoiceLine.rpt");
		}
	}

	/// <summary>
	/// The attributes hide each accessor from the property grid and from designer code generation.
	/// Each section comes from ReportDefinition.Sections by index on every read.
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

	/// <summary>
	/// The group header is index 2 and the group footer is index 4. As a result, Section3 sits at
	/// index 3 and Section4 at index 5, and the numbers in the names do not match the collection
	/// order.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
	{
		get
		{
			return this.ReportDefinition.Sections[2];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section3
	{
		get
		{
			return this.ReportDefinition.Sections[3];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
	{
		get
		{
			return this.ReportDefinition.Sections[4];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section4
	{
		get
		{
			return this.ReportDefinition.Sections[5];
		}
	}

	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section5
	{
		get
		{
			return this.ReportDefinition.Sections[6];
		}
	}

	/// <summary>
	/// Only four parameter fields are mapped, indexes 0 to 3: the currency thousands separator,
	/// symbol, decimal separator and decimal places.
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
}

}
