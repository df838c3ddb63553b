/*
 * Represents one row of the inventory-by-location report, built empty or from a data reader row.
 * Its only addition is a display property that combines the item name and description through the
 * shared formatter.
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
  public class ReportInventoryByLocation: GenReportInventoryByLocation
  {
    protected static ReportInventoryByLocation securityInstance;
    public static ReportInventoryByLocation SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportInventoryByLocation(); 
            return securityInstance; }
    }
    
    #region Constructor
    internal static ReportInventoryByLocation NewReportInventoryByLocation()
    {
      return new ReportInventoryByLocation();
    }

    internal static ReportInventoryByLocation GetReportInventoryByLocation(NullableDataReader dr)
    {
      return new ReportInventoryByLocation(dr);
    }
    
    protected ReportInventoryByLocation()
    {
    }

    /// <summary>
    /// All column reading is done by the base constructor from the reader's current row.
    /// </summary>
    protected ReportInventoryByLocation (NullableDataReader dr) : base(dr)
    {
    }
    #endregion
    
    public String ItemNameDescription { get { return StringUtil.GetItemNameDescription(this.ItemName, this.ItemDescription); } }
  }
}
