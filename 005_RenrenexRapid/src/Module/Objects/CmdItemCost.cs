/*
 * Wraps a product id in a command and runs it through the CSLA data portal.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdItemCost : GenCmdItemCost
    {
        #region Factory Methods

        public CmdItemCost(int? ProdId)
            : base(ProdId)
        {
        }

        public static CmdItemCost GetFromStoredProcedure(int? ProdId)
        {
            CmdItemCost result = new CmdItemCost(ProdId);
            // Keep the returned object, which holds the results.
            result = Csla.DataPortal.Execute<CmdItemCost>(result);
            return result;
        }

        #endregion
    }
}
