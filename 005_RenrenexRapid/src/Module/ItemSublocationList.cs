/*
 * Loads the sublocations of an item at a location, together with the location's default
 * sublocation name. GetItemSublocationQuantity rebuilds the fetched list in display order: the
 * default sublocation first, then sublocations with stock sorted by name, then empty ones sorted
 * by name, with each name listed once. The default sublocation name is carried on the fetch
 * command and is copied onto the list after the data portal returns.
 */
namespace Renrenex.Rapid.Module
{
  using System;
  using System.Collections.Generic;
  using System.Data.Common;
  using System.Data.SqlTypes;
  using System.Data.SqlClient;
  using Renrenex.Rapid.Base;
  using Csla;
  using Csla.Data;

  [Serializable()]
  public class ItemSublocationList : GenItemSublocationList, IObjectWithItem 
  {
    #region Additional properties
    private int?	_AssociatedItem;
    protected string	_DefaultSublocation;
    #endregion
    
    internal static ItemSublocationList NewItemSublocationList() 
    {
      return new ItemSublocationList();
    }

    internal static ItemSublocationList GetItemSublocationList(Renrenex.Rapid.Base.NullableDataReader dr) 
    {
      ItemSublocationList obj = new ItemSublocationList();
      obj.Fetch(dr);
      return obj;
    }

    public ItemSublocationList() : base()
    { 
    }

    #region Properties
    public int? AssociatedItem {
      get { return _AssociatedItem; }
      set { _AssociatedItem = value; }
    }
    
    /// <summary>
    /// Returns 0 when no item is associated.
    /// </summary>
    public int ProdId {
    	get { return _AssociatedItem ?? 0; }
    }
    #endregion
    
    /// <summary>
    /// Example: the fetch returns B:5, A:0 and C:2, and the default is D. D is not among the
    /// results, so the output is D:0, B:5, C:2, A:0. The id must be the item's product id, and it
    /// is also stored as AssociatedItem.
    /// </summary>
    public static ItemSublocationList GetItemSublocationQuantity(int? id, int locationId)
    {
      // Records every name already added. This stops the default sublocation or a duplicate name
      // from appearing twice.
      var addedSublocations = new HashedSet<string>();

      ItemSublocationList initialList = GetFromStoredProcedure(id, locationId);
      ItemSublocationList finalList = new ItemSublocationList();
      finalList.AssociatedItem = id;

      // Add the defaultSublocation first
      if(initialList.DefaultSublocation != null && !addedSublocations.Contains(initialList.DefaultSublocation))
      {
        // Only the first entry whose name matches the default is copied, keeping its fetched
        // quantity.
        foreach(ItemSublocation sublocationItem in initialList)
        {
          if(sublocationItem.Sublocation == initialList.DefaultSublocation)
          {
            addedSublocations.Add(sublocationItem.Sublocation);
            finalList.Add(new ItemSublocation(sublocationItem.Sublocation, sublocationItem.Quantity));
            break;
          }
        }
        
        // The default sublocation is still listed, with quantity 0, when the fetch returned no row
        // for it.
        if(!addedSublocations.Contains(initialList.DefaultSublocation))
        {
          addedSublocations.Add(initialList.DefaultSublocation);
          finalList.Add(new ItemSublocation(initialList.DefaultSublocation, 0));
        }
      }
    
      // Add all those with non-zero quantities, sorted by name
      {
        List<ItemSublocation> normals = new List<ItemSublocation>();
        foreach(ItemSublocation sublocationItem in initialList)
        {
          if(sublocationItem.Quantity != 0)
            normals.Add(sublocationItem);
        }
        // Nulls and null names sort first; other names are ordered by String.CompareTo.
        normals.Sort(CompareItemSublocationByName);
        foreach(ItemSublocation sublocationItem in normals)
        {
          // Skips the default sublocation already placed at the top, as well as repeated names.
          if(!addedSublocations.Contains(sublocationItem.Sublocation))
          {
            addedSublocations.Add(sublocationItem.Sublocation);
            finalList.Add(new ItemSublocation(sublocationItem.Sublocation, sublocationItem.Quantity));
          }
        }

        // Add sublocations with zero quantity sorted by name
        {
          List<ItemSublocation> zeroes = new List<ItemSublocation>();
          foreach(ItemSublocation sublocationItem in initialList)
          {
            if(sublocationItem.Quantity == 0)
              zeroes.Add(sublocationItem);
          }
          // Zero-quantity entries go last, so entries with stock always precede them after the
          // default.
          zeroes.Sort(CompareItemSublocationByName);
          foreach(ItemSublocation sublocationItem in zeroes)
          {
            if(!addedSublocations.Contains(sublocationItem.Sublocation))
            {
              addedSublocations.Add(sublocationItem.Sublocation);
              finalList.Add(new ItemSublocation(sublocationItem.Sublocation, sublocationItem.Quantity));
            }
          }

          return finalList;
        }
      }
    }

    /// <summary>
    /// Null-tolerant comparison for List.Sort. A null object or a null name orders before any named
    /// entry, and two nulls compare equal.
    /// </summary>
    private static int CompareItemSublocationByName(ItemSublocation o1, ItemSublocation o2)
    {
      if(o1 == null && o2 == null) 
        return 0;
      else if(o1 == null) 
        return -1;
      else if(o2 == null) 
        return 1;
      else if(o1.Sublocation == null && o2.Sublocation == null)
        return 0;
      else if(o1.Sublocation == null) 
        return -1;
      else if(o2.Sublocation == null) 
        return 1;
      else
        return o1.Sublocation.CompareTo(o2.Sublocation);
    }
    
    #region Additional properties
    public string DefaultSublocation {
    	get { return _DefaultSublocation; }
    	set { _DefaultSublocation = value; }
    }
    #endregion
    
    /// <summary>
    /// Same pattern as the location list: the default sublocation name is read from the executed
    /// command and placed on the list it returns.
    /// </summary>
    public static ItemSublocationList GetFromStoredProcedure(int? prodId, int? LocationId) 
    {
      GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(prodId, LocationId);
      cmd = Csla.DataPortal.Execute<GetFromStoredProcedureCommand>(cmd);
      cmd.list.DefaultSublocation = cmd.DefaultSublocation; 
      return cmd.list;
    }
    
    [Serializable()]
    public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand 
    {
      public GetFromStoredProcedureCommand(int? prodId, int? LocationId) : base(prodId, LocationId) {}
    }
  }
}
