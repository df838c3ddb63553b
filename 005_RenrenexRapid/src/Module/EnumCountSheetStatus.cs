/*
 * Lists the statuses a count sheet can take, each with a description label. The display list is
 * built once by EnumDisplay.GetEnumDisplayList and then reused. GetDisplayText resolves a value
 * through that list, and CompletedList narrows it for callers that need only finished sheets.
 */
#region References
using System;
using System.Linq;
using System.ComponentModel;
using Renrenex.Rapid.Base;
#endregion

namespace Renrenex.Rapid.Module {
  /// <summary>
  ///   Class used to represent the Status codes in the Invent object.
  /// </summary>
  public class EnumCountSheetStatus {
    #region Enums

    public enum Enums {
      [Description("Open")]
      Open = 1,

      [Description("In Progress")]
      InProgress = 2,

      [Description("Completed")]
      Complete = 3,

      /// <summary>
      /// Cancelled is 10, not 4, so the values have a gap and can't be used as array indexes.
      /// </summary>
      [Description("Cancelled")]
      Cancelled = 10
    }

    #endregion Enums

    #region Properties

    private static EnumDisplay[] list;
    public static EnumDisplay[] List {
      get {
        if (list == null)
          list = EnumDisplay.GetEnumDisplayList(typeof(Enums));
        return list;
      }
    }

    /// <summary>
    /// The filter runs on every read and returns a new one-element array holding only the Complete
    /// entry.
    /// </summary>
    public static EnumDisplay[] CompletedList {
      get {
        return List.Where(x => x.Value == (int)Enums.Complete).ToArray();
      }
    }
    #endregion Properties

    public static string GetDisplayText(Object value) {
      return EnumDisplay.GetEnumDisplayString(List, value);
    }
  }
} // end Renrenex.Module
