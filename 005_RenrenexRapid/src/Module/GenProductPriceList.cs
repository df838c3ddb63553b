using System;
using System.Collections.Generic;
using Csla;
using System.Data.SqlClient;
using log4net;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class GenProductPriceList : BusinessListBase<ProductPriceList, ProductPrice>
  {
    public virtual int? GetLineNumber(ProductPrice item)
    {
      for (int i = 0; i < Count; i++)
      {
        // Line numbers start at 1, and items are matched by reference. The method returns null
        // when the item is not in the list.
        if (item == this[i]) return (i + 1);
      }
      return null;
    }

    public virtual void AddNewProductPrice()
    {
      ProductPrice item = ProductPrice.NewProductPrice();
      Add(item);
      // Defaults are applied after the item is added, so default logic already sees the item
      // inside this list.
      item.DoSetDefaultValues();
    }

    public ProductPrice AddNew()
    {
      ProductPrice item = ProductPrice.NewProductPrice();
      Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    protected override object AddNewCore()
    {
      ProductPrice item = ProductPrice.NewProductPrice();
      Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    #region Constructor

    protected GenProductPriceList() 
    {
      /* do not allow direct construction, must use factory method */
      AllowNew = true;
      MarkAsChild();
    }
    #endregion

    #region pre/post Save methods.

    internal virtual void GenDoBeforeSave(GenProduct parent)
    {
      DoBeforeSave(parent);
      foreach (ProductPrice child in this)
      {
        child.GenDoBeforeSave(parent);
      }
    }

    internal virtual void DoBeforeSave(GenProduct parent)
    {
    }

    internal virtual void GenDoAfterSave(GenProduct parent)
    {
      DoAfterSave(parent);
      foreach (ProductPrice child in this)
      {
        child.GenDoAfterSave(parent);
      }
    }

    internal virtual void DoAfterSave(GenProduct parent)
    {
    }
    #endregion // generated file

    #region Factory Methods
    public virtual void CloneFrom(ProductPriceList source)
    {
      // List change events are turned off while the list is rebuilt, so bound controls see one
      // final state instead of every removal and addition. The items are copied before removal
      // because the list cannot be changed while it is being walked.
      RaiseListChangedEvents = false;
      List<ProductPrice> itemsToRemove = new List<ProductPrice>(this);
      foreach (ProductPrice item in itemsToRemove)
      {
        Remove(item);
      }

      foreach (ProductPrice source_item in source)
      {
        // Each copy is a brand-new price with its own negative id, so saving the list inserts new
        // rows rather than touching the source's rows.
        ProductPrice new_item = ProductPrice.NewProductPrice();
        new_item.CloneFrom(source_item);
        Add(new_item);
      }

      RaiseListChangedEvents = true;
    }

    public void ResetVersion()
    {
      foreach (ProductPrice item in this)
      {
        item.ResetVersion();
      }
    }
    #endregion

    #region CSLA Cached Query Fetch
    /// <summary>
    /// Load a EditableRootList collection from the database.
    /// </summary>
    /// <param name="dr">The DataReader with which to load</param>
    internal virtual void Fetch(NullableDataReader dr)
    {

      // Clearing the list first means reloading from a reader never keeps old items, including any
      // already marked for deletion.
      RaiseListChangedEvents = false;
      // Reset all collection properties that would lead to loading marked for delete items.
      this.Clear();
      DeletedList.Clear();

        while (dr.Read())
        {
          this.Add(ProductPrice.GetProductPrice(dr));
        }
      RaiseListChangedEvents = true;
    }
    #endregion

    #region BASE Update

    /// <summary>
    /// Save all objects of the collection to the database.
    /// </summary>
    internal virtual void Update(GenProduct parent, SqlConnection cn)
    {
      RaiseListChangedEvents = false;
      // First, delete all the objects marked as deleted.
      foreach (ProductPrice item in DeletedList)
      {
        item.DeleteSelf(parent, cn);
      }
      // Clear the list of objects deleted from the database.
      DeletedList.Clear();

        // Update all the items.
      {
        {
          foreach (ProductPrice item in this)
            if (item.IsNew)
            {
              item.Insert(parent, cn);
            }
            else
            {
              item.Update(parent, cn);
            }
        }
        // If a save throws, list change events stay turned off.
        RaiseListChangedEvents = true;
      }
    }
    #endregion //Update

    #region " Exporting the list"

    /// <summary>
    /// To use the aspect group by family (to add/remove fields), we need to move the
    /// underlying business object to another list.
    /// </summary>
    public virtual List<ProductPrice> ExportToList()
    {
      List<ProductPrice> retVal = new List<ProductPrice>();
      foreach (ProductPrice it in this)
      {
        retVal.Add(it);
      }
      return retVal;
    }
    #endregion
  }
}
