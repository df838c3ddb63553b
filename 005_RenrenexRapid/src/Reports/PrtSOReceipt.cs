/*
 * Wraps the embedded PrtSOReceipt.rpt Crystal Reports layout in a typed ReportClass, naming its
 * six sections and eight parameter fields by position. The parameters are two sets of the same
 * four currency formatting values, and the second set carries the PrtSOReceiptLinerpt_ prefix.
 * CachedPrtSOReceipt builds new PrtSOReceipt instances through ICachedReport, with fixed caching
 * settings whose setters do nothing. Each accessor depends on the .rpt keeping this section and
 * parameter order.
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
	/// Summary description for PrtSOReceipt.
	///</summary>
	public class PrtSOReceipt : ReportClass
	{
	   public PrtSOReceipt()
	   {
	   }

	   public override string ResourceName
	   {
	       get
	       {
	           // Fixed resource name; assignments through the setter are discarded.
	           return "PrtSOReceipt.rpt";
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
	            // Index 0; Section1 to Section3 take positions 0 to 2, followed by two report
	            // footer sections at 3 and 4.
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
	    public Section Section3
	    {
	        get
	        {
	            return this.ReportDefinition.Sections[2];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section ReportFooterSection1
	    {
	        get
	        {
	            return this.ReportDefinition.Sections[3];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section ReportFooterSection2
	    {
	        get
	        {
	            return this.ReportDefinition.Sections[4];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public Section Section5
	    {
	        get
	        {
	            // Position 5, the last section; the name skips Section4, but the index follows
	            // directly after ReportFooterSection2 at 4.
	            return this.ReportDefinition.Sections[5];
	        }
	    }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyThousandsSeparator
	   {
	       get
	       {
	           // Positions 0 to 3 hold the first set of currency parameters: thousands separator,
	           // symbol, decimal separator and decimal places.
	           return this.DataDefinition.ParameterFields[0];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencySymbol
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[1];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyDecimalSeparator
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[2];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_CurrencyDecimalPlaces
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[3];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_PrtSOReceiptLinerpt_CurrencyThousandsSeparator
	   {
	       get
	       {
	           // Positions 4 to 7 repeat the same four settings in the same order under the
	           // prefix, so each prefixed index is the plain one plus 4, e.g. CurrencySymbol is 1
	           // and its prefixed twin is 5.
	           return this.DataDefinition.ParameterFields[4];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_PrtSOReceiptLinerpt_CurrencySymbol
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[5];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_PrtSOReceiptLinerpt_CurrencyDecimalSeparator
	   {
	       get
	       {
	           return this.DataDefinition.ParameterFields[6];
	       }
	   }

	    [Browsable(false)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	   public IParameterField Parameter_PrtSOReceiptLinerpt_CurrencyDecimalPlaces
	   {
	       get
	       {
	           // Position 7, the last of the eight parameter fields.
	           return this.DataDefinition.ParameterFields[7];
	       }
	   }

	    }

	    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	    public class CachedPrtSOReceipt : System.ComponentModel.Component, ICachedReport
	    {
	       public CachedPrtSOReceipt()
	       {
	       }

	       [Browsable(false)]
	       [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	       public virtual bool IsCacheable
	        {
	            get
	            {
	                // Always cacheable; the setter ignores its value.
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
	                // Always false; assigning ShareDBLogonInfo changes nothing.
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
	                // Shared default timeout from CachedReportConstants; the setter ignores its
	                // value.
	                return CachedReportConstants.DEFAULT_TIMEOUT;
	          }
	            set
	            {
	          }
	        }

	       public virtual ReportDocument CreateReport()
	        {
	          // Creates a fresh PrtSOReceipt on each call and hands it this component's Site.
	          PrtSOReceipt rpt = new PrtSOReceipt();
	            rpt.Site = this.Site;
	            return rpt;
	        }

	        public virtual string GetCustomizedCacheKey(RequestContext request)
	        {
	            // Null for every request, so no request-specific part is added to the cache key.
	            string key = null;
	          return key;
	        }

	}

}
