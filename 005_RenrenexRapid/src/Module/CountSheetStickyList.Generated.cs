using System;
using System.Data.SqlClient;
using System.Security;
using Renrenex.Rapid.Base;
using Csla;


namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No description yet.<br/>
  /// This is a generated <see cref="GenCountSheetStickyList"/> business object.
  /// </summary>
  /// <remarks>
  /// <a href="../../DataDictionary/Tables/INV_CountSheetSticky.html" target="_blank">See INV_CountSheetSticky Data Dictionary entry.</a>
  /// </remarks>
  [Serializable()]
  public class GenCountSheetStickyList : Csla.BusinessListBase<CountSheetStickyList, CountSheetSticky>
  {
    #region Collection Business Methods

    /// <summary>
    /// Returns the item's 1-indexed position in the collection.
    /// </summary>
    /// <param name="item"><see cref="CountSheetSticky"/> item to find in container.</param>
    /// <returns>1-indexed value (or null if not found).</returns>
    public virtual int? GetLineNumber(CountSheetSticky item)
    {
      for (int i = 0; i < this.Count; i++)
        if (object.ReferenceEquals(item, this[i]))
          return i + 1; // One-indexed
      return null;
    }

    /// <summary>
    /// Adds a new <see cref="CountSheetSticky"/> item to the collection and sets the default values.
    /// </summary>
    public virtual void AddNewCountSheetSticky()
    {

      CountSheetSticky item = CountSheetSticky.NewCountSheetSticky();
      Add(item);
      item.DoSetDefaultValues();
    }

    /// <summary>
    /// Creates a new <see cref="CountSheetSticky"/> item as child of the <see cref="CountSheetStickyList"/>.
    /// </summary>
    /// <returns>A reference to the created <see cref="CountSheetSticky"/> object.</returns>
    public CountSheetSticky AddNew()
    {
      CountSheetSticky item = CountSheetSticky.NewCountSheetSticky();
      Add(item);

      // Calling synchronous DefaultValues-method to set default values. 
      item.DoSetDefaultValues();

      return item;
    }

    /// <summary>
    /// Adds a new <see cref="CountSheetSticky"/> item to the collection.
    /// </summary>
    protected override object AddNewCore()
    {
      CountSheetSticky item = CountSheetSticky.NewCountSheetSticky();
      Add(item);

      // Calling synchronous DefaultValues-method to set default values. 
      item.DoSetDefaultValues();

      return item;
    }

    #endregion


    #region Business Logic

    #endregion // Business Logic

    #region Implement Factories

    /// <summary>
    /// Standard constructor.
    /// </summary>
    protected GenCountSheetStickyList()
    {
      // Use factory methods and do not use direct creation.
    
      this.AllowNew = true;
      MarkAsChild();
    }

    #endregion // Implement Factories
    
    #region DAL

    // The parent's 'custom' partial classes.
    internal virtual void GenDoBeforeSave(GenCountSheet parent)
    {
      // The collection's own hook runs before those of its items, and the parent is passed through
      // to each item.
      this.DoBeforeSave(parent);
      foreach (CountSheetSticky item in this)
        item.GenDoBeforeSave(parent);
    }

    // The collections own 'custom' partial class.
    internal virtual void DoBeforeSave(GenCountSheet parent)
    {
      // Hook to be overridden by child classes.
    }

    // The parent's 'custom' partial classes.
    internal virtual void GenDoAfterSave(GenCountSheet parent)
    {
      this.DoAfterSave(parent);
      foreach (CountSheetSticky item in this)
        item.GenDoAfterSave(parent);
    }

    // The collections own 'custom' partial class.
    internal virtual void DoAfterSave(GenCountSheet parent)
    {
      // Hook to be overridden by child classes.
    }

    #endregion

    #region Clone

    public virtual void CloneFrom(CountSheetStickyList source)
    {

      this.RaiseListChangedEvents = false;
      
      // A copy is enumerated because Remove changes the list being iterated.
      var items = new System.Collections.Generic.List<CountSheetSticky>(this);
      foreach (var item in items)
        Remove(item);

      foreach (CountSheetSticky item in source)
      {
        CountSheetSticky child = CountSheetSticky.NewCountSheetSticky();
        // Children are built fresh with new temporary ids, so a save inserts them as new rows.
        child.CloneFrom(item);
        Add(child);
      }
      this.RaiseListChangedEvents = true;
    }

    public void ResetVersion()
    {
      foreach (CountSheetSticky item in this)
        item.ResetVersion();
    }



    #endregion

    #region Data Access

    #region Fetch methods

    /// <summary>
    /// Fetch all values from the given <see cref="NullableDataReader"/> reader.
    /// </summary>
    /// <param name="dr">A data reader containing values.</param>
    internal virtual void Fetch(NullableDataReader dr)
    {
      this.RaiseListChangedEvents = false;
      this.Clear();
      // Each row becomes one child marked as stored, in the order the reader returns the rows.
      while (dr.Read())
      {
        this.Add(CountSheetSticky.GetCountSheetSticky(dr));
      }

      this.RaiseListChangedEvents = true;
    }

    #endregion // Fetch methods

    #region Update methods

    internal virtual void Update(GenCountSheet parent, SqlConnection cn)
    {
      // Deletes run before inserts and updates, so removed rows are gone before the remaining ones
      // are written.
      RaiseListChangedEvents = false;

      // Update all records marked as deleted.
      foreach (var item in DeletedList)
        item.DeleteSelf(parent, cn);

      // The deleted list is cleared so a later save does not run these deletes again.
      DeletedList.Clear();

      // Insert the records marked as new and update the others.
      foreach (var item in this)
      {
        // New items go through Insert and stored ones through Update; Update has no dirty check,
        // so clean stored items are written too.
        if (item.IsNew)
          item.Insert(parent, cn);
        else
          item.Update(parent, cn);
      }
      RaiseListChangedEvents = true;
    }

    #endregion // Update methods

    #endregion // DAL

    #region Export to list

    /// <summary>
    /// Exports the collection to a <see cref="System.Collections.Generic.List{CountSheetSticky}"/>.
    /// </summary>
    /// <returns>The created <see cref="System.Collections.Generic.List{CountSheetSticky}"/>.</returns>
    public virtual System.Collections.Generic.List<CountSheetSticky> ExportToList()
    {
      var list = new System.Collections.Generic.List<CountSheetSticky>();
      foreach (var o in this)
        list.Add(o);
      return list;
    }

    #endregion
  }
}
