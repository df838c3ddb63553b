/*
 * Builds the list of purchase-order summary report rows in one of three ways: empty, filled from
 * an open data reader, or returned by a server-side command run through the CSLA data portal.
 * GetFromStoredProcedure packs the filter arguments into the nested command, executes it, and
 * returns the list the command carries back. The command only forwards its arguments to its
 * generated base.
 */
using System;
using System.Web;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportPOSummaryList : GenReportPOSummaryList {

        #region Factory Methods
        /// <summary>
        /// Returns an empty list with no rows; because it is internal, only code in this assembly
        /// can call it.
        /// </summary>
        internal static ReportPOSummaryList NewReportPOSummaryList() {
            return new ReportPOSummaryList();
        }

        /// <summary>
        /// Creates the list and fills it through the inherited Fetch; the caller supplies the
        /// reader and owns it.
        /// </summary>
        internal static ReportPOSummaryList GetReportPOSummaryList(NullableDataReader dr) {
            ReportPOSummaryList obj = new ReportPOSummaryList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportPOSummaryList() {
        }


        /// <summary>
        /// Every argument goes into the command unchanged and in the same order. Several share a
        /// type, such as the ten vendor strings, so swapping two of them still compiles but sends a
        /// value to the wrong filter.
        /// </summary>
        public static ReportPOSummaryList GetFromStoredProcedure(byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoPaymentTermsId, int? PoCurrencyId, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10) {


            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoPaymentTermsId, PoCurrencyId, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10);
            // The result is reassigned because the data portal may run the command elsewhere and
            // return a different, deserialized instance; only that returned instance is sure to
            // hold the list.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            return command.list;


        }

        #endregion

        #region serverside datareader command
        /// <summary>
        /// Gives this list a concrete, serializable command type that the data portal can create
        /// and transport. It adds only a constructor that passes every argument, in order, to the
        /// generated base.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand {
            public GetFromStoredProcedureCommand(byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoPaymentTermsId, int? PoCurrencyId, string VendorCustom1, string VendorCustom2, string VendorCustom3, string VendorCustom4, string VendorCustom5, string VendorCustom6, string VendorCustom7, string VendorCustom8, string VendorCustom9, string VendorCustom10)
                : base(PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoPaymentTermsId, PoCurrencyId, VendorCustom1, VendorCustom2, VendorCustom3, VendorCustom4, VendorCustom5, VendorCustom6, VendorCustom7, VendorCustom8, VendorCustom9, VendorCustom10) {
            }

        }
        #endregion
    }
}
