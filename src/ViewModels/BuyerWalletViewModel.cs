/*
 * What a buyer's wallet page and its JSON state show. Winning numbers come from revealed drawings
 * only, PendingDraw is the next unrevealed one, and the controller fills in the two URLs.
 */
using System.Collections.Generic;
using BTCPayServer.Plugins.BTCPayRaffle.Data.Entities;

namespace BTCPayServer.Plugins.BTCPayRaffle.ViewModels
{
    public class BuyerWalletViewModel
    {
        public Raffle Raffle { get; set; }
        public List<RaffleTicket> Tickets { get; set; }
        public string DisplayName { get; set; }
        public int PurchaseCount { get; set; }
        public List<int> MyWinningNumbers { get; set; }
        public List<int> WinningNumbers { get; set; }
        public int? LastWinningTicketNumber { get; set; }
        public RaffleDrawing PendingDraw { get; set; }
        public string StateUrl { get; set; }
        public string BuyMoreUrl { get; set; }
    }
}
