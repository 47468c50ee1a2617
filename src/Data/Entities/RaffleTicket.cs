/*
 * One numbered ticket of a raffle, issued from a purchase whose buyer name and email it copies.
 */
namespace BTCPayServer.Plugins.BTCPayRaffle.Data.Entities
{
    public class RaffleTicket
    {
        public string Id { get; set; }
        public string RaffleId { get; set; }
        public string PurchaseId { get; set; }
        public int TicketNumber { get; set; }
        public string BuyerName { get; set; }
        public string BuyerEmail { get; set; }
    }
}
