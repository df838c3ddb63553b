/*
 * Holds a count sheet's lines as a Csla child list, which is saved through the parent sheet. Fetch
 * builds the lines from reader rows. Update deletes the removed lines first, then inserts new
 * lines and updates the others. The parent pointer is not serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// Lines of a <see cref="CountSheet"/> (editable child list).
  /// </summary>
  [Serializable()]
  public class CountSheetLineList : Csla.BusinessListBase<CountSheetLineList, CountSheetLine>
  {
    #region Parent

    /// <summary>
    /// A backward object pointer that Csla is capable off removing prior to serialization.
    /// </summary>
    [NonSerialized]
    [Csla.NotUndoable]
    private CountSheet _ParentCountSheet;
    public CountSheet ParentCountSheet
    {
      get { return _ParentCountSheet; }
      internal set { _ParentCountSheet = value; }
    }
    #endregion

    #region Factory Methods

    internal static CountSheetLineList NewCountSheetLineList()
    {
      return new CountSheetLineList();
    }

    public CountSheetLineList()
    {
      this.AllowNew = true;
      MarkAsChild();
    }

    #endregion // Factory Methods

    /// <summary>
    /// The line is added to the list before its default-value hook runs.
    /// </summary>
    public CountSheetLine AddNew()
    {
      CountSheetLine item = CountSheetLine.NewCountSheetLine();
      Add(item);
      item.DoSetDefaultValues();
      return item;
    }

    protected override object AddNewCore()
    {
      return AddNew();
    }

    /// <summary>
    /// True when two lines count the same item at the same location and sublocation.
    /// </summary>
    public bool HasDuplicateEntries()
    {
      // Groups the lines by an ItemAndLocation key built from product, location and sublocation.
      // Any group of more than one line makes the result true, and an empty list gives false.
      return this.GroupBy(l => new ItemAndLocation(l.ProdId, l.LocationId, l.Sublocation)).Any(g => g.Count() > 1);
    }

    #region DAL

    internal virtual void GenDoBeforeSave(GenCountSheet parent)
    {
      foreach (CountSheetLine item in this)
        item.GenDoBeforeSave(parent);
    }

    internal virtual void GenDoAfterSave(GenCountSheet parent)
    {
      foreach (CountSheetLine item in this)
        item.GenDoAfterSave(parent);
    }

    public virtual void CloneFrom(CountSheetLineList source)
    {
      this.RaiseListChangedEvents = false;
      // Works on a copy, because removing items while enumerating the list itself would fail. Csla
      // moves each removed line that was already stored into DeletedList, so it is deleted on the
      // next save.
      var items = new List<CountSheetLine>(this);
      foreach (var item in items)
        Remove(item);

      foreach (CountSheetLine item in source)
      {
        CountSheetLine child = CountSheetLine.NewCountSheetLine();
        child.CloneFrom(item);
        Add(child);
      }
      this.RaiseListChangedEvents = true;
    }

    public void ResetVersion()
    {
      foreach (CountSheetLine item in this)
        item.ResetVersion();
    }

    internal virtual void Fetch(NullableDataReader dr)
    {
      this.RaiseListChangedEvents = false;
      // Clears the list first, so a repeated fetch replaces the lines instead of adding to them.
      this.Clear();
      while (dr.Read())
      {
        this.Add(CountSheetLine.GetCountSheetLine(dr));
      }
      this.RaiseListChangedEvents = true;
    }

    internal virtual void Update(GenCountSheet parent, SqlConnection cn)
    {
      RaiseListChangedEvents = false;
      foreach (var item in DeletedList)
        item.DeleteSelf(parent, cn);
      // Cleared after the deletes, so the same rows are not deleted again on a later save.
      DeletedList.Clear();

      foreach (var item in this)
      {
        // IsNew chooses between inserting and updating. A line stays new until Insert or Fetch
        // marks it old.
        if (item.IsNew)
          item.Insert(parent, cn);
        else
          item.Update(parent, cn);
      }
      RaiseListChangedEvents = true;
    }

    #endregion // DAL
  }
}
