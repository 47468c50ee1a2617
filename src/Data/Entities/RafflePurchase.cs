/*
 * One checkout: a raffle, the requested ticket count and buyer details, and the host invoice whose
 * settlement turns it into tickets.
 */
namespace BTCPayServer.Plugins.BTCPayRaffle.Data.Entities
{
    public class RafflePurchase
    {
        public string Id { get; set; }
        public string RaffleId { get; set; }
        public string InvoiceId { get; set; }
        /// <summary>Random token that groups one buyer's purchases.</summary>
        public string WalletId { get; set; }
        public int Quantity { get; set; }
        public string BuyerName { get; set; }
        public string BuyerEmail { get; set; }
    }
}
