namespace Renrenex.Rapid.Reports
{
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;


/// <summary>
/// Strongly typed wrapper over PrtSOInvoice.rpt, the layout of a printed sales invoice.
/// </summary>
public class PrtSOInvoice : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	public PrtSOInvoice() : 
			base()
	{
	}

	public override string ResourceName
	{
		set
		{
			// Do nothing
		}
		get
		{
			return ("PrtSOInvoice.rpt");
		}
	}
}
}
