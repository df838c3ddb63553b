/*
 * Adds display-oriented properties to a cost log listing row whose columns are loaded by the
 * generated base class from a data reader. These properties turn the batch type into display text
 * and pair each average cost with its currency id.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using Renrenex.Rapid.Base;
  using Csla;

  [Serializable()]
  public class InventoryCostLogListingObject : GenInventoryCostLogListingObject{

    public InventoryCostLogListingObject()
    {
    }

    internal InventoryCostLogListingObject(NullableDataReader dr) : base(dr)
    {
    }
  
    public string StrBatchType
    {
      get
      {
        return EnumInventoryBatchType.GetEnumDisplay(this.BatchType);
      }
    }

    public CurrencyValue CurrencyAverageCostBefore
    {
      get
      {
        // Yields null when no cost was recorded, so a CurrencyValue is built only from a present
        // amount. Callers must handle null.
        if(this.AverageCostBefore == null) return null;
        else return new CurrencyValue(this.CurrencyIdBefore, this.AverageCostBefore.Value);
      }
    }

    public CurrencyValue CurrencyAverageCostAfter
    {
      get
      {
        if(this.AverageCostAfter == null) return null;
        else return new CurrencyValue(this.CurrencyIdAfter, this.AverageCostAfter.Value);
      }
    }
  }    
}
