/*
 * Executes a command keyed by a nullable vendor ID through the CSLA data portal;
 * GetFromStoredProcedure returns the executed instance carrying the results.
 */
using System;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdGetVendorDropdownInfo : GenCmdGetVendorDropdownInfo
    {
        #region Factory Methods
        public CmdGetVendorDropdownInfo(int? VendorId)
            : base(VendorId)
        { this.VendorId = VendorId; }

        /// <summary>
        /// A null vendor ID is passed to the base unchanged.
        /// </summary>
        public static CmdGetVendorDropdownInfo GetFromStoredProcedure(int? VendorId)
        {
            CmdGetVendorDropdownInfo result = new CmdGetVendorDropdownInfo(VendorId);
            result = Csla.DataPortal.Execute<CmdGetVendorDropdownInfo>(result);
            return result;
        }

        #endregion
    }
}
