using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No description yet.
  /// </summary>
  [Serializable()]
  public class CountSheetStickyList : GenCountSheetStickyList
  {
    #region Parent

    /// <summary>
    /// A backward object pointer that Csla is capable off removing prior to serialization.
    /// </summary>
    [NonSerialized]
    [Csla.NotUndoable]
    private CountSheet _ParentCountSheet;
    /// <summary>
    /// The parent <see cref="CountSheet"/> object in the object hierarchy.
    /// </summary>
    public CountSheet ParentCountSheet
    {
      // Holds null after deserialization, since the field is not serialized; the owner has to set
      // it again.
      get
      {
        return _ParentCountSheet;
      }
      internal set
      {
        _ParentCountSheet = value;
      }
    }
    #endregion

    #region Factory Methods

    internal static CountSheetStickyList NewCountSheetStickyList()
    {
      return new CountSheetStickyList();
    }

    internal static CountSheetStickyList GetCountSheetStickyList(NullableDataReader dr)
    {
      CountSheetStickyList obj = new CountSheetStickyList();
      obj.Fetch(dr);
      return obj;
    }

    /// <summary>
    /// Standard constructor.
    /// </summary>
    public CountSheetStickyList()
    {
      // Use factory methods and do not use direct creation.

    }

    #endregion // Factory Methods
  }
}
