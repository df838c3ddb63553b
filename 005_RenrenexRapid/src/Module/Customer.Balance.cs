/*
 * Lazily loads and caches the customer's balance: the first read of Balance runs a
 * stored-procedure command for CustomerId, uses zero in the company currency when no command comes
 * back, and rounds the value before keeping it.
 */
using System.Transactions;
using System.Data.SqlClient;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class Customer : GenCustomer
    {
        /// <summary>
        /// Backs the lazily created SecurityInstance in the other part of this class.
        /// </summary>
        protected static Customer securityInstance = null;

        #region Fields

        private CurrencyValue _Balance;

        #endregion //Fields




        public CurrencyValue Balance
        {
            get
            {
                if (_Balance == null)
                    LoadBalance();
                return _Balance;
            }
        }

        private void LoadBalance()
        {
            CmdGetCustomerBalance cmd = CmdGetCustomerBalance.GetFromStoredProcedure(CustomerId);

            if (cmd == null)
                _Balance = new CurrencyValue(CompanyPreferences.Instance.CurrencyId, 0);
            else
                _Balance = cmd.GetBalance();

            _Balance.Round();
        }
    }
}
