using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  /// <summary>
  /// No description yet.
  /// </summary>
  [Serializable()]
  public class WorkOrderStickyList : GenWorkOrderStickyList
  {
    #region Parent

    /// <summary>
    /// A backward object pointer that Csla is capable off removing prior to serialization.
    /// </summary>
    [NonSerialized]
    [Csla.NotUndoable]
    private WorkOrder _ParentWorkOrder;
    /// <summary>
    /// The parent <see cref="WorkOrder"/> object in the object hierarchy.
    /// </summary>
    public WorkOrder ParentWorkOrder
    {
      // Holds null after deserialization, since the field is not serialized; the owner has to set
      // it again.
      get
      {
        return _ParentWorkOrder;
      }
      internal set
      {
        _ParentWorkOrder = value;
      }
    }
    #endregion

    #region Factory Methods

    internal static WorkOrderStickyList NewWorkOrderStickyList()
    {
      return new WorkOrderStickyList();
    }

    /// <summary>
    /// Standard constructor.
    /// </summary>
    public WorkOrderStickyList()
    {
      // Use factory methods and do not use direct creation.

    }

    #endregion // Factory Methods
  }
}
