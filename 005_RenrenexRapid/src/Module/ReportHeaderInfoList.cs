/*
 * Holds the report header rows for a company. GetFromStoredProcedure runs a command through the
 * data portal, then stamps the current company logo onto every returned row before handing the
 * list back.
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
  public class ReportHeaderInfoList : GenReportHeaderInfoList
  {
    #region Constructor
    internal static ReportHeaderInfoList NewReportHeaderInfoList()
    {
      return new ReportHeaderInfoList();
    }

    internal static ReportHeaderInfoList GetReportHeaderInfoList(NullableDataReader dr)
    {
      var v = new ReportHeaderInfoList();
      v.Fetch(dr);
      return v;
    }
    
    public ReportHeaderInfoList()
		{
			// do nothing
		}
    #endregion
    
    #region Factory Methods
    public static ReportHeaderInfoList GetFromStoredProcedure(int? CompanyId)
    {
      GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand( CompanyId);
      command = DataPortal.Execute(command);
      // The logo comes from Company.Instance on the calling side after the command returns, not
      // from the stored procedure. Every row gets the same bytes, or null when the company has no
      // logo.
      foreach (ReportHeaderInfo info in command.list)
        info.Logo = Company.Instance.CompanyLogo == null ? null : Company.Instance.CompanyLogo.Data;
      return command.list;
    }
    #endregion
    
    
    #region GetFromStoredProcedure Server

    [Serializable()]
    public class GetFromStoredProcedureCommand : GenReportHeaderInfoList.GenGetFromStoredProcedureCommand 
    {
      public GetFromStoredProcedureCommand(int? CompanyId) : base(CompanyId) { }
    }
    #endregion
  }
}
