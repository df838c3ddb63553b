/*
 * Loads customer list report rows in one of two ways: from an open NullableDataReader through the
 * inherited Fetch, or through a command carrying 18 filter arguments that the CSLA DataPortal
 * executes. The caller gets back the list held by the command the portal returns.
 */
using System;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	[Serializable()]
	public class ReportCustomerListList : GenReportCustomerListList
	{
        internal static ReportCustomerListList NewReportCustomerListList()
        {
            return new ReportCustomerListList();
        }
   	    
        internal static ReportCustomerListList GetReportCustomerListList(NullableDataReader dr)
        {       
            ReportCustomerListList reportCustomerListList = new ReportCustomerListList();
            reportCustomerListList.Fetch(dr);
            return reportCustomerListList;
        }

        public ReportCustomerListList()
        {
        } 
        
        /// <summary>
        /// Arguments reach the command unchanged, nulls included; this method adds no defaults or
        /// validation.
        /// </summary>
        public static ReportCustomerListList GetFromStoredProcedure(int? PricingSchemeId, int? PaymentTermsId, int? OrderTaxCodeId, string City, string State, string PostalCode, string Country, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? OptionShowInactiveCustomers)
        {
            GetFromStoredProcedureCommand cmd = new GetFromStoredProcedureCommand(PricingSchemeId, PaymentTermsId, OrderTaxCodeId, City, State, PostalCode, Country, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, OptionShowInactiveCustomers);
            // cmd is replaced with the portal's result because a remote portal returns a new
            // serialized copy, and only that copy carries the loaded list.
            cmd = DataPortal.Execute<ReportCustomerListList.GetFromStoredProcedureCommand>(cmd);
            return cmd.list;
        }
        
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Forwards all 18 arguments by position. City, State, PostalCode, Country and the ten
            /// CustomerCustom strings share a type, so a wrong order would compile and filter the
            /// wrong column.
            /// </summary>
            public GetFromStoredProcedureCommand(int? PricingSchemeId, int? PaymentTermsId, int? OrderTaxCodeId, string City, string State, string PostalCode, string Country, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? OptionShowInactiveCustomers) : base(PricingSchemeId, PaymentTermsId, OrderTaxCodeId, City, State, PostalCode, Country, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, OptionShowInactiveCustomers) {}
        }
	}
}
