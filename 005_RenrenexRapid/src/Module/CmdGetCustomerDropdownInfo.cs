/*
 * Executes a command keyed by a nullable customer ID through the CSLA data portal;
 * GetFromStoredProcedure returns the executed instance carrying whatever the base class loaded.
 */
using System;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdGetCustomerDropdownInfo : GenCmdGetCustomerDropdownInfo
    {
        #region Factory Methods
        public CmdGetCustomerDropdownInfo(int? CustomerId)
            : base(CustomerId)
        { this.CustomerId = CustomerId; }

        public static CmdGetCustomerDropdownInfo GetFromStoredProcedure(int? CustomerId)
        {
            CmdGetCustomerDropdownInfo result = new CmdGetCustomerDropdownInfo(CustomerId);
            result = Csla.DataPortal.Execute<CmdGetCustomerDropdownInfo>(result);
            return result;
        }

        #endregion
    }
}
