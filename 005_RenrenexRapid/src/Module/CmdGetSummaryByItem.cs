/*
 * Runs a command keyed by product and location through the CSLA data portal and returns the
 * executed instance.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdGetSummaryByItem : GenCmdGetSummaryByItem
    {
        #region Factory Methods

        public CmdGetSummaryByItem(int? prodId, int? locationId)
            : base(prodId, locationId)
        { this.ProdId = ProdId; }

        /// <summary>
        /// The product ID is required here and widened to int? for the constructor; location may be
        /// null.
        /// </summary>
        public static CmdGetSummaryByItem GetFromStoredProcedure(int prodId, int? locationId)
        {
            CmdGetSummaryByItem result = new CmdGetSummaryByItem(prodId, locationId);
            result = Csla.DataPortal.Execute<CmdGetSummaryByItem>(result);
            return result;
        }
        #endregion

    
    }
}
