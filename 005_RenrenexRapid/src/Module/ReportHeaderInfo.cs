/*
 * Represents one row of report header data read from a data reader. It exposes the address as two
 * display lines: the first is Address1 as stored, and the second joins the remaining address parts
 * with fixed separators, skipping empty ones.
 */
using System;
using System.Text;
using System.Transactions;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class ReportHeaderInfo: GenReportHeaderInfo 
  {
    protected static ReportHeaderInfo securityInstance;
    public static ReportHeaderInfo SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportHeaderInfo(); 
            return securityInstance; }
    }
    
    #region Constructor
    internal static ReportHeaderInfo NewReportHeaderInfo()
    {
      return new ReportHeaderInfo();
    }

    internal static ReportHeaderInfo GetReportHeaderInfo(NullableDataReader dr)
    {
      return new ReportHeaderInfo(dr);
    }
    
    protected ReportHeaderInfo()
    {
    }

    protected ReportHeaderInfo (NullableDataReader dr) : base(dr)
    {
    }
    #endregion
    
    public string FormattedAddress1 { get { return this.Address1; } }
    public string FormattedAddress2
    {
      get
      {
        StringBuilder UiStr = new StringBuilder();
        // Each non-empty part is followed by its separator, and empty or null parts are skipped
        // along with their separator. Address2 "Suite 5", City "Springfield", an empty State,
        // Country "US" and PostalCode "12345" give "Suite 5  Springfield, US  12345". If
        // PostalCode is empty, trailing spaces remain.
        UiStr.Append(this.IsEmpty(this.Address2) ? "" : this.Address2 + "  ");
        UiStr.Append(this.IsEmpty(this.City) ? "" : this.City + ", ");
        UiStr.Append(this.IsEmpty(this.State) ? "" : this.State + "  ");
        UiStr.Append(this.IsEmpty(this.Country) ? "" : this.Country + "  ");
        UiStr.Append(this.IsEmpty(this.PostalCode) ? "" : this.PostalCode);
        return UiStr.ToString();
      }
    }

    /// <summary>
    /// Only null or zero-length strings count as empty. A string of spaces is printed along with
    /// its separator.
    /// </summary>
    private bool IsEmpty(string s) { return ((s == null) || (s == string.Empty)); }
  }
}
