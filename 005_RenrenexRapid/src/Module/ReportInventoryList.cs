/*
 * Builds the read-only inventory report list: empty, from an open data reader, or by executing the
 * nested stored-procedure command through the CSLA data portal. Filter arguments flow from
 * GetFromStoredProcedure into the command constructor and on to the generated base, which fills
 * the command's list during execution. Unlike the history list, there are no date, transaction
 * type or user filters; a pricing scheme id is passed instead.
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
    public class ReportInventoryList : GenReportInventoryList
    {

        #region Factory Methods

        /// <summary>
        /// Does not call Fetch, so nothing is loaded here, unlike the reader overload.
        /// </summary>
        internal static ReportInventoryList NewReportInventoryList()
        {
            return new ReportInventoryList();
        }

        /// <summary>
        /// The reader must still be open, because the inherited Fetch reads from it before this
        /// method returns.
        /// </summary>
        internal static ReportInventoryList GetReportInventoryList(NullableDataReader dr)
        {
            ReportInventoryList obj = new ReportInventoryList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportInventoryList()
        {
        }

        #endregion
        //----------------------------------------------------------------------

        #region ListLoadProperty            
        public static ReportInventoryList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, int? OptionPricingSchemeId)
        {
            // Because many arguments are strings, a swapped order compiles silently. Keep this
            // order matching the command constructor.
            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, Sublocation, OptionPricingSchemeId);
            // Reassigned because the portal may hand back another instance, such as a deserialized
            // copy after remote execution.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            // Exceptions from execution propagate. The list is taken from the command the portal
            // returned.
            return command.list;
        }
        #endregion 
        //--------------------------------------------------------------------      
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// A pure pass-through to the generated base. Serializable is required for the portal
            /// to carry the command between processes.
            /// </summary>
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, int? OptionPricingSchemeId)
                : base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, Sublocation, OptionPricingSchemeId)
            {
            }
        }        
    }
}
