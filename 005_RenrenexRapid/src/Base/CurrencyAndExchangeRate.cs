/*
 * Pairs a currency id with an optional exchange rate, as currency getters return them; a null rate
 * means none was supplied.
 */
using log4net;

namespace Renrenex.Rapid.Base
{
    public struct CurrencyAndExchangeRate
    {
        public CurrencyAndExchangeRate(int currencyId, decimal? exchangeRate)
            : this()
        {
            CurrencyId = currencyId;
            ExchangeRate = exchangeRate;
        }
        public int CurrencyId { get; set; }
        public decimal? ExchangeRate { get; set; }
    }
}
