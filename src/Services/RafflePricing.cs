using System.Globalization;

namespace BTCPayServer.Plugins.BTCPayRaffle.Services
{
    public static class RafflePricing
    {
        /// <summary>SATS as whole sats ("1,500 sats"), BTC with up to 8 decimals, other currencies with 2 decimals and the code.</summary>
        public static string FormatAmount(decimal amount, string currency)
        {
            var invariant = CultureInfo.InvariantCulture;
            return currency switch
            {
                "SATS" => amount.ToString("N0", invariant) + " sats",
                "BTC" => amount.ToString("#,0.########", invariant) + " BTC",
                _ => amount.ToString("N2", invariant) + " " + currency
            };
        }
    }
}
