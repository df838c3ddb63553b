/*
 * Builds the read-only inventory movement report list: empty, from an open data reader, or by
 * executing the nested stored-procedure command through the CSLA data portal.
 * GetFromStoredProcedure passes product, location and movement date range filters to the command,
 * the generated base fills the command's list during execution, and that list is returned. The
 * nested command adds nothing beyond forwarding its arguments.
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
    public class ReportInventoryMovementList : GenReportInventoryMovementList
    {

        #region Factory Methods

        /// <summary>
        /// Does not call Fetch, so the list stays unloaded, unlike the reader overload.
        /// </summary>
        internal static ReportInventoryMovementList NewReportInventoryMovementList()
        {
            return new ReportInventoryMovementList();
        }

        /// <summary>
        /// Fetch is inherited and reads from the reader before this returns, so the reader must be
        /// open at the call.
        /// </summary>
        internal static ReportInventoryMovementList GetReportInventoryMovementList(NullableDataReader dr)
        {
            ReportInventoryMovementList obj = new ReportInventoryMovementList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportInventoryMovementList()
        {
        }

        #endregion
        //----------------------------------------------------------------------

        #region ListLoadProperty            

        public static ReportInventoryMovementList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, SmartDate? InventoryMovementDateFrom, SmartDate? InventoryMovementDateTo)
        {
            // The two dates are nullable SmartDate values passed through unchanged. Their order,
            // From before To, must match the command constructor, because swapping them still
            // compiles.
            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, Sublocation, InventoryMovementDateFrom, InventoryMovementDateTo);
            // The returned instance can differ from the one passed in, for example after remote
            // execution, so the result is read from the returned reference.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            // If execution fails, the exception propagates and no list is returned.
            return command.list;
        }

        #endregion 
        //--------------------------------------------------------------------      
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Forwards every argument to the generated base in the same order. Serializable lets
            /// the portal move the command across process boundaries.
            /// </summary>
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, SmartDate? InventoryMovementDateFrom, SmartDate? InventoryMovementDateTo):base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, Sublocation, InventoryMovementDateFrom, InventoryMovementDateTo) 
            {
            }
        }
    }
}
