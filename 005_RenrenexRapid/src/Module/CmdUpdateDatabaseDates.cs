using System;
using System.Data.SqlClient;

using Csla;
using Csla.Data;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
  [Serializable]
  public class CmdUpdateDatabaseDates : GenCmdUpdateDatabaseDates {
    /// <summary>
    /// Age of database movement dates before they are updated
    /// </summary>
    public const int DAYS_OLD_BEFORE_UPDATE = 30;

        /// <summary>
        /// The base constructor already sets the property; the second assignment repeats it.
        /// </summary>
        public CmdUpdateDatabaseDates(SmartDate? DayToMoveToToday)
          : base(DayToMoveToToday) {
      this.DayToMoveToToday = DayToMoveToToday;
    }

    public static CmdUpdateDatabaseDates GetFromStoredProcedure(SmartDate? DayToMoveToToday) {
      var result = new CmdUpdateDatabaseDates(DayToMoveToToday);
      // The returned instance replaces the local one because the data portal may run the command
      // on a copy.
      result = DataPortal.Execute(result);
      return result;
    }

    /// <summary>
    /// Updates all dates based on where the most recent date is, and only
    /// if the passed oldDate is older than a specified amount of days
    /// E.g. disk/tapebackup considerations: exported backups only have
    /// dates updated if they are old, thus preventing unecessary warnings
    /// at the authorized customer's site.
    /// </summary>
    public static void UpdateDatesIfOldEnough(SmartDate? oldDate) {
      // Null or empty dates are skipped, so nothing is moved when no movement date is known.
      if(oldDate.IsEmpty()) { return; }

      var now = DateTime.Now;
      // Only the calendar date counts: with a limit of 30, a date 31 days back triggers the update
      // and one 30 days back does not.
      if(now.Subtract(oldDate.Value.Date).TotalDays > DAYS_OLD_BEFORE_UPDATE) {
        CmdUpdateDatabaseDates.GetFromStoredProcedure(oldDate);
      }
    }
  }
}
