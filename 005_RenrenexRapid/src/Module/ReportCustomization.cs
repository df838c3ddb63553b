/*
 * Holds report customization settings. A shared, replaceable instance is exposed through Instance,
 * and a copy can be loaded as an existing record from a data reader. UpdateFromCopy refreshes the
 * shared object in place from another copy when the timestamps differ, keeping the caller's edit
 * nesting.
 */
using System;
using System.Reflection;
using System.Transactions;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class ReportCustomization: GenReportCustomization
  {
    protected static ReportCustomization securityInstance;
    public static ReportCustomization SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportCustomization(); 
            return securityInstance; }
    }
    
    #region Factory Methods

    protected ReportCustomization()
    {
      // Turns off the IEditableObject behaviour for this object.
      this.DisableIEditableObject = true;
    }

    /// <summary>
    /// This instance is separate from SecurityInstance and can be replaced through the setter. The
    /// new modifier hides a member of the same name in the base type.
    /// </summary>
    private static ReportCustomization instance = null;
    public static new ReportCustomization Instance
    {
      get { if (instance == null) instance = new ReportCustomization(); return instance; }
      set { instance = value; }
    }

    #endregion

    public ReportCustomization(NullableDataReader dr)
    {
      ReadOwnData(dr);

      // The record is marked as an existing, unchanged record before the validation rules run.
      // Loading therefore does not leave it flagged as new.
      MarkOld();
      ValidationRules.CheckRules();
    }

    public bool UpdateFromCopy(ReportCustomization other)
    {
      // Nothing is copied when the timestamps match, and the method then returns false. A
      // differing timestamp is taken to mean the other copy holds newer data.
      if (!Util.ArrayEquals(this.Timestamp, other.Timestamp))
      {
        lock (this)
        {
          // The current edit depth is saved, and all open edits are cancelled so the copy lands on
          // the base state. The same number of edit levels is then reopened. For example, at depth
          // 2 the code calls CancelEdit twice, copies, then calls BeginEdit twice.
          int editLevel = this.EditLevel;
          while (this.EditLevel > 0) this.CancelEdit();
          this.UpdateAllDataFrom(other);
          this.MarkOld();
          while (this.EditLevel < editLevel) this.BeginEdit();
        }
        // Raised after the lock is released, so bound listeners refresh every property and do not
        // run while the object is locked.
        this.OnUnknownPropertyChanged();
        return true;
      }

      return false;
    }
  }
}
