/*
 * Represents one row of the inventory history report, built empty or from a data reader row. It
 * adds display text for the item name with its description and for the batch type, and it formats
 * the batch timestamp with both date and time.
 */
using System;
using System.Transactions;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class ReportInventoryHistory: GenReportInventoryHistory
  {
    protected static ReportInventoryHistory securityInstance;
    public static ReportInventoryHistory SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportInventoryHistory(); 
            return securityInstance; }
    }
    
    #region Constructor
    internal static ReportInventoryHistory NewReportInventoryHistory()
    {
      return new ReportInventoryHistory();
    }

    internal static ReportInventoryHistory GetReportInventoryHistory(NullableDataReader dr)
    {
      return new ReportInventoryHistory(dr);
    }
    
    protected ReportInventoryHistory()
    {
    }

    protected ReportInventoryHistory (NullableDataReader dr) : base(dr)
    {
    }
    #endregion
    
    public String ItemNameDescription { get { return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription); } }
    /// <summary>
    /// The stored batch type value is converted to display text through the enum helper.
    /// </summary>
    public string StrBatchType { get { return EnumInventoryBatchType.GetEnumDisplay(this.BatchType); } }

    /// <summary>
    /// Reads the backing field directly and formats it with both date and time, replacing the base
    /// text.
    /// </summary>
    public override string StrBatchDateTime { get { return StringUtil.GetFormattedDateAndTime(this._BatchDateTime); } }
  }
}
