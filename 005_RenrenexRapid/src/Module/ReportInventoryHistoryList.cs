/*
 * Builds the read-only inventory history report list in one of three ways: empty, loaded from an
 * open data reader, or by running the nested stored-procedure command through the CSLA data
 * portal. GetFromStoredProcedure packs its filter arguments into that command, executes it, and
 * returns the list the command filled in. The nested command only forwards its arguments to the
 * generated base command, which does the database work.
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
    public class ReportInventoryHistoryList : GenReportInventoryHistoryList
    {

        #region Factory Methods

        /// <summary>
        /// Creates a list with the public constructor and does not call Fetch, so unlike the reader
        /// overload nothing is loaded here.
        /// </summary>
        internal static ReportInventoryHistoryList NewReportInventoryHistoryList()
        {
            return new ReportInventoryHistoryList();
        }

        /// <summary>
        /// The reader must still be open when passed, because the inherited Fetch reads from it
        /// before this method returns.
        /// </summary>
        internal static ReportInventoryHistoryList GetReportInventoryHistoryList(NullableDataReader dr)
        {
            ReportInventoryHistoryList obj = new ReportInventoryHistoryList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportInventoryHistoryList()
        {
        }

        #endregion
        //----------------------------------------------------------------------

        #region ListLoadProperty            

        public static ReportInventoryHistoryList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, byte[] TransactionType, SmartDate? InventoryMovementDateFrom, SmartDate? InventoryMovementDateTo, int? UserId)
        {
            // The arguments are positional and many share a type (ten strings, two byte arrays),
            // so a swapped pair still compiles but sends values to the wrong filters. Keep this
            // order identical to the command constructor.
            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, Sublocation, TransactionType, InventoryMovementDateFrom, InventoryMovementDateTo, UserId);
            // The portal can return a different instance than the one passed in, for example a
            // deserialized copy after remote execution, so the result has to be read from the
            // returned reference.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            // The generated base fills list during execution; if execution throws, the exception
            // propagates and no list is returned.
            return command.list;
        }

        #endregion
        //--------------------------------------------------------------------      
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// This constructor is a pure pass-through to the generated base in the same order.
            /// Serializable is what lets the data portal move the command across a process
            /// boundary.
            /// </summary>
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, int? LocationId, string Sublocation, byte[] TransactionType, SmartDate? InventoryMovementDateFrom, SmartDate? InventoryMovementDateTo, int? UserId):base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, LocationId, Sublocation, TransactionType, InventoryMovementDateFrom, InventoryMovementDateTo, UserId) 
            {
            }
        }
    }
}
