/*
 * Computes how much of a product to reorder from its stock figures, which are loaded by the
 * generated base class. Availability is on-hand minus reserved, optionally plus on-order. The
 * shortfall against the reorder point is either rounded up to whole multiples of the reorder
 * quantity or, when no reorder quantity is set, used directly with a floor of zero.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using Renrenex.Rapid.Base;
  using Csla;

  [Serializable()]
  public class ProductsToReorder : GenProductsToReorder, IObjectWithItem
  {
    #region Inventory

    public decimal QuantityAvailable
    {
      get { return this.QuantityOnHand - this.QuantityReserved; }
    }

    public decimal QuantityAvailablePlusOrder
    {
      get { return this.QuantityOnHand - this.QuantityReserved + this.QuantityOnOrder; }
    }

    /// <summary>
    /// Example: reorder point 10, on hand 3, reserved 1, on order 4, reorder quantity 5. When
    /// on-order stock is counted, the shortfall is 4, giving 0.8 multiples, which is raised to 1,
    /// so the result is 5. When it is not counted, the shortfall is 8, giving 1.6 multiples,
    /// rounded up to 2, so the result is 10.
    /// </summary>
    public decimal ReorderQuantityThisTime(bool subtractQuantityOnOrder)
    {
      if(!Util.IsEmpty(this.ReorderQuantity))
      {
        return GetQtyInMultiplesOfReorderQuantity(subtractQuantityOnOrder);
      }
      else
      {
        return GetQtyToReorderPoint(subtractQuantityOnOrder);
      }
    }

    private decimal GetQtyInMultiplesOfReorderQuantity(bool subtractQuantityOnOrder)
    {
      // The division runs in double so Math.Ceiling can round it up to whole multiples.
      double qty = (double)BaseReorderQty(subtractQuantityOnOrder) / (double)this.ReorderQuantity.Value;

      // At least one multiple is ordered even when stock already meets the reorder point (a
      // shortfall of zero or less).
      if(qty < 1)
        qty = 1;

      return (decimal)Math.Ceiling(qty) * this.ReorderQuantity.Value;
    }

    private decimal GetQtyToReorderPoint(bool subtractQuantityOnOrder)
    {
      decimal qty = BaseReorderQty(subtractQuantityOnOrder);

      // Without a reorder quantity, a surplus gives 0 rather than a negative amount.
      return qty < 0 ? 0 : qty;
    }

    private decimal BaseReorderQty(bool subtractQuantityOnOrder)
    {
      if(subtractQuantityOnOrder)
        return (this.ReorderPoint ?? 0) - this.QuantityAvailablePlusOrder;
      else
        return (this.ReorderPoint ?? 0) - this.QuantityAvailable;
    }

    #endregion

    #region SecurityInstance
    protected static ProductsToReorder securityInstance = null;

    public static ProductsToReorder SecurityInstance
    {
      get
      {
        if(securityInstance == null)
          securityInstance = new ProductsToReorder();
        return securityInstance;
      }
    }

    #endregion

    #region Constructors
    internal static ProductsToReorder NewProductsToReorder()
    {
      return new ProductsToReorder();
    }

    internal static ProductsToReorder GetProductsToReorder(NullableDataReader dr)
    {
      return new ProductsToReorder(dr);
    }

    protected ProductsToReorder() : base()
    { }

    /// <summary>
    /// Loads a <see cref="ProductsToReorder" /> object from the database.
    /// </summary>
    protected ProductsToReorder(NullableDataReader dr) : base(dr)
    { }
    #endregion
  }
}
