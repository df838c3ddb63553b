/*
 * Item location business object whose data handling lives in GenItemLocation. It adds factories
 * for a new instance and for one loaded from a reader, plus a shared instance created on first
 * use.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using Renrenex.Rapid.Base;
  using Csla;

  [Serializable()]
  public class ItemLocation : GenItemLocation {

    #region SecurityInstance
    /// <summary>
    /// Built lazily by SecurityInstance on first access and reused afterwards. It is a blank
    /// object, never loaded from the database.
    /// </summary>
    protected static ItemLocation securityInstance = null;

    public static ItemLocation SecurityInstance
    {
      get
      {
        if (securityInstance == null)
          securityInstance = new ItemLocation();
        return securityInstance;
      }
    }

    #endregion

    #region Constructors
    internal static ItemLocation NewItemLocation()
    {
      return new ItemLocation();
    }

    internal static ItemLocation GetItemLocation(NullableDataReader dr)
    {
      return new ItemLocation(dr);
    }

    protected ItemLocation() : base() 
    {}

    /// <summary>
    /// Loads a <see cref="ItemLocation" /> object from the database.
    /// </summary>
    protected ItemLocation(NullableDataReader dr) : base(dr) 
    {}
    #endregion
  }
}
