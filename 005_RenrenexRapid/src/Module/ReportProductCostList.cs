/*
 * Supplies the product cost report rows in one of three ways: empty, filled from an open reader,
 * or returned by a command that the CSLA data portal executes. The filters combine product
 * selection (category, product, ten custom fields) with purchase-order selection (status, date
 * range, custom fields, location, vendor, tax code, currency). GetFromStoredProcedure builds the
 * nested command, executes it and returns its list.
 */
using System;
using System.Web;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportProductCostList : GenReportProductCostList {

        #region Factory Methods
        internal static ReportProductCostList NewReportProductCostList() {
            return new ReportProductCostList();
        }

        /// <summary>
        /// The list is filled through the inherited Fetch, from a reader that the caller supplies
        /// and owns.
        /// </summary>
        internal static ReportProductCostList GetReportProductCostList(NullableDataReader dr) {
            ReportProductCostList obj = new ReportProductCostList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportProductCostList() {
        }


        /// <summary>
        /// Order matters here. The arguments flow in order into the command and on to its base, and
        /// many share a type, such as the product and PO custom strings, so swapping two of them
        /// still compiles.
        /// </summary>
        public static ReportProductCostList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoOrderTaxCodeId, int? PoCurrencyId) {


            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoOrderTaxCodeId, PoCurrencyId);
            // Reassigned because the data portal can return a different, deserialized command, and
            // that is the one holding the filled list.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            return command.list;


        }

        #endregion

        #region serverside datareader command
        /// <summary>
        /// A concrete, serializable command type that the data portal can create and transport. It
        /// adds only its constructor.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand {
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoOrderTaxCodeId, int? PoCurrencyId)
                : base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoOrderTaxCodeId, PoCurrencyId) {
            }

        }
        #endregion
    }
}
