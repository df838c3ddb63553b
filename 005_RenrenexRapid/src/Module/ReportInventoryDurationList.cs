/*
 * Holds the inventory duration report rows. GetFromStoredProcedure passes the order statuses,
 * category, product, custom product fields and day count into a command, runs it through the data
 * portal and returns the list the command filled. The reader-based factory fills a list straight
 * from an open data reader.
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
  public class ReportInventoryDurationList : GenReportInventoryDurationList
  {
    #region Constructor
    internal static ReportInventoryDurationList NewReportInventoryDurationList()
    {
      return new ReportInventoryDurationList();
    }

    internal static ReportInventoryDurationList GetReportInventoryDurationList(NullableDataReader dr)
    {
      var v = new ReportInventoryDurationList();
      v.Fetch(dr);
      return v;
    }
    
    public ReportInventoryDurationList()
		{
			// do nothing
		}
    #endregion
    
    /// <summary>
    /// NumDays is forwarded with the other filters. Its use in choosing which sales to count is
    /// left to the command and procedure.
    /// </summary>
    public static ReportInventoryDurationList GetFromStoredProcedure(byte[] OrderStatus, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? NumDays)
    {
      GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(OrderStatus, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, NumDays);
      // The command instance returned by the data portal carries the results, so the local
      // reference is replaced before the list is read.
      command = DataPortal.Execute(command);
      return command.list;
    }

    /// <summary>
    /// Nested command type that only forwards its constructor arguments to the base command. Its
    /// parameter order must match the base.
    /// </summary>
    [Serializable()]
    public class GetFromStoredProcedureCommand : GenReportInventoryDurationList.GenGetFromStoredProcedureCommand
    {
      public GetFromStoredProcedureCommand(byte[] OrderStatus, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? NumDays) : base(OrderStatus, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, NumDays) { }
    }
  }
}
