/*
 * Fetches product details for a sales order by product, pricing scheme, location and customer,
 * each of which may be null. The static factory builds the command and runs it through the CSLA
 * data portal, which executes the inherited generated logic.
 */
using System;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    // ReSharper disable once UnusedMember.Global
    public partial class CmdGetProductContextSalesOrder : GenCmdGetProductContextSalesOrder
    {
        /// <summary>
        /// The four ids go to the generated base constructor and are then assigned again to the
        /// same-named properties.
        /// </summary>
        public CmdGetProductContextSalesOrder(int? ProdId, int? PricingSchemeId, int? LocationId, int? CustomerId)
            : base(ProdId, PricingSchemeId, LocationId, CustomerId)
        {
            this.ProdId = ProdId;
            this.PricingSchemeId = PricingSchemeId;
            this.LocationId = LocationId;
            this.CustomerId = CustomerId;
        }
        
        public static CmdGetProductContextSalesOrder GetFromStoredProcedure(int? ProdId, int? PricingSchemeId, 
            int? LocationId, int? CustomerId)
        {
            CmdGetProductContextSalesOrder cmd =
                new CmdGetProductContextSalesOrder(ProdId, PricingSchemeId, LocationId, CustomerId);
            // DataPortal.Execute returns the executed command, which can be a different object
            // from the one passed in, so the result must be reassigned.
            cmd = DataPortal.Execute<CmdGetProductContextSalesOrder>(cmd);
            return cmd;
        }
    }
}
