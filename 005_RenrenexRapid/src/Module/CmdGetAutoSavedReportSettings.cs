/*
 * Looks up saved report settings for a user and report type through a CSLA command object run on
 * the data portal.
 */
using System;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class CmdGetAutoSavedReportSettings : GenCmdGetAutoSavedReportSettings
  {
    public CmdGetAutoSavedReportSettings(int? UserId, string ReportType) : base(UserId, ReportType)
    {
      this.UserId = UserId;
      this.ReportType = ReportType;
    }

    public static CmdGetAutoSavedReportSettings GetFromStoredProcedure(int? UserId, string ReportType)
    {
      CmdGetAutoSavedReportSettings cmd = new CmdGetAutoSavedReportSettings(UserId, ReportType);
      // The command returned by DataPortal.Execute replaces the local one, so results are read
      // from the returned object.
      cmd = DataPortal.Execute<CmdGetAutoSavedReportSettings>(cmd);
      return cmd;
    }
  }
}
