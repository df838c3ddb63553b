/*
 * Builds the read-only inventory summary report list: empty, from an open data reader, or through
 * the nested stored-procedure command run by the CSLA data portal. GetFromStoredProcedure passes
 * category, product, the ten product custom fields and a pricing scheme id into the command. The
 * generated base fills the command's list during execution, and that list is returned.
 */
using System;
using System.Data.SqlClient;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// This is a read-only list.
    /// </summary>
    [Serializable()]
    public class ReportInventorySummaryList : GenReportInventorySummaryList
    {

        #region Factory Methods

        /// <summary>
        /// Does not call Fetch, so nothing is loaded, unlike the reader overload.
        /// </summary>
        internal static ReportInventorySummaryList NewReportInventorySummaryList()
        {
            return new ReportInventorySummaryList();
        }

        internal static ReportInventorySummaryList GetReportInventorySummaryList(NullableDataReader dr)
        {
            // The inherited Fetch reads from the reader here, so the reader must be open.
            ReportInventorySummaryList obj = new ReportInventorySummaryList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportInventorySummaryList()
        {
        }

        #endregion
        //----------------------------------------------------------------------

        #region ListLoadProperty            

        public static ReportInventorySummaryList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? OptionPricingSchemeId)
        {
            // The ten custom strings are positional; swapping any two still compiles but filters
            // on the wrong field, so keep the order matching the command constructor.
            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OptionPricingSchemeId);
            // The portal may return a different instance, such as a deserialized copy, so the
            // returned reference replaces the local one.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            // Exceptions raised during execution propagate, and no list is returned.
            return command.list;
        }

        #endregion 
        //--------------------------------------------------------------------      
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Only forwards the arguments to the generated base in order. Serializable lets the
            /// portal transfer the command.
            /// </summary>
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? OptionPricingSchemeId):base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, OptionPricingSchemeId) 
            {
            }
        }
    }
}
