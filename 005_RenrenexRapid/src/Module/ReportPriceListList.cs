/*
 * Produces the price list report rows in one of three ways: an empty list, a list filled from an
 * open reader, or a list returned by a command run through the CSLA data portal. That command
 * filters on category, product, product custom fields and pricing options. The nested command only
 * forwards its arguments to its generated base, and the static method returns the list that the
 * executed command carries.
 */
using System;
using System.Web;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
    [Serializable()]
    public class ReportPriceListList : GenReportPriceListList {

        #region Factory Methods
        internal static ReportPriceListList NewReportPriceListList() {
            return new ReportPriceListList();
        }

        /// <summary>
        /// Fills the new list through the inherited Fetch, from a reader that the caller supplies
        /// and owns.
        /// </summary>
        internal static ReportPriceListList GetReportPriceListList(NullableDataReader dr) {
            ReportPriceListList obj = new ReportPriceListList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportPriceListList() {
        }


        /// <summary>
        /// The arguments pass to the command in the same order. The ten product custom strings
        /// share a type, so putting them in the wrong order compiles with no warning.
        /// </summary>
        public static ReportPriceListList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? OptionPricingSchemeId, decimal? OptionDiscountPercentage) {


            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OptionPricingSchemeId, OptionDiscountPercentage);
            // Keep the returned command, because with a remote portal it is a new deserialized
            // object that holds the filled list.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            return command.list;


        }

        #endregion

        #region serverside datareader command
        /// <summary>
        /// Serializable so the data portal can carry it between client and server. It does nothing
        /// beyond forwarding its constructor arguments.
        /// </summary>
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand {
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? OptionPricingSchemeId, decimal? OptionDiscountPercentage)
                : base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OptionPricingSchemeId, OptionDiscountPercentage) {
            }

        }
        #endregion
    }
}
