/*
 * Keeps a product's attachments as a child collection: it creates new items, copies items from
 * another list, fills itself from a data reader and saves them through the parent's SQL
 * connection. Saving deletes removed items first, then inserts new ones and updates the rest.
 * Before- and after-save hooks run at list level first and then on each item.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using System.Security;
using System.Transactions;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
  [Serializable]
  public class GenProductAttachmentList : BusinessListBase<ProductAttachmentList, ProductAttachment>
  {
    #region Event Handlers
    #endregion
    #region API

    /// <summary>
    /// Scans with == and returns a 1-based position: the third item gives 3, an item not in the
    /// list gives null.
    /// </summary>
    public virtual Nullable<int> GetLineNumber(ProductAttachment item)
    {
      for (int i = 0; i < Count; i++)
        if (item == this[i])
          return i + 1;
      return null;
    }

    /// <summary>
    /// Defaults are applied after Add, so the item is already in the list when DoSetDefaultValues
    /// runs.
    /// </summary>
    public virtual void AddNewProductAttachment()
    {
      ProductAttachment newItem = ProductAttachment.NewProductAttachment();
      this.Add(newItem);
      newItem.DoSetDefaultValues();
    }
    #endregion
    #region List API

    public ProductAttachment AddNew()
    {
      ProductAttachment newItem = ProductAttachment.NewProductAttachment();
      this.Add(newItem);
      newItem.DoSetDefaultValues();
      return newItem;
    }

    /// <summary>
    /// Used when a bound control calls AddNew, which AllowNew permits.
    /// </summary>
    protected override object AddNewCore()
    {
      ProductAttachment newItem = ProductAttachment.NewProductAttachment();
      this.Add(newItem);
      newItem.DoSetDefaultValues();
      return newItem;
    }
    #endregion

    #region Factory Methods

    protected GenProductAttachmentList()
    {
      AllowNew = true;

      // As a child, the list is saved through the parent's Update call rather than on its own.
      MarkAsChild();
    }
    #endregion

    #region Data Access

    internal virtual void GenDoBeforeSave(GenProduct parent)
    {
      DoBeforeSave(parent);
      foreach (ProductAttachment p in this)
        p.GenDoBeforeSave(parent);
    }

    internal virtual void DoBeforeSave(GenProduct parent)
    {

    }

    internal virtual void GenDoAfterSave(GenProduct parent)
    {
      DoAfterSave(parent);
      foreach (ProductAttachment p in this)
        p.GenDoAfterSave(parent);
    }

    internal virtual void DoAfterSave(GenProduct parent)
    {

    }

    #endregion

    #region CloneFrom
    public virtual void CloneFrom(ProductAttachmentList source)
    {
      RaiseListChangedEvents = false;
      //first, dump current list into new
      List<ProductAttachment> dumpList = new List<ProductAttachment>(this);
      foreach (ProductAttachment p in dumpList)
        this.Remove(p);

      //then, copy the thing from source
      foreach (ProductAttachment p in source)
      {
        // Each copy is a new item with its own temporary id, so it is inserted as a new row.
        var p2 = ProductAttachment.NewProductAttachment();
        p2.CloneFrom(p);
        this.Add(p2);
      }
      RaiseListChangedEvents = true;
    }
    #endregion
    
    #region Data Access

    internal virtual void Fetch(NullableDataReader dr)
    {
      // List-changed events are off while rows load, so listeners see no event per row; each
      // reader row becomes one item.
      RaiseListChangedEvents = false;
      this.Clear();
      while (dr.Read())
        this.Add(ProductAttachment.GetProductAttachment(dr));
      RaiseListChangedEvents = true;
    }

    internal virtual void Update(GenProduct parent, SqlConnection cn)
    {
      RaiseListChangedEvents = false;
      // Deletes run before inserts and updates, and DeletedList is cleared so the same rows are
      // not deleted again.
      foreach (ProductAttachment e in DeletedList)
        e.DeleteSelf(parent, cn);
      DeletedList.Clear();

      foreach (ProductAttachment e in this)
      {
        if (e.IsNew)
          e.Insert(parent, cn);
        else
          e.Update(parent, cn);
      }
      RaiseListChangedEvents = true;
    }

    /// <summary>
    /// Returns a new list holding the same item references, not copies.
    /// </summary>
    public virtual List<ProductAttachment> ExportToList()
    {
      List<ProductAttachment> result = new List<ProductAttachment>();
      foreach (var e in this)
        result.Add(e);
      return result;
    }

    #endregion

  }
}
