/*
 * Item sublocation business object whose data handling lives in GenItemSublocation. It provides
 * factories for new and reader-loaded instances and a shared instance created on first use. A
 * public constructor lets callers build detached name-and-quantity entries.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using Renrenex.Rapid.Base;
  using Csla;
  
  [Serializable()]
  public class ItemSublocation : GenItemSublocation {

    #region SecurityInstance
    protected static ItemSublocation securityInstance = null;

    public static ItemSublocation SecurityInstance
    {
      get
      {
        if (securityInstance == null)
          securityInstance = new ItemSublocation();
        return securityInstance;
      }
    }

    #endregion

    #region Constructors
    internal static ItemSublocation NewItemSublocation()
    {
      return new ItemSublocation();
    }

    internal static ItemSublocation GetItemSublocation(NullableDataReader dr)
    {
      return new ItemSublocation(dr);
    }

    protected ItemSublocation() : base() 
    {}

    /// <summary>
    /// Loads a <see cref="ItemSublocation" /> object from the database.
    /// </summary>
    protected ItemSublocation(NullableDataReader dr) : base(dr) 
    {}
    #endregion
    
    /// <summary>
    /// Writes the base fields directly. ItemSublocationList uses this constructor to copy entries
    /// into its reordered result instead of reusing the fetched objects.
    /// </summary>
    public ItemSublocation(string sublocation, decimal quantity)
    {
    	this._Sublocation = sublocation;
    	this._Quantity = quantity;
    }
  }
}
