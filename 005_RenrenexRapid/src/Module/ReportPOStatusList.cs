/*
 * Builds the read-only purchase order status report list: empty, from an open data reader, or
 * through the nested stored-procedure command run by the CSLA data portal. GetFromStoredProcedure
 * passes product filters and purchase order filters (status, date range, custom fields, location,
 * vendor and currency) to the command. The generated base fills the command's list during
 * execution, and that list is returned.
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
    public class ReportPOStatusList : GenReportPOStatusList
    {

        #region Factory Methods

        /// <summary>
        /// Does not call Fetch, so nothing is loaded, unlike the reader overload.
        /// </summary>
        internal static ReportPOStatusList NewReportPOStatusList()
        {
            return new ReportPOStatusList();
        }

        /// <summary>
        /// The reader must be open, because the inherited Fetch reads from it before this returns.
        /// </summary>
        internal static ReportPOStatusList GetReportPOStatusList(NullableDataReader dr)
        {
            ReportPOStatusList obj = new ReportPOStatusList();
            obj.Fetch(dr);
            return obj;
        }

        public ReportPOStatusList()
        {
        }

        #endregion
        //----------------------------------------------------------------------

        #region ListLoadProperty            
        public static ReportPOStatusList GetFromStoredProcedure(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoCurrencyId)
        {
            // There are many arguments of repeated types: thirteen strings, two byte arrays and
            // four nullable ints. A reordering compiles but misroutes filters, so keep the order
            // identical to the command constructor.
            GetFromStoredProcedureCommand command = new GetFromStoredProcedureCommand(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoCurrencyId);
            // Reassigned because the portal may hand back a different instance, for example after
            // remote execution.
            command = DataPortal.Execute<GetFromStoredProcedureCommand>(command);
            // If execution throws, the exception propagates and no list is returned.
            return command.list;
        }
        #endregion

        //--------------------------------------------------------------------      
        [Serializable()]
        public class GetFromStoredProcedureCommand : GenGetFromStoredProcedureCommand
        {
            /// <summary>
            /// Passes every argument straight to the generated base in the same order. Serializable
            /// lets the portal move the command between processes.
            /// </summary>
            public GetFromStoredProcedureCommand(int? CategoryId, byte[] ProdId, string ProductCustom1, string ProductCustom2, string ProductCustom3, string ProductCustom4, string ProductCustom5, string ProductCustom6, string ProductCustom7, string ProductCustom8, string ProductCustom9, string ProductCustom10, byte[] PoStatus, SmartDate? PoDateFrom, SmartDate? PoDateTo, string PoCustom1, string PoCustom2, string PoCustom3, int? PoLocationId, int? PoVendorId, int? PoCurrencyId):base(CategoryId, ProdId, ProductCustom1, ProductCustom2, ProductCustom3, ProductCustom4, ProductCustom5, ProductCustom6, ProductCustom7, ProductCustom8, ProductCustom9, ProductCustom10, PoStatus, PoDateFrom, PoDateTo, PoCustom1, PoCustom2, PoCustom3, PoLocationId, PoVendorId, PoCurrencyId) 
            {
            }
        }        
    }
}
