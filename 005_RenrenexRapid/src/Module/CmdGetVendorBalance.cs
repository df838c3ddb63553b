/*
 * Runs a vendor-balance command through the CSLA data portal and wraps its nullable results as a
 * currency amount.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable()]
    public class CmdGetVendorBalance : GenCmdGetVendorBalance
    {
        #region Factory Methods

        public CmdGetVendorBalance(int? VendorId)
            : base(VendorId)
        { this.VendorId = VendorId; }


        public static CmdGetVendorBalance GetFromStoredProcedure(int? VendorId)
        {
            CmdGetVendorBalance result = new CmdGetVendorBalance(VendorId);
            // The portal hands back the executed command, possibly another instance, so the
            // returned one is kept.
            result = Csla.DataPortal.Execute<CmdGetVendorBalance>(result);
            return result;
        }

        #endregion

        public CurrencyValue GetBalance()
        {
            int? currencyId = this.CurrencyId;
            // Example: CurrencyId 3 and Balance null give an amount of 0 in currency 3.
            int cId = currencyId.HasValue ? currencyId.GetValueOrDefault() : CompanyPreferences.Instance.CurrencyId;
            decimal? balance = this.Balance;
            return new CurrencyValue(cId, balance.HasValue ? balance.GetValueOrDefault() : 0);
        }
    }
}
