using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No description yet.<br/>
  /// This is a generated <see cref="GenCountSheetSnapshotList"/> business object.
  /// </summary>
  /// <remarks>
  /// <a href="../../DataDictionary/VirtualTables/INV_CountSheet_Snapshot.html" target="_blank">See INV_CountSheet_Snapshot Data Dictionary entry.</a>
  /// </remarks>
  [Serializable()]
  public class GenCountSheetSnapshotList : Csla.BusinessListBase<CountSheetSnapshotList, CountSheetSnapshot>
  {

    #region Collection Business Methods

    /// <summary>
    /// Returns the item's 1-indexed position in the collection.
    /// </summary>
    /// <param name="item"><see cref="CountSheetSnapshot"/> item to find in container.</param>
    /// <returns>1-indexed value (or null if not found).</returns>
    public virtual int? GetLineNumber(CountSheetSnapshot item)
    {
      // Compares by reference, so an equal-valued copy of an item is not found and yields null;
      // index 0 is reported as 1.
      for (int i = 0; i < this.Count; i++)
        if (object.ReferenceEquals(item, this[i]))
          return i + 1; // One-indexed
      return null;
    }

    /// <summary>
    /// Adds a new <see cref="CountSheetSnapshot"/> item to the collection and sets the default values.
    /// </summary>
    public virtual void AddNewCountSheetSnapshot()
    {

      // Defaults are applied after Add, so DoSetDefaultValues runs on an item that already belongs
      // to this list.
      CountSheetSnapshot item = CountSheetSnapshot.NewCountSheetSnapshot();
      Add(item);
      item.DoSetDefaultValues();
    }

    /// <summary>
    /// Creates a new <see cref="CountSheetSnapshot"/> item as child of the <see cref="CountSheetSnapshotList"/>.
    /// </summary>
    /// <returns>A reference to the created <see cref="CountSheetSnapshot"/> object.</returns>
    public CountSheetSnapshot AddNew()
    {
      CountSheetSnapshot item = CountSheetSnapshot.NewCountSheetSnapshot();
      Add(item);

      // Calling synchronous DefaultValues-method to set default values. 
      item.DoSetDefaultValues();

      return item;
    }

    /// <summary>
    /// Adds a new <see cref="CountSheetSnapshot"/> item to the collection.
    /// </summary>
    protected override object AddNewCore()
    {
      CountSheetSnapshot item = CountSheetSnapshot.NewCountSheetSnapshot();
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
    protected GenCountSheetSnapshotList()
    {
      // Use factory methods and do not use direct creation.
    
      this.AllowNew = true;
      // The list is a child, so it is saved through its owner rather than on its own.
      MarkAsChild();
    }

    #endregion // Implement Factories


    #region Clone

    public virtual void CloneFrom(CountSheetSnapshotList source)
    {

      // List-changed events stay off during the rebuild so bound views see one refresh rather than
      // one per removal and add.
      this.RaiseListChangedEvents = false;
      
      // Removal works from a copy because removing while enumerating the list itself would
      // invalidate the enumerator.
      var items = new System.Collections.Generic.List<CountSheetSnapshot>(this);
      foreach (var item in items)
        Remove(item);

      foreach (CountSheetSnapshot item in source)
      {
        // Each source item is copied into a new child, so this list never shares item instances
        // with the source.
        CountSheetSnapshot child = CountSheetSnapshot.NewCountSheetSnapshot();
        child.CloneFrom(item);
        Add(child);
      }
      this.RaiseListChangedEvents = true;
    }

    internal virtual void Fetch(NullableDataReader dr)
    {
      this.RaiseListChangedEvents = false;
      // Existing items are dropped first, so a repeated fetch replaces the contents instead of
      // appending rows.
      this.Clear();
      while (dr.Read())
      {
        this.Add(CountSheetSnapshot.GetCountSheetSnapshot(dr));
      }

      this.RaiseListChangedEvents = true;
    }

    public virtual System.Collections.Generic.List<CountSheetSnapshot> ExportToList()
    {
      var list = new System.Collections.Generic.List<CountSheetSnapshot>();
      foreach (var o in this)
        list.Add(o);
      return list;
    }


    #endregion


    #region Commands

    /// <summary>
    /// Runs the snapshot procedure through the data portal and carries the loaded list back in the
    /// list field.
    /// </summary>
    [Serializable()]
    public class GenGetFromStoredProcedureCommand : RenrenexCommandBase
    {

      internal int? CountSheetId;
      internal CountSheetSnapshotList list; // Result

      public GenGetFromStoredProcedureCommand(int? CountSheetId)
      {
        this.CountSheetId = CountSheetId;
      }

      protected override void DataPortal_ExecuteBody()
      {
        using (var ctm = ConnectionManager.GetManager())
        {
          var cn = ctm.Connection;

          using (var cm = cn.CreateCommand())
          {
            cm.CommandType = System.Data.CommandType.StoredProcedure;
            // The procedure's result set must supply every column that CountSheetSnapshot reads
            // from a row.
            cm.CommandText = "_INV_CountSheet_Snapshot";
            AddParameters(cm);

            using (var dr = new NullableDataReader(cm.ExecuteReader()))
            {
              // The reader is fully consumed into the list before it is disposed; output
              // parameters are read only after that.
              list = CountSheetSnapshotList.GetCountSheetSnapshotList(dr);
            }

            // Output parameter values come back only after the reader is closed, so this call must
            // stay after the using block.
            ExtractOutputParameters(cm);
          }
        }
      }

      /// <summary>
      /// Hook for adding parameters to SQL stored porcedure calls
      /// </summary>
      /// <param name="cm">SqlCommand object for the parameters to be added to.</param>
      protected virtual void AddParameters(System.Data.SqlClient.SqlCommand cm)
      {

        // A null CountSheetId is converted to DBNull here.
        cm.Parameters.AddWithValue("@CountSheetId", (object)CountSheetId ?? DBNull.Value);
      }

      /// <summary>
      /// Hook for extracting output parameters from a SQL stored porcedure call
      /// </summary>
      /// <param name="cm">SqlCommand object for the parameters to be extracted from.</param>
      public virtual void ExtractOutputParameters(System.Data.SqlClient.SqlCommand cm)
      {
      }

    }
    #endregion
  }
}
