/*
 * Represents one row of the customer payment report, built either empty or from a data reader row.
 * It adds display-only properties: the address formatted as one multi-line string, and the address
 * type as display text.
 */
using System;
using System.Transactions;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
  [Serializable()]
  public class ReportCustomerPayment : GenReportCustomerPayment
  {
    protected static ReportCustomerPayment securityInstance;
    public static ReportCustomerPayment SecurityInstance
    {
      get { if (securityInstance == null) securityInstance = new ReportCustomerPayment(); 
            return securityInstance; }
    }
    
    #region Constructor
    internal static ReportCustomerPayment NewReportCustomerPayment()
    {
      return new ReportCustomerPayment();
    }

    /// <summary>
    /// Row values are read from the current reader position by the base constructor.
    /// </summary>
    internal static ReportCustomerPayment GetReportCustomerPayment(NullableDataReader dr)
    {
      return new ReportCustomerPayment(dr);
    }
    
    protected ReportCustomerPayment()
    {
    }

    protected ReportCustomerPayment (NullableDataReader dr) : base(dr)
    {
    }
    #endregion
    
    public String Address
    {
      get
      {
        // The formatter returns the address as separate lines, which are joined with newline
        // characters. Which parts appear and in what order is decided by the formatter, not here.
        return string.Join("\n", StringUtil.GetFormattedAddress(new AddressStruct(this.Address1, this.Address2, this.City, this.State, this.Country, this.PostalCode, this.AddressRemarks, this.AddressType)));
      }
    }

    /// <summary>
    /// Converts the stored address type value to its display text through the enum helper.
    /// </summary>
    public string StrAddressType { get { return EnumAddressType.GetEnumDisplay(this.AddressType); } }
  }
}
