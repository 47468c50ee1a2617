/*
 * A ticket's verify page. IsWinner is set once the ticket is drawn, while IsWinnerRevealed waits
 * for the reveal time.
 */
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;

namespace BTCPayServer.Plugins.BTCPayRaffle.ViewModels
{
    public class TicketVerifyViewModel
    {
        public Raffle Raffle { get; set; }
        public RaffleTicket Ticket { get; set; }
        public bool IsWinner { get; set; }
        public bool IsWinnerRevealed { get; set; }
        public int? DrawOrder { get; set; }
        public int TotalDrawings { get; set; }
    }
}
