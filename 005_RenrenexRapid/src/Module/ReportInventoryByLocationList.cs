/*
 * Holds the inventory-by-location report rows. GetFromStoredProcedure wraps the category, product,
 * custom product fields, location and zero-quantity option in a command, runs it through the data
 * portal and returns the list it carries. The reader-based factory fills a list directly from an
 * open data reader.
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
  public class ReportInventoryByLocationList : GenReportInventoryByLocationList
  {
    #region Constructor
    internal static ReportInventoryByLocationList NewReportInventoryByLocationList()
    {
      return new ReportInventoryByLocationList();
    }

    internal static ReportInventoryByLocationList GetReportInventoryByLocationList(NullableDataReader dr)
    {
      var v = new ReportInventoryByLocationList();
      v.Fetch(dr);
      return v;
    }
    
    public ReportInventoryByLocationList()
		{
			// do nothing
		}
    #endregion
    
    /// <summary>
    /// All fourteen arguments are forwarded in order. How null or empty values filter the rows is
    /// decided by the base command and the procedure.
    /// </summary>
    public static ReportInventoryByLocationList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, bool? OptionIncludeZeroes)
    {
      GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, OptionIncludeZeroes);
      // The command returned by Execute is the one holding the results, so it replaces the local
      // reference before the list is read.
      command = DataPortal.Execute(command);
      return command.list;
    }

    /// <summary>
    /// Nested command type that only forwards its constructor arguments to the base command. Any
    /// change to the argument list must be made in both places.
    /// </summary>
    [Serializable()]
    public class GetFromStoredProcedureCommand : GenReportInventoryByLocationList.GenGetFromStoredProcedureCommand
    {
      public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, bool? OptionIncludeZeroes) : base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, OptionIncludeZeroes) { }
    }
  }
}
