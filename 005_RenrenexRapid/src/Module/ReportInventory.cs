/*
 * Represents one row of the inventory report, built empty or from a data reader row. It adds a
 * single display property that combines the item's name and description.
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
  public class ReportInventory: GenReportInventory
  {
    protected static ReportInventory securityInstance;
    public static ReportInventory SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportInventory(); 
            return securityInstance; }
    }
    
    #region Constructor
    internal static ReportInventory NewReportInventory()
    {
      return new ReportInventory();
    }

    internal static ReportInventory GetReportInventory(NullableDataReader dr)
    {
      return new ReportInventory(dr);
    }
    
    protected ReportInventory()
    {
    }

    protected ReportInventory (NullableDataReader dr) : base(dr)
    {
    }
    #endregion
    
    /// <summary>
    /// Combining the name and description is left to the shared formatter, so the result matches
    /// other reports that use it.
    /// </summary>
    public String ItemNameDescription { get { return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription); } }
  }
}
