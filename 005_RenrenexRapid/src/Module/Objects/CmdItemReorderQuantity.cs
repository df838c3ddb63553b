/*
 * Wraps a product id in a command and runs it through the CSLA data portal.
 */
using System;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdItemReorderQuantity : GenCmdItemReorderQuantity
    {
        #region Factory Methods

        public CmdItemReorderQuantity(int? ProdId)
            : base(ProdId)
        {
        }

        public static CmdItemReorderQuantity GetFromStoredProcedure(int? ProdId)
        {
            CmdItemReorderQuantity result = new CmdItemReorderQuantity(ProdId);
            // The data portal may return a copy, so the original instance is dropped.
            result = Csla.DataPortal.Execute<CmdItemReorderQuantity>(result);
            return result;
        }

        #endregion
    }
}
