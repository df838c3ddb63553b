/*
 * Wraps the InventoryByLocation Crystal Reports layout as a typed ReportClass loaded from the
 * embedded InventoryByLocation.rpt. It exposes ten sections and seven parameter fields through
 * properties that read the definition by fixed position. CachedInventoryByLocation lets the
 * Crystal cache create new instances on demand, passing along its Site. Since every property is a
 * hard-coded index, any change to section or parameter order in the .rpt must be matched here, or
 * properties silently return the wrong section or parameter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Reports
{
	/// <summary>
	/// Summary description for InventoryByLocation.
	/// </summary>
	public class InventoryByLocation : ReportClass
	{
		/// <summary>
		/// Empty; the ReportClass base loads the layout named by ResourceName.
		/// </summary>
		public InventoryByLocation ()
		{
		}

		// Section Report Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			// Index 0 is the first section of the layout; each following property advances by one.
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
			// Two nested groups: headers at 2 and 3, Section3 at 4, footers closing in reverse at
			// 5 and 6.
			get { return ((ReportDocument)this).ReportDefinition.Sections[2]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection2
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[3]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[4]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection2
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[5]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[6]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			// This layout has one more section than BackOrder: Section4 at 7 comes before the
			// footer text at 8, which pushes Section5 to index 9.
			get { return ((ReportDocument)this).ReportDefinition.Sections[7]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section ReportFooterTextSection
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[8]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[9]; }
		}

		// Parameter Fields Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_GroupBy
		{
			// GroupBy is parameter 0; the currency formatting parameters fill 1 through 6.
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
		public IParameterField Parameter_CurrencyNegativeType
		{
			// Here NegativeType is at 5 and PositionType at 6, the reverse of BackOrder and
			// SalesByProductSummary, so a caller setting these by index needs this report's order.
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[5]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_CurrencyPositionType
		{
			get { return ((ReportDocument)this).DataDefinition.ParameterFields[6]; }
		}

		public override string ResourceName
		{
			// Any assigned value is dropped, so the report always resolves to
			// InventoryByLocation.rpt.
			get { return "InventoryByLocation.rpt"; }
			set {}
		}
	}

	/// <summary>
	/// Summary description for CachedInventoryByLocation.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedInventoryByLocation : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedInventoryByLocation ()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			// Cacheable in every case; the setter does nothing.
			get { return true; }
			set {}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			// Always false; assignments have no effect.
			get { return false; }
			set {}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut
		{
			// Takes the library's default timeout rather than a report-specific one.
			get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport ()
		{
            // Each call produces a new InventoryByLocation instance.
            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new InventoryByLocation();
			// The report inherits the component's Site, so it lives in the same container.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey (CrystalDecisions.Shared.RequestContext request)
		{
			// Null means no customized cache key is provided for the request.
			string key = null;
			
			return key;
		}
	}
}
