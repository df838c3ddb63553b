/*
 * Supplies the purchase order details report rows in one of three ways: empty, filled from an open
 * reader, or returned by a command executed through the CSLA data portal. The filters join product
 * selection (category, product, ten custom fields) with purchase-order selection (status, date
 * range, custom fields, location, vendor, payment terms, currency). The nested command only
 * forwards its arguments to its generated base.
 */
using System;
using System.Web;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportPurchaseOrderDetailsList : GenReportPurchaseOrderDetailsList {

        #region Factory Methods
        internal static ReportPurchaseOrderDetailsList NewReportPurchaseOrderDetailsList() {
            return new ReportPurchaseOrderDetailsList();
        }

        /// <summary>
        /// The inherited Fetch fills the new list from a reader that the caller owns.
        /// </summary>
        internal static ReportPurchaseOrderDetailsList GetReportPurchaseOrderDetailsList(NullableDataReader dr) {
            ReportPurchaseOrderDetailsList obj = new ReportPurchaseOrderDetailsList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportPurchaseOrderDetailsList() {
        }


        /// <summary>
        /// All twenty-two arguments pass into the command in order. Many share a type, such as the
        /// product and PO custom strings, so a swap still compiles but sends a value to the wrong
        /// filter.
        /// </summary>
        public static ReportPurchaseOrderDetailsList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoPaymentTermsId, int? PoCurrencyId) {


            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoPaymentTermsId, PoCurrencyId);
            // Reassigned because a remote data portal returns a new deserialized command, and only
            // that one holds the list.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            return command.list;


        }

        #endregion

        #region serverside datareader command
        /// <summary>
        /// Serializable so the portal can transport it. It adds only the forwarding constructor.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand {
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoPaymentTermsId, int? PoCurrencyId)
                : base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoPaymentTermsId, PoCurrencyId) {
            }

        }
        #endregion
    }
}
