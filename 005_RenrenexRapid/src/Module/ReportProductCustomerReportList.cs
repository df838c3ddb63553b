/*
 * Produces the rows of the product-by-customer report in one of three ways: an empty list, a list
 * filled from an open reader, or a list returned by a command run through the CSLA data portal.
 * That command takes the widest filter set among these reports: sales order status, three date
 * ranges, order custom fields, location, customer, category, product, ten product custom fields,
 * ten customer custom fields, and a UseCurrentCost switch. The static method packs these into the
 * nested command, executes it and returns its list.
 */
using System;
using System.Web;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportProductCustomerReportList : GenReportProductCustomerReportList {

        #region Factory Methods
        internal static ReportProductCustomerReportList NewReportProductCustomerReportList() {
            return new ReportProductCustomerReportList();
        }

        /// <summary>
        /// The inherited Fetch fills the new list from the reader the caller supplies.
        /// </summary>
        internal static ReportProductCustomerReportList GetReportProductCustomerReportList(NullableDataReader dr) {
            ReportProductCustomerReportList obj = new ReportProductCustomerReportList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportProductCustomerReportList() {
        }


        /// <summary>
        /// The arguments reach the command in exactly this order. Each date range is a from and to
        /// pair of nullable SmartDate values, and three pairs sit side by side. Swapping two of
        /// these pairs, or two of the twenty custom strings, compiles without warning and filters
        /// on the wrong field.
        /// </summary>
        public static ReportProductCustomerReportList GetFromStoredProcedure(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? UseCurrentCost) {


            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, UseCurrentCost);
            // Keep the command the portal returns. When it runs remotely it is a fresh
            // deserialized copy, and only that copy holds the list.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            return command.list;


        }

        #endregion

        #region serverside datareader command
        /// <summary>
        /// Serializable so the data portal can move it between tiers. Its constructor forwards all
        /// thirty-five arguments to the base in order.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand {
            public GetFromStoredProcedureCommand(byte[] OrderStatus, SmartDate? CombinedDateFrom, SmartDate? CombinedDateTo, SmartDate? OrderDateFrom, SmartDate? OrderDateTo, SmartDate? RequestedShipDateFrom, SmartDate? RequestedShipDateTo, string SoCustom1, string SoCustom2, string SoCustom3, int? SoLocationId, int? SoCustomerId, int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, string CustomerCustom1, string CustomerCustom2, string CustomerCustom3, string CustomerCustom4, string CustomerCustom5, string CustomerCustom6, string CustomerCustom7, string CustomerCustom8, string CustomerCustom9, string CustomerCustom10, bool? UseCurrentCost)
                : base(OrderStatus, CombinedDateFrom, CombinedDateTo, OrderDateFrom, OrderDateTo, RequestedShipDateFrom, RequestedShipDateTo, SoCustom1, SoCustom2, SoCustom3, SoLocationId, SoCustomerId, CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, CustomerCustom1, CustomerCustom2, CustomerCustom3, CustomerCustom4, CustomerCustom5, CustomerCustom6, CustomerCustom7, CustomerCustom8, CustomerCustom9, CustomerCustom10, UseCurrentCost) {
            }

        }
        #endregion
    }
}
