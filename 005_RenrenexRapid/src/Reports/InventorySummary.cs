/*
 * Wraps the embedded InventorySummary.rpt Crystal Reports layout in a typed ReportClass, giving
 * named access to its eight sections and seven parameter fields by position.
 * CachedInventorySummary is the ICachedReport companion that builds fresh InventorySummary
 * instances. It always reports itself cacheable, with the default timeout and unshared logon info,
 * and it ignores every setter. Because each accessor reads a fixed index, the names only hold
 * while the .rpt keeps its sections and parameters in this order.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;


namespace Renrenex.Rapid.Reports
{
	///<summary>
	/// Summary description for InventorySummary.
	///</summary>
	public class InventorySummary : ReportClass
	{
	   public InventorySummary()
	   {
	   }

	   public override string ResourceName
	   {
	       get
	       {
	           // The layout is always loaded from this fixed resource name; the setter below
	           // discards any assigned value.
	           return "InventorySummary.rpt";
	       }
	       set
	       {
	           // do nothing...
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section Section1
	    {
	        get
	        {
	            // Index 0 in the .rpt's section order; reordering sections in the designer changes
	            // what this and the following accessors return.
	            return this.ReportDefinition.Sections[0];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section Section2
	    {
	        get
	        {
	            return this.ReportDefinition.Sections[1];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section GroupHeaderSection1
	    {
	        get
	        {
	            // Position 2, between Section2 and Section3, so the plain Section names do not
	            // match their indexes from here on.
	            return this.ReportDefinition.Sections[2];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section Section3
	    {
	        get
	        {
	            return this.ReportDefinition.Sections[3];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section GroupFooterSection1
	    {
	        get
	        {
	            // Position 4, paired with the group header at position 2.
	            return this.ReportDefinition.Sections[4];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section Section4
	    {
	        get
	        {
	            return this.ReportDefinition.Sections[5];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section ReportFooterTextSection
	    {
	        get
	        {
	            return this.ReportDefinition.Sections[6];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section Section5
	    {
	        get
	        {
	            // Position 7, the last of the eight sections mapped here.
	            return this.ReportDefinition.Sections[7];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_GroupBy
	   {
	       get
	       {
	           // Parameter fields are read by index: GroupBy is position 0, followed by six
	           // currency formatting parameters at 1 through 6.
	           return this.DataDefinition.ParameterFields[0];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyThousandsSeparator
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[1];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencySymbol
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[2];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyDecimalSeparator
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[3];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyDecimalPlaces
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[4];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyPositionType
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[5];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyNegativeType
	   {
	       get
	       {
	           // Position 6, the last of the seven parameter fields exposed.
	           return this.DataDefinition.ParameterFields[6];
	       }
	   }

	    }

	    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	    public class CachedInventorySummary : System.ComponentModel.Component, ICachedReport
	    {
	       public CachedInventorySummary()
	       {
	       }

	       [Browsable(false)]
	       [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	       public virtual bool IsCacheable
	        {
	            get
	            {
	                // Caching is always on; assigning IsCacheable has no effect.
	                return true;
	          }
	            set
	            {
	          }
	        }

	       [Browsable(false)]
	       [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	       public virtual bool ShareDBLogonInfo
	        {
	            get
	            {
	                // Always false whatever is assigned, since the setter ignores its value.
	                return false;
	          }
	            set
	            {
	          }
	        }

	       [Browsable(false)]
	       [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	       public virtual System.TimeSpan CacheTimeOut
	        {
	            get
	            {
	                // Uses the shared default timeout; setting CacheTimeOut is ignored.
	                return CachedReportConstants.DEFAULT_TIMEOUT;
	          }
	            set
	            {
	          }
	        }

	       public virtual ReportDocument CreateReport()
	        {
	          // A new InventorySummary on each call; copying Site gives it this component's
	          // container site.
	          InventorySummary rpt = new InventorySummary();
	            rpt.Site = this.Site;
	            return rpt;
	        }

	        public virtual string GetCustomizedCacheKey(RequestContext request)
	        {
	            // Returns null for every request, so no request-specific cache key is supplied.
	            string key = null;
	          return key;
	        }

	}

}
