/*
 * Saves and reads exchange rates per currency through one lazily created instance. Saving runs a
 * stored procedure on the caller's connection and then reloads the cache, and reads scan the
 * cached conversion entries for the currency id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public class CurrencyConversionCacheListManager : GenCurrencyConversionCacheListManager
    {
        ///////////////////////////////////////////////////////////
        // Class instance
        ///////////////////////////////////////////////////////////
        private static CurrencyConversionCacheListManager _instance;
        /// <summary>
        /// Built on the first read and the same object is returned on every later read.
        /// </summary>
        public static CurrencyConversionCacheListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CurrencyConversionCacheListManager();
                }
                return _instance;
            }
        }

        ///////////////////////////////////////////////////////////
        // Public Business Logic
        ///////////////////////////////////////////////////////////
        public void SaveCurrencyConversion(SqlConnection cn, int currencyId, decimal exchangeRate)
        {
            // A rate of exactly zero is refused before the database is touched, while negative
            // rates are not checked here.
            if ((exchangeRate - 0m) == 0)
            {
                throw new ArgumentException("Currency exchange rate of 0 is not valid");
            }
            // The connection is passed in and has to be open for ExecuteNonQuery; only the command
            // is disposed here, so the connection stays with the caller.
            using (SqlCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "_GLOBAL_CurrencyConversion_UpdateConversion";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@CurrencyId", currencyId);
                cmd.Parameters.AddWithValue("@ExchangeRate", exchangeRate);
                cmd.ExecuteNonQuery();
            }
            // Reloading after the write lets GetConversion and GetExchangeRate see the new rate at
            // once.
            this.ForceInitializeCache();
        }

        public CurrencyConversionCacheObject GetConversion(int currencyId)
        {
            // Linear scan that returns the first entry with the currency id, or null when there is
            // none.
            foreach (CurrencyConversionCacheObject o in this.Cache)
            {
                if (o.CurrencyId == currencyId) return o;
            }
            return null;
        }

        public decimal? GetExchangeRate(int currencyId)
        {
            // Goes through the shared Instance rather than this object, and gives null when the
            // currency has no cached conversion.
            CurrencyConversionCacheObject o = CurrencyConversionCacheListManager.Instance.GetConversion(currencyId);
            if (o == null)
            {
                return null;
            }
            else
            {
                return o.ExchangeRate;
            }
        }
    }
}
