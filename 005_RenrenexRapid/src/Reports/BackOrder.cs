/*
 * Wraps the BackOrder Crystal Reports layout as a typed ReportClass whose ResourceName names the
 * embedded BackOrder.rpt. Its nine sections and seven parameter fields are exposed as properties
 * that index the loaded definition by position. CachedBackOrder plugs the report into the Crystal
 * report cache: each CreateReport call builds a new BackOrder and hands it the component's Site.
 * Every accessor uses a fixed index, so adding, removing or reordering sections or parameters in
 * the .rpt shifts which object each property returns, and the indexes must be kept in step with
 * the layout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace Renrenex.Rapid.Reports
{
	/// <summary>
	/// Summary description for BackOrder.
	/// </summary>
	public class BackOrder : ReportClass
	{
		/// <summary>
		/// Does no work itself; the layout is loaded by the ReportClass base from the resource
		/// named by ResourceName.
		/// </summary>
		public BackOrder ()
		{
		}

		// Section Report Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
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
			// Group headers sit at indexes 2 and 3 and their footers at 5 and 6 in reverse order,
			// so group 2 nests inside group 1 with Section3 at 4 between them.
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
		public Section ReportFooterTextSection
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[7]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get { return ((ReportDocument)this).ReportDefinition.Sections[8]; }
		}

		// Parameter Fields Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IParameterField Parameter_GroupBy
		{
			// Parameters are positional too: GroupBy is field 0, and the currency formatting
			// values follow at 1 through 6.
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
			// In this report PositionType is at 5 and NegativeType at 6; InventoryByLocation holds
			// these two in the opposite order, so code filling them by index must not assume one
			// layout for all reports.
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
			// The setter discards any value, so the report always loads BackOrder.rpt.
			get { return "BackOrder.rpt"; }
			set {}
		}
	}

	/// <summary>
	/// Summary description for CachedBackOrder.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedBackOrder : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedBackOrder ()
		{
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			// Always reports itself as cacheable; assignments are ignored.
			get { return true; }
			set {}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Fixed at false and, like the other cache settings here, cannot be changed by
			// assignment.
			get { return false; }
			set {}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual TimeSpan CacheTimeOut
		{
			// Uses the library's default cache timeout.
			get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport ()
		{
            // Builds a fresh BackOrder on each call rather than reusing one.
            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = new BackOrder();
			// Copies this component's Site so the report joins the same container as the
			// component.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey (CrystalDecisions.Shared.RequestContext request)
		{
			// Returns null, so no custom cache key is offered for any request.
			string key = null;
			
			return key;
		}
	}
}
