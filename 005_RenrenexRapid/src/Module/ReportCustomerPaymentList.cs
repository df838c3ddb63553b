/*
 * Holds the rows of the customer payment report. GetFromStoredProcedure packs every filter value
 * into a command object, runs it through the data portal, and returns the list the command filled.
 * The reader-based factory instead fills the list directly from an already open data reader.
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
  public class ReportCustomerPaymentList : GenReportCustomerPaymentList
  {
    #region Constructor
    internal static ReportCustomerPaymentList NewReportCustomerPaymentList()
    {
      return new ReportCustomerPaymentList();
    }

    internal static ReportCustomerPaymentList GetReportCustomerPaymentList(NullableDataReader dr)
    {
      // Fetch is inherited and reads every row from the reader into the new list.
      var v = new ReportCustomerPaymentList();
      v.Fetch(dr);
      return v;
    }
    
    public ReportCustomerPaymentList()
		{
			// do nothing
		}
    #endregion
    
    /// <summary>
    /// Every filter argument is forwarded unchanged and in the same order to the command. The
    /// meaning of null values and the OrderStatus bytes is decided by the base command and the
    /// stored procedure.
    /// </summary>
    public static ReportCustomerPaymentList GetFromStoredProcedure(byte[] OrderStatus, int? SoCustomerId, string City, string State, string PostalCode, string Country, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, SmartDate? LastOrderDateFrom, SmartDate? LastOrderDateTo, decimal? CustomerBalanceFrom, decimal? CustomerBalanceTo, bool? OptionShowOnlyDue)
    {
      GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(OrderStatus, SoCustomerId, City, State, PostalCode, Country, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, LastOrderDateFrom, LastOrderDateTo, CustomerBalanceFrom, CustomerBalanceTo, OptionShowOnlyDue);
      // DataPortal.Execute returns the command object that actually ran, which can be a different
      // instance from the one passed in. The result list must therefore be read from the returned
      // object.
      command = DataPortal.Execute(command);
      return command.list;
    }

    /// <summary>
    /// Nested command type that only forwards its constructor arguments to the base command. The
    /// argument order here must match the base constructor exactly.
    /// </summary>
    [Serializable()]
    public class GetFromStoredProcedureCommand : GenReportCustomerPaymentList.GenGetFromStoredProcedureCommand
    {
      public GetFromStoredProcedureCommand(byte[] OrderStatus, int? SoCustomerId, string City, string State, string PostalCode, string Country, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, SmartDate? LastOrderDateFrom, SmartDate? LastOrderDateTo, decimal? CustomerBalanceFrom, decimal? CustomerBalanceTo, bool? OptionShowOnlyDue) : base(OrderStatus, SoCustomerId, City, State, PostalCode, Country, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, LastOrderDateFrom, LastOrderDateTo, CustomerBalanceFrom, CustomerBalanceTo, OptionShowOnlyDue) { }
    }
  }
}
