/*
 * Wraps the SalesByProductSummary Crystal Reports layout as a typed ReportClass loaded from the
 * embedded SalesByProductSummary.rpt. It exposes eight sections and seven parameter fields, each
 * read from the definition by fixed position. CachedSalesByProductSummary supplies the Crystal
 * cache with a new report for each CreateReport call, carrying over the component's Site. The
 * section and parameter indexes must be kept in step with the .rpt layout, since reordering it
 * changes what each property returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Reports
{
	/// <summary>
	/// Summary description for SalesByProductSummary.
	/// </summary>
	public class SalesByProductSummary : ReportClass
	{
		/// <summary>
		/// Empty; loading is left to the ReportClass base via ResourceName.
		/// </summary>
		public SalesByProductSummary ()
		{
		}

		// Section Report Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			// Sections are read by position starting at 0.
			get { return ((ReportDocument)this).ReportDefinition.Sections[0]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[1]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			// This layout has a single group: header at 2, Section3 at 3, footer at 4, so the
			// later sections sit one index lower than in the two-group reports.
			get { return ((ReportDocument)this).ReportDefinition.Sections[2]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[3]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[4]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[5]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterTextSection
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[6]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[7]; }
		}

		// Parameter Fields Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_GroupBy
		{
			// GroupBy is parameter 0, followed by the currency formatting parameters at 1 through
			// 6.
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[0]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencyThousandsSeparator
		{
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[1]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencySymbol
		{
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[2]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencyDecimalSeparator
		{
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[3]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencyDecimalPlaces
		{
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[4]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencyPositionType
		{
			// PositionType at 5 and NegativeType at 6 match BackOrder's order.
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[5]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencyNegativeType
		{
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[6]; }
		}

		public override string ResourceName
		{
			// The setter ignores its value, so the resource is always SalesByProductSummary.rpt.
			get { return "SalesByProductSummary.rpt"; }
			set {}
		}
	}

	/// <summary>
	/// Summary description for CachedSalesByProductSummary.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedSalesByProductSummary : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedSalesByProductSummary ()
		{
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			// Always true; assignments are ignored.
			get { return true; }
			set {}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			// Always false, whatever is assigned.
			get { return false; }
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// Uses the library's default timeout.
			get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport ()
		{
            // A new SalesByProductSummary is built on every call.
            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new SalesByProductSummary();
			// Passing the Site places the report in the same container as this component.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey (CrystalDecisions.Shared.RequestContext request)
		{
			// Null is returned for every request, so no custom key is supplied.
			string key = null;
			
			return key;
		}
	}
}
