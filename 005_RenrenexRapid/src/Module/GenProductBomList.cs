/*
 * Holds the child records of one product as a CSLA child list. Fetch fills it from a data reader,
 * new entries are added before their defaults are set, and the owner drives the saves: Update
 * deletes removed items first, then inserts new ones and updates the rest. The save hooks run on
 * the list first, then on each item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Transactions;

using Csla;
using Csla.Data;
using Csla.Core;
using Csla.Security;
using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class GenProductBomList : BusinessListBase<ProductBomList, ProductBom>
	{


		#region Authorization Rules (from parent)

		public virtual int? GetLineNumber(ProductBom item)
		{
			// Matches by reference with ==, returns a 1-based position, and returns null when the
			// item is not in the list.
			for (int i = 0; i < this.Count; i++)
				if (item == this[i])
					return (i + 1);

			return null;
		}

    public virtual void AddNewProductBom()
    {
      ProductBom obj = ProductBom.NewProductBom();
      this.Add(obj);
      obj.DoSetDefaultValues();
    }

    public ProductBom AddNew()
    {
      ProductBom obj = ProductBom.NewProductBom();
      // The item joins the list before DoSetDefaultValues, so its default assignments raise events
      // while it is already in the list.
      this.Add(obj);
      obj.DoSetDefaultValues();

      return obj;
    }

    /// <summary>
    /// Binding calls this override to add a row, which AllowNew permits.
    /// </summary>
    protected override object AddNewCore()
    {
      ProductBom obj = ProductBom.NewProductBom();
      this.Add(obj);
      obj.DoSetDefaultValues();

      return obj;
    }

		#endregion

		#region Factory Methods

		protected GenProductBomList()
		{
      // use factory methods and do not use direct creation.
      AllowNew = true;
      this.MarkAsChild();
		}

		#endregion

		#region Root/Child Actions

    internal virtual void GenDoBeforeSave(GenProduct parent)
    {
      DoBeforeSave(parent);

      foreach (ProductBom child in this)
        child.GenDoBeforeSave(parent);
    }

    internal virtual void DoBeforeSave(GenProduct parent)
    {
    }

    internal virtual void GenDoAfterSave(GenProduct parent)
    {
      DoAfterSave(parent);

      foreach (ProductBom child in this)
        child.GenDoAfterSave(parent);
    }

    internal virtual void DoAfterSave(GenProduct parent)
    {
    }

    #endregion

    #region CloneFrom

    public virtual void CloneFrom(ProductBomList source)
    {
      this.RaiseListChangedEvents = false;

      // Items are removed from a snapshot because the list cannot change while it is being
      // enumerated. Each source item is then cloned into a new object, so the copies are inserted
      // rather than updated.
      List<ProductBom> deletedItems = new List<ProductBom>(this);

      foreach (ProductBom item in deletedItems)
      {
        this.Remove(item);
      }


      foreach (ProductBom item in source)
      {
        ProductBom newProductBom = ProductBom.NewProductBom();
        newProductBom.CloneFrom(item);
        this.Add(newProductBom);
      }

      this.RaiseListChangedEvents = true;
    }

    #endregion

    #region Sumary Methods

    public void ResetVersion()
    {
      foreach (ProductBom item in this)
      {
        item.ResetVersion();
      }
    }


    #endregion

    #region Database Access

    internal virtual void Fetch(NullableDataReader dr)
    {
      this.RaiseListChangedEvents = false;

      this.Clear();
      while (dr.Read())
        this.Add(ProductBom.GetProductBom(dr));

      this.RaiseListChangedEvents = true;
    }

    internal virtual void Update(GenProduct parent, SqlConnection cn)
    {
      this.RaiseListChangedEvents = false;

      // Deletes run first, and DeletedList is then cleared so no row is deleted twice.
      foreach (ProductBom item in DeletedList)
        item.DeleteSelf(parent, cn);

      DeletedList.Clear();

      foreach (ProductBom item in this)
      {
        if (item.IsNew)
          item.Insert(parent, cn);
        else
          item.Update(parent, cn);
      }

      this.RaiseListChangedEvents = true;
    }

    public virtual List<ProductBom> ExportToList()
    {
      // A new list holding the same item references, not copies.
      List<ProductBom> list = new List<ProductBom>();

      foreach (ProductBom item in this)
        list.Add(item);

      return list;
    }
    #endregion
	}
}
